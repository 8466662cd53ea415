/*
 * Draws a horizontal or vertical bar whose scale covers a total range of unsigned values, and lets
 * the user drag two marks to pick a sub-range of it. ValueToPos and PosToValue map values to
 * pixels and back using the same margin of half a mark, so a mark drawn at a value is hit again at
 * that value. Every setter of a limit calls Normalize before repainting, which keeps TotalMinimum
 * ≤ RangeMinimum ≤ RangeMaximum ≤ TotalMaximum. A mouse press picks the nearer mark, each move
 * updates it and raises RangeChanging, and the release raises RangeChanged once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Range selector: a bar over the total range [TotalMinimum, TotalMaximum] with a scale of
    /// DivisionNum divisions and two marks that the user drags to select
    /// [RangeMinimum, RangeMaximum]. RangeChanging is raised while a mark is dragged,
    /// RangeChanged when it is dropped or the range is set by code.
    /// </summary>
    public class RangeBar : UserControl
    {
        public enum RangeBarOrientation { horizontal, vertical }
        public enum TopBottomOrientation { top, bottom, both }

        private enum eMark { None, Min, Max }

        /// <summary>
        /// The defaults, total 0..10 with 3..5 selected, already satisfy the order that Normalize
        /// keeps.
        /// </summary>
        private uint m_totalMinimum = 0;
        private uint m_totalMaximum = 10;
        private uint m_rangeMinimum = 3;
        private uint m_rangeMaximum = 5;
        /// <summary>
        /// Set by OnMouseDown, read by OnMouseMove and MoveMark, and reset to None by OnMouseUp.
        /// </summary>
        private eMark m_dragging = eMark.None;

        public event EventHandler RangeChanging;
        public event EventHandler RangeChanged;

        /// <summary>
        /// OnPaint draws DivisionNum + 1 ticks and treats values below 1 as 1. None of these layout
        /// properties repaints by itself.
        /// </summary>
        public int DivisionNum { get; set; }
        public int HeightOfBar { get; set; }
        public int HeightOfMark { get; set; }
        public int HeightOfTick { get; set; }
        public Color InnerColor { get; set; }
        public RangeBarOrientation Orientation { get; set; }
        public TopBottomOrientation ScaleOrientation { get; set; }

        /// <summary>
        /// Normalize runs after each single assignment, so setting two limits one after the other
        /// can clamp in between. With total 0..10, setting TotalMinimum = 20 first also raises
        /// TotalMaximum to 20.
        /// </summary>
        public uint TotalMinimum
        {
            get { return m_totalMinimum; }
            set { m_totalMinimum = value; Normalize(); Invalidate(); }
        }

        /// <summary>
        /// A maximum below TotalMinimum is not swapped with it, unlike in SetRangeLimit. Normalize
        /// raises it to TotalMinimum instead.
        /// </summary>
        public uint TotalMaximum
        {
            get { return m_totalMaximum; }
            set { m_totalMaximum = value; Normalize(); Invalidate(); }
        }

        /// <summary>
        /// Raising the minimum above RangeMaximum pushes the maximum up with it: with 3..5,
        /// RangeMinimum = 7 gives 7..7. None of these setters raises RangeChanged.
        /// </summary>
        public uint RangeMinimum
        {
            get { return m_rangeMinimum; }
            set { m_rangeMinimum = value; Normalize(); Invalidate(); }
        }

        public uint RangeMaximum
        {
            get { return m_rangeMaximum; }
            set { m_rangeMaximum = value; Normalize(); Invalidate(); }
        }

        public RangeBar()
        {
            DivisionNum = 10;
            HeightOfBar = 9;
            HeightOfMark = 24;
            HeightOfTick = 6;
            InnerColor = Color.LightGreen;
            Orientation = RangeBarOrientation.horizontal;
            ScaleOrientation = TopBottomOrientation.both;
            // Double buffering stops flicker while a mark is dragged. ResizeRedraw repaints after
            // a size change, because every position depends on the client size.
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Sets the total range and keeps the selection inside it.</summary>
        public void SetRangeLimit(uint totalMinimum, uint totalMaximum)
        {
            // Min and Max accept the limits in either order, so (10, 0) gives 0..10.
            m_totalMinimum = Math.Min(totalMinimum, totalMaximum);
            m_totalMaximum = Math.Max(totalMinimum, totalMaximum);
            Normalize();
            Invalidate();
        }

        /// <summary>Selects a range (clipped to the total range) and raises RangeChanged.</summary>
        public void SelectRange(uint rangeMinimum, uint rangeMaximum)
        {
            // (8, 2) becomes 2..8 before Normalize clips it to the total range. RangeChanged is
            // raised even when nothing changed.
            m_rangeMinimum = Math.Min(rangeMinimum, rangeMaximum);
            m_rangeMaximum = Math.Max(rangeMinimum, rangeMaximum);
            Normalize();
            Invalidate();
            OnRangeChanged(EventArgs.Empty);
        }

        /// <summary>Back to the whole range selected.</summary>
        public void ReInitDefaultValues()
        {
            // Normalize is skipped because the total limits are already ordered, and no
            // RangeChanged is raised.
            m_rangeMinimum = m_totalMinimum;
            m_rangeMaximum = m_totalMaximum;
            Invalidate();
        }

        private void Normalize()
        {
            // The order matters. The total limits are fixed first, then the minimum is clamped
            // into them, then the maximum is clamped between the new minimum and the total
            // maximum.
            if (m_totalMaximum < m_totalMinimum)
            {
                m_totalMaximum = m_totalMinimum;
            }
            // With total 0..10 and a range of 12..4, the minimum becomes 10 and the maximum
            // becomes max(4, 10) = 10.
            m_rangeMinimum = Math.Min(Math.Max(m_rangeMinimum, m_totalMinimum), m_totalMaximum);
            m_rangeMaximum = Math.Min(Math.Max(m_rangeMaximum, m_rangeMinimum), m_totalMaximum);
        }

        private bool Horizontal
        {
            get { return Orientation == RangeBarOrientation.horizontal; }
        }

        /// <summary>
        /// The pixels left for the scale are the client length minus one mark height, keeping half
        /// a mark at each end. The result is at least 1.
        /// </summary>
        private int Length
        {
            get { return Math.Max(1, (Horizontal ? ClientSize.Width : ClientSize.Height) - HeightOfMark); }
        }

        private int Cross
        {
            get { return Horizontal ? ClientSize.Height : ClientSize.Width; }
        }

        /// <summary>
        /// Converting to double before subtracting keeps the uint values from wrapping. With total
        /// 0..10, width 224 and HeightOfMark 24, Length is 200, so value 3 maps to 12 + round(0.3 ×
        /// 200) = 72. An empty total range puts every value at the start.
        /// </summary>
        private int ValueToPos(uint value)
        {
            double span = (double)m_totalMaximum - m_totalMinimum;
            double part = (span <= 0) ? 0 : (value - (double)m_totalMinimum) / span;
            return HeightOfMark / 2 + (int)Math.Round(part * Length);
        }

        /// <summary>
        /// The fraction is clamped to 0..1, so a press outside the bar gives TotalMinimum or
        /// TotalMaximum. With the numbers above, pos 72 gives 0.3 and value 3, and pos 80 gives
        /// 0.34, which rounds to 3.
        /// </summary>
        private uint PosToValue(int pos)
        {
            double part = Math.Min(1.0, Math.Max(0.0, (pos - HeightOfMark / 2) / (double)Length));
            return (uint)Math.Round(m_totalMinimum + part * ((double)m_totalMaximum - m_totalMinimum));
        }

        /// <summary>
        /// Takes coordinates along and across the bar and swaps them for a vertical bar, so one
        /// drawing path serves both orientations.
        /// </summary>
        private Rectangle Oriented(int along, int across, int lengthAlong, int lengthAcross)
        {
            return Horizontal ? new Rectangle(along, across, lengthAlong, lengthAcross)
                              : new Rectangle(across, along, lengthAcross, lengthAlong);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Centers the bar across the control: a height of 40 and HeightOfBar 9 give barTop 15.
            int barTop = (Cross - HeightOfBar) / 2;
            int start = ValueToPos(m_totalMinimum);
            int end = ValueToPos(m_totalMaximum);

            Rectangle bar = Oriented(start, barTop, end - start, HeightOfBar);
            g.FillRectangle(SystemBrushes.Window, bar);
            int selStart = ValueToPos(m_rangeMinimum);
            int selEnd = ValueToPos(m_rangeMaximum);
            using (SolidBrush inner = new SolidBrush(Enabled ? InnerColor : SystemColors.Control))
            {
                // The width is at least 1, so an empty selection still shows a strip.
                g.FillRectangle(inner, Oriented(selStart, barTop, Math.Max(1, selEnd - selStart), HeightOfBar));
            }
            // The outline is drawn after the fills so that the selection does not cover it.
            g.DrawRectangle(SystemPens.ControlDark, bar);

            int divisions = Math.Max(1, DivisionNum);
            for (int i = 0; i <= divisions; i++)
            {
                // With 10 divisions and a 200-pixel bar starting at 12, tick i sits at 12 + 20·i,
                // which gives 11 ticks.
                int pos = start + (int)Math.Round(i * (end - start) / (double)divisions);
                if (ScaleOrientation != TopBottomOrientation.bottom)
                {
                    // A zero length along the bar turns the rectangle into a line across it,
                    // ending one pixel before the bar. The lower tick starts one pixel past the
                    // bar.
                    Rectangle t = Oriented(pos, barTop - HeightOfTick - 1, 0, HeightOfTick);
                    g.DrawLine(SystemPens.ControlText, t.Left, t.Top, t.Right, t.Bottom);
                }
                if (ScaleOrientation != TopBottomOrientation.top)
                {
                    Rectangle t = Oriented(pos, barTop + HeightOfBar + 1, 0, HeightOfTick);
                    g.DrawLine(SystemPens.ControlText, t.Left, t.Top, t.Right, t.Bottom);
                }
            }

            // The marks are drawn last, so they lie over the bar and the ticks.
            DrawMark(g, selStart, true);
            DrawMark(g, selEnd, false);
        }

        private void DrawMark(Graphics g, int pos, bool isMin)
        {
            // The mark width is a quarter of HeightOfMark but at least 3, which gives 6 for the
            // default 24.
            int half = Math.Max(3, HeightOfMark / 4);
            int top = (Cross - HeightOfMark) / 2;
            // The minimum mark extends before its position and the maximum mark after it, so both
            // stay visible side by side when the range is empty.
            Rectangle rc = Oriented(pos - (isMin ? half : 0), top, half, HeightOfMark);
            g.FillRectangle(SystemBrushes.ControlDark, rc);
            g.DrawRectangle(SystemPens.ControlDarkDark, rc);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int pos = Horizontal ? e.X : e.Y;
            int toMin = Math.Abs(pos - ValueToPos(m_rangeMinimum));
            int toMax = Math.Abs(pos - ValueToPos(m_rangeMaximum));
            // A tie goes to the minimum mark. The chosen mark jumps to the press point at once,
            // before any move.
            m_dragging = (toMin <= toMax) ? eMark.Min : eMark.Max;
            MoveMark(pos);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_dragging != eMark.None)
            {
                MoveMark(Horizontal ? e.X : e.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a release that ends a drag raises RangeChanged, so it fires once per drag.
            if (m_dragging != eMark.None)
            {
                m_dragging = eMark.None;
                OnRangeChanged(EventArgs.Empty);
            }
        }

        private void MoveMark(int pos)
        {
            uint value = PosToValue(pos);
            if (m_dragging == eMark.Min)
            {
                // Each mark is limited by the other, so the marks never cross: the minimum dragged
                // past the maximum stops at it.
                m_rangeMinimum = Math.Min(value, m_rangeMaximum);
            }
            else
            {
                m_rangeMaximum = Math.Max(value, m_rangeMinimum);
            }
            Invalidate();
            // RangeChanging fires on every call, including the press and moves that change no
            // value.
            EventHandler handler = RangeChanging;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called by SelectRange and at the end of a drag.
        /// </summary>
        protected virtual void OnRangeChanged(EventArgs e)
        {
            EventHandler handler = RangeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
