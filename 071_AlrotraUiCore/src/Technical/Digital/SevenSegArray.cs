/*
 * Turns the Value string into one segment mask and decimal-point flag per digit cell, then paints
 * each cell by mapping fixed grid coordinates into that cell's padded rectangle. Digits builds the
 * right-aligned list, OnPaint splits the client width into ArrayCount cells and calls DrawDigit
 * for each, and DrawDigit draws seven strokes through DrawSegment plus a dot for the point. Map
 * applies scale and slant to every point, so segments and dot lean together. Every property setter
 * calls Invalidate, and ResizeRedraw repaints on size changes, since all layout is derived from
 * ClientSize at paint time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alrotra.Ui.Technical.Digital
{
    /// <summary>
    /// Seven-segment display of ArrayCount digits showing Value (digits, '-', ' ', and the
    /// letters a seven-segment display can form; '.' lights the decimal point of the digit
    /// before it when DecimalShow). Each digit is laid out on a GridWidth x GridHeight grid,
    /// scaled into its cell; lit segments take ColorLight, unlit ones ColorDark.
    /// </summary>
    public class SevenSegArray : Control
    {
        // Segment bits: a (top), b (top right), c (bottom right), d (bottom), e (bottom left),
        // f (top left), g (middle).
        private static readonly Dictionary<char, int> s_segments = new Dictionary<char, int>
        {
            { '0', 0x3F }, { '1', 0x06 }, { '2', 0x5B }, { '3', 0x4F }, { '4', 0x66 },
            { '5', 0x6D }, { '6', 0x7D }, { '7', 0x07 }, { '8', 0x7F }, { '9', 0x6F },
            { 'A', 0x77 }, { 'B', 0x7C }, { 'C', 0x39 }, { 'D', 0x5E }, { 'E', 0x79 },
            { 'F', 0x71 }, { 'G', 0x3D }, { 'H', 0x76 }, { 'I', 0x06 }, { 'J', 0x1E },
            { 'L', 0x38 }, { 'N', 0x54 }, { 'O', 0x5C }, { 'P', 0x73 }, { 'R', 0x50 },
            { 'S', 0x6D }, { 'T', 0x78 }, { 'U', 0x3E }, { 'Y', 0x6E }, { '-', 0x40 },
            { '_', 0x08 }, { ' ', 0x00 },
        };

        /// <summary>
        /// Never null, because the Value setter turns null into an empty string, which shows as
        /// ArrayCount blank digits.
        /// </summary>
        private string m_value = string.Empty;
        /// <summary>
        /// Kept at 1 or more by its setter, so the division by it in OnPaint never divides by zero.
        /// </summary>
        private int m_arrayCount = 4;
        private Color m_colorDark = Color.DimGray;
        private Color m_colorLight = Color.Red;
        private bool m_decimalShow = true;
        private bool m_elementBorder;
        private Padding m_elementPadding = new Padding(4);
        private int m_elementSpace = 4;
        private int m_elementWidth = 10;
        private int m_gridHeight = 80;
        private int m_gridWidth = 48;
        /// <summary>
        /// Used by Map as x shift = factor * (h - y) * scaleY, so points on the grid's bottom edge
        /// stay put and higher points move; with -0.1 a point at grid y = 0 moves left by a tenth
        /// of the drawn height.
        /// </summary>
        private float m_italicFactor = -0.1f;

        public SevenSegArray()
        {
            // Double buffering avoids flicker because every paint redraws all cells, and
            // ResizeRedraw is needed because cell widths depend on ClientSize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.SupportsTransparentBackColor, true);
            DoubleBuffered = true;
            Size = new Size(100, 40);
        }

        public string Value
        {
            get { return m_value; }
            set { m_value = value ?? string.Empty; Invalidate(); }
        }

        public int ArrayCount
        {
            get { return m_arrayCount; }
            set { m_arrayCount = Math.Max(1, value); Invalidate(); }
        }

        public Color ColorDark { get { return m_colorDark; } set { m_colorDark = value; Invalidate(); } }
        public Color ColorLight { get { return m_colorLight; } set { m_colorLight = value; Invalidate(); } }
        public bool DecimalShow { get { return m_decimalShow; } set { m_decimalShow = value; Invalidate(); } }
        public bool ElementBorder { get { return m_elementBorder; } set { m_elementBorder = value; Invalidate(); } }
        public Padding ElementPadding { get { return m_elementPadding; } set { m_elementPadding = value; Invalidate(); } }
        public int ElementSpace { get { return m_elementSpace; } set { m_elementSpace = value; Invalidate(); } }
        /// <summary>Thickness of a segment in grid units.</summary>
        public int ElementWidth { get { return m_elementWidth; } set { m_elementWidth = Math.Max(1, value); Invalidate(); } }
        public int GridHeight { get { return m_gridHeight; } set { m_gridHeight = Math.Max(1, value); Invalidate(); } }
        public int GridWidth { get { return m_gridWidth; } set { m_gridWidth = Math.Max(1, value); Invalidate(); } }
        /// <summary>Slant of the digits (x shift per unit of height).</summary>
        public float ItalicFactor { get { return m_italicFactor; } set { m_italicFactor = value; Invalidate(); } }

        /// <summary>
        /// The segment bits and decimal point of each of the ArrayCount digits for Value, right
        /// aligned.
        /// </summary>
        private List<KeyValuePair<int, bool>> Digits()
        {
            List<KeyValuePair<int, bool>> digits = new List<KeyValuePair<int, bool>>();
            // Upper-casing lets lower-case letters hit the table's keys; a character not in the
            // table still takes a cell but gets mask 0, so it shows blank.
            foreach (char ch in m_value.ToUpperInvariant())
            {
                // A point or comma takes no cell of its own; it only flags the digit before it, so
                // "1.5" gives two cells: 1 with its point, then 5.
                if (ch == '.' || ch == ',')
                {
                    if (digits.Count == 0)
                    {
                        // A leading point has no digit before it, so it gets a blank cell carrying
                        // the point; ".5" gives blank-with-point, then 5.
                        digits.Add(new KeyValuePair<int, bool>(0, true));
                    }
                    else
                    {
                        // A repeated point re-flags the same digit, so "1..2" still gives only the
                        // two cells 1 (with point) and 2.
                        digits[digits.Count - 1] = new KeyValuePair<int, bool>(digits[digits.Count - 1].Key, true);
                    }
                    continue;
                }
                int bits;
                digits.Add(new KeyValuePair<int, bool>(s_segments.TryGetValue(ch, out bits) ? bits : 0, false));
            }
            // Short values are padded with blank cells on the left, which right-aligns them: "7"
            // with ArrayCount 4 gives three blanks, then 7.
            while (digits.Count < m_arrayCount)
            {
                digits.Insert(0, new KeyValuePair<int, bool>(0, false));
            }
            // Long values keep only their last ArrayCount cells: "12345" with ArrayCount 4 shows
            // 2345.
            return digits.GetRange(digits.Count - m_arrayCount, m_arrayCount);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            List<KeyValuePair<int, bool>> digits = Digits();
            // Integer division, so leftover pixels stay unused at the right; the default 100 px
            // width with ElementSpace 4 and four digits gives (100 - 12) / 4 = 22 px per cell.
            int cellWidth = (ClientSize.Width - m_elementSpace * (m_arrayCount - 1)) / m_arrayCount;
            for (int i = 0; i < m_arrayCount; i++)
            {
                Rectangle cell = new Rectangle(i * (cellWidth + m_elementSpace), 0, cellWidth, ClientSize.Height);
                if (m_elementBorder)
                {
                    using (Pen pen = new Pen(m_colorDark))
                    {
                        // Width and height minus one keep the right and bottom border lines inside
                        // the cell.
                        g.DrawRectangle(pen, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    }
                }
                // Clamped to at least 1 px so the scales in DrawDigit stay positive even when the
                // padding is larger than the cell.
                Rectangle inner = new Rectangle(cell.X + m_elementPadding.Left, cell.Y + m_elementPadding.Top,
                    Math.Max(1, cell.Width - m_elementPadding.Horizontal), Math.Max(1, cell.Height - m_elementPadding.Vertical));
                // The dot is always drawn; it takes ColorLight only when the digit was flagged and
                // DecimalShow is on, otherwise ColorDark.
                DrawDigit(g, inner, digits[i].Key, digits[i].Value && m_decimalShow);
            }
        }

        private void DrawDigit(Graphics g, Rectangle rc, int bits, bool point)
        {
            // Segment centre lines sit half a thickness inside the grid edge, so strokes of
            // thickness t stay within the GridWidth x GridHeight box.
            float w = m_gridWidth, h = m_gridHeight, t = m_elementWidth, half = t / 2f;
            // Segment centre lines in grid units.
            PointF[][] lines =
            {
                new[] { new PointF(half, half), new PointF(w - half, half) },               // a
                new[] { new PointF(w - half, half), new PointF(w - half, h / 2) },          // b
                new[] { new PointF(w - half, h / 2), new PointF(w - half, h - half) },      // c
                new[] { new PointF(half, h - half), new PointF(w - half, h - half) },       // d
                new[] { new PointF(half, h / 2), new PointF(half, h - half) },              // e
                new[] { new PointF(half, half), new PointF(half, h / 2) },                  // f
                new[] { new PointF(half, h / 2), new PointF(w - half, h / 2) },             // g
            };
            // Extra grid width to the right of the digit reserved for the dot; with defaults that
            // is 15 units, so 63 units are fitted into the cell width.
            float pointSpace = t * 1.5f;
            // X and Y are scaled separately, so the digit stretches to fill the cell; the default
            // 22 x 40 cell with 4 px padding gives an inner 14 x 32, so scaleX = 14 / 63 ≈ 0.22
            // and scaleY = 32 / 80 = 0.4.
            float scaleX = rc.Width / (w + pointSpace);
            float scaleY = rc.Height / h;
            for (int s = 0; s < 7; s++)
            {
                bool lit = (bits & (1 << s)) != 0;
                // Bit s selects lines[s], so bit 0 is segment a and bit 6 is g. Stroke width uses
                // the smaller scale so it fits the narrower axis: 10 * 0.22 * 0.8 ≈ 1.8 px.
                DrawSegment(g, rc, lines[s], t * Math.Min(scaleX, scaleY) * 0.8f, scaleX, scaleY, h, lit ? m_colorLight : m_colorDark);
            }
            // The dot's diameter is one full thickness at the smaller scale, about 2.2 px with the
            // defaults, a bit wider than the 0.8-scaled strokes.
            float size = t * Math.Min(scaleX, scaleY);
            // The dot centre lies midway through the reserved space, on the bottom segment's
            // centre line, and goes through Map so it slants with the digit.
            PointF p = Map(rc, new PointF(w + pointSpace / 2, h - half), scaleX, scaleY, h);
            using (SolidBrush brush = new SolidBrush(point ? m_colorLight : m_colorDark))
            {
                g.FillEllipse(brush, p.X - size / 2, p.Y - size / 2, size, size);
            }
        }

        private PointF Map(Rectangle rc, PointF p, float scaleX, float scaleY, float h)
        {
            // Slant grows with distance above the grid bottom and is converted to pixels with
            // scaleY: with defaults, segment a at y = 5 shifts by -0.1 * 75 * 0.4 = -3 px.
            float slant = m_italicFactor * (h - p.Y) * scaleY;
            return new PointF(rc.X + p.X * scaleX + slant, rc.Y + p.Y * scaleY);
        }

        private void DrawSegment(Graphics g, Rectangle rc, PointF[] line, float width, float scaleX, float scaleY, float h, Color color)
        {
            PointF from = Map(rc, line[0], scaleX, scaleY, h);
            PointF to = Map(rc, line[1], scaleX, scaleY, h);
            // Shorten each end by half a thickness so the segments do not overlap.
            float dx = to.X - from.X, dy = to.Y - from.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            // Segments too short to draw once trimmed are skipped, which happens only in very
            // small cells.
            if (length <= width)
            {
                return;
            }
            // Each end is pulled in by 0.6 of the stroke width, measured along the line, so the
            // triangle caps of neighbouring segments do not meet at the corners. With defaults,
            // segment a is about 38 * 0.22 ≈ 8.4 px long, so k ≈ 1.07 / 8.4 ≈ 0.13.
            float k = (width * 0.6f) / length;
            from = new PointF(from.X + dx * k, from.Y + dy * k);
            to = new PointF(to.X - dx * k, to.Y - dy * k);
            using (Pen pen = new Pen(color, width))
            {
                pen.StartCap = LineCap.Triangle;
                pen.EndCap = LineCap.Triangle;
                g.DrawLine(pen, from, to);
            }
        }
    }
}
