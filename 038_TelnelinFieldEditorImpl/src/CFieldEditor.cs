/*
 * Lays out a canvas and two scrollbars inside a frame of scale labels, and draws those labels
 * itself. The canvas reports the grid lines it drew through its UpdateScale event. The handler
 * keeps the last horizontal and vertical scale info and repaints, and OnPaint turns the stored
 * line positions and values into text beside the canvas. Because this editor is the canvas's
 * FieldEditorCB, the canvas asks it for a grid spacing per axis for the current zoom. LayoutEditor
 * places the three children and runs again on every resize and whenever the inch scale is
 * switched.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;

namespace Telnelin.FieldEditorImpl
{
    /// <summary>
    /// The field editor control: the canvas with its scrollbars, framed by the scales. The vertical
    /// scale stands left of the canvas, the horizontal scale below it (unit m_unitBottom) and, when
    /// ShowInchScale is set, the same lines in inch above it (unit m_unitTop). The editor gives the
    /// canvas its axis limits and grid spacing (IFieldEditorCB). Device editors derive from it.
    /// </summary>
    public class CFieldEditor : UserControl, IFieldEditor, IFieldEditorCB
    {
        /// <summary>
        /// Smallest distance between two grid lines in pixels.
        /// </summary>
        private const int MinGridPixels = 40;
        /// <summary>
        /// Divisor that turns the millimetre line values into the inch labels: 254 mm gives 10 and
        /// 100 mm gives 3.9 with the "0.#" format.
        /// </summary>
        private const double MmPerInch = 25.4;
        /// <summary>
        /// Width in pixels of the strip left of the canvas that holds the vertical labels; the
        /// canvas starts at this x.
        /// </summary>
        private const int ScaleWidth = 43;
        /// <summary>
        /// Height of the label strip below the canvas, and of the strip above it while the inch
        /// scale is shown.
        /// </summary>
        private const int ScaleHeight = 18;
        /// <summary>
        /// Gap above the canvas when no inch scale occupies the top strip.
        /// </summary>
        private const int TopMargin = 6;

        protected CCanvas m_canvas;
        protected VScrollBar m_vScrollBar;
        protected HScrollBar m_hScrollBar;
        protected string m_unitBottom = "mm";
        protected string m_unitTop = "inch";

        /// <summary>
        /// Until AxisLimits is set, both axes span -10000 to 10000.
        /// </summary>
        private AxisLimits m_axisLimits = new AxisLimits(-10000, 10000, -10000, 10000);
        private bool m_showInchScale;
        /// <summary>
        /// The last scale info received from the canvas; it stays null until the first UpdateScale
        /// event, and OnPaint draws no labels for an axis whose info is null.
        /// </summary>
        private FieldScaleInfo m_scaleInfoVert;
        private FieldScaleInfo m_scaleInfoHorz;

        public CFieldEditor()
        {
            m_canvas = new CCanvas();
            m_vScrollBar = new VScrollBar();
            m_hScrollBar = new HScrollBar();

            // The children are added inside one suspended layout pass; ResumeLayout(false) forces
            // no layout, since LayoutEditor sets every child's bounds itself.
            SuspendLayout();
            Controls.Add(m_canvas);
            Controls.Add(m_vScrollBar);
            Controls.Add(m_hScrollBar);
            DoubleBuffered = true;
            ResumeLayout(false);

            // Gives the children bounds for the control's initial size, before any OnResize
            // happens.
            LayoutEditor();
            m_canvas.UpdateScale += Canvas_UpdateScale;
            // With this editor as its callback, the canvas obtains its grid spacing from
            // CalcAchsenTeilung.
            m_canvas.FieldEditorCB = this;
        }

        /// <summary>
        /// The drawing surface of the editor.
        /// </summary>
        public CCanvas Canvas
        {
            get { return m_canvas; }
        }

        public AxisLimits AxisLimits
        {
            get { return m_axisLimits; }
            set
            {
                // A null value is ignored, so the previous limits stay in force.
                if (value == null)
                    return;
                m_axisLimits = value;
                // After the limits change, the canvas is asked to show the whole area again.
                m_canvas.ShowWholeArea();
            }
        }

        public ScrollBar VScrollBar
        {
            get { return m_vScrollBar; }
        }

        public ScrollBar HScrollBar
        {
            get { return m_hScrollBar; }
        }

        public bool ShowInchScale
        {
            get { return m_showInchScale; }
            set
            {
                // Setting the same value returns early, so no relayout or repaint happens.
                if (m_showInchScale == value)
                    return;
                m_showInchScale = value;
                // The canvas top moves between TopMargin and ScaleHeight, so the children need new
                // bounds before repainting.
                LayoutEditor();
                Invalidate();
            }
        }

        public bool ShowPolarLayer
        {
            get { return m_canvas.ShowPolarLayer; }
            set { m_canvas.ShowPolarLayer = value; }
        }

        public IZoomVP ZoomVP
        {
            get { return m_canvas; }
        }

        public eDeviceOrientation Orientation
        {
            get { return m_canvas.Orientation; }
            set { m_canvas.Orientation = value; }
        }

        public eMountingOrientation MountingOrientation
        {
            get { return m_canvas.MountingOrientation; }
            set { m_canvas.MountingOrientation = value; }
        }

        /// <summary>
        /// Picks for each axis the grid spacing of the series 1, 2, 5 times a power of ten (in
        /// field units) whose lines stand at least MinGridPixels apart at the given zoom.
        /// </summary>
        public void CalcAchsenTeilung(double zoomHorz, ref FieldScaleInfo scaleInfoHorz, double zoomVert, ref FieldScaleInfo scaleInfoVert)
        {
            // A null argument is replaced by a new instance, which the caller receives back
            // through the ref parameter.
            if (scaleInfoHorz == null)
                scaleInfoHorz = new FieldScaleInfo();
            if (scaleInfoVert == null)
                scaleInfoVert = new FieldScaleInfo();
            scaleInfoHorz.Teilung = CalcTeilung(zoomHorz);
            scaleInfoVert.Teilung = CalcTeilung(zoomVert);
        }

        private static double CalcTeilung(double zoom)
        {
            // A zero, negative, NaN (which fails zoom > 0) or infinite zoom falls back to a
            // spacing of 1000.
            if (!(zoom > 0) || double.IsInfinity(zoom))
                return 1000;
            // Worked example: zoom 0.3 gives minValue 133.3, log10 about 2.12, floor 2, decade
            // 100; factor 1 gives 100, which is below 133.3, so factor 2 returns 200. At zoom 100,
            // minValue 0.4 and decade 0.1 lead to 0.5, which Max raises to 1, so the spacing is
            // never below 1.
            double minValue = MinGridPixels / zoom;
            double decade = System.Math.Pow(10, System.Math.Floor(System.Math.Log10(minValue)));
            foreach (double factor in new double[] { 1, 2, 5, 10 })
            {
                if (decade * factor >= minValue)
                    return System.Math.Max(1, decade * factor);
            }
            return System.Math.Max(1, decade * 10);
        }

        private void Canvas_UpdateScale(object sender, ScaleEventArgs e)
        {
            // A null part of the event keeps the earlier info for that axis; Invalidate then
            // repaints the labels.
            if (e.ScaleInfoVert != null)
                m_scaleInfoVert = e.ScaleInfoVert;
            if (e.ScaleInfoHorz != null)
                m_scaleInfoHorz = e.ScaleInfoHorz;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutEditor();
        }

        /// <summary>
        /// Canvas between the scales, the scrollbars along its right and bottom edges.
        /// </summary>
        private void LayoutEditor()
        {
            // OnResize can run during base construction, before m_canvas exists, so layout is
            // skipped then.
            if (m_canvas == null)
                return;
            int top = m_showInchScale ? ScaleHeight : TopMargin;
            int scrollWidth = m_vScrollBar.Width;
            int scrollHeight = m_hScrollBar.Height;
            // Example: Width 500 and a 17-pixel scrollbar give 500 - 43 - 17 - 2 = 438; Max keeps
            // the size at least 1 when the control is tiny.
            int canvasWidth = System.Math.Max(1, Width - ScaleWidth - scrollWidth - 2);
            // Example: Height 300 without the inch scale gives 300 - 6 - 18 - 17 = 259.
            int canvasHeight = System.Math.Max(1, Height - top - ScaleHeight - scrollHeight);
            m_canvas.Bounds = new Rectangle(ScaleWidth, top, canvasWidth, canvasHeight);
            // The vertical bar stands at the right edge and ends where the horizontal bar begins;
            // the horizontal bar spans the full width along the bottom.
            m_vScrollBar.Bounds = new Rectangle(Width - scrollWidth, 0, scrollWidth, System.Math.Max(1, Height - scrollHeight));
            m_hScrollBar.Bounds = new Rectangle(0, Height - scrollHeight, Width, scrollHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                Rectangle canvas = m_canvas.Bounds;
                if (m_scaleInfoHorz != null)
                {
                    // Stops at the shorter of the two arrays, so a position never pairs with a
                    // missing value.
                    for (int i = 0; i < m_scaleInfoHorz.aryLinePos.Length && i < m_scaleInfoHorz.aryLineValue.Length; i++)
                    {
                        // Line positions are relative to the canvas, so the canvas's left edge
                        // turns them into control coordinates.
                        float x = canvas.Left + m_scaleInfoHorz.aryLinePos[i];
                        DrawCentered(e.Graphics, brush, m_scaleInfoHorz.aryLineValue[i].ToString(CultureInfo.CurrentCulture), x, canvas.Bottom + 2);
                        if (m_showInchScale)
                        {
                            // The same line is labelled a second time in the top strip, with its
                            // value divided by 25.4.
                            string inch = (m_scaleInfoHorz.aryLineValue[i] / MmPerInch).ToString("0.#", CultureInfo.CurrentCulture);
                            DrawCentered(e.Graphics, brush, inch, x, 2);
                        }
                    }
                    // Unit names are drawn at x = 2 in the left corner of each horizontal strip.
                    e.Graphics.DrawString(m_unitBottom, Font, brush, 2, canvas.Bottom + 2);
                    if (m_showInchScale)
                        e.Graphics.DrawString(m_unitTop, Font, brush, 2, 2);
                }
                if (m_scaleInfoVert != null)
                {
                    for (int i = 0; i < m_scaleInfoVert.aryLinePos.Length && i < m_scaleInfoVert.aryLineValue.Length; i++)
                    {
                        string text = m_scaleInfoVert.aryLineValue[i].ToString(CultureInfo.CurrentCulture);
                        SizeF size = e.Graphics.MeasureString(text, Font);
                        // Right-aligns the label 1 pixel left of the canvas and centres it
                        // vertically on its line.
                        e.Graphics.DrawString(text, Font, brush, canvas.Left - size.Width - 1, canvas.Top + m_scaleInfoVert.aryLinePos[i] - size.Height / 2);
                    }
                }
            }
        }

        private void DrawCentered(Graphics g, Brush brush, string text, float x, float y)
        {
            SizeF size = g.MeasureString(text, Font);
            // Half the measured width is subtracted so that the text centres on x.
            g.DrawString(text, Font, brush, x - size.Width / 2, y);
        }
    }
}
