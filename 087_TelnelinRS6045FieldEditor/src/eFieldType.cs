namespace Telnelin.RS6045.FieldEditor
{
    /// <summary>
    /// The underlying type is ushort, the same width as ProtSet.
    /// </summary>
    public enum eFieldType : ushort
    { 
        Warning = 0x57,
        Protection = 0x50,
        // Names the callers use for the same two types.
        WarningField = Warning,
        PreFieldContour = Protection, PrimaryFlexibleField = Protection
    }
}
