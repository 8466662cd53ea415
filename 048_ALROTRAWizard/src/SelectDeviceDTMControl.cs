/*
 * A wizard page that shows the DTM proxies it is given in a read-only grid and returns the one the
 * user selects. InitializeAndFillDeviceDTMList fills it, showing each proxy's icon, name, version
 * and vendor. The proxy object is kept in a hidden fifth column, where getSelectedDTM reads it
 * back. All visible text, including the headline, headers, Issue and the no-selection message, is
 * looked up through the resource service of the Site, which the constructor stores before anything
 * else runs.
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
    public class SelectDeviceDTMControl : System.Windows.Forms.UserControl, ISelectControl
    {
        /// <summary>
        /// Set on the first paint so the extra column resize happens only once per control
        /// instance; nothing clears it again.
        /// </summary>
        private bool m_isInitialAutoResizeColumnsCalled;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label headlineLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView deviceDtmDataGridView;

        public SelectDeviceDTMControl(System.ComponentModel.ISite site)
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
            headlineLabel.Text = resourceService.GetString("SelectDeviceDtm.Headline@ALROTRA.WizardResourcesStrings");
            deviceDtmDataGridView.BackgroundColor = UIControlLibrary.Konstanten.colorGroupBoxBack;
        }
        /// <summary>
        /// InitializeAndFillDeviceDTMList
        /// </summary>
        /// <param name="dtms"></param>
        internal void InitializeAndFillDeviceDTMList(IList<IDtmProxy> dtms)
        {
            ICommonResourceService2 resourceService = this.Site.GetService(typeof(ICommonResourceService2)) as ICommonResourceService2;
            // Rows are neither editable nor addable, and only one full row can be selected at a
            // time, which is what getSelectedDTM expects.
            this.deviceDtmDataGridView.AllowUserToDeleteRows = false;
            this.deviceDtmDataGridView.AllowUserToAddRows = false;
            this.deviceDtmDataGridView.ReadOnly = true;
            this.deviceDtmDataGridView.MultiSelect = false;
            this.deviceDtmDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Each call clears columns and rows first, so refilling shows only the newly passed
            // proxies.
            this.deviceDtmDataGridView.Columns.Clear();
            // Mono's image cell paints an Image only: the icon goes in as its bitmap.
            this.deviceDtmDataGridView.Columns.Add(new DataGridViewImageColumn());
            this.deviceDtmDataGridView.Columns.Add("dtmName", resourceService.GetString("DtmList.ColumnHeader.DeviceDtmName@ALROTRA.WizardResourcesStrings"));
            this.deviceDtmDataGridView.Columns.Add("dtmVersion", resourceService.GetString("DtmList.ColumnHeader.Version@ALROTRA.WizardResourcesStrings"));
            this.deviceDtmDataGridView.Columns.Add("dtmVendor", resourceService.GetString("DtmList.ColumnHeader.Vendor@ALROTRA.WizardResourcesStrings"));
            // The hidden column at index 4 stores the proxy object; getSelectedDTM depends on that
            // index, so columns must not be reordered or inserted before it.
            this.deviceDtmDataGridView.Columns.Add("dtm", "DTM");
            this.deviceDtmDataGridView.Columns[4].Visible = false;
            // The fill weights 6, 14, 30 and 50 add up to 100, so each column takes that
            // percentage of the width. The vendor column, for instance, gets 30 percent, with a
            // 60-pixel floor.
            this.deviceDtmDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.deviceDtmDataGridView.Columns[0].FillWeight = 6;
            this.deviceDtmDataGridView.Columns[0].MinimumWidth = 40;
            this.deviceDtmDataGridView.Columns[1].FillWeight = 50;
            this.deviceDtmDataGridView.Columns[1].MinimumWidth = 80;
            this.deviceDtmDataGridView.Columns[2].FillWeight = 14;
            this.deviceDtmDataGridView.Columns[2].MinimumWidth = 40;
            this.deviceDtmDataGridView.Columns[3].FillWeight = 30;
            this.deviceDtmDataGridView.Columns[3].MinimumWidth = 60;

            this.deviceDtmDataGridView.Rows.Clear();
            foreach(IDtmProxy d in dtms)
            {
                // The helper targets 32 pixels and falls back to a 16-pixel empty resource icon
                // when the proxy has no icon.
                System.Drawing.Icon icon = IconHelper.getOptimalIcon(d.Icon);
                
                int rowIndex = this.deviceDtmDataGridView.Rows.Add(new object[] { icon.ToBitmap(), d.Name, d.Version, d.Vendor, d });
                // Each row is 2 pixels taller than the preferred icon size, giving 34 pixels.
                this.deviceDtmDataGridView.Rows[rowIndex].Height = IconHelper.PrefIconSize + 2;
            }
            this.deviceDtmDataGridView.AutoResizeColumns();
        }

        /// <summary>
        /// On the first paint only, resizes the columns to their content; every later paint skips
        /// this.
        /// </summary>
        private void deviceDtmDataGridView_Paint(object sender, PaintEventArgs e)
        {
            if (!this.m_isInitialAutoResizeColumnsCalled)
            {
                this.m_isInitialAutoResizeColumnsCalled = true;
                this.deviceDtmDataGridView.AutoResizeColumns();
            }
        }

        internal IDtmProxy getSelectedDTM()
        {
            // With one row selected, the proxy in its cell 4 is returned. With none selected, the
            // user sees a message and the method returns null, which callers have to handle.
            if (this.deviceDtmDataGridView.SelectedRows.Count == 1)
            {
                foreach (DataGridViewRow r in this.deviceDtmDataGridView.SelectedRows)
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
                return resourceService.GetString("SelectDeviceDtm.Issue@ALROTRA.WizardResourcesStrings");
            }
        }

        public DataGridView DeviceDtmDataGridView
        {
            get { return deviceDtmDataGridView; }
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
            this.deviceDtmDataGridView = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceDtmDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // headlineLabel
            // 
            this.headlineLabel.AutoSize = true;
            this.headlineLabel.Location = new System.Drawing.Point(10, 36);
            this.headlineLabel.Name = "headlineLabel";
            this.headlineLabel.Size = new System.Drawing.Size(137, 13);
            this.headlineLabel.TabIndex = 0;
            this.headlineLabel.Text = "headlineLabel Device DTM";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.deviceDtmDataGridView);
            this.panel1.Location = new System.Drawing.Point(13, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(372, 245);
            this.panel1.TabIndex = 1;
            // 
            // deviceDtmDataGridView
            // 
            this.deviceDtmDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deviceDtmDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceDtmDataGridView.Location = new System.Drawing.Point(0, 0);
            this.deviceDtmDataGridView.Name = "deviceDtmDataGridView";
            this.deviceDtmDataGridView.Size = new System.Drawing.Size(372, 245);
            this.deviceDtmDataGridView.TabIndex = 0;
            this.deviceDtmDataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.deviceDtmDataGridView_Paint);
            // 
            // SelectDeviceDTMControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.headlineLabel);
            this.Name = "SelectDeviceDTMControl";
            this.Size = new System.Drawing.Size(400, 320);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deviceDtmDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
