namespace Telnelin.RS6045UI.Settings
{
    partial class DeviceCommunicationBtCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceCommunicationBtCtrl));
            this.m_gbDeviceInformation = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_devInfoLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lbBTAddress = new System.Windows.Forms.Label();
            this.m_txtBTAddress = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_gbActivateBT = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_activateBTLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_chkBTActive = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.m_chkInquiryActive = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbDeviceInformation.SuspendLayout();
            this.m_devInfoLayout.SuspendLayout();
            this.m_gbActivateBT.SuspendLayout();
            this.m_activateBTLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbDeviceInformation
            // 
            resources.ApplyResources(this.m_gbDeviceInformation, "m_gbDeviceInformation");
            this.m_gbDeviceInformation.Controls.Add(this.m_devInfoLayout);
            this.m_gbDeviceInformation.Name = "m_gbDeviceInformation";
            // 
            // m_devInfoLayout
            // 
            resources.ApplyResources(this.m_devInfoLayout, "m_devInfoLayout");
            this.m_devInfoLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_devInfoLayout.Controls.Add(this.m_lbBTAddress, 0, 0);
            this.m_devInfoLayout.Controls.Add(this.m_txtBTAddress, 1, 0);
            this.m_devInfoLayout.Name = "m_devInfoLayout";
            // 
            // m_lbBTAddress
            // 
            resources.ApplyResources(this.m_lbBTAddress, "m_lbBTAddress");
            this.m_lbBTAddress.Name = "m_lbBTAddress";
            // 
            // m_txtBTAddress
            // 
            resources.ApplyResources(this.m_txtBTAddress, "m_txtBTAddress");
            this.m_txtBTAddress.Name = "m_txtBTAddress";
            this.m_txtBTAddress.ReadOnly = true;
            // 
            // m_gbActivateBT
            // 
            resources.ApplyResources(this.m_gbActivateBT, "m_gbActivateBT");
            this.m_gbActivateBT.Controls.Add(this.m_activateBTLayout);
            this.m_gbActivateBT.Name = "m_gbActivateBT";
            // 
            // m_activateBTLayout
            // 
            resources.ApplyResources(this.m_activateBTLayout, "m_activateBTLayout");
            this.m_activateBTLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_activateBTLayout.Controls.Add(this.m_chkBTActive, 0, 0);
            this.m_activateBTLayout.Controls.Add(this.m_chkInquiryActive, 0, 1);
            this.m_activateBTLayout.Name = "m_activateBTLayout";
            // 
            // m_chkBTActive
            // 
            resources.ApplyResources(this.m_chkBTActive, "m_chkBTActive");
            this.m_chkBTActive.BackColor = System.Drawing.Color.Transparent;
            this.m_chkBTActive.Name = "m_chkBTActive";
            // 
            // m_chkInquiryActive
            // 
            resources.ApplyResources(this.m_chkInquiryActive, "m_chkInquiryActive");
            this.m_chkInquiryActive.BackColor = System.Drawing.Color.Transparent;
            this.m_chkInquiryActive.Name = "m_chkInquiryActive";
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbActivateBT, 0, 0);
            this.m_layout.Controls.Add(this.m_gbDeviceInformation, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // DeviceCommunicationBtCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "DeviceCommunicationBtCtrl";
            this.m_gbDeviceInformation.ResumeLayout(false);
            this.m_gbDeviceInformation.PerformLayout();
            this.m_devInfoLayout.ResumeLayout(false);
            this.m_devInfoLayout.PerformLayout();
            this.m_gbActivateBT.ResumeLayout(false);
            this.m_gbActivateBT.PerformLayout();
            this.m_activateBTLayout.ResumeLayout(false);
            this.m_activateBTLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbActivateBT;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbDeviceInformation;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBTAddress;
        private System.Windows.Forms.Label m_lbBTAddress;
        private Ixmerix.UIControlLibrary.CheckParamCtrl m_chkInquiryActive;
        private Ixmerix.UIControlLibrary.CheckParamCtrl m_chkBTActive;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_activateBTLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_devInfoLayout;

    }
}
