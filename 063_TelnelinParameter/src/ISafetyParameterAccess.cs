/*
 * Exposes encoded byte forms of parameter names and values, looked up by string id.
 */
namespace Telnelin.Parameter
{
    public interface ISafetyParameterAccess
    {
        byte[] GetEncodedName(string id);
        byte[] GetEncodedValue(string id);

        byte[] ComputeEncodedValue(string id, string stringValue);
    }
}
