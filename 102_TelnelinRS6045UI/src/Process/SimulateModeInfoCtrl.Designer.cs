using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI.Process
{
    partial class SimulateModeInfoCtrl
    {
        /// <summary>
        /// Benötigte Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ReadOnlyTextBox m_txtSelectedFp;
        private ReadOnlyTextBox m_txtWfState;
        private ReadOnlyTextBox m_txtSfState;
        private System.Windows.Forms.Label m_lblSelectedFp;
        private System.Windows.Forms.Label m_lblWfState;
        private System.Windows.Forms.Label m_lblSfState;
        private System.Windows.Forms.ComboBox m_cbFpSelect;
        private System.Windows.Forms.Label m_lblFpSelect;
        private System.Windows.Forms.Label m_lblSeparationLine;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulateModeInfoCtrl));
            this.m_txtSelectedFp = new ReadOnlyTextBox();
            this.m_txtWfState = new ReadOnlyTextBox();
            this.m_txtSfState = new ReadOnlyTextBox();
            this.m_lblSelectedFp = new System.Windows.Forms.Label();
            this.m_lblWfState = new System.Windows.Forms.Label();
            this.m_lblSfState = new System.Windows.Forms.Label();
            this.m_cbFpSelect = new System.Windows.Forms.ComboBox();
            this.m_lblFpSelect = new System.Windows.Forms.Label();
            this.m_lblSeparationLine = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_txtSelectedFp
            // 
            this.m_txtSelectedFp.AccessibleDescription = null;
            this.m_txtSelectedFp.AccessibleName = null;
            resources.ApplyResources(this.m_txtSelectedFp, "m_txtSelectedFp");
            this.m_txtSelectedFp.BackgroundImage = null;
            this.m_txtSelectedFp.Font = null;
            this.m_txtSelectedFp.Name = "m_txtSelectedFp";
            this.m_txtSelectedFp.ReadOnly = true;
            // 
            // m_txtWfState
            // 
            this.m_txtWfState.AccessibleDescription = null;
            this.m_txtWfState.AccessibleName = null;
            resources.ApplyResources(this.m_txtWfState, "m_txtWfState");
            this.m_txtWfState.BackgroundImage = null;
            this.m_txtWfState.Font = null;
            this.m_txtWfState.Name = "m_txtWfState";
            this.m_txtWfState.ReadOnly = true;
            // 
            // m_txtSfState
            // 
            this.m_txtSfState.AccessibleDescription = null;
            this.m_txtSfState.AccessibleName = null;
            resources.ApplyResources(this.m_txtSfState, "m_txtSfState");
            this.m_txtSfState.BackgroundImage = null;
            this.m_txtSfState.Font = null;
            this.m_txtSfState.Name = "m_txtSfState";
            this.m_txtSfState.ReadOnly = true;
            // 
            // m_lblSelectedFp
            // 
            this.m_lblSelectedFp.AccessibleDescription = null;
            this.m_lblSelectedFp.AccessibleName = null;
            resources.ApplyResources(this.m_lblSelectedFp, "m_lblSelectedFp");
            this.m_lblSelectedFp.Font = null;
            this.m_lblSelectedFp.Name = "m_lblSelectedFp";
            // 
            // m_lblWfState
            // 
            this.m_lblWfState.AccessibleDescription = null;
            this.m_lblWfState.AccessibleName = null;
            resources.ApplyResources(this.m_lblWfState, "m_lblWfState");
            this.m_lblWfState.Font = null;
            this.m_lblWfState.Name = "m_lblWfState";
            // 
            // m_lblSfState
            // 
            this.m_lblSfState.AccessibleDescription = null;
            this.m_lblSfState.AccessibleName = null;
            resources.ApplyResources(this.m_lblSfState, "m_lblSfState");
            this.m_lblSfState.Font = null;
            this.m_lblSfState.Name = "m_lblSfState";
            // 
            // m_cbFpSelect
            // 
            this.m_cbFpSelect.AccessibleDescription = null;
            this.m_cbFpSelect.AccessibleName = null;
            resources.ApplyResources(this.m_cbFpSelect, "m_cbFpSelect");
            this.m_cbFpSelect.BackgroundImage = null;
            this.m_cbFpSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFpSelect.Font = null;
            this.m_cbFpSelect.FormattingEnabled = true;
            this.m_cbFpSelect.Name = "m_cbFpSelect";
            this.m_cbFpSelect.SelectionChangeCommitted += new System.EventHandler(this.m_cbFpSelect_SelectionChangeCommitted);
            // 
            // m_lblFpSelect
            // 
            this.m_lblFpSelect.AccessibleDescription = null;
            this.m_lblFpSelect.AccessibleName = null;
            resources.ApplyResources(this.m_lblFpSelect, "m_lblFpSelect");
            this.m_lblFpSelect.Font = null;
            this.m_lblFpSelect.Name = "m_lblFpSelect";
            // 
            // m_lblSeparationLine
            // 
            this.m_lblSeparationLine.AccessibleDescription = null;
            this.m_lblSeparationLine.AccessibleName = null;
            resources.ApplyResources(this.m_lblSeparationLine, "m_lblSeparationLine");
            this.m_lblSeparationLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblSeparationLine.Font = null;
            this.m_lblSeparationLine.Name = "m_lblSeparationLine";
            // 
            // SimulateModeInfoCtrl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_lblSeparationLine);
            this.Controls.Add(this.m_lblFpSelect);
            this.Controls.Add(this.m_cbFpSelect);
            this.Controls.Add(this.m_txtSelectedFp);
            this.Controls.Add(this.m_txtWfState);
            this.Controls.Add(this.m_txtSfState);
            this.Controls.Add(this.m_lblSelectedFp);
            this.Controls.Add(this.m_lblWfState);
            this.Controls.Add(this.m_lblSfState);
            this.Font = null;
            this.Name = "SimulateModeInfoCtrl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
