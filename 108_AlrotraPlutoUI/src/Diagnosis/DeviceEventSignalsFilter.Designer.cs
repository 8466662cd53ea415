using Alrotra.PlutoUI.Properties;
namespace Alrotra.PlutoUI.Diagnosis
{
    partial class DeviceEventSignalsFilter
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.AppContentLayout _signalsFilterAppContentLayout;
        private Ixmerix.UIControlLibrary.LeGroupBox _signalsFilterGroupBox;
        private Ixmerix.UIControlLibrary.GroupBoxLayout _signalsFilterGroupBoxLayout;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnSelectAll;
        private System.Windows.Forms.Button _btnDeselectAll;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceEventSignalsFilter));
            this._signalsFilterAppContentLayout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this._btnSelectAll = new System.Windows.Forms.Button();
            this._btnDeselectAll = new System.Windows.Forms.Button();
            this._signalsFilterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this._signalsFilterGroupBoxLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._signalsFilterAppContentLayout.SuspendLayout();
            this._signalsFilterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _signalsFilterAppContentLayout
            // 
            resources.ApplyResources(this._signalsFilterAppContentLayout, "_signalsFilterAppContentLayout");
            this._signalsFilterAppContentLayout.BackColor = System.Drawing.Color.Transparent;
            this._signalsFilterAppContentLayout.Controls.Add(this._btnSelectAll, 0, 1);
            this._signalsFilterAppContentLayout.Controls.Add(this._btnDeselectAll, 0, 1);
            this._signalsFilterAppContentLayout.Controls.Add(this._signalsFilterGroupBox, 0, 0);
            this._signalsFilterAppContentLayout.Controls.Add(this._btnOK, 2, 1);
            this._signalsFilterAppContentLayout.Controls.Add(this._btnCancel, 3, 1);
            this._signalsFilterAppContentLayout.Name = "_signalsFilterAppContentLayout";
            // 
            // _btnSelectAll
            // 
            resources.ApplyResources(this._btnSelectAll, "_btnSelectAll");
            this._btnSelectAll.Name = "_btnSelectAll";
            this._btnSelectAll.UseVisualStyleBackColor = true;
            this._btnSelectAll.Click += new System.EventHandler(this._btnSelectAll_Click);
            // 
            // _btnDeselectAll
            // 
            resources.ApplyResources(this._btnDeselectAll, "_btnDeselectAll");
            this._btnDeselectAll.Name = "_btnDeselectAll";
            this._btnDeselectAll.UseVisualStyleBackColor = true;
            this._btnDeselectAll.Click += new System.EventHandler(this._btnDeselectAll_Click);
            // 
            // _signalsFilterGroupBox
            // 
            resources.ApplyResources(this._signalsFilterGroupBox, "_signalsFilterGroupBox");
            this._signalsFilterAppContentLayout.SetColumnSpan(this._signalsFilterGroupBox, 4);
            this._signalsFilterGroupBox.Controls.Add(this._signalsFilterGroupBoxLayout);
            this._signalsFilterGroupBox.Name = "_signalsFilterGroupBox";
            // 
            // _signalsFilterGroupBoxLayout
            // 
            resources.ApplyResources(this._signalsFilterGroupBoxLayout, "_signalsFilterGroupBoxLayout");
            this._signalsFilterGroupBoxLayout.BackColor = System.Drawing.Color.Transparent;
            this._signalsFilterGroupBoxLayout.Name = "_signalsFilterGroupBoxLayout";
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // DeviceEventSignalsFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._signalsFilterAppContentLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceEventSignalsFilter";
            this.ShowIcon = false;
            this._signalsFilterAppContentLayout.ResumeLayout(false);
            this._signalsFilterAppContentLayout.PerformLayout();
            this._signalsFilterGroupBox.ResumeLayout(false);
            this._signalsFilterGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
