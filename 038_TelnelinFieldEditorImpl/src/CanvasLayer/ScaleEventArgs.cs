using System;

namespace Telnelin.FieldEditorImpl.CanvasLayer
{
    /// <summary>
    /// Carries the scale infos of both axes; a null member means that axis did not change.
    /// </summary>
    public class ScaleEventArgs : EventArgs
    {
        private readonly FieldScaleInfo m_scaleInfoVert;
        private readonly FieldScaleInfo m_scaleInfoHorz;

        public ScaleEventArgs(FieldScaleInfo scaleInfoVert, FieldScaleInfo scaleInfoHorz)
        {
            m_scaleInfoVert = scaleInfoVert;
            m_scaleInfoHorz = scaleInfoHorz;
        }

        public FieldScaleInfo ScaleInfoVert
        {
            get { return m_scaleInfoVert; }
        }

        public FieldScaleInfo ScaleInfoHorz
        {
            get { return m_scaleInfoHorz; }
        }
    }
}
