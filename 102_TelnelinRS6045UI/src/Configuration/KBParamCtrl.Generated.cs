namespace Telnelin.RS6045UI.Configuration {
    partial class KBParamCtrl {
        #region Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung - 
        /// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KBParamCtrl));
            m_gbApplication = new Ixmerix.UIControlLibrary.LeGroupBox();
            m_ApplLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            m_txtMaxRadius = new Ixmerix.UIControlLibrary.TextParamCtrl();
            m_txtApplication = new Ixmerix.UIControlLibrary.TextParamCtrl();
            m_divNumRelVelocity = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            m_txtBankDesc = new Ixmerix.UIControlLibrary.TextParamCtrl();
            m_divSelectResol = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            m_gbStartMod = new Ixmerix.UIControlLibrary.LeGroupBox();
            m_startModLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            m_divSelectStartMod = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            m_divNumAutoRestTime = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            m_gbRespTim = new Ixmerix.UIControlLibrary.LeGroupBox();
            m_RespTimeLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            m_divNumRespTime = new Telnelin.UIControlLibrary.DivNumericParamCtrl();
            m_gbSigMod = new Ixmerix.UIControlLibrary.LeGroupBox();
            m_SigModLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            m_selectSigMod = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            m_gbFieldPairType = new Ixmerix.UIControlLibrary.LeGroupBox();
            m_FieldPairTypeLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            m_divSelectFieldPairType = new Telnelin.UIControlLibrary.DivSelectParamCtrl();
            m_gbApplication.SuspendLayout();
            m_ApplLayout.SuspendLayout();
            m_gbStartMod.SuspendLayout();
            m_startModLayout.SuspendLayout();
            m_gbRespTim.SuspendLayout();
            m_RespTimeLayout.SuspendLayout();
            m_gbSigMod.SuspendLayout();
            m_SigModLayout.SuspendLayout();
            m_layout.SuspendLayout();
            m_gbFieldPairType.SuspendLayout();
            m_FieldPairTypeLayout.SuspendLayout();
            SuspendLayout();
            // 
            // m_gbApplication
            // 
            resources.ApplyResources(m_gbApplication, "m_gbApplication");
            m_gbApplication.Controls.Add(m_ApplLayout);
            m_gbApplication.Name = "m_gbApplication";
            // 
            // m_ApplLayout
            // 
            resources.ApplyResources(m_ApplLayout, "m_ApplLayout");
            m_ApplLayout.BackColor = System.Drawing.Color.Transparent;
            m_ApplLayout.Controls.Add(m_txtMaxRadius, 0, 2);
            m_ApplLayout.Controls.Add(m_txtApplication, 0, 4);
            m_ApplLayout.Controls.Add(m_divNumRelVelocity, 0, 3);
            m_ApplLayout.Controls.Add(m_txtBankDesc, 0, 0);
            m_ApplLayout.Controls.Add(m_divSelectResol, 0, 1);
            m_ApplLayout.Name = "m_ApplLayout";
            // 
            // m_txtMaxRadius
            // 
            resources.ApplyResources(m_txtMaxRadius, "m_txtMaxRadius");
            m_txtMaxRadius.BackColor = System.Drawing.Color.Transparent;
            m_txtMaxRadius.BindHelpToControl = true;
            // 
            // m_editCtrl
            // 
            m_txtMaxRadius.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtMaxRadius.EditCtrl.Location")));
            m_txtMaxRadius.EditCtrl.Name = "m_editCtrl";
            m_txtMaxRadius.EditCtrl.ReadOnly = true;
            m_txtMaxRadius.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtMaxRadius.EditCtrl.Size")));
            m_txtMaxRadius.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtMaxRadius.EditCtrl.TabIndex")));
            m_txtMaxRadius.MaxByteCnt = 2147483647;
            m_txtMaxRadius.Name = "m_txtMaxRadius";
            m_txtMaxRadius.ParamCtrlEnabled = true;
            m_txtMaxRadius.ParamStatusLeft = 250;
            m_txtMaxRadius.TabStop = false;
            // 
            // m_txtApplication
            // 
            resources.ApplyResources(m_txtApplication, "m_txtApplication");
            m_txtApplication.BackColor = System.Drawing.Color.Transparent;
            m_txtApplication.BindHelpToControl = true;
            // 
            // m_editCtrl
            // 
            m_txtApplication.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtApplication.EditCtrl.Location")));
            m_txtApplication.EditCtrl.Name = "m_editCtrl";
            m_txtApplication.EditCtrl.ReadOnly = true;
            m_txtApplication.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtApplication.EditCtrl.Size")));
            m_txtApplication.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtApplication.EditCtrl.TabIndex")));
            m_txtApplication.MaxByteCnt = 2147483647;
            m_txtApplication.Name = "m_txtApplication";
            m_txtApplication.ParamCtrlEnabled = true;
            m_txtApplication.ParamStatusLeft = 250;
            m_txtApplication.TabStop = false;
            // 
            // m_divNumRelVelocity
            // 
            resources.ApplyResources(m_divNumRelVelocity, "m_divNumRelVelocity");
            m_divNumRelVelocity.BackColor = System.Drawing.Color.Transparent;
            m_divNumRelVelocity.BindHelpToControl = true;
            m_divNumRelVelocity.ConfirmRequired = false;
            m_divNumRelVelocity.DeEncoder = null;
            m_divNumRelVelocity.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            m_divNumRelVelocity.DisplayCtrlWidth = 150;
            m_divNumRelVelocity.Id = "";
            m_divNumRelVelocity.Language = new System.Globalization.CultureInfo("en-US");
            m_divNumRelVelocity.Name = "m_divNumRelVelocity";
            m_divNumRelVelocity.ParamStatusLeft = 250;
            m_divNumRelVelocity.ReadOnly = true;
            // 
            // m_txtBankDesc
            // 
            resources.ApplyResources(m_txtBankDesc, "m_txtBankDesc");
            m_txtBankDesc.BackColor = System.Drawing.Color.Transparent;
            m_txtBankDesc.BindHelpToControl = true;
            // 
            // m_editCtrl
            // 
            m_txtBankDesc.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_txtBankDesc.EditCtrl.Location")));
            m_txtBankDesc.EditCtrl.Name = "m_editCtrl";
            m_txtBankDesc.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_txtBankDesc.EditCtrl.Size")));
            m_txtBankDesc.EditCtrl.TabIndex = ((int)(resources.GetObject("m_txtBankDesc.EditCtrl.TabIndex")));
            m_txtBankDesc.MaxByteCnt = 2147483647;
            m_txtBankDesc.Name = "m_txtBankDesc";
            m_txtBankDesc.ParamCtrlEnabled = true;
            m_txtBankDesc.ParamStatusLeft = 250;
            // 
            // m_divSelectResol
            // 
            resources.ApplyResources(m_divSelectResol, "m_divSelectResol");
            m_divSelectResol.BackColor = System.Drawing.Color.Transparent;
            m_divSelectResol.BindHelpToControl = true;
            m_divSelectResol.ConfirmRequired = false;
            m_divSelectResol.DeEncoder = null;
            m_divSelectResol.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            m_divSelectResol.DisplayCtrlWidth = 150;
            m_divSelectResol.Id = "";
            m_divSelectResol.Language = new System.Globalization.CultureInfo("en-US");
            m_divSelectResol.Name = "m_divSelectResol";
            m_divSelectResol.ParamStatusLeft = 250;
            // 
            // m_gbStartMod
            // 
            resources.ApplyResources(m_gbStartMod, "m_gbStartMod");
            m_gbStartMod.Controls.Add(m_startModLayout);
            m_gbStartMod.Name = "m_gbStartMod";
            // 
            // m_startModLayout
            // 
            resources.ApplyResources(m_startModLayout, "m_startModLayout");
            m_startModLayout.BackColor = System.Drawing.Color.Transparent;
            m_startModLayout.Controls.Add(m_divSelectStartMod, 0, 0);
            m_startModLayout.Controls.Add(m_divNumAutoRestTime, 0, 1);
            m_startModLayout.Name = "m_startModLayout";
            // 
            // m_divSelectStartMod
            // 
            resources.ApplyResources(m_divSelectStartMod, "m_divSelectStartMod");
            m_divSelectStartMod.BackColor = System.Drawing.Color.Transparent;
            m_divSelectStartMod.BindHelpToControl = true;
            m_divSelectStartMod.ConfirmRequired = false;
            m_divSelectStartMod.DeEncoder = null;
            m_divSelectStartMod.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            m_divSelectStartMod.DisplayCtrlWidth = 350;
            m_divSelectStartMod.Id = "";
            m_divSelectStartMod.Language = new System.Globalization.CultureInfo("en-US");
            m_divSelectStartMod.Name = "m_divSelectStartMod";
            m_divSelectStartMod.ParamStatusLeft = 250;
            // 
            // m_divNumAutoRestTime
            // 
            resources.ApplyResources(m_divNumAutoRestTime, "m_divNumAutoRestTime");
            m_divNumAutoRestTime.BackColor = System.Drawing.Color.Transparent;
            m_divNumAutoRestTime.BindHelpToControl = true;
            m_divNumAutoRestTime.ConfirmRequired = false;
            m_divNumAutoRestTime.DeEncoder = null;
            m_divNumAutoRestTime.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            m_divNumAutoRestTime.DisplayCtrlWidth = 150;
            m_divNumAutoRestTime.Id = "";
            m_divNumAutoRestTime.Language = new System.Globalization.CultureInfo("en-US");
            m_divNumAutoRestTime.Name = "m_divNumAutoRestTime";
            m_divNumAutoRestTime.ParamStatusLeft = 250;
            m_divNumAutoRestTime.ReadOnly = true;
            // 
            // m_gbRespTim
            // 
            resources.ApplyResources(m_gbRespTim, "m_gbRespTim");
            m_gbRespTim.Controls.Add(m_RespTimeLayout);
            m_gbRespTim.Name = "m_gbRespTim";
            // 
            // m_RespTimeLayout
            // 
            resources.ApplyResources(m_RespTimeLayout, "m_RespTimeLayout");
            m_RespTimeLayout.BackColor = System.Drawing.Color.Transparent;
            m_RespTimeLayout.Controls.Add(m_divNumRespTime, 0, 0);
            m_RespTimeLayout.Name = "m_RespTimeLayout";
            // 
            // m_divNumRespTime
            // 
            resources.ApplyResources(m_divNumRespTime, "m_divNumRespTime");
            m_divNumRespTime.BackColor = System.Drawing.Color.Transparent;
            m_divNumRespTime.BindHelpToControl = true;
            m_divNumRespTime.ConfirmRequired = false;
            m_divNumRespTime.DeEncoder = null;
            m_divNumRespTime.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            m_divNumRespTime.DisplayCtrlWidth = 150;
            m_divNumRespTime.Id = "";
            m_divNumRespTime.Language = new System.Globalization.CultureInfo("en-US");
            m_divNumRespTime.Name = "m_divNumRespTime";
            m_divNumRespTime.ParamStatusLeft = 250;
            m_divNumRespTime.ReadOnly = true;
            // 
            // m_gbSigMod
            // 
            resources.ApplyResources(m_gbSigMod, "m_gbSigMod");
            m_gbSigMod.Controls.Add(m_SigModLayout);
            m_gbSigMod.Name = "m_gbSigMod";
            // 
            // m_SigModLayout
            // 
            resources.ApplyResources(m_SigModLayout, "m_SigModLayout");
            m_SigModLayout.BackColor = System.Drawing.Color.Transparent;
            m_SigModLayout.Controls.Add(m_selectSigMod, 0, 0);
            m_SigModLayout.Name = "m_SigModLayout";
            // 
            // m_selectSigMod
            // 
            resources.ApplyResources(m_selectSigMod, "m_selectSigMod");
            m_selectSigMod.BackColor = System.Drawing.Color.Transparent;
            m_selectSigMod.BindHelpToControl = true;
            // 
            // m_cmbEditCtrl
            // 
            m_selectSigMod.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_selectSigMod.EditCtrl.FormattingEnabled = true;
            m_selectSigMod.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectSigMod.EditCtrl.Location")));
            m_selectSigMod.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectSigMod.EditCtrl.Margin")));
            m_selectSigMod.EditCtrl.Name = "m_cmbEditCtrl";
            m_selectSigMod.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectSigMod.EditCtrl.Size")));
            m_selectSigMod.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectSigMod.EditCtrl.TabIndex")));
            m_selectSigMod.Name = "m_selectSigMod";
            m_selectSigMod.ParamCtrlEnabled = true;
            m_selectSigMod.ParamStatusLeft = 250;
            // 
            // m_layout
            // 
            resources.ApplyResources(m_layout, "m_layout");
            m_layout.BackColor = System.Drawing.Color.Transparent;
            m_layout.Controls.Add(m_gbApplication, 0, 0);
            m_layout.Controls.Add(m_gbRespTim, 0, 1);
            m_layout.Controls.Add(m_gbStartMod, 0, 2);
            m_layout.Controls.Add(m_gbSigMod, 0, 3);
            m_layout.Controls.Add(m_gbFieldPairType, 0, 4);
            m_layout.Name = "m_layout";
            // 
            // m_gbFieldPairType
            // 
            resources.ApplyResources(m_gbFieldPairType, "m_gbFieldPairType");
            m_gbFieldPairType.Controls.Add(m_FieldPairTypeLayout);
            m_gbFieldPairType.Name = "m_gbFieldPairType";
            // 
            // m_FieldPairTypeLayout
            // 
            resources.ApplyResources(m_FieldPairTypeLayout, "m_FieldPairTypeLayout");
            m_FieldPairTypeLayout.BackColor = System.Drawing.Color.Transparent;
            m_FieldPairTypeLayout.Controls.Add(m_divSelectFieldPairType, 0, 0);
            m_FieldPairTypeLayout.Name = "m_FieldPairTypeLayout";
            // 
            // m_divSelectFieldPairType
            // 
            resources.ApplyResources(m_divSelectFieldPairType, "m_divSelectFieldPairType");
            m_divSelectFieldPairType.BackColor = System.Drawing.Color.Transparent;
            m_divSelectFieldPairType.BindHelpToControl = true;
            m_divSelectFieldPairType.ConfirmRequired = false;
            m_divSelectFieldPairType.DeEncoder = null;
            m_divSelectFieldPairType.DisplayCtrlBackColor = System.Drawing.SystemColors.Info;
            m_divSelectFieldPairType.DisplayCtrlWidth = 350;
            m_divSelectFieldPairType.Id = "";
            m_divSelectFieldPairType.Language = new System.Globalization.CultureInfo("en-US");
            m_divSelectFieldPairType.Name = "m_divSelectFieldPairType";
            m_divSelectFieldPairType.ParamStatusLeft = 250;
            // 
            // KBParamCtrl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(m_layout);
            Name = "KBParamCtrl";
            m_gbApplication.ResumeLayout(false);
            m_gbApplication.PerformLayout();
            m_ApplLayout.ResumeLayout(false);
            m_ApplLayout.PerformLayout();
            m_gbStartMod.ResumeLayout(false);
            m_gbStartMod.PerformLayout();
            m_startModLayout.ResumeLayout(false);
            m_startModLayout.PerformLayout();
            m_gbRespTim.ResumeLayout(false);
            m_gbRespTim.PerformLayout();
            m_RespTimeLayout.ResumeLayout(false);
            m_RespTimeLayout.PerformLayout();
            m_gbSigMod.ResumeLayout(false);
            m_gbSigMod.PerformLayout();
            m_SigModLayout.ResumeLayout(false);
            m_SigModLayout.PerformLayout();
            m_layout.ResumeLayout(false);
            m_layout.PerformLayout();
            m_gbFieldPairType.ResumeLayout(false);
            m_gbFieldPairType.PerformLayout();
            m_FieldPairTypeLayout.ResumeLayout(false);
            m_FieldPairTypeLayout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
