namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// A control placed in an application view; it reaches the view to show its tooltips.
    /// </summary>
    public interface IFdtUiControl
    {
        /// <summary>
        /// Gets the application view the control sits in, or null before it is set.
        /// </summary>
        IApplicationView ApplicationView { get; }

        /// <summary>
        /// Sets the application view the control sits in.
        /// </summary>
        void SetApplicationView(IApplicationView applicationView);
    }
}
