using System.Windows.Forms;

namespace Telnelin.RS6045UI.Configuration {
  partial class ProtFuncParamCtrl {

    private Ixmerix.UIControlLibrary.LeGroupBox m_gbProtFunc;
    private Ixmerix.UIControlLibrary.TextParamCtrl m_txtProtFuncDesc;
    private Ixmerix.UIControlLibrary.LeGroupBox m_gbFPMode;
    private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divFPModSelect;
    private Telnelin.UIControlLibrary.DivNumericParamCtrl m_divNumFPSwitchTim;
    private Telnelin.UIControlLibrary.DivSelectParamCtrl m_divFPSwitchModSelect;

    #region Component Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtFuncParamCtrl));
      this.m_gbProtFunc = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.m_ProtFuncLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
      this.m_txtProtFuncDesc = new Ixmerix.UIControlLibrary.TextParamCtrl();
      this.m_gbFPMode = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.m_FPModeLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
      this.m_divFPModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
      this.m_divFPSwitchModSelect = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
      this.m_divNumFPSwitchTim = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
      this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
      this.m_gbProtFunc.SuspendLayout();
      this.m_ProtFuncLayout.SuspendLayout();
      this.m_gbFPMode.SuspendLayout();
      this.m_FPModeLayout.SuspendLayout();
      this.m_layout.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_gbProtFunc
      // 
      resources.ApplyResources(this.m_gbProtFunc, "m_gbProtFunc");
      this.m_gbProtFunc.Controls.Add(this.m_ProtFuncLayout);
      this.m_gbProtFunc.Name = "m_gbProtFunc";
      // 
      // m_ProtFuncLayout
      // 
      resources.ApplyResources(this.m_ProtFuncLayout, "m_ProtFuncLayout");
      this.m_ProtFuncLayout.BackColor = System.Drawing.Color.Transparent;
      this.m_ProtFuncLayout.Controls.Add(this.m_txtProtFuncDesc, 0, 0);
      this.m_ProtFuncLayout.Name = "m_ProtFuncLayout";
      // 
      // m_txtProtFuncDesc
      // 
      resources.ApplyResources(this.m_txtProtFuncDesc, "m_txtProtFuncDesc");
      this.m_txtProtFuncDesc.BackColor = System.Drawing.Color.Transparent;
      this.m_txtProtFuncDesc.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtProtFuncDesc.EditCtrl.Location")));
      this.m_txtProtFuncDesc.EditCtrl.MaxLength = ((int)(resources.GetObject("m_txtProtFuncDesc.EditCtrl.MaxLength")));
      this.m_txtProtFuncDesc.EditCtrl.Name = "m_editCtrl";
      this.m_txtProtFuncDesc.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtProtFuncDesc.EditCtrl.Size")));
      this.m_txtProtFuncDesc.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtProtFuncDesc.EditCtrl.TabIndex")));
      this.m_txtProtFuncDesc.MaxByteCnt = 2147483647L;
      this.m_txtProtFuncDesc.MinimumSize = new System.Drawing.Size(0, 24);
      this.m_txtProtFuncDesc.Name = "m_txtProtFuncDesc";
      this.m_txtProtFuncDesc.ParamCtrlEnabled = true;
      this.m_txtProtFuncDesc.ParamStatusLeft = 250;
      // 
      // m_gbFPMode
      // 
      resources.ApplyResources(this.m_gbFPMode, "m_gbFPMode");
      this.m_gbFPMode.Controls.Add(this.m_FPModeLayout);
      this.m_gbFPMode.Name = "m_gbFPMode";
      // 
      // m_FPModeLayout
      // 
      resources.ApplyResources(this.m_FPModeLayout, "m_FPModeLayout");
      this.m_FPModeLayout.BackColor = System.Drawing.Color.Transparent;
      this.m_FPModeLayout.Controls.Add(this.m_divFPModSelect, 0, 0);
      this.m_FPModeLayout.Controls.Add(this.m_divFPSwitchModSelect, 0, 1);
      this.m_FPModeLayout.Controls.Add(this.m_divNumFPSwitchTim, 0, 2);
      this.m_FPModeLayout.Name = "m_FPModeLayout";
      // 
      // m_divFPModSelect
      // 
      resources.ApplyResources(this.m_divFPModSelect, "m_divFPModSelect");
      this.m_divFPModSelect.BackColor = System.Drawing.Color.Transparent;
      this.m_divFPModSelect.ConfirmRequired = false;
      this.m_divFPModSelect.DeEncoder = null;
      this.m_divFPModSelect.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
      this.m_divFPModSelect.DisplayCtrlWidth = 300;
      this.m_divFPModSelect.Id = "";
      this.m_divFPModSelect.Language = new System.Globalization.CultureInfo("de-DE");
      this.m_divFPModSelect.MinimumSize = new System.Drawing.Size(0, 24);
      this.m_divFPModSelect.Name = "m_divFPModSelect";
      this.m_divFPModSelect.ParamStatusLeft = 250;
      // 
      // m_divFPSwitchModSelect
      // 
      resources.ApplyResources(this.m_divFPSwitchModSelect, "m_divFPSwitchModSelect");
      this.m_divFPSwitchModSelect.BackColor = System.Drawing.Color.Transparent;
      this.m_divFPSwitchModSelect.ConfirmRequired = false;
      this.m_divFPSwitchModSelect.DeEncoder = null;
      this.m_divFPSwitchModSelect.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
      this.m_divFPSwitchModSelect.DisplayCtrlWidth = 300;
      this.m_divFPSwitchModSelect.Id = "";
      this.m_divFPSwitchModSelect.Language = new System.Globalization.CultureInfo("de-DE");
      this.m_divFPSwitchModSelect.MinimumSize = new System.Drawing.Size(0, 24);
      this.m_divFPSwitchModSelect.Name = "m_divFPSwitchModSelect";
      this.m_divFPSwitchModSelect.ParamStatusLeft = 250;
      // 
      // m_divNumFPSwitchTim
      // 
      resources.ApplyResources(this.m_divNumFPSwitchTim, "m_divNumFPSwitchTim");
      this.m_divNumFPSwitchTim.BackColor = System.Drawing.Color.Transparent;
      this.m_divNumFPSwitchTim.ConfirmRequired = false;
      this.m_divNumFPSwitchTim.DeEncoder = null;
      this.m_divNumFPSwitchTim.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
      this.m_divNumFPSwitchTim.DisplayCtrlWidth = 100;
      this.m_divNumFPSwitchTim.Id = "";
      this.m_divNumFPSwitchTim.Language = new System.Globalization.CultureInfo("de-DE");
      this.m_divNumFPSwitchTim.MinimumSize = new System.Drawing.Size(0, 24);
      this.m_divNumFPSwitchTim.Name = "m_divNumFPSwitchTim";
      this.m_divNumFPSwitchTim.ParamStatusLeft = 250;
      this.m_divNumFPSwitchTim.ReadOnly = true;
      // 
      // m_layout
      // 
      resources.ApplyResources(this.m_layout, "m_layout");
      this.m_layout.BackColor = System.Drawing.Color.Transparent;
      this.m_layout.Controls.Add(this.m_gbProtFunc, 0, 0);
      this.m_layout.Controls.Add(this.m_gbFPMode, 0, 1);
      this.m_layout.Name = "m_layout";
      // 
      // ProtFuncParamCtrl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.m_layout);
      this.Name = "ProtFuncParamCtrl";
      this.m_gbProtFunc.ResumeLayout(false);
      this.m_gbProtFunc.PerformLayout();
      this.m_ProtFuncLayout.ResumeLayout(false);
      this.m_ProtFuncLayout.PerformLayout();
      this.m_gbFPMode.ResumeLayout(false);
      this.m_gbFPMode.PerformLayout();
      this.m_FPModeLayout.ResumeLayout(false);
      this.m_FPModeLayout.PerformLayout();
      this.m_layout.ResumeLayout(false);
      this.m_layout.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

      private Ixmerix.UIControlLibrary.AppContentLayout m_layout;

      private Ixmerix.UIControlLibrary.GroupBoxLayout m_ProtFuncLayout;

      private Ixmerix.UIControlLibrary.GroupBoxLayout m_FPModeLayout;
  }
}
