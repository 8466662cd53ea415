using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// The application view that hosts the parameter controls; it owns the tooltips they show.
    /// </summary>
    public interface IApplicationView
    {
        /// <summary>
        /// Shows <paramref name="caption"/> as the tooltip of <paramref name="control"/>; a null or
        /// empty caption removes the tooltip.
        /// </summary>
        void SetTooltip(Control control, string caption);
    }
}
