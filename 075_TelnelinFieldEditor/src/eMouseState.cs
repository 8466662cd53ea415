namespace Telnelin.FieldEditor
{
    /// <summary>
    /// Inactive, Active or OnEdit state of the current mouse tool.
    /// </summary>
    public enum eMouseState : byte
    {
        Inactive,
        Active,
        OnEdit,
        // The views set this while the device measures its contour cyclically.
        CylicMeasuringActive,

        // The same states under the names the mouse tools and views use.
        None = Inactive, idle = Inactive, Up = Inactive, Disable = Inactive, ExpectationOfInput = Inactive,
        PanAndZoom = Active, MouseHandle = Active, inProgress = Active,
        Changing = OnEdit, EditWeiters = OnEdit,
        VMSP = CylicMeasuringActive
    }
}
