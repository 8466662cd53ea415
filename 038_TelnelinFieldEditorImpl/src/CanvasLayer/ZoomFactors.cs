using Telnelin.FieldEditor;

namespace Telnelin.FieldEditorImpl.CanvasLayer
{
    /// <summary>
    /// Zoom of one axis in pixels per field unit.
    /// </summary>
    public class ZoomFactor : IZoomFactor
    {
        private double m_value;

        public ZoomFactor(double value)
        {
            m_value = value;
        }

        public double Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }

    /// <summary>
    /// Horizontal and vertical zoom of the canvas. While ZoomProportional is set, TakeMaxValue and
    /// TakeMinValue make both axes equal, so a field keeps its shape; otherwise each axis keeps the
    /// zoom that fits it. The zoom steps scale both axes alike.
    /// </summary>
    public class ZoomFactors : IZoomFactors
    {
        /// <summary>
        /// Factor of one zoom step (mouse wheel, zoom buttons).
        /// </summary>
        public const double Step = 1.25;

        private readonly ZoomFactor m_horizontal = new ZoomFactor(0.01);
        private readonly ZoomFactor m_vertical = new ZoomFactor(0.01);
        private bool m_zoomProportional = true;

        public IZoomFactor Horizontal
        {
            get { return m_horizontal; }
        }

        public IZoomFactor Vertical
        {
            get { return m_vertical; }
        }

        public bool ZoomProportional
        {
            get { return m_zoomProportional; }
            set
            {
                m_zoomProportional = value;
                if (m_zoomProportional)
                    TakeMinValue();
            }
        }

        public void TakeMaxValue()
        {
            if (!m_zoomProportional)
                return;
            double value = System.Math.Max(m_horizontal.Value, m_vertical.Value);
            m_horizontal.Value = value;
            m_vertical.Value = value;
        }

        public void TakeMinValue()
        {
            if (!m_zoomProportional)
                return;
            double value = System.Math.Min(m_horizontal.Value, m_vertical.Value);
            m_horizontal.Value = value;
            m_vertical.Value = value;
        }

        public void IncrementStep()
        {
            IncrementStep(Step);
        }

        /// <summary>
        /// Multiplies both axes by the given ratio (a ratio below 1 zooms out).
        /// </summary>
        public void IncrementStep(double magnificationRatio)
        {
            m_horizontal.Value *= magnificationRatio;
            m_vertical.Value *= magnificationRatio;
        }

        public void DecrementStep()
        {
            IncrementStep(1.0 / Step);
        }
    }
}
