namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Whether the device is mounted normally or upside down.
    /// </summary>
    public enum eMountingOrientation
    {
        Standard,
        UpsideDown,

        // The same two mountings under the names the editors and views use.
        Top = Standard, Base = Standard, Bottom = UpsideDown, UPSIDE_DOWN = UpsideDown, e_flipped = UpsideDown, Side = UpsideDown, Right = UpsideDown
    }
}
