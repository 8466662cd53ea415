/*
 * Draws a row of ContactCount slots, each with a slider filling its upper or lower half according
 * to one bit of Value. All geometry is recomputed from ClientSize in OnPaint, and both setters
 * invalidate so any change repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.Ui.Technical.Switch
{
    /// <summary>
    /// Row of ContactCount DIP switch contacts showing Value bit by bit: contact 1 (left) is bit 0,
    /// a set bit draws its slider in the upper (ON) position. The housing takes BackColor, the
    /// sliders ForeColor.
    /// </summary>
    public class DipSwitch : Control
    {
        /// <summary>
        /// Kept between 1 and 32 by its setter, matching the 32 bits of the int Value; bits above
        /// ContactCount stay in Value but are not drawn.
        /// </summary>
        private int m_contactCount = 8;
        private int m_value;

        public DipSwitch()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            Size = new Size(80, 30);
        }

        public int ContactCount
        {
            get { return m_contactCount; }
            set { m_contactCount = Math.Max(1, Math.Min(32, value)); Invalidate(); }
        }

        public int Value
        {
            get { return m_value; }
            set { m_value = value; Invalidate(); }
        }

        /// <summary>Whether contact index (0 = contact 1) is ON.</summary>
        private bool IsOn(int index)
        {
            // The index is at most 31 because of the ContactCount clamp; contact 32 reads the sign
            // bit, so a negative Value shows it ON.
            return ((m_value >> index) & 1) != 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            // Each contact gets an equal float share of the width: 80 px over 8 contacts is 10 px,
            // and its 6 px slot is centred with 2 px on each side.
            float cell = (float)ClientSize.Width / m_contactCount;
            float slotWidth = Math.Max(2f, cell * 0.6f);
            // The slot leaves 2 px above and below, but never drops under 4 px even on a very
            // short control.
            float slotHeight = Math.Max(4f, ClientSize.Height - 4f);
            float top = (ClientSize.Height - slotHeight) / 2f;
            // The slot takes a darker shade of the housing colour, with Black substituted when
            // BackColor is empty.
            using (Brush slot = new SolidBrush(ControlPaint.Dark(BackColor.IsEmpty ? Color.Black : BackColor)))
            using (Brush slider = new SolidBrush(ForeColor))
            using (Pen frame = new Pen(ForeColor))
            {
                for (int i = 0; i < m_contactCount; i++)
                {
                    float left = i * cell + (cell - slotWidth) / 2f;
                    g.FillRectangle(slot, left, top, slotWidth, slotHeight);
                    g.DrawRectangle(frame, left, top, slotWidth, slotHeight);
                    // ON puts the slider in the slot's top half and OFF in its bottom half.
                    float sliderTop = IsOn(i) ? top : top + slotHeight / 2f;
                    g.FillRectangle(slider, left, sliderTop, slotWidth, slotHeight / 2f);
                }
            }
        }
    }
}
