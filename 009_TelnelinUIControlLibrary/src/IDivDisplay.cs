namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// A view that shows safety values with diverse display: before data leaves the view
    /// (download, export) it checks that no changed value waits for the user's confirmation.
    /// </summary>
    public interface IDivDisplay
    {
        /// <summary>
        /// True when nothing waits for confirmation; otherwise tells the user (message named by
        /// msgKey) and returns false.
        /// </summary>
        bool CheckConfirmation(string msgKey);
    }
}
