using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Arranges the controls of an application view.
    /// </summary>
    public interface ILayoutManager
    {
        /// <summary>
        /// Gets the items placed by the last <see cref="SetControls"/>, or null when cleared.
        /// </summary>
        ReadOnlyCollection<ILayoutItem> Controls { get; }

        /// <summary>
        /// Removes the placed controls from the application view.
        /// </summary>
        void ClearControls();

        /// <summary>
        /// Places <paramref name="items"/> in <paramref name="applicationView"/>.
        /// </summary>
        void SetControls(Control applicationView, ReadOnlyCollection<ILayoutItem> items);
    }
}
