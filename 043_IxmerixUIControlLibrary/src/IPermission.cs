namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// A user interface element whose visibility and enabled state follow the user's permission.
    /// </summary>
    public interface IPermission
    {
        bool VisibleByPermission { get; }
        bool EnabledByPermission { get; }
    }
}
