using System;
using System.Windows.Forms;

namespace Alrotra.FDT.CR1xxDTM.VersionSelection
{
    partial class VersionSelectionDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private readonly SelectedVersionStorage _selectedVersionStorage;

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
            this._selectionLabel = new System.Windows.Forms.Label();
            this._selectionCbox = new System.Windows.Forms.ComboBox();
            this._confirmBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _selectionLabel
            // 
            this._selectionLabel.AutoSize = true;
            this._selectionLabel.Location = new System.Drawing.Point(12, 9);
            this._selectionLabel.Name = "_selectionLabel";
            this._selectionLabel.Size = new System.Drawing.Size(147, 13);
            this._selectionLabel.TabIndex = 0;
            this._selectionLabel.Text = "Select version of your device:";
            // 
            // _selectionCbox
            // 
            this._selectionCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._selectionCbox.FormattingEnabled = true;
            this._selectionCbox.Location = new System.Drawing.Point(15, 35);
            this._selectionCbox.Name = "_selectionCbox";
            this._selectionCbox.Size = new System.Drawing.Size(144, 21);
            this._selectionCbox.TabIndex = 1;
            // 
            // _confirmBtn
            // 
            this._confirmBtn.Location = new System.Drawing.Point(233, 33);
            this._confirmBtn.Name = "_confirmBtn";
            this._confirmBtn.Size = new System.Drawing.Size(75, 23);
            this._confirmBtn.TabIndex = 2;
            this._confirmBtn.Text = "Confirm";
            this._confirmBtn.UseVisualStyleBackColor = true;
            this._confirmBtn.Click += new System.EventHandler(this._confirmBtn_Click);
            // 
            // VersionSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 68);
            this.ControlBox = false;
            this.Controls.Add(this._confirmBtn);
            this.Controls.Add(this._selectionCbox);
            this.Controls.Add(this._selectionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "VersionSelectionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device version selection";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _selectionLabel;
        private System.Windows.Forms.ComboBox _selectionCbox;
        private System.Windows.Forms.Button _confirmBtn;


    }
}
