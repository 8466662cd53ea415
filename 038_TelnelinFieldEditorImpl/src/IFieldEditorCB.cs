using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;

namespace Telnelin.FieldEditorImpl
{
    /// <summary>
    /// What the canvas asks of the editor that hosts it: the axis limits of the field, the
    /// scrollbars, and the grid spacing for the current zoom.
    /// </summary>
    public interface IFieldEditorCB
    {
        AxisLimits AxisLimits { get; }
        ScrollBar VScrollBar { get; }
        ScrollBar HScrollBar { get; }

        void CalcAchsenTeilung(double zoomHorz, ref FieldScaleInfo scaleInfoHorz, double zoomVert, ref FieldScaleInfo scaleInfoVert);
    }
}
