/*
 * Keeps the tabbed viewmodel in a typed property and passes it to the base tabbed view. Attach
 * stores it before the base call, and release clears it before the base call.
 */
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    public class GenericTabbedApplicationView : TabbedApplicationView, IDtmUiArea<GenericTabbedApplicationViewViewModel>
    {
        #region IDtmUiArea<GenericTabbedApplicationViewViewModel> Members

        public GenericTabbedApplicationViewViewModel ViewModelElement
        {
            get;
            private set;
        }

        public void AttachViewModelElement(GenericTabbedApplicationViewViewModel viewModelElement)
        {
            // No null check is made here, so a null element is stored and passed to the base
            // attach unchanged.
            ViewModelElement = viewModelElement;
            base.AttachViewModelElement(viewModelElement);
        }

        public void ReleaseViewModelElement()
        {
            ViewModelElement = null;
            base.ReleaseViewModelElement();
        }

        #endregion
    }
}
