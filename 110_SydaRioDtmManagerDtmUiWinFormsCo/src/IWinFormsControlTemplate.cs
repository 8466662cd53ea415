using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Creates the Windows Forms control that shows a control view model.
    /// </summary>
    public interface IWinFormsControlTemplate
    {
        /// <summary>
        /// Creates a control for <paramref name="controlViewModel"/>, placed in
        /// <paramref name="applicationView"/> and showing the view model.
        /// </summary>
        Control CreateControl(ControlViewModel controlViewModel, IApplicationView applicationView);
    }
}
