/*
 * Lays out a panel of FPFollowerLabel rows below a header label created in the constructor. The
 * header is added first, so it sits at index 0 of Controls; ResetContent relies on this, and Clear
 * restores it by re-adding the header. Rows added by AddRow take the panel's Font and BackColor.
 * The indexer finds a row by its Group, and PreferredWidth reports the widest label.
 */
using System;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Configuration
{
    public class FPFollowerPanel : Panel
    {
        //-------------------------------------------------------------------
        #region public attributes

        public FPFollowerLabel Header { get { return m_header; } }

        public FPFollowerLabel this[int group]
        {
            get
            {
                // Returns the first label in child order with that group, or null if none matches.
                // Because the header keeps Group 0 and comes first, this[0] returns the header.
                FPFollowerLabel fpLabel = null;
                foreach (var ctrl in Controls)
                {
                    fpLabel = ctrl as FPFollowerLabel;
                    if (fpLabel != null && fpLabel.Group == group)
                        return fpLabel;
                }

                return null;
            }
        }

        public int PreferredWidth
        {
            get
            {
                // The header counts too, so the result is never below its width.
                int preferredWidth = 0;
                FPFollowerLabel fpLabel = null;
                foreach (var ctrl in Controls)
                {
                    fpLabel = ctrl as FPFollowerLabel;
                    if (fpLabel != null)
                    {
                        if (fpLabel.Width > preferredWidth)
                            preferredWidth = fpLabel.Width;
                    }
                }

                return preferredWidth;
            }
        }

        #endregion
        //-------------------------------------------------------------------
        #region private attributes

        private FPFollowerLabel m_header;

        #endregion
        //-------------------------------------------------------------------
        #region construction and destruction

        public FPFollowerPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            BackColor = System.Drawing.Color.Transparent;
            // base.AutoSize is set directly so the panel keeps a fixed size while its auto-sized
            // labels grow.
            base.AutoSize = false;

            BorderStyle = BorderStyle.None;
            m_header = new FPFollowerLabel();
            m_header.Font = Font;
            m_header.Text = "";
            Controls.Add(m_header);
        }

        #endregion
        //-------------------------------------------------------------------
        #region public methods

        public FPFollowerLabel AddRow()
        {
            FPFollowerLabel fpLabel = new FPFollowerLabel();
            fpLabel.Font = Font;
            fpLabel.BackColor = BackColor;
            Controls.Add(fpLabel);

            return fpLabel;
        }

        public void Clear()
        {
            // Walks backwards so indices stay valid if disposing a child removes it from Controls.
            // The header is kept alive and re-added once the collection is cleared.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] != m_header)
                    Controls[i].Dispose();
            }
            Controls.Clear();
            Controls.Add(m_header);
        }

        public void ResetContent()
        {
            FPFollowerLabel fpLabel = null;
            // Starts at 1 to skip the header at index 0, which keeps its text.
            for (int i = 1; i < Controls.Count; i++)
            {
                fpLabel = Controls[i] as FPFollowerLabel;
                if (fpLabel != null)
                    fpLabel.Text = string.Empty;
            }
        }

        #endregion
        //-------------------------------------------------------------------
        #region overwrite

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);

            // Label is overlapable
            var templateLabel = this[10];
            if (templateLabel != null)
                templateLabel.MaximumSize = new System.Drawing.Size(Width, 0);
        }

        #endregion
    } // class FPFollowerPanel
} // namespace Telnelin.RS6045UI.Configuration
