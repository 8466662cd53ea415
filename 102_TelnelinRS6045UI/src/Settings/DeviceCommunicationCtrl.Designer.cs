using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI.Settings
{
    partial class DeviceCommunicationCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceCommunicationCtrl));
            this.m_gbDeviceData = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_deviceDataLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_txtDeviceName = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_txtDeviceDesc = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_gbConnection = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_connectionLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_txtInterface = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbDeviceData.SuspendLayout();
            this.m_deviceDataLayout.SuspendLayout();
            this.m_gbConnection.SuspendLayout();
            this.m_connectionLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbDeviceData
            // 
            resources.ApplyResources(this.m_gbDeviceData, "m_gbDeviceData");
            this.m_gbDeviceData.Controls.Add(this.m_deviceDataLayout);
            this.m_gbDeviceData.Name = "m_gbDeviceData";
            // 
            // m_deviceDataLayout
            // 
            resources.ApplyResources(this.m_deviceDataLayout, "m_deviceDataLayout");
            this.m_deviceDataLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_deviceDataLayout.Controls.Add(this.m_txtDeviceName, 0, 0);
            this.m_deviceDataLayout.Controls.Add(this.m_txtDeviceDesc, 0, 1);
            this.m_deviceDataLayout.Name = "m_deviceDataLayout";
            // 
            // m_txtDeviceName
            // 
            resources.ApplyResources(this.m_txtDeviceName, "m_txtDeviceName");
            this.m_txtDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.m_txtDeviceName.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtDeviceName.EditCtrl.Anchor")));
            this.m_txtDeviceName.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtDeviceName.EditCtrl.Location")));
            this.m_txtDeviceName.EditCtrl.Name = "EditCtrl";
            this.m_txtDeviceName.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtDeviceName.EditCtrl.Size")));
            this.m_txtDeviceName.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtDeviceName.EditCtrl.TabIndex")));
            this.m_txtDeviceName.MaxByteCnt = 2147483647L;
            this.m_txtDeviceName.Name = "m_txtDeviceName";
            this.m_txtDeviceName.ParamCtrlEnabled = true;
            this.m_txtDeviceName.ParamStatusLeft = 250;
            // 
            // m_txtDeviceDesc
            // 
            resources.ApplyResources(this.m_txtDeviceDesc, "m_txtDeviceDesc");
            this.m_txtDeviceDesc.BackColor = System.Drawing.Color.Transparent;
            this.m_txtDeviceDesc.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtDeviceDesc.EditCtrl.Anchor")));
            this.m_txtDeviceDesc.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtDeviceDesc.EditCtrl.Location")));
            this.m_txtDeviceDesc.EditCtrl.MinimumSize = new System.Drawing.Size(280, 50);
            this.m_txtDeviceDesc.EditCtrl.Multiline = ((bool)(resources.GetObject("m_txtDeviceDesc.EditCtrl.Multiline")));
            this.m_txtDeviceDesc.EditCtrl.Name = "EditCtrl";
            this.m_txtDeviceDesc.EditCtrl.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtDeviceDesc.EditCtrl.ScrollBars")));
            this.m_txtDeviceDesc.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtDeviceDesc.EditCtrl.Size")));
            this.m_txtDeviceDesc.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtDeviceDesc.EditCtrl.TabIndex")));
            this.m_txtDeviceDesc.MaxByteCnt = 2147483647L;
            this.m_txtDeviceDesc.Name = "m_txtDeviceDesc";
            this.m_txtDeviceDesc.ParamCtrlEnabled = true;
            this.m_txtDeviceDesc.ParamStatusLeft = 250;
            // 
            // m_gbConnection
            // 
            resources.ApplyResources(this.m_gbConnection, "m_gbConnection");
            this.m_gbConnection.Controls.Add(this.m_connectionLayout);
            this.m_gbConnection.Name = "m_gbConnection";
            // 
            // m_connectionLayout
            // 
            resources.ApplyResources(this.m_connectionLayout, "m_connectionLayout");
            this.m_connectionLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_connectionLayout.Controls.Add(this.m_txtInterface, 0, 0);
            this.m_connectionLayout.Name = "m_connectionLayout";
            // 
            // m_txtInterface
            // 
            resources.ApplyResources(this.m_txtInterface, "m_txtInterface");
            this.m_txtInterface.BackColor = System.Drawing.Color.Transparent;
            this.m_txtInterface.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtInterface.EditCtrl.Anchor")));
            this.m_txtInterface.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtInterface.EditCtrl.Location")));
            this.m_txtInterface.EditCtrl.Name = "m_txtEditCtrl";
            this.m_txtInterface.EditCtrl.ReadOnly = true;
            this.m_txtInterface.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtInterface.EditCtrl.Size")));
            this.m_txtInterface.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtInterface.EditCtrl.TabIndex")));
            this.m_txtInterface.MaxByteCnt = 2147483647L;
            this.m_txtInterface.Name = "m_txtInterface";
            this.m_txtInterface.ParamCtrlEnabled = true;
            this.m_txtInterface.ParamStatusLeft = 250;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbDeviceData, 0, 0);
            this.m_layout.Controls.Add(this.m_gbConnection, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // DeviceCommunicationCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "DeviceCommunicationCtrl";
            this.m_gbDeviceData.ResumeLayout(false);
            this.m_gbDeviceData.PerformLayout();
            this.m_deviceDataLayout.ResumeLayout(false);
            this.m_deviceDataLayout.PerformLayout();
            this.m_gbConnection.ResumeLayout(false);
            this.m_gbConnection.PerformLayout();
            this.m_connectionLayout.ResumeLayout(false);
            this.m_connectionLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private LeGroupBox m_gbDeviceData;
        private TextParamCtrl m_txtDeviceName;
        private TextParamCtrl m_txtDeviceDesc;
        private LeGroupBox m_gbConnection;
        private TextParamCtrl m_txtInterface;
        private AppContentLayout m_layout;
        private GroupBoxLayout m_deviceDataLayout;
        private GroupBoxLayout m_connectionLayout;
    }
}
