namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// A Windows Forms area that takes its templates, help provider and log service from a
    /// <see cref="UiManager"/>.
    /// </summary>
    public interface IWinFormsUiArea
    {
        /// <summary>
        /// Sets the UI manager the area works with.
        /// </summary>
        void SetUiManager(UiManager uiManager);

        /// <summary>
        /// Drops the UI manager.
        /// </summary>
        void ReleaseUiManager();
    }
}
