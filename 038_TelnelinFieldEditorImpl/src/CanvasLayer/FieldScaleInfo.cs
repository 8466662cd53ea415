namespace Telnelin.FieldEditorImpl.CanvasLayer
{
    /// <summary>
    /// The grid of one axis: the spacing between grid lines in field units (Teilung) and, per
    /// visible grid line, its viewport pixel position and its field value for the scale labels.
    /// </summary>
    public class FieldScaleInfo
    {
        /// <summary>
        /// Grid spacing in field units (mm). Set by IFieldEditorCB.CalcAchsenTeilung.
        /// </summary>
        public double Teilung = 1000;

        public int[] aryLinePos = new int[0];
        public int[] aryLineValue = new int[0];
    }
}
