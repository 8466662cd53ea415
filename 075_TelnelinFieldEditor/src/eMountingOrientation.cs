namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Whether the device is mounted normally or upside down.
    /// </summary>
    public enum eMountingOrientation
    {
        Standard,
        UpsideDown        
    }
}
