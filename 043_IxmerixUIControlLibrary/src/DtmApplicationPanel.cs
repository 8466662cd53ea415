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
            this.Controls.Add(m_actionArea);
            this.Controls.Add(m_captionPanel);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
