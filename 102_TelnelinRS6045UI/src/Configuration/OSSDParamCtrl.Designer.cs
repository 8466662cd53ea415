namespace Telnelin.RS6045UI.Configuration
{
    partial class OSSDParamCtrl
    {
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbFuncMode;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbEDM;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divProtModSelect;
        private Telnelin.UIControlLibrary.DivNumericParamCtrl m_divNumStopDelay;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divOssdEnableSelect;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divEDMBSelect;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divEDMASelect;
        private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divStopModSelect;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OSSDParamCtrl));
            this.m_gbFuncMode = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_funcModeLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divProtModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divStopModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divNumStopDelay = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            this.m_gbEDM = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_edmLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_divEDMASelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divEDMBSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_divOssdEnableSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbFuncMode.SuspendLayout();
            this.m_funcModeLayout.SuspendLayout();
            this.m_gbEDM.SuspendLayout();
            this.m_edmLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbFuncMode
            // 
            resources.ApplyResources(this.m_gbFuncMode, "m_gbFuncMode");
            this.m_gbFuncMode.Controls.Add(this.m_funcModeLayout);
            this.m_gbFuncMode.Name = "m_gbFuncMode";
            // 
            // m_funcModeLayout
            // 
            resources.ApplyResources(this.m_funcModeLayout, "m_funcModeLayout");
            this.m_funcModeLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_funcModeLayout.Controls.Add(this.m_divProtModSelect);
            this.m_funcModeLayout.Controls.Add(this.m_divStopModSelect);
            this.m_funcModeLayout.Controls.Add(this.m_divNumStopDelay);
            this.m_funcModeLayout.Name = "m_funcModeLayout";
            // 
            // m_divProtModSelect
            // 
            resources.ApplyResources(this.m_divProtModSelect, "m_divProtModSelect");
            this.m_divProtModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divProtModSelect.DeEncoder = null;
            this.m_divProtModSelect.DisplayCtrlWidth = 350;
            this.m_divProtModSelect.Id = "";
            this.m_divProtModSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divProtModSelect.Name = "m_divProtModSelect";
            this.m_divProtModSelect.ParamStatusLeft = 250;
            this.m_divProtModSelect.ConfirmRequired = false;
            // 
            // m_divStopModSelect
            // 
            resources.ApplyResources(this.m_divStopModSelect, "m_divStopModSelect");
            this.m_divStopModSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divStopModSelect.DeEncoder = null;
            this.m_divStopModSelect.DisplayCtrlWidth = 350;
            this.m_divStopModSelect.Id = "";
            this.m_divStopModSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divStopModSelect.Name = "m_divStopModSelect";
            this.m_divStopModSelect.ParamStatusLeft = 250;
            this.m_divStopModSelect.ConfirmRequired = false;
            // 
            // m_divNumStopDelay
            // 
            resources.ApplyResources(this.m_divNumStopDelay, "m_divNumStopDelay");
            this.m_divNumStopDelay.BackColor = System.Drawing.Color.Transparent;
            this.m_divNumStopDelay.DeEncoder = null;
            this.m_divNumStopDelay.DisplayCtrlWidth = 150;
            this.m_divNumStopDelay.Id = "";
            this.m_divNumStopDelay.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divNumStopDelay.Name = "m_divNumStopDelay";
            this.m_divNumStopDelay.ParamStatusLeft = 250;
            this.m_divNumStopDelay.ReadOnly = true;
            this.m_divNumStopDelay.ConfirmRequired = false;
            // 
            // m_gbEDM
            // 
            resources.ApplyResources(this.m_gbEDM, "m_gbEDM");
            this.m_gbEDM.Controls.Add(this.m_edmLayout);
            this.m_gbEDM.Name = "m_gbEDM";
            // 
            // m_edmLayout
            // 
            resources.ApplyResources(this.m_edmLayout, "m_edmLayout");
            this.m_edmLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_edmLayout.Controls.Add(this.m_divEDMASelect);
            this.m_edmLayout.Controls.Add(this.m_divEDMBSelect);
            this.m_edmLayout.Controls.Add(this.m_divOssdEnableSelect);
            this.m_edmLayout.Name = "m_edmLayout";
            // 
            // m_divEDMASelect
            // 
            resources.ApplyResources(this.m_divEDMASelect, "m_divEDMASelect");
            this.m_divEDMASelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divEDMASelect.DeEncoder = null;
            this.m_divEDMASelect.DisplayCtrlWidth = 150;
            this.m_divEDMASelect.Id = "";
            this.m_divEDMASelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divEDMASelect.Name = "m_divEDMASelect";
            this.m_divEDMASelect.ParamStatusLeft = 250;
            this.m_divEDMASelect.ConfirmRequired = false;
            // 
            // m_divEDMBSelect
            // 
            resources.ApplyResources(this.m_divEDMBSelect, "m_divEDMBSelect");
            this.m_divEDMBSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divEDMBSelect.DeEncoder = null;
            this.m_divEDMBSelect.DisplayCtrlWidth = 150;
            this.m_divEDMBSelect.Id = "";
            this.m_divEDMBSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divEDMBSelect.Name = "m_divEDMBSelect";
            this.m_divEDMBSelect.ParamStatusLeft = 250;
            this.m_divEDMBSelect.ConfirmRequired = false;
            // 
            // m_divOssdEnableSelect
            // 
            resources.ApplyResources(this.m_divOssdEnableSelect, "m_divOssdEnableSelect");
            this.m_divOssdEnableSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_divOssdEnableSelect.DeEncoder = null;
            this.m_divOssdEnableSelect.DisplayCtrlWidth = 350;
            this.m_divOssdEnableSelect.Id = "";
            this.m_divOssdEnableSelect.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_divOssdEnableSelect.Name = "m_divOssdEnableSelect";
            this.m_divOssdEnableSelect.ParamStatusLeft = 250;
            this.m_divOssdEnableSelect.ConfirmRequired = false;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.m_layout.Controls.Add(this.m_gbFuncMode, 0, 0);
            this.m_layout.Controls.Add(this.m_gbEDM, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // OSSDParamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "OSSDParamCtrl";
            this.m_gbFuncMode.ResumeLayout(false);
            this.m_gbFuncMode.PerformLayout();
            this.m_funcModeLayout.ResumeLayout(false);
            this.m_funcModeLayout.PerformLayout();
            this.m_gbEDM.ResumeLayout(false);
            this.m_gbEDM.PerformLayout();
            this.m_edmLayout.ResumeLayout(false);
            this.m_edmLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
