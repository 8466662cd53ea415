/*
 * Draws a group box whose caption starts with a tree-view style expand/collapse glyph, and lets
 * the user fold the box down to its caption line. Clicking the glyph or the caption area flips
 * Collapsed. That hides or shows every child, switches Height between one text line and the last
 * expanded height, repaints, and raises CollapsedChanged. MeasureFont and MeasureText cache text
 * sizes that OnPaint and OnMouseClick use for the caption padding, the glyph position and the hit
 * areas. OnResize records the expanded height only while the box is open, so collapsing does not
 * overwrite it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Text;
using Telnelin.UIControlLibrary.Properties;


namespace Telnelin.UIControlLibrary
{
    public class CollapseGroupBox : GroupBox
    {
        /// <summary>
        /// Run of spaces drawn in front of the caption to make room for the glyph; it is rebuilt by
        /// MeasureFont.
        /// </summary>
        private StringBuilder m_sbBlank;
        /// <summary>
        /// Height to restore on expand. OnResize keeps it current while the box is not collapsed.
        /// </summary>
        private int m_expandedHeight;
        private bool m_collapsed;

        #region event CollapsedChanged

        public event EventHandler<CollapsedChangedEventArgs> CollapsedChanged;

        /// <summary>
        /// Raises CollapsedChanged with the new state and does nothing when there are no
        /// subscribers.
        /// </summary>
        public void FireCollapsedChanged(bool collapsed)
        {
            if (this.CollapsedChanged != null)
                this.CollapsedChanged(this, new CollapsedChangedEventArgs(collapsed));
        }

        #endregion

        #region properties

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Remeasures so the caption's click area follows the new text.
                MeasureText();
            }
        }

        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                // The space width and line height change with the font, so the padding and glyph
                // position are recomputed.
                MeasureFont();
            }
        }

        public bool Collapsed
        {
            get
            {
                return m_collapsed;
            }
            set
            {
                if (value != m_collapsed)
                {
                    // The flag is set before Height changes, because setting Height runs OnResize;
                    // with the flag already true, the collapsed height is not saved as the
                    // expanded one.
                    m_collapsed = value;

                    foreach (Control c in this.Controls)
                    {
                        c.Visible = !m_collapsed;
                    }

                    if (m_collapsed)
                    {
                        // Collapsed height is the height of one space in the current font, which
                        // is the caption line alone.
                        this.Height = m_szBlank.Height;
                    }
                    else
                    {
                        this.Height = m_expandedHeight;
                    }

                    this.Invalidate();

                    FireCollapsedChanged(m_collapsed);
                }
            }
        }

        #endregion properties

        /// <summary>
        /// Stays Size.Empty until Text is set, so until then only the glyph rectangle responds to
        /// clicks.
        /// </summary>
        private Size m_szText = Size.Empty;
        private Size m_szBlank = Size.Empty;
        /// <summary>
        /// Glyph bounds: 9x9 at x=10. MeasureFont moves Y so the glyph is centred on the caption
        /// line.
        /// </summary>
        private Rectangle m_toggleRect = new Rectangle(10, 2, 9, 9);

        public CollapseGroupBox()
        {
            MeasureFont();
            // Height at construction becomes the first height restored on expand.
            m_expandedHeight = this.Height;
        }

        public void MeasureText()
        {
            using (Graphics g = this.CreateGraphics())
            {
                m_szText = g.MeasureString(this.Text, this.Font).ToSize();
            }
        }

        public void MeasureFont()
        {
            using (Graphics g = this.CreateGraphics())
            {
                m_szBlank = g.MeasureString(" ", this.Font).ToSize();
                // Counts the spaces needed to cover 12 pixels, rounding up. For a 4-pixel space,
                // ceil(12/4)=3 spaces; for a 5-pixel space, ceil(2.4)=3.
                int nNrOfBlanks = (int)Math.Ceiling(12.0 / m_szBlank.Width);
                m_sbBlank = new StringBuilder(nNrOfBlanks);
                for (int i = 0; i < nNrOfBlanks; ++i)
                {
                    m_sbBlank.Append(" ");
                }

                // toggle symbol location
                int nSymbolCenterY = (int)(m_szBlank.Height / 2.0);
                // Centres the glyph vertically on the caption line. With a line height of 13, the
                // centre is 6 and 6-(int)4.5=2, so Y=2.
                m_toggleRect.Y = nSymbolCenterY - (int)(m_toggleRect.Height / 2.0);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (!this.Collapsed)
            {
                m_expandedHeight = this.Height;
            }
        }


        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Caption hit area starts at the same x as the glyph and uses the measured text size.
            Rectangle rcText = new Rectangle(10, 0, m_szText.Width, m_szText.Height);
            if (m_toggleRect.Contains(e.Location) || rcText.Contains(e.Location))
            {
                this.Collapsed = !this.Collapsed;
            }

            base.OnMouseClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            VisualStyleRenderer vsr = null;
            Bitmap bmpToggle = null;

            if (this.Collapsed)
            {
                // While collapsed, drawing is clipped to the caption strip, so only the top edge
                // of the frame and its caption appear.
                e.Graphics.SetClip(new Rectangle(0, 0, this.ClientRectangle.Width, m_szBlank.Height));

                if (Application.RenderWithVisualStyles)
                {
                    vsr = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Closed);
                }
                else
                {
                    bmpToggle = Resources.TreeViewExpand;
                }
            }
            else
            {
                if (Application.RenderWithVisualStyles)
                {
                    vsr = new VisualStyleRenderer(VisualStyleElement.TreeView.Glyph.Opened);
                }
                else
                {
                    bmpToggle = Resources.TreeViewCollapse;
                }
            }

            // Caption is prefixed with the padding spaces so the text starts right of the glyph.
            // The state follows Enabled.
            GroupBoxRenderer.DrawGroupBox(e.Graphics, this.ClientRectangle, m_sbBlank?.ToString() + Text,
                this.Font, TextFormatFlags.Default,
                this.Enabled ? GroupBoxState.Normal : GroupBoxState.Disabled);

            // Clip is reset to the full client area before drawing the glyph.
            e.Graphics.SetClip(this.ClientRectangle);

            if (bmpToggle != null)
            {
                e.Graphics.DrawImage(bmpToggle, m_toggleRect);
            }

            if (vsr != null)
            {
                vsr.DrawBackground(e.Graphics, m_toggleRect);
            }
        }
    }
}
