/*
 * A panel stacks two columns with a horizontal splitter between them. The top column and the
 * splitter dock to the top, and the bottom column fills the rest. Hiding the top column through
 * TopPanelVisible hides the splitter too. Double-clicking the splitter resizes the top column to
 * fit its header plus its content's preferred height.
 */
using System;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    public class DtmSplitColumn : Panel
    {
        #region member
        private DtmColumn m_topPanel;
        private DtmColumn m_bottomPanel;
        private LeHorzSplitter m_splitter;
        #endregion

        #region public properties

        public DtmColumn TopPanel
        {
            get { return m_topPanel; }
        }
        public virtual bool TopPanelVisible
        {
            get { return m_topPanel.Visible; }
            set 
            { 
                m_topPanel.Visible = value;
                m_splitter.Visible = value;
            }
        }

        public DtmColumn BottomPanel
        {
            get { return m_bottomPanel; }
        }
        #endregion

        #region construction, initialisation
        public DtmSplitColumn()
        {
            this.BackColor = Konstanten.colorBackPanel;

            this.m_topPanel = new DtmColumn();
            this.m_topPanel.Dock = DockStyle.Top;
            this.m_splitter = new LeHorzSplitter();
            this.m_splitter.Dock = DockStyle.Top;
            this.m_splitter.DoubleClick += new EventHandler(Splitter_DoubleClick);
            this.m_bottomPanel = new DtmColumn();
            this.m_bottomPanel.Dock = DockStyle.Fill;

            SuspendLayout();

            // The fill-docked bottom column is added first, so it lays out last. The top column,
            // added last, docks first at the top edge, the splitter docks below it, and the bottom
            // column takes what remains.
            this.Controls.Add(m_bottomPanel);
            this.Controls.Add(m_splitter);
            this.Controls.Add(m_topPanel);

            ResumeLayout(true);
        }
        #endregion

        #region OnVisibleChanged
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

        }
        #endregion

        public void Splitter_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing when the top column has no content. With a 30-pixel header and content
            // preferring 120, the split position becomes 150.
            if (m_topPanel.Content != null)
                m_splitter.SplitPosition = m_topPanel.Header.Height + m_topPanel.Content.PreferredSize.Height;
        }

    }
}
