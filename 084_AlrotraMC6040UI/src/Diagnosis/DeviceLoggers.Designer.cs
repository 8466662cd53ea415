namespace Alrotra.MC6040UI.Diagnosis
{
    partial class DeviceLoggers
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceLoggers));
            this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_dgvErrors = new System.Windows.Forms.DataGridView();
            this.leGroupBox2 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_dgvEvents = new System.Windows.Forms.DataGridView();
            this.leGroupBox3 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_dgvOpModes = new System.Windows.Forms.DataGridView();
            this.leGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvErrors)).BeginInit();
            this.leGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvEvents)).BeginInit();
            this.leGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOpModes)).BeginInit();
            this.SuspendLayout();
            // 
            // leGroupBox1
            // 
            resources.ApplyResources(this.leGroupBox1, "leGroupBox1");
            this.leGroupBox1.Controls.Add(this.m_dgvErrors);
            this.leGroupBox1.Name = "leGroupBox1";
            // 
            // m_dgvErrors
            // 
            this.m_dgvErrors.AllowUserToAddRows = false;
            this.m_dgvErrors.AllowUserToDeleteRows = false;
            this.m_dgvErrors.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dgvErrors, "m_dgvErrors");
            this.m_dgvErrors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvErrors.Name = "m_dgvErrors";
            this.m_dgvErrors.ReadOnly = true;
            this.m_dgvErrors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // leGroupBox2
            // 
            resources.ApplyResources(this.leGroupBox2, "leGroupBox2");
            this.leGroupBox2.Controls.Add(this.m_dgvEvents);
            this.leGroupBox2.Name = "leGroupBox2";
            // 
            // m_dgvEvents
            // 
            this.m_dgvEvents.AllowUserToAddRows = false;
            this.m_dgvEvents.AllowUserToDeleteRows = false;
            this.m_dgvEvents.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dgvEvents, "m_dgvEvents");
            this.m_dgvEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvEvents.Name = "m_dgvEvents";
            this.m_dgvEvents.ReadOnly = true;
            this.m_dgvEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // leGroupBox3
            // 
            resources.ApplyResources(this.leGroupBox3, "leGroupBox3");
            this.leGroupBox3.Controls.Add(this.m_dgvOpModes);
            this.leGroupBox3.Name = "leGroupBox3";
            // 
            // m_dgvOpModes
            // 
            this.m_dgvOpModes.AllowUserToAddRows = false;
            this.m_dgvOpModes.AllowUserToDeleteRows = false;
            this.m_dgvOpModes.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dgvOpModes, "m_dgvOpModes");
            this.m_dgvOpModes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dgvOpModes.Name = "m_dgvOpModes";
            this.m_dgvOpModes.ReadOnly = true;
            this.m_dgvOpModes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // DeviceLoggers
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leGroupBox3);
            this.Controls.Add(this.leGroupBox2);
            this.Controls.Add(this.leGroupBox1);
            this.Name = "DeviceLoggers";
            this.leGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvErrors)).EndInit();
            this.leGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvEvents)).EndInit();
            this.leGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOpModes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox2;
        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox3;
        private System.Windows.Forms.DataGridView m_dgvEvents;
        private System.Windows.Forms.DataGridView m_dgvErrors;
        private System.Windows.Forms.DataGridView m_dgvOpModes;
    }
}
