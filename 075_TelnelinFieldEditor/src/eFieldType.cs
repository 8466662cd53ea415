namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Values are the character codes 'W' and 'P', which fit in ushort.
    /// </summary>
    public enum eFieldType : ushort
    {
        Warning = 'W',
        Protection = 'P'
    }
}
