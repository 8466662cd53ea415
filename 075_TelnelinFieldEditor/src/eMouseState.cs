namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Inactive, Active or OnEdit state of the current mouse tool.
    /// </summary>
    public enum eMouseState : byte
    {
        Inactive,
        Active,
        OnEdit
    }
}
