using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Middle column of the DTM client area: caption on top, the application content in the
    /// middle (Content) and the action area with its buttons at the bottom.
    /// </summary>
    public class DtmApplicationPanel : DtmColumnBase
    {
        private readonly DtmApplicationHeader m_captionPanel;
        private readonly DtmActionArea m_actionArea;
        private readonly DtmTipPanel m_tipPanel;

        /// <summary>
        /// Hint line above the content (for example "confirm the changed parameters"); hidden
        /// until ShowTipPanel.
        /// </summary>
        public DtmTipPanel TipPanel
        {
            get { return m_tipPanel; }
        }

        public void ShowTipPanel(string text)
        {
            m_tipPanel.Text = text ?? string.Empty;
            m_tipPanel.Show();
            m_tipPanel.BringToFront();
            if (m_content != null)
            {
                m_content.BringToFront();
            }
        }

        public void HideTipPanel()
        {
            m_tipPanel.Hide();
        }

        public DtmApplicationHeader CaptionPanel
        {
            get { return m_captionPanel; }
        }

        public DtmActionArea ActionArea
        {
            get { return m_actionArea; }
        }

        public override Control Content
        {
            get { return base.Content; }
            set
            {
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                }
                // The buttons of the content shown before leave with it: a content puts its own
                // into the action area (and shows it) each time it gets its parent, and no longer
                // finds the panel once it is taken out.
                m_actionArea.Controls.Clear();
                m_actionArea.Hide();
                base.Content = value;
            }
        }

        public DtmApplicationPanel()
        {
            this.Dock = DockStyle.Fill;
            this.SuspendLayout();
            m_actionArea = new DtmActionArea();
            m_actionArea.Name = "ActionArea";
            m_actionArea.Visible = false;
            m_captionPanel = new DtmApplicationHeader();
            m_captionPanel.Name = "CaptionPanel";
            m_tipPanel = new DtmTipPanel();
            m_tipPanel.Name = "TipPanel";
            this.Controls.Add(m_tipPanel);
            this.Controls.Add(m_actionArea);
            this.Controls.Add(m_captionPanel);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Hint line of the application panel: text on the theme's unconfirmed colour, hand cursor
    /// (a click on it may confirm). ToggleEx records that it shows the display check warning.
    /// </summary>
    public class DtmTipPanel : Label
    {
        public bool ToggleEx { get; set; }

        public DtmTipPanel()
        {
            this.Dock = DockStyle.Top;
            this.AutoSize = false;
            this.Height = 26;
            this.Padding = new Padding(Konstanten.panelDividerWidth, 0, Konstanten.panelDividerWidth, 0);
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BackColor = Konstanten.colorUnconfirmedModified;
            this.ForeColor = Konstanten.colorText;
            this.Font = Konstanten.basisFont;
            this.Cursor = Cursors.Hand;
            this.Visible = false;
        }
    }
}
