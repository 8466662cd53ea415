/*
 * Resolves a description GUID to a path string for callers.
 */
namespace Telnelin.DevicePool
{
    public interface IDescriptionPathCache
    {
        string GetDescriptionPath(string guid);
    }
}
