namespace Telnelin.RS6045UI.Configuration
{
    partial class FieldPairSwitchCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldPairSwitchCtrl));
            this.m_gbSwitchSelection = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_switchSelectionLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_protFuncSelect = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_FPSourceSelect = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_fpFollowerCtrl = new Telnelin.RS6045UI.Configuration.FPFollowerCtrl();
            this.m_gbSwitchSelection.SuspendLayout();
            this.m_switchSelectionLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbSwitchSelection
            // 
            resources.ApplyResources(this.m_gbSwitchSelection, "m_gbSwitchSelection");
            this.m_gbSwitchSelection.Controls.Add(this.m_switchSelectionLayout);
            this.m_gbSwitchSelection.Name = "m_gbSwitchSelection";
            // 
            // m_switchSelectionLayout
            // 
            resources.ApplyResources(this.m_switchSelectionLayout, "m_switchSelectionLayout");
            this.m_switchSelectionLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_switchSelectionLayout.Controls.Add(this.m_protFuncSelect, 0, 0);
            this.m_switchSelectionLayout.Controls.Add(this.m_FPSourceSelect, 0, 1);
            this.m_switchSelectionLayout.Controls.Add(this.m_fpFollowerCtrl, 0, 2);
            this.m_switchSelectionLayout.Name = "m_switchSelectionLayout";
            // 
            // m_protFuncSelect
            // 
            resources.ApplyResources(this.m_protFuncSelect, "m_protFuncSelect");
            this.m_protFuncSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_protFuncSelect.BindHelpToControl = true;
            this.m_switchSelectionLayout.SetColumnSpan(this.m_protFuncSelect, 2);
            this.m_protFuncSelect.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_protFuncSelect.EditCtrl.FormattingEnabled = true;
            this.m_protFuncSelect.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_protFuncSelect.EditCtrl.Location")));
            this.m_protFuncSelect.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_protFuncSelect.EditCtrl.Margin")));
            this.m_protFuncSelect.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_protFuncSelect.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_protFuncSelect.EditCtrl.Size")));
            this.m_protFuncSelect.EditCtrl.TabIndex = ((int)(resources.GetObject("m_protFuncSelect.EditCtrl.TabIndex")));
            this.m_protFuncSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_protFuncSelect.Name = "m_protFuncSelect";
            this.m_protFuncSelect.ParamCtrlEnabled = true;
            this.m_protFuncSelect.ParamStatusLeft = 250;
            // 
            // m_FPSourceSelect
            // 
            resources.ApplyResources(this.m_FPSourceSelect, "m_FPSourceSelect");
            this.m_FPSourceSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_FPSourceSelect.BindHelpToControl = true;
            this.m_switchSelectionLayout.SetColumnSpan(this.m_FPSourceSelect, 2);
            this.m_FPSourceSelect.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_FPSourceSelect.EditCtrl.FormattingEnabled = true;
            this.m_FPSourceSelect.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_FPSourceSelect.EditCtrl.Location")));
            this.m_FPSourceSelect.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_FPSourceSelect.EditCtrl.Margin")));
            this.m_FPSourceSelect.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_FPSourceSelect.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_FPSourceSelect.EditCtrl.Size")));
            this.m_FPSourceSelect.EditCtrl.TabIndex = ((int)(resources.GetObject("m_FPSourceSelect.EditCtrl.TabIndex")));
            this.m_FPSourceSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_FPSourceSelect.Name = "m_FPSourceSelect";
            this.m_FPSourceSelect.ParamCtrlEnabled = true;
            this.m_FPSourceSelect.ParamStatusLeft = 250;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbSwitchSelection, 0, 0);
            this.m_layout.Name = "m_layout";
            // 
            // m_fpFollowerCtrl
            // 
            resources.ApplyResources(this.m_fpFollowerCtrl, "m_fpFollowerCtrl");
            this.m_fpFollowerCtrl.BackColor = System.Drawing.Color.Transparent;
            this.m_fpFollowerCtrl.Name = "m_fpFollowerCtrl";
            // 
            // FieldPairSwitchCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "FieldPairSwitchCtrl";
            this.m_gbSwitchSelection.ResumeLayout(false);
            this.m_gbSwitchSelection.PerformLayout();
            this.m_switchSelectionLayout.ResumeLayout(false);
            this.m_switchSelectionLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbSwitchSelection;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_switchSelectionLayout;
        private Ixmerix.UIControlLibrary.SelectParamCtrl m_protFuncSelect;
        private Ixmerix.UIControlLibrary.SelectParamCtrl m_FPSourceSelect;
        private FPFollowerCtrl m_fpFollowerCtrl;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
    }
}
