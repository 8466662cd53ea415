namespace Telnelin.RS6045UI.Settings
{
    partial class PnImSupportCtrl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnImSupportCtrl));
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_gbIm0 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_gbIm0Layout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_txtDevManufacturerId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxManufacturerId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblOrderId = new System.Windows.Forms.Label();
            this.m_txtDevOrderId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxOrderId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblSerialNumber = new System.Windows.Forms.Label();
            this.m_txtDevSerialNumber = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxSerialNumber = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblHardwareRevision = new System.Windows.Forms.Label();
            this.m_txtDevHardwareRevision = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxHardwareRevision = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblSoftwareRevision = new System.Windows.Forms.Label();
            this.m_txtDevSoftwareRevision = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxSoftwareRevision = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblRevisionCounter = new System.Windows.Forms.Label();
            this.m_txtDevRevisionCounter = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxRevisionCounter = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblProfileId = new System.Windows.Forms.Label();
            this.m_txtDevProfileId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxProfileId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblProfileSpecificType = new System.Windows.Forms.Label();
            this.m_txtDevProfileSpecificType = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxProfileSpecificType = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblImVersion = new System.Windows.Forms.Label();
            this.m_txtDevImVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxImVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblImSupportet = new System.Windows.Forms.Label();
            this.m_txtDevImSupportet = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtBoxImSupportet = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblDevColumn = new System.Windows.Forms.Label();
            this.m_lblBoxColumn = new System.Windows.Forms.Label();
            this.m_lblManufacturerId = new System.Windows.Forms.Label();
            this.m_gbIm1_2_3 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_gbIm1_2_3Layout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_txtFunction = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_txtLocation = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_txtInstDate = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_txtDescriptor = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_gbIm4 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_gbIm4Layout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblSignature = new System.Windows.Forms.Label();
            this.m_txtSignature = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_layout.SuspendLayout();
            this.m_gbIm0.SuspendLayout();
            this.m_gbIm0Layout.SuspendLayout();
            this.m_gbIm1_2_3.SuspendLayout();
            this.m_gbIm1_2_3Layout.SuspendLayout();
            this.m_gbIm4.SuspendLayout();
            this.m_gbIm4Layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_lblMessage, 0, 3);
            this.m_layout.Controls.Add(this.m_gbIm0, 0, 0);
            this.m_layout.Controls.Add(this.m_gbIm1_2_3, 0, 1);
            this.m_layout.Controls.Add(this.m_gbIm4, 0, 2);
            this.m_layout.Name = "m_layout";
            // 
            // m_lblMessage
            // 
            resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
            this.m_lblMessage.Name = "m_lblMessage";
            // 
            // m_gbIm0
            // 
            resources.ApplyResources(this.m_gbIm0, "m_gbIm0");
            this.m_gbIm0.Controls.Add(this.m_gbIm0Layout);
            this.m_gbIm0.Name = "m_gbIm0";
            // 
            // m_gbIm0Layout
            // 
            resources.ApplyResources(this.m_gbIm0Layout, "m_gbIm0Layout");
            this.m_gbIm0Layout.BackColor = System.Drawing.Color.Transparent;
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevManufacturerId, 1, 1);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxManufacturerId, 2, 1);
            this.m_gbIm0Layout.Controls.Add(this.m_lblOrderId, 0, 2);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevOrderId, 1, 2);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxOrderId, 2, 2);
            this.m_gbIm0Layout.Controls.Add(this.m_lblSerialNumber, 0, 3);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevSerialNumber, 1, 3);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxSerialNumber, 2, 3);
            this.m_gbIm0Layout.Controls.Add(this.m_lblHardwareRevision, 0, 4);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevHardwareRevision, 1, 4);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxHardwareRevision, 2, 4);
            this.m_gbIm0Layout.Controls.Add(this.m_lblSoftwareRevision, 0, 5);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevSoftwareRevision, 1, 5);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxSoftwareRevision, 2, 5);
            this.m_gbIm0Layout.Controls.Add(this.m_lblRevisionCounter, 0, 6);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevRevisionCounter, 1, 6);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxRevisionCounter, 2, 6);
            this.m_gbIm0Layout.Controls.Add(this.m_lblProfileId, 0, 7);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevProfileId, 1, 7);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxProfileId, 2, 7);
            this.m_gbIm0Layout.Controls.Add(this.m_lblProfileSpecificType, 0, 8);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevProfileSpecificType, 1, 8);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxProfileSpecificType, 2, 8);
            this.m_gbIm0Layout.Controls.Add(this.m_lblImVersion, 0, 9);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevImVersion, 1, 9);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxImVersion, 2, 9);
            this.m_gbIm0Layout.Controls.Add(this.m_lblImSupportet, 0, 10);
            this.m_gbIm0Layout.Controls.Add(this.m_txtDevImSupportet, 1, 10);
            this.m_gbIm0Layout.Controls.Add(this.m_txtBoxImSupportet, 2, 10);
            this.m_gbIm0Layout.Controls.Add(this.m_lblDevColumn, 1, 0);
            this.m_gbIm0Layout.Controls.Add(this.m_lblBoxColumn, 2, 0);
            this.m_gbIm0Layout.Controls.Add(this.m_lblManufacturerId, 0, 1);
            this.m_gbIm0Layout.Name = "m_gbIm0Layout";
            // 
            // m_txtDevManufacturerId
            // 
            resources.ApplyResources(this.m_txtDevManufacturerId, "m_txtDevManufacturerId");
            this.m_txtDevManufacturerId.Name = "m_txtDevManufacturerId";
            this.m_txtDevManufacturerId.ReadOnly = true;
            // 
            // m_txtBoxManufacturerId
            // 
            resources.ApplyResources(this.m_txtBoxManufacturerId, "m_txtBoxManufacturerId");
            this.m_txtBoxManufacturerId.Name = "m_txtBoxManufacturerId";
            this.m_txtBoxManufacturerId.ReadOnly = true;
            // 
            // m_lblOrderId
            // 
            resources.ApplyResources(this.m_lblOrderId, "m_lblOrderId");
            this.m_lblOrderId.Name = "m_lblOrderId";
            this.m_lblOrderId.UseMnemonic = false;
            // 
            // m_txtDevOrderId
            // 
            resources.ApplyResources(this.m_txtDevOrderId, "m_txtDevOrderId");
            this.m_txtDevOrderId.Name = "m_txtDevOrderId";
            this.m_txtDevOrderId.ReadOnly = true;
            // 
            // m_txtBoxOrderId
            // 
            resources.ApplyResources(this.m_txtBoxOrderId, "m_txtBoxOrderId");
            this.m_txtBoxOrderId.Name = "m_txtBoxOrderId";
            this.m_txtBoxOrderId.ReadOnly = true;
            // 
            // m_lblSerialNumber
            // 
            resources.ApplyResources(this.m_lblSerialNumber, "m_lblSerialNumber");
            this.m_lblSerialNumber.Name = "m_lblSerialNumber";
            this.m_lblSerialNumber.UseMnemonic = false;
            // 
            // m_txtDevSerialNumber
            // 
            resources.ApplyResources(this.m_txtDevSerialNumber, "m_txtDevSerialNumber");
            this.m_txtDevSerialNumber.Name = "m_txtDevSerialNumber";
            this.m_txtDevSerialNumber.ReadOnly = true;
            // 
            // m_txtBoxSerialNumber
            // 
            resources.ApplyResources(this.m_txtBoxSerialNumber, "m_txtBoxSerialNumber");
            this.m_txtBoxSerialNumber.Name = "m_txtBoxSerialNumber";
            this.m_txtBoxSerialNumber.ReadOnly = true;
            // 
            // m_lblHardwareRevision
            // 
            resources.ApplyResources(this.m_lblHardwareRevision, "m_lblHardwareRevision");
            this.m_lblHardwareRevision.Name = "m_lblHardwareRevision";
            this.m_lblHardwareRevision.UseMnemonic = false;
            // 
            // m_txtDevHardwareRevision
            // 
            resources.ApplyResources(this.m_txtDevHardwareRevision, "m_txtDevHardwareRevision");
            this.m_txtDevHardwareRevision.Name = "m_txtDevHardwareRevision";
            this.m_txtDevHardwareRevision.ReadOnly = true;
            // 
            // m_txtBoxHardwareRevision
            // 
            resources.ApplyResources(this.m_txtBoxHardwareRevision, "m_txtBoxHardwareRevision");
            this.m_txtBoxHardwareRevision.Name = "m_txtBoxHardwareRevision";
            this.m_txtBoxHardwareRevision.ReadOnly = true;
            // 
            // m_lblSoftwareRevision
            // 
            resources.ApplyResources(this.m_lblSoftwareRevision, "m_lblSoftwareRevision");
            this.m_lblSoftwareRevision.Name = "m_lblSoftwareRevision";
            this.m_lblSoftwareRevision.UseMnemonic = false;
            // 
            // m_txtDevSoftwareRevision
            // 
            resources.ApplyResources(this.m_txtDevSoftwareRevision, "m_txtDevSoftwareRevision");
            this.m_txtDevSoftwareRevision.Name = "m_txtDevSoftwareRevision";
            this.m_txtDevSoftwareRevision.ReadOnly = true;
            // 
            // m_txtBoxSoftwareRevision
            // 
            resources.ApplyResources(this.m_txtBoxSoftwareRevision, "m_txtBoxSoftwareRevision");
            this.m_txtBoxSoftwareRevision.Name = "m_txtBoxSoftwareRevision";
            this.m_txtBoxSoftwareRevision.ReadOnly = true;
            // 
            // m_lblRevisionCounter
            // 
            resources.ApplyResources(this.m_lblRevisionCounter, "m_lblRevisionCounter");
            this.m_lblRevisionCounter.Name = "m_lblRevisionCounter";
            this.m_lblRevisionCounter.UseMnemonic = false;
            // 
            // m_txtDevRevisionCounter
            // 
            resources.ApplyResources(this.m_txtDevRevisionCounter, "m_txtDevRevisionCounter");
            this.m_txtDevRevisionCounter.Name = "m_txtDevRevisionCounter";
            this.m_txtDevRevisionCounter.ReadOnly = true;
            // 
            // m_txtBoxRevisionCounter
            // 
            resources.ApplyResources(this.m_txtBoxRevisionCounter, "m_txtBoxRevisionCounter");
            this.m_txtBoxRevisionCounter.Name = "m_txtBoxRevisionCounter";
            this.m_txtBoxRevisionCounter.ReadOnly = true;
            // 
            // m_lblProfileId
            // 
            resources.ApplyResources(this.m_lblProfileId, "m_lblProfileId");
            this.m_lblProfileId.Name = "m_lblProfileId";
            this.m_lblProfileId.UseMnemonic = false;
            // 
            // m_txtDevProfileId
            // 
            resources.ApplyResources(this.m_txtDevProfileId, "m_txtDevProfileId");
            this.m_txtDevProfileId.Name = "m_txtDevProfileId";
            this.m_txtDevProfileId.ReadOnly = true;
            // 
            // m_txtBoxProfileId
            // 
            resources.ApplyResources(this.m_txtBoxProfileId, "m_txtBoxProfileId");
            this.m_txtBoxProfileId.Name = "m_txtBoxProfileId";
            this.m_txtBoxProfileId.ReadOnly = true;
            // 
            // m_lblProfileSpecificType
            // 
            resources.ApplyResources(this.m_lblProfileSpecificType, "m_lblProfileSpecificType");
            this.m_lblProfileSpecificType.Name = "m_lblProfileSpecificType";
            this.m_lblProfileSpecificType.UseMnemonic = false;
            // 
            // m_txtDevProfileSpecificType
            // 
            resources.ApplyResources(this.m_txtDevProfileSpecificType, "m_txtDevProfileSpecificType");
            this.m_txtDevProfileSpecificType.Name = "m_txtDevProfileSpecificType";
            this.m_txtDevProfileSpecificType.ReadOnly = true;
            // 
            // m_txtBoxProfileSpecificType
            // 
            resources.ApplyResources(this.m_txtBoxProfileSpecificType, "m_txtBoxProfileSpecificType");
            this.m_txtBoxProfileSpecificType.Name = "m_txtBoxProfileSpecificType";
            this.m_txtBoxProfileSpecificType.ReadOnly = true;
            // 
            // m_lblImVersion
            // 
            resources.ApplyResources(this.m_lblImVersion, "m_lblImVersion");
            this.m_lblImVersion.Name = "m_lblImVersion";
            this.m_lblImVersion.UseMnemonic = false;
            // 
            // m_txtDevImVersion
            // 
            resources.ApplyResources(this.m_txtDevImVersion, "m_txtDevImVersion");
            this.m_txtDevImVersion.Name = "m_txtDevImVersion";
            this.m_txtDevImVersion.ReadOnly = true;
            // 
            // m_txtBoxImVersion
            // 
            resources.ApplyResources(this.m_txtBoxImVersion, "m_txtBoxImVersion");
            this.m_txtBoxImVersion.Name = "m_txtBoxImVersion";
            this.m_txtBoxImVersion.ReadOnly = true;
            // 
            // m_lblImSupportet
            // 
            resources.ApplyResources(this.m_lblImSupportet, "m_lblImSupportet");
            this.m_lblImSupportet.Name = "m_lblImSupportet";
            this.m_lblImSupportet.UseMnemonic = false;
            // 
            // m_txtDevImSupportet
            // 
            resources.ApplyResources(this.m_txtDevImSupportet, "m_txtDevImSupportet");
            this.m_txtDevImSupportet.Name = "m_txtDevImSupportet";
            this.m_txtDevImSupportet.ReadOnly = true;
            // 
            // m_txtBoxImSupportet
            // 
            resources.ApplyResources(this.m_txtBoxImSupportet, "m_txtBoxImSupportet");
            this.m_txtBoxImSupportet.Name = "m_txtBoxImSupportet";
            this.m_txtBoxImSupportet.ReadOnly = true;
            // 
            // m_lblDevColumn
            // 
            resources.ApplyResources(this.m_lblDevColumn, "m_lblDevColumn");
            this.m_lblDevColumn.Name = "m_lblDevColumn";
            this.m_lblDevColumn.UseMnemonic = false;
            // 
            // m_lblBoxColumn
            // 
            resources.ApplyResources(this.m_lblBoxColumn, "m_lblBoxColumn");
            this.m_lblBoxColumn.Name = "m_lblBoxColumn";
            this.m_lblBoxColumn.UseMnemonic = false;
            // 
            // m_lblManufacturerId
            // 
            resources.ApplyResources(this.m_lblManufacturerId, "m_lblManufacturerId");
            this.m_lblManufacturerId.Name = "m_lblManufacturerId";
            this.m_lblManufacturerId.UseMnemonic = false;
            // 
            // m_gbIm1_2_3
            // 
            resources.ApplyResources(this.m_gbIm1_2_3, "m_gbIm1_2_3");
            this.m_gbIm1_2_3.Controls.Add(this.m_gbIm1_2_3Layout);
            this.m_gbIm1_2_3.Name = "m_gbIm1_2_3";
            // 
            // m_gbIm1_2_3Layout
            // 
            resources.ApplyResources(this.m_gbIm1_2_3Layout, "m_gbIm1_2_3Layout");
            this.m_gbIm1_2_3Layout.BackColor = System.Drawing.Color.Transparent;
            this.m_gbIm1_2_3Layout.Controls.Add(this.m_txtFunction, 0, 0);
            this.m_gbIm1_2_3Layout.Controls.Add(this.m_txtLocation, 0, 1);
            this.m_gbIm1_2_3Layout.Controls.Add(this.m_txtInstDate, 0, 2);
            this.m_gbIm1_2_3Layout.Controls.Add(this.m_txtDescriptor, 0, 3);
            this.m_gbIm1_2_3Layout.Name = "m_gbIm1_2_3Layout";
            // 
            // m_txtFunction
            // 
            resources.ApplyResources(this.m_txtFunction, "m_txtFunction");
            this.m_txtFunction.BackColor = System.Drawing.Color.Transparent;
            this.m_txtFunction.BindHelpToControl = true;
            this.m_txtFunction.EditCtrl.AccessibleDescription = ((string)(resources.GetObject("m_txtFunction.EditCtrl.AccessibleDescription")));
            this.m_txtFunction.EditCtrl.AccessibleName = ((string)(resources.GetObject("m_txtFunction.EditCtrl.AccessibleName")));
            this.m_txtFunction.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtFunction.EditCtrl.Anchor")));
            this.m_txtFunction.EditCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtFunction.EditCtrl.BackgroundImage")));
            this.m_txtFunction.EditCtrl.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_txtFunction.EditCtrl.BackgroundImageLayout")));
            this.m_txtFunction.EditCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtFunction.EditCtrl.Dock")));
            this.m_txtFunction.EditCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_txtFunction.EditCtrl.Font")));
            this.m_txtFunction.EditCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtFunction.EditCtrl.ImeMode")));
            this.m_txtFunction.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtFunction.EditCtrl.Location")));
            this.m_txtFunction.EditCtrl.MaximumSize = ((System.Drawing.Size)(resources.GetObject("m_txtFunction.EditCtrl.MaximumSize")));
            this.m_txtFunction.EditCtrl.MaxLength = ((int)(resources.GetObject("m_txtFunction.EditCtrl.MaxLength")));
            this.m_txtFunction.EditCtrl.Multiline = ((bool)(resources.GetObject("m_txtFunction.EditCtrl.Multiline")));
            this.m_txtFunction.EditCtrl.Name = "m_txtEditCtrl";
            this.m_txtFunction.EditCtrl.PasswordChar = ((char)(resources.GetObject("m_txtFunction.EditCtrl.PasswordChar")));
            this.m_txtFunction.EditCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtFunction.EditCtrl.RightToLeft")));
            this.m_txtFunction.EditCtrl.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtFunction.EditCtrl.ScrollBars")));
            this.m_txtFunction.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtFunction.EditCtrl.Size")));
            this.m_txtFunction.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtFunction.EditCtrl.TabIndex")));
            this.m_txtFunction.EditCtrl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtFunction.EditCtrl.TextAlign")));
            this.m_txtFunction.EditCtrl.WordWrap = ((bool)(resources.GetObject("m_txtFunction.EditCtrl.WordWrap")));
            this.m_txtFunction.MaxByteCnt = 2147483647;
            this.m_txtFunction.Name = "m_txtFunction";
            this.m_txtFunction.ParamCtrlEnabled = true;
            this.m_txtFunction.ParamStatusLeft = 250;
            // 
            // m_txtLocation
            // 
            resources.ApplyResources(this.m_txtLocation, "m_txtLocation");
            this.m_txtLocation.BackColor = System.Drawing.Color.Transparent;
            this.m_txtLocation.BindHelpToControl = true;
            this.m_txtLocation.EditCtrl.AccessibleDescription = ((string)(resources.GetObject("m_txtLocation.EditCtrl.AccessibleDescription")));
            this.m_txtLocation.EditCtrl.AccessibleName = ((string)(resources.GetObject("m_txtLocation.EditCtrl.AccessibleName")));
            this.m_txtLocation.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtLocation.EditCtrl.Anchor")));
            this.m_txtLocation.EditCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtLocation.EditCtrl.BackgroundImage")));
            this.m_txtLocation.EditCtrl.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_txtLocation.EditCtrl.BackgroundImageLayout")));
            this.m_txtLocation.EditCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtLocation.EditCtrl.Dock")));
            this.m_txtLocation.EditCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_txtLocation.EditCtrl.Font")));
            this.m_txtLocation.EditCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtLocation.EditCtrl.ImeMode")));
            this.m_txtLocation.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtLocation.EditCtrl.Location")));
            this.m_txtLocation.EditCtrl.MaximumSize = ((System.Drawing.Size)(resources.GetObject("m_txtLocation.EditCtrl.MaximumSize")));
            this.m_txtLocation.EditCtrl.MaxLength = ((int)(resources.GetObject("m_txtLocation.EditCtrl.MaxLength")));
            this.m_txtLocation.EditCtrl.Multiline = ((bool)(resources.GetObject("m_txtLocation.EditCtrl.Multiline")));
            this.m_txtLocation.EditCtrl.Name = "m_txtEditCtrl";
            this.m_txtLocation.EditCtrl.PasswordChar = ((char)(resources.GetObject("m_txtLocation.EditCtrl.PasswordChar")));
            this.m_txtLocation.EditCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtLocation.EditCtrl.RightToLeft")));
            this.m_txtLocation.EditCtrl.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtLocation.EditCtrl.ScrollBars")));
            this.m_txtLocation.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtLocation.EditCtrl.Size")));
            this.m_txtLocation.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtLocation.EditCtrl.TabIndex")));
            this.m_txtLocation.EditCtrl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtLocation.EditCtrl.TextAlign")));
            this.m_txtLocation.EditCtrl.WordWrap = ((bool)(resources.GetObject("m_txtLocation.EditCtrl.WordWrap")));
            this.m_txtLocation.MaxByteCnt = 2147483647;
            this.m_txtLocation.Name = "m_txtLocation";
            this.m_txtLocation.ParamCtrlEnabled = true;
            this.m_txtLocation.ParamStatusLeft = 250;
            // 
            // m_txtInstDate
            // 
            resources.ApplyResources(this.m_txtInstDate, "m_txtInstDate");
            this.m_txtInstDate.BackColor = System.Drawing.Color.Transparent;
            this.m_txtInstDate.BindHelpToControl = true;
            this.m_txtInstDate.EditCtrl.AccessibleDescription = ((string)(resources.GetObject("m_txtInstDate.EditCtrl.AccessibleDescription")));
            this.m_txtInstDate.EditCtrl.AccessibleName = ((string)(resources.GetObject("m_txtInstDate.EditCtrl.AccessibleName")));
            this.m_txtInstDate.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtInstDate.EditCtrl.Anchor")));
            this.m_txtInstDate.EditCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtInstDate.EditCtrl.BackgroundImage")));
            this.m_txtInstDate.EditCtrl.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_txtInstDate.EditCtrl.BackgroundImageLayout")));
            this.m_txtInstDate.EditCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtInstDate.EditCtrl.Dock")));
            this.m_txtInstDate.EditCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_txtInstDate.EditCtrl.Font")));
            this.m_txtInstDate.EditCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtInstDate.EditCtrl.ImeMode")));
            this.m_txtInstDate.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtInstDate.EditCtrl.Location")));
            this.m_txtInstDate.EditCtrl.MaximumSize = ((System.Drawing.Size)(resources.GetObject("m_txtInstDate.EditCtrl.MaximumSize")));
            this.m_txtInstDate.EditCtrl.MaxLength = ((int)(resources.GetObject("m_txtInstDate.EditCtrl.MaxLength")));
            this.m_txtInstDate.EditCtrl.Multiline = ((bool)(resources.GetObject("m_txtInstDate.EditCtrl.Multiline")));
            this.m_txtInstDate.EditCtrl.Name = "m_txtEditCtrl";
            this.m_txtInstDate.EditCtrl.PasswordChar = ((char)(resources.GetObject("m_txtInstDate.EditCtrl.PasswordChar")));
            this.m_txtInstDate.EditCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtInstDate.EditCtrl.RightToLeft")));
            this.m_txtInstDate.EditCtrl.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtInstDate.EditCtrl.ScrollBars")));
            this.m_txtInstDate.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtInstDate.EditCtrl.Size")));
            this.m_txtInstDate.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtInstDate.EditCtrl.TabIndex")));
            this.m_txtInstDate.EditCtrl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtInstDate.EditCtrl.TextAlign")));
            this.m_txtInstDate.EditCtrl.WordWrap = ((bool)(resources.GetObject("m_txtInstDate.EditCtrl.WordWrap")));
            this.m_txtInstDate.MaxByteCnt = 2147483647;
            this.m_txtInstDate.Name = "m_txtInstDate";
            this.m_txtInstDate.ParamCtrlEnabled = true;
            this.m_txtInstDate.ParamStatusLeft = 250;
            // 
            // m_txtDescriptor
            // 
            resources.ApplyResources(this.m_txtDescriptor, "m_txtDescriptor");
            this.m_txtDescriptor.BackColor = System.Drawing.Color.Transparent;
            this.m_txtDescriptor.BindHelpToControl = true;
            this.m_txtDescriptor.EditCtrl.AccessibleDescription = ((string)(resources.GetObject("m_txtDescriptor.EditCtrl.AccessibleDescription")));
            this.m_txtDescriptor.EditCtrl.AccessibleName = ((string)(resources.GetObject("m_txtDescriptor.EditCtrl.AccessibleName")));
            this.m_txtDescriptor.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_txtDescriptor.EditCtrl.Anchor")));
            this.m_txtDescriptor.EditCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_txtDescriptor.EditCtrl.BackgroundImage")));
            this.m_txtDescriptor.EditCtrl.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("m_txtDescriptor.EditCtrl.BackgroundImageLayout")));
            this.m_txtDescriptor.EditCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_txtDescriptor.EditCtrl.Dock")));
            this.m_txtDescriptor.EditCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_txtDescriptor.EditCtrl.Font")));
            this.m_txtDescriptor.EditCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_txtDescriptor.EditCtrl.ImeMode")));
            this.m_txtDescriptor.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtDescriptor.EditCtrl.Location")));
            this.m_txtDescriptor.EditCtrl.MaximumSize = ((System.Drawing.Size)(resources.GetObject("m_txtDescriptor.EditCtrl.MaximumSize")));
            this.m_txtDescriptor.EditCtrl.MaxLength = ((int)(resources.GetObject("m_txtDescriptor.EditCtrl.MaxLength")));
            this.m_txtDescriptor.EditCtrl.Multiline = ((bool)(resources.GetObject("m_txtDescriptor.EditCtrl.Multiline")));
            this.m_txtDescriptor.EditCtrl.Name = "m_txtEditCtrl";
            this.m_txtDescriptor.EditCtrl.PasswordChar = ((char)(resources.GetObject("m_txtDescriptor.EditCtrl.PasswordChar")));
            this.m_txtDescriptor.EditCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_txtDescriptor.EditCtrl.RightToLeft")));
            this.m_txtDescriptor.EditCtrl.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_txtDescriptor.EditCtrl.ScrollBars")));
            this.m_txtDescriptor.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtDescriptor.EditCtrl.Size")));
            this.m_txtDescriptor.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtDescriptor.EditCtrl.TabIndex")));
            this.m_txtDescriptor.EditCtrl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_txtDescriptor.EditCtrl.TextAlign")));
            this.m_txtDescriptor.EditCtrl.WordWrap = ((bool)(resources.GetObject("m_txtDescriptor.EditCtrl.WordWrap")));
            this.m_txtDescriptor.MaxByteCnt = 2147483647;
            this.m_txtDescriptor.Name = "m_txtDescriptor";
            this.m_txtDescriptor.ParamCtrlEnabled = true;
            this.m_txtDescriptor.ParamStatusLeft = 250;
            // 
            // m_gbIm4
            // 
            resources.ApplyResources(this.m_gbIm4, "m_gbIm4");
            this.m_gbIm4.Controls.Add(this.m_gbIm4Layout);
            this.m_gbIm4.Name = "m_gbIm4";
            // 
            // m_gbIm4Layout
            // 
            resources.ApplyResources(this.m_gbIm4Layout, "m_gbIm4Layout");
            this.m_gbIm4Layout.BackColor = System.Drawing.Color.Transparent;
            this.m_gbIm4Layout.Controls.Add(this.m_lblSignature, 0, 0);
            this.m_gbIm4Layout.Controls.Add(this.m_txtSignature, 1, 0);
            this.m_gbIm4Layout.Name = "m_gbIm4Layout";
            // 
            // m_lblSignature
            // 
            resources.ApplyResources(this.m_lblSignature, "m_lblSignature");
            this.m_lblSignature.Name = "m_lblSignature";
            this.m_lblSignature.UseMnemonic = false;
            // 
            // m_txtSignature
            // 
            resources.ApplyResources(this.m_txtSignature, "m_txtSignature");
            this.m_txtSignature.Name = "m_txtSignature";
            this.m_txtSignature.ReadOnly = true;
            // 
            // PnImSupportCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_layout);
            this.Name = "PnImSupportCtrl";
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.m_gbIm0.ResumeLayout(false);
            this.m_gbIm0.PerformLayout();
            this.m_gbIm0Layout.ResumeLayout(false);
            this.m_gbIm0Layout.PerformLayout();
            this.m_gbIm1_2_3.ResumeLayout(false);
            this.m_gbIm1_2_3.PerformLayout();
            this.m_gbIm1_2_3Layout.ResumeLayout(false);
            this.m_gbIm1_2_3Layout.PerformLayout();
            this.m_gbIm4.ResumeLayout(false);
            this.m_gbIm4.PerformLayout();
            this.m_gbIm4Layout.ResumeLayout(false);
            this.m_gbIm4Layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbIm0;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbIm1_2_3;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbIm4;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbIm0Layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbIm1_2_3Layout;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtFunction;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtLocation;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtInstDate;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_txtDescriptor;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbIm4Layout;
        private System.Windows.Forms.Label m_lblSignature;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtSignature;
        private System.Windows.Forms.Label m_lblManufacturerId;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevManufacturerId;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxManufacturerId;
        private System.Windows.Forms.Label m_lblOrderId;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevOrderId;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxOrderId;
        private System.Windows.Forms.Label m_lblSerialNumber;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevSerialNumber;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxSerialNumber;
        private System.Windows.Forms.Label m_lblHardwareRevision;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevHardwareRevision;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxHardwareRevision;
        private System.Windows.Forms.Label m_lblSoftwareRevision;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevSoftwareRevision;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxSoftwareRevision;
        private System.Windows.Forms.Label m_lblRevisionCounter;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevRevisionCounter;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxRevisionCounter;
        private System.Windows.Forms.Label m_lblProfileId;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevProfileId;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxProfileId;
        private System.Windows.Forms.Label m_lblProfileSpecificType;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevProfileSpecificType;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxProfileSpecificType;
        private System.Windows.Forms.Label m_lblImVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevImVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxImVersion;
        private System.Windows.Forms.Label m_lblImSupportet;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtDevImSupportet;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtBoxImSupportet;
        private System.Windows.Forms.Label m_lblDevColumn;
        private System.Windows.Forms.Label m_lblBoxColumn;
        private System.Windows.Forms.Label m_lblMessage;
    }
}
