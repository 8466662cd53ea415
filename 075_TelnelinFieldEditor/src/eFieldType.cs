namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Values are the character codes 'W' and 'P', which fit in ushort.
    /// </summary>
    public enum eFieldType : ushort
    {
        Warning = 'W',
        Protection = 'P',
        // Names the callers use for the same two types.
        WarningField = Warning, WF_PROTSET_A = Warning,
        PreFieldContour = Protection, PrimaryFlexibleField = Protection, PF_PROTSET_A = Protection,
        Warnfield = Warning, WARNING = Warning, PROTECTION = Protection, OSSD = Protection,
        // Names 102 (RS6045UI) uses for the same two types.
        WarnField = Warning, Warnf = Warning, eWarningField = Warning, eCircleWarnField = Warning,
        ProtField = Protection, Safef = Protection, eProtectionField = Protection, eCircleField = Protection
    }
}
