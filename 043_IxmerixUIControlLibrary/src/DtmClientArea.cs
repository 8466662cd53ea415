/*
 * A fill-docked panel lays out a three-column workspace. On the left is a navigation column
 * holding a tree view, in the middle an application area, and on the right a column split into a
 * top panel and a bottom panel that holds the HTML help viewer. A splitter separates each side
 * column from the middle, and double-clicking a splitter toggles its column. A side column is
 * always shown or hidden together with its splitter. The middle can be swapped for any control,
 * while the application-panel properties keep pointing at the panel created at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Help;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    public class DtmClientArea : Panel
    {
        #region members

        private IContainer components = null;

        protected LeVertSplitter m_SplitterLeft;
        protected LeVertSplitter m_SplitterRight;

        // Left Navigation area
        protected DtmColumn m_NavColumn;
        protected LeTreeView m_TreeView;

        // Content (middle) area
        protected DtmApplicationPanel m_AppPanel;
        /// <summary>
        /// Holds whatever control currently fills the middle. It starts as m_AppPanel but can be
        /// replaced, so it is not always the application panel.
        /// </summary>
        protected Control m_AppColumn = null;

        // Right info panel
        protected DtmSplitColumn m_RightColumn;
        protected HtmlHelpViewer m_HtmlHelpViewer;
        #endregion

        #region public properties

        public DtmColumn NavColumn
        {
            get { return m_NavColumn; }
        }
        /// <summary>
        /// The setter also shows or hides the left splitter, so the splitter never stays visible
        /// next to a hidden column.
        /// </summary>
        public virtual bool NavColumnVisible
        {
            get { return m_NavColumn.Visible; }
            set
            {
                m_NavColumn.Visible = value;
                m_SplitterLeft.Visible = value;
            }
        }
        public virtual DtmColumnHeader NavColumnHeader
        {
            get { return m_NavColumn.Header; }
        }
        public virtual string NavColumnHeadline
        {
            get { return m_NavColumn.Header.Text; }
            set { m_NavColumn.Header.Text = value; }
        }
        public virtual LeTreeView NavContent
        {
            get { return m_TreeView; }
        }

        public Control AppColumn
        {
            get { return m_AppColumn; }
            // The old control is removed before the new one is added, so only one middle control
            // is ever in the collection. BringToFront puts the new one first in z-order, which
            // makes it lay out last and take only the space left by the docked columns and
            // splitters. Assigning null leaves the middle empty.
            set
            {
                this.SuspendLayout();
                    if (m_AppColumn != null)
                        this.Controls.Remove(m_AppColumn);

                    m_AppColumn = value;

                    if (m_AppColumn != null)
                    {
                        this.Controls.Add(m_AppColumn);
                        m_AppColumn.BringToFront();
                    }

                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
        public DtmApplicationPanel AppPanel
        {
            get { return m_AppPanel; }
        }
        /// <summary>
        /// These read the application panel created in InitializeComponent, even after AppColumn
        /// has been replaced by another control.
        /// </summary>
        public virtual DtmApplicationHeader AppPanelHeader
        {
            get { return m_AppPanel.CaptionPanel; }
        }
        public virtual string AppPanelHeadline
        {
            get { return m_AppPanel.CaptionPanel.Text; }
            set { m_AppPanel.CaptionPanel.Text = value; }
        }
        public DtmActionArea ActionArea
        {
            get { return m_AppPanel.ActionArea; }
        }

        public DtmSplitColumn RightColumn
        {
            get { return m_RightColumn; }
        }

        public bool RightColumnVisible
        {
            get { return m_RightColumn.Visible; }
            set
            {
                m_RightColumn.Visible = value;
                m_SplitterRight.Visible = value;
            }
        }
        public DtmColumn RightColumnTopPanel
        {
            get { return m_RightColumn.TopPanel; }
        }
        public DtmColumn RightColumnBottomPanel
        {
            get { return m_RightColumn.BottomPanel; }
        }
        public virtual DtmColumnHeader RightColumnTopHeader
        {
            get { return m_RightColumn.TopPanel.Header; }
        }
        public virtual string RightColumnTopHeadline
        {
            get { return m_RightColumn.TopPanel.Header.Text; }
            set { m_RightColumn.TopPanel.Header.Text = value; }
        }
        public virtual DtmColumnHeader RightColumnBottomHeader
        {
            get { return m_RightColumn.BottomPanel.Header; }
        }
        public virtual string RightColumnBottomHeadline
        {
            get { return m_RightColumn.BottomPanel.Header.Text; }
            set { m_RightColumn.BottomPanel.Header.Text = value; }
        }
        public virtual IHtmlHelpViewer HtmlHelpViewer
        {
            get { return m_HtmlHelpViewer; }
        }
        #endregion

        #region construction, initialisation

        public DtmClientArea()
        {
            this.BackColor = Konstanten.colorBackPanel;
            this.Dock = DockStyle.Fill;

            InitializeComponent();
        }

        /// <summary>
        /// Adding order matters because WinForms docks the last-added control first. The right
        /// column and right splitter claim the right edge, then the navigation column and the left
        /// splitter claim the left edge. The left splitter keeps the Splitter default dock of left.
        /// The middle control, added first, fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_SplitterLeft = new LeVertSplitter();
            this.m_SplitterRight = new LeVertSplitter();
            this.m_NavColumn = new DtmColumn();
            this.m_TreeView = new LeTreeView();
            this.m_AppPanel = new DtmApplicationPanel();
            this.m_AppColumn = this.m_AppPanel;
            this.m_RightColumn = new DtmSplitColumn();
            this.m_HtmlHelpViewer = new HtmlHelpViewer();
            this.m_NavColumn.SuspendLayout();
            this.m_RightColumn.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_SplitterLeft
            // 
            this.m_SplitterLeft.Name = "SplitterLeft";
            this.m_SplitterLeft.TabStop = false;
            this.m_SplitterLeft.DoubleClick += new System.EventHandler(this.SplitterLeft_DoubleClick);
            // 
            // m_SplitterRight
            // 
            this.m_SplitterRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_SplitterRight.Name = "SplitterRight";
            this.m_SplitterRight.TabStop = false;
            this.m_SplitterRight.DoubleClick += new System.EventHandler(this.SplitterRight_DoubleClick);
            // 
            // m_NavColumn
            // 
            this.m_NavColumn.Content = this.m_TreeView;
            this.m_NavColumn.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_NavColumn.Location = new System.Drawing.Point(0, 0);
            this.m_NavColumn.Name = "NavColumn";
            this.m_NavColumn.TabIndex = 2;
            // 
            // LeTreeView
            // 
            this.m_TreeView.Dock = DockStyle.Fill;
            this.m_TreeView.Name = "LeTreeView";
            this.m_TreeView.TabIndex = 0;
            // 
            // HelpViewer
            // 
            this.m_HtmlHelpViewer.AllowNavigation = true;
            this.m_HtmlHelpViewer.AllowWebBrowserDrop = false;
            this.m_HtmlHelpViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_HtmlHelpViewer.Name = "HelpViewer";
            this.m_HtmlHelpViewer.TabIndex = 0;
            // 
            // RightColumn
            // 
            this.m_RightColumn.BottomPanel.Content = this.m_HtmlHelpViewer;
            this.m_RightColumn.BottomPanel.Header.Visible = false;
            this.m_RightColumn.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_RightColumn.Name = "RightColumn";
            this.m_RightColumn.TabIndex = 4;
            // 
            // DtmClientArea
            // 
            this.Controls.Add(this.m_AppColumn);
            this.Controls.Add(this.m_SplitterLeft);
            this.Controls.Add(this.m_NavColumn);
            this.Controls.Add(this.m_SplitterRight);
            this.Controls.Add(this.m_RightColumn);
            this.m_NavColumn.ResumeLayout(false);
            this.m_NavColumn.PerformLayout();
            this.m_RightColumn.ResumeLayout(false);
            this.m_RightColumn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region handling

        /// <summary>
        /// Returns the new visibility, true when the navigation column is now shown.
        /// </summary>
        public bool ToggleNavColumnVisibility()
        {
            NavColumnVisible = !NavColumnVisible;
            return NavColumnVisible;
        }

        public bool ToggleRightColumnVisibility()
        {
            RightColumnVisible = !RightColumnVisible;
            return RightColumnVisible;
        }

        #endregion

        #region UI actions
        public void SplitterLeft_DoubleClick(object sender, EventArgs e)
        {
            ToggleNavColumnVisibility();
        }

        public void SplitterRight_DoubleClick(object sender, EventArgs e)
        {
            ToggleRightColumnVisibility();
        }
        #endregion
    }
}
