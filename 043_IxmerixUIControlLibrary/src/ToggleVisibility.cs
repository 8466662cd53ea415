namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Shows or hides one area of a DTM view (head, right column, status bar, all) and returns whether
    /// it is visible afterwards. Area menu items carry one in their Tag.
    /// </summary>
    public delegate bool ToggleVisibility();
}
