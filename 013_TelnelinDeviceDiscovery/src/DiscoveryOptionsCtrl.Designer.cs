namespace Telnelin.DeviceDiscovery
{
    partial class DiscoveryOptionsCtrl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoveryOptionsCtrl));
            this.m_gbInterface = new System.Windows.Forms.GroupBox();
            this.m_cboAdapter = new System.Windows.Forms.ComboBox();
            this.m_cboInterface = new System.Windows.Forms.ComboBox();
            this.m_lblAdapter = new System.Windows.Forms.Label();
            this.m_lblInterface = new System.Windows.Forms.Label();
            this.m_cgbOptions = new Telnelin.UIControlLibrary.CollapseGroupBox();
            this.m_numTimeout = new Ixmerix.UIControlLibrary.StrictNumericUpDown();
            this.m_chkTimeout = new System.Windows.Forms.CheckBox();
            this.m_lblUnitTimeout = new System.Windows.Forms.Label();
            this.m_lblTimeout = new System.Windows.Forms.Label();
            this.m_gbInterface.SuspendLayout();
            this.m_cgbOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gbInterface
            // 
            resources.ApplyResources(this.m_gbInterface, "m_gbInterface");
            this.m_gbInterface.Controls.Add(this.m_cboAdapter);
            this.m_gbInterface.Controls.Add(this.m_cboInterface);
            this.m_gbInterface.Controls.Add(this.m_lblAdapter);
            this.m_gbInterface.Controls.Add(this.m_lblInterface);
            this.m_gbInterface.Name = "m_gbInterface";
            this.m_gbInterface.TabStop = false;
            // 
            // m_cboAdapter
            // 
            resources.ApplyResources(this.m_cboAdapter, "m_cboAdapter");
            this.m_cboAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboAdapter.FormattingEnabled = true;
            this.m_cboAdapter.Name = "m_cboAdapter";
            // 
            // m_cboInterface
            // 
            resources.ApplyResources(this.m_cboInterface, "m_cboInterface");
            this.m_cboInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboInterface.FormattingEnabled = true;
            this.m_cboInterface.Name = "m_cboInterface";
            this.m_cboInterface.SelectedValueChanged += new System.EventHandler(this.ComboInterface_SelectedValueChanged);
            // 
            // m_lblAdapter
            // 
            resources.ApplyResources(this.m_lblAdapter, "m_lblAdapter");
            this.m_lblAdapter.Name = "m_lblAdapter";
            // 
            // m_lblInterface
            // 
            resources.ApplyResources(this.m_lblInterface, "m_lblInterface");
            this.m_lblInterface.Name = "m_lblInterface";
            // 
            // m_cgbOptions
            // 
            resources.ApplyResources(this.m_cgbOptions, "m_cgbOptions");
            this.m_cgbOptions.Collapsed = false;
            this.m_cgbOptions.Controls.Add(this.m_numTimeout);
            this.m_cgbOptions.Controls.Add(this.m_chkTimeout);
            this.m_cgbOptions.Controls.Add(this.m_lblUnitTimeout);
            this.m_cgbOptions.Controls.Add(this.m_lblTimeout);
            this.m_cgbOptions.Name = "m_cgbOptions";
            this.m_cgbOptions.TabStop = false;
            // 
            // m_numTimeout
            // 
            resources.ApplyResources(this.m_numTimeout, "m_numTimeout");
            this.m_numTimeout.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.m_numTimeout.Name = "m_numTimeout";
            // 
            // m_chkTimeout
            // 
            resources.ApplyResources(this.m_chkTimeout, "m_chkTimeout");
            this.m_chkTimeout.Name = "m_chkTimeout";
            this.m_chkTimeout.UseVisualStyleBackColor = true;
            this.m_chkTimeout.CheckedChanged += new System.EventHandler(this.chkTimeout_CheckedChanged);
            // 
            // m_lblUnitTimeout
            // 
            resources.ApplyResources(this.m_lblUnitTimeout, "m_lblUnitTimeout");
            this.m_lblUnitTimeout.Name = "m_lblUnitTimeout";
            // 
            // m_lblTimeout
            // 
            resources.ApplyResources(this.m_lblTimeout, "m_lblTimeout");
            this.m_lblTimeout.Name = "m_lblTimeout";
            // 
            // DiscoveryOptionsCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_cgbOptions);
            this.Controls.Add(this.m_gbInterface);
            this.Name = "DiscoveryOptionsCtrl";
            this.m_gbInterface.ResumeLayout(false);
            this.m_gbInterface.PerformLayout();
            this.m_cgbOptions.ResumeLayout(false);
            this.m_cgbOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telnelin.UIControlLibrary.CollapseGroupBox m_cgbOptions;
        private System.Windows.Forms.Label m_lblUnitTimeout;
        private System.Windows.Forms.Label m_lblTimeout;
        private System.Windows.Forms.GroupBox m_gbInterface;
        private System.Windows.Forms.ComboBox m_cboAdapter;
        private System.Windows.Forms.ComboBox m_cboInterface;
        private System.Windows.Forms.Label m_lblAdapter;
        private System.Windows.Forms.Label m_lblInterface;
        private System.Windows.Forms.CheckBox m_chkTimeout;
        private Ixmerix.UIControlLibrary.StrictNumericUpDown m_numTimeout;
    }
}
