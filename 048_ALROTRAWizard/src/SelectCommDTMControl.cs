/*
 * A wizard page that lists the DTM proxies it is given in a read-only grid and hands back the one
 * the user picks. The caller fills it through InitializeAndFillCommDTMList, which shows each proxy
 * as icon, name, version and vendor. The proxy itself sits in a hidden fifth column, so
 * getSelectedDTM can return it from the selected row. The headline, column headers, Issue text and
 * no-selection message all come from the resource service of the Site set in the constructor.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Ade.Fdt.Container;
using Ade.Fdt.Container.XmlWrapper;
using Ade.Components;
using System.Collections.Generic;
using UIControlLibrary = Ixmerix.UIControlLibrary;

namespace ALROTRA.Wizard
{
    public class SelectCommDTMControl : System.Windows.Forms.UserControl, ISelectControl
    {
        /// <summary>
        /// Guards the one-time column resize on the first paint. It is never reset, so later
        /// refills rely on the resize at the end of the fill method.
        /// </summary>
        private bool m_isInitialAutoResizeColumnsCalled;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label headlineLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView commDtmDataGridView;

        public SelectCommDTMControl(System.ComponentModel.ISite site)
        {
            this.Site = site;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            InitializeControlGeneral();
        }
        /// <summary>
        /// InitializeControlGeneral
        /// </summary>
        private void InitializeControlGeneral()
        {
            ICommonResourceService2 resourceService = this.Site.GetService(typeof(ICommonResourceService2)) as ICommonResourceService2;
            headlineLabel.Text = resourceService.GetString("SelectCommDtm.Headline@ALROTRA.WizardResourcesStrings");
            commDtmDataGridView.BackgroundColor = UIControlLibrary.Konstanten.colorGroupBoxBack;
        }
        /// <summary>
        /// InitializeAndFillCommDTMList
        /// </summary>
        /// <param name="dtms"></param>
        internal void InitializeAndFillCommDTMList(IList<IDtmProxy> dtms)
        {
            ICommonResourceService2 resourceService = this.Site.GetService(typeof(ICommonResourceService2)) as ICommonResourceService2;
            // Editing is off and selection is single full rows, so getSelectedDTM sees at most one
            // selected row.
            this.commDtmDataGridView.AllowUserToDeleteRows = false;
            this.commDtmDataGridView.AllowUserToAddRows = false;
            this.commDtmDataGridView.ReadOnly = true;
            this.commDtmDataGridView.MultiSelect = false;
            this.commDtmDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Columns and rows are rebuilt on every call, so a second call replaces the previous
            // list rather than appending to it.
            this.commDtmDataGridView.Columns.Clear();
            // Mono's image cell paints an Image only: the icon goes in as its bitmap.
            this.commDtmDataGridView.Columns.Add(new DataGridViewImageColumn());
            this.commDtmDataGridView.Columns.Add("dtmName", resourceService.GetString("DtmList.ColumnHeader.CommDtmName@ALROTRA.WizardResourcesStrings"));
            this.commDtmDataGridView.Columns.Add("dtmVersion", resourceService.GetString("DtmList.ColumnHeader.Version@ALROTRA.WizardResourcesStrings"));
            this.commDtmDataGridView.Columns.Add("dtmVendor", resourceService.GetString("DtmList.ColumnHeader.Vendor@ALROTRA.WizardResourcesStrings"));
            // Column 4 holds the IDtmProxy object and is hidden. getSelectedDTM reads it back by
            // that index, so the column order must stay as added.
            this.commDtmDataGridView.Columns.Add("dtm", "DTM");
            this.commDtmDataGridView.Columns[4].Visible = false;
            // In Fill mode the weights share the width proportionally. They sum to 100, so the
            // name column gets half the width, but never less than its 80-pixel minimum.
            this.commDtmDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.commDtmDataGridView.Columns[0].FillWeight = 6;
            this.commDtmDataGridView.Columns[0].MinimumWidth = 40;
            this.commDtmDataGridView.Columns[1].FillWeight = 50;
            this.commDtmDataGridView.Columns[1].MinimumWidth = 80;
            this.commDtmDataGridView.Columns[2].FillWeight = 14;
            this.commDtmDataGridView.Columns[2].MinimumWidth = 40;
            this.commDtmDataGridView.Columns[3].FillWeight = 30;
            this.commDtmDataGridView.Columns[3].MinimumWidth = 60;

            this.commDtmDataGridView.Rows.Clear();
            foreach(IDtmProxy d in dtms)
            {
                // getOptimalIcon aims at 32 pixels and substitutes a 16-pixel empty resource icon
                // when the DTM has none.
                System.Drawing.Icon icon = IconHelper.getOptimalIcon(d.Icon); 
                int rowIndex = this.commDtmDataGridView.Rows.Add(new object[] { icon.ToBitmap(), d.Name, d.Version, d.Vendor, d });
                // Row height is PrefIconSize plus 2, that is 34 pixels for the 32-pixel icon size.
                this.commDtmDataGridView.Rows[rowIndex].Height = IconHelper.PrefIconSize + 2;
            }
            this.commDtmDataGridView.AutoResizeColumns();
        }

        /// <summary>
        /// Runs AutoResizeColumns once, on the first paint after construction; later paints do
        /// nothing here.
        /// </summary>
        private void commDtmDataGridView_Paint(object sender, PaintEventArgs e)
        {
            if (!this.m_isInitialAutoResizeColumnsCalled)
            {
                this.m_isInitialAutoResizeColumnsCalled = true;
                this.commDtmDataGridView.AutoResizeColumns();
            }
        }

        internal IDtmProxy getSelectedDTM()
        {
            // Exactly one selected row yields its proxy from hidden column 4. Otherwise a message
            // box tells the user and null is returned, so callers must check for null.
            if (this.commDtmDataGridView.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow r in this.commDtmDataGridView.SelectedRows)
                {
                    return (IDtmProxy)r.Cells[4].Value;
                }
            } else {
                ICommonResourceService2 resourceService = this.Site.GetService(typeof(ICommonResourceService2)) as ICommonResourceService2;
                System.Windows.Forms.MessageBox.Show(resourceService.GetString("DtmList.Message.NoSelection@ALROTRA.WizardResourcesStrings"));
            }
            return null;
        }

        #region ISelectControl Members

        public string Issue
        {
            get
            {
                ICommonResourceService2 resourceService = this.Site.GetService(typeof(ICommonResourceService2)) as ICommonResourceService2;
                return resourceService.GetString("SelectCommDtm.Issue@ALROTRA.WizardResourcesStrings");
            }
        }

        public DataGridView CommDtmDataGridView
        {
            get { return commDtmDataGridView; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.headlineLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.commDtmDataGridView = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commDtmDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // headlineLabel
            // 
            this.headlineLabel.AutoSize = true;
            this.headlineLabel.Location = new System.Drawing.Point(10, 36);
            this.headlineLabel.Name = "headlineLabel";
            this.headlineLabel.Size = new System.Drawing.Size(132, 13);
            this.headlineLabel.TabIndex = 0;
            this.headlineLabel.Text = "headlineLabel Comm DTM";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.commDtmDataGridView);
            this.panel1.Location = new System.Drawing.Point(13, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(372, 245);
            this.panel1.TabIndex = 1;
            // 
            // commDtmDataGridView
            // 
            this.commDtmDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.commDtmDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commDtmDataGridView.Location = new System.Drawing.Point(0, 0);
            this.commDtmDataGridView.Name = "commDtmDataGridView";
            this.commDtmDataGridView.Size = new System.Drawing.Size(372, 245);
            this.commDtmDataGridView.TabIndex = 0;
            this.commDtmDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.commDtmDataGridView_Paint);
            // 
            // SelectCommDTMControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.headlineLabel);
            this.Name = "SelectCommDTMControl";
            this.Size = new System.Drawing.Size(400, 320);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commDtmDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
