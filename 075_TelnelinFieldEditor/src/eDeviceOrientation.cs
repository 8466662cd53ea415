namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Where the device sits relative to the field; values are explicit, so do not reorder.
    /// </summary>
    public enum eDeviceOrientation
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3,
        CornerLeftFront = 4,
        CornerLeftBack = 5,
        CornerRightFront = 6,
        CornerRightBack = 7,
    }
}
