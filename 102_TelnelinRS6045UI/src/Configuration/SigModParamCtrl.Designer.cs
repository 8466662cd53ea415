namespace Telnelin.RS6045UI.Configuration
{
    partial class SigModParamCtrl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SigModParamCtrl));
            this.m_GBProtAreaViolation = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_protAreaVioLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblSigProt1 = new Ixmerix.UIControlLibrary.LeSubGroupLabel();
            this.m_numProtSig2Stop = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numProtSig1Stop = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numProtSig2Start = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_lblSigProt2 = new Ixmerix.UIControlLibrary.LeSubGroupLabel();
            this.m_Sep2 = new System.Windows.Forms.Label();
            this.m_numProtSig1Start = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_GBWarnAreaViolation = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_WarnAreaVioLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblSigWarn1 = new Ixmerix.UIControlLibrary.LeSubGroupLabel();
            this.m_numWarnSig1Start = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numWarnSig2Stop = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numWarnSig1Stop = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_numWarnSig2Start = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.m_lblSigWarn2 = new Ixmerix.UIControlLibrary.LeSubGroupLabel();
            this.m_Sep3 = new System.Windows.Forms.Label();
            this.m_GBSignalFPActivation = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_FPSelLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_selectFPnr1 = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_Sep1 = new System.Windows.Forms.Label();
            this.m_selectFPnr2 = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_GBProtAreaViolation.SuspendLayout();
            this.m_protAreaVioLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig2Stop.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig1Stop.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig2Start.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig1Start.EditCtrl)).BeginInit();
            this.m_GBWarnAreaViolation.SuspendLayout();
            this.m_WarnAreaVioLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig1Start.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig2Stop.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig1Stop.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig2Start.EditCtrl)).BeginInit();
            this.m_GBSignalFPActivation.SuspendLayout();
            this.m_FPSelLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GBProtAreaViolation
            // 
            resources.ApplyResources(this.m_GBProtAreaViolation, "m_GBProtAreaViolation");
            this.m_GBProtAreaViolation.Controls.Add(this.m_protAreaVioLayout);
            this.m_GBProtAreaViolation.Name = "m_GBProtAreaViolation";
            // 
            // m_protAreaVioLayout
            // 
            resources.ApplyResources(this.m_protAreaVioLayout, "m_protAreaVioLayout");
            this.m_protAreaVioLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_protAreaVioLayout.Controls.Add(this.m_lblSigProt1, 0, 0);
            this.m_protAreaVioLayout.Controls.Add(this.m_numProtSig1Start, 0, 1);
            this.m_protAreaVioLayout.Controls.Add(this.m_numProtSig1Stop, 0, 2);
            this.m_protAreaVioLayout.Controls.Add(this.m_Sep2, 0, 3);
            this.m_protAreaVioLayout.Controls.Add(this.m_lblSigProt2, 0, 4);
            this.m_protAreaVioLayout.Controls.Add(this.m_numProtSig2Start, 0, 5);
            this.m_protAreaVioLayout.Controls.Add(this.m_numProtSig2Stop, 0, 6);
            this.m_protAreaVioLayout.Name = "m_protAreaVioLayout";
            // 
            // m_lblSigProt1
            // 
            resources.ApplyResources(this.m_lblSigProt1, "m_lblSigProt1");
            this.m_lblSigProt1.Name = "m_lblSigProt1";
            // 
            // m_numProtSig2Stop
            // 
            resources.ApplyResources(this.m_numProtSig2Stop, "m_numProtSig2Stop");
            this.m_numProtSig2Stop.BackColor = System.Drawing.Color.Transparent;
            this.m_numProtSig2Stop.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numProtSig2Stop.EditCtrl.AutoSize")));
            this.m_numProtSig2Stop.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numProtSig2Stop.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numProtSig2Stop.EditCtrl.Location")));
            this.m_numProtSig2Stop.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numProtSig2Stop.EditCtrl.Margin")));
            this.m_numProtSig2Stop.EditCtrl.Name = "m_numEditCtrl";
            this.m_numProtSig2Stop.EditCtrl.ReadOnly = true;
            this.m_numProtSig2Stop.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numProtSig2Stop.EditCtrl.Size")));
            this.m_numProtSig2Stop.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numProtSig2Stop.EditCtrl.TabIndex")));
            this.m_numProtSig2Stop.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numProtSig2Stop.Name = "m_numProtSig2Stop";
            this.m_numProtSig2Stop.ParamCtrlEnabled = true;
            this.m_numProtSig2Stop.ParamStatusLeft = ((int)(200));
            // 
            // m_numProtSig1Stop
            // 
            resources.ApplyResources(this.m_numProtSig1Stop, "m_numProtSig1Stop");
            this.m_numProtSig1Stop.BackColor = System.Drawing.Color.Transparent;
            this.m_numProtSig1Stop.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numProtSig1Stop.EditCtrl.AutoSize")));
            this.m_numProtSig1Stop.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numProtSig1Stop.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numProtSig1Stop.EditCtrl.Location")));
            this.m_numProtSig1Stop.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numProtSig1Stop.EditCtrl.Margin")));
            this.m_numProtSig1Stop.EditCtrl.Name = "m_numEditCtrl";
            this.m_numProtSig1Stop.EditCtrl.ReadOnly = true;
            this.m_numProtSig1Stop.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numProtSig1Stop.EditCtrl.Size")));
            this.m_numProtSig1Stop.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numProtSig1Stop.EditCtrl.TabIndex")));
            this.m_numProtSig1Stop.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numProtSig1Stop.Name = "m_numProtSig1Stop";
            this.m_numProtSig1Stop.ParamCtrlEnabled = true;
            this.m_numProtSig1Stop.ParamStatusLeft = ((int)(200));
            // 
            // m_numProtSig2Start
            // 
            resources.ApplyResources(this.m_numProtSig2Start, "m_numProtSig2Start");
            this.m_numProtSig2Start.BackColor = System.Drawing.Color.Transparent;
            this.m_numProtSig2Start.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numProtSig2Start.EditCtrl.AutoSize")));
            this.m_numProtSig2Start.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numProtSig2Start.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numProtSig2Start.EditCtrl.Location")));
            this.m_numProtSig2Start.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numProtSig2Start.EditCtrl.Margin")));
            this.m_numProtSig2Start.EditCtrl.Name = "m_numEditCtrl";
            this.m_numProtSig2Start.EditCtrl.ReadOnly = true;
            this.m_numProtSig2Start.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numProtSig2Start.EditCtrl.Size")));
            this.m_numProtSig2Start.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numProtSig2Start.EditCtrl.TabIndex")));
            this.m_numProtSig2Start.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numProtSig2Start.Name = "m_numProtSig2Start";
            this.m_numProtSig2Start.ParamCtrlEnabled = true;
            this.m_numProtSig2Start.ParamStatusLeft = ((int)(200));
            // 
            // m_lblSigProt2
            // 
            resources.ApplyResources(this.m_lblSigProt2, "m_lblSigProt2");
            this.m_lblSigProt2.Name = "m_lblSigProt2";
            // 
            // m_Sep2
            // 
            resources.ApplyResources(this.m_Sep2, "m_Sep2");
            this.m_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_Sep2.Name = "m_Sep2";
            // 
            // m_numProtSig1Start
            // 
            resources.ApplyResources(this.m_numProtSig1Start, "m_numProtSig1Start");
            this.m_numProtSig1Start.BackColor = System.Drawing.Color.Transparent;
            this.m_numProtSig1Start.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numProtSig1Start.EditCtrl.AutoSize")));
            this.m_numProtSig1Start.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numProtSig1Start.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numProtSig1Start.EditCtrl.Location")));
            this.m_numProtSig1Start.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numProtSig1Start.EditCtrl.Margin")));
            this.m_numProtSig1Start.EditCtrl.Name = "m_numEditCtrl";
            this.m_numProtSig1Start.EditCtrl.ReadOnly = true;
            this.m_numProtSig1Start.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numProtSig1Start.EditCtrl.Size")));
            this.m_numProtSig1Start.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numProtSig1Start.EditCtrl.TabIndex")));
            this.m_numProtSig1Start.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numProtSig1Start.Name = "m_numProtSig1Start";
            this.m_numProtSig1Start.ParamCtrlEnabled = true;
            this.m_numProtSig1Start.ParamStatusLeft = ((int)(200));
            // 
            // m_GBWarnAreaViolation
            // 
            resources.ApplyResources(this.m_GBWarnAreaViolation, "m_GBWarnAreaViolation");
            this.m_GBWarnAreaViolation.Controls.Add(this.m_WarnAreaVioLayout);
            this.m_GBWarnAreaViolation.Name = "m_GBWarnAreaViolation";
            // 
            // m_WarnAreaVioLayout
            // 
            resources.ApplyResources(this.m_WarnAreaVioLayout, "m_WarnAreaVioLayout");
            this.m_WarnAreaVioLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_WarnAreaVioLayout.Controls.Add(this.m_lblSigWarn1, 0, 0);
            this.m_WarnAreaVioLayout.Controls.Add(this.m_numWarnSig1Start, 0, 1);
            this.m_WarnAreaVioLayout.Controls.Add(this.m_numWarnSig1Stop, 0, 2);
            this.m_WarnAreaVioLayout.Controls.Add(this.m_Sep3, 0, 3);
            this.m_WarnAreaVioLayout.Controls.Add(this.m_lblSigWarn2, 0, 4);
            this.m_WarnAreaVioLayout.Controls.Add(this.m_numWarnSig2Start, 0, 5);
            this.m_WarnAreaVioLayout.Controls.Add(this.m_numWarnSig2Stop, 0, 6);
            this.m_WarnAreaVioLayout.Name = "m_WarnAreaVioLayout";
            // 
            // m_lblSigWarn1
            // 
            resources.ApplyResources(this.m_lblSigWarn1, "m_lblSigWarn1");
            this.m_lblSigWarn1.Name = "m_lblSigWarn1";
            // 
            // m_numWarnSig1Start
            // 
            resources.ApplyResources(this.m_numWarnSig1Start, "m_numWarnSig1Start");
            this.m_numWarnSig1Start.BackColor = System.Drawing.Color.Transparent;
            this.m_numWarnSig1Start.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numWarnSig1Start.EditCtrl.AutoSize")));
            this.m_numWarnSig1Start.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numWarnSig1Start.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numWarnSig1Start.EditCtrl.Location")));
            this.m_numWarnSig1Start.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numWarnSig1Start.EditCtrl.Margin")));
            this.m_numWarnSig1Start.EditCtrl.Name = "m_numEditCtrl";
            this.m_numWarnSig1Start.EditCtrl.ReadOnly = true;
            this.m_numWarnSig1Start.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numWarnSig1Start.EditCtrl.Size")));
            this.m_numWarnSig1Start.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numWarnSig1Start.EditCtrl.TabIndex")));
            this.m_numWarnSig1Start.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numWarnSig1Start.Name = "m_numWarnSig1Start";
            this.m_numWarnSig1Start.ParamCtrlEnabled = true;
            this.m_numWarnSig1Start.ParamStatusLeft = ((int)(200));
            // 
            // m_numWarnSig2Stop
            // 
            resources.ApplyResources(this.m_numWarnSig2Stop, "m_numWarnSig2Stop");
            this.m_numWarnSig2Stop.BackColor = System.Drawing.Color.Transparent;
            this.m_numWarnSig2Stop.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numWarnSig2Stop.EditCtrl.AutoSize")));
            this.m_numWarnSig2Stop.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numWarnSig2Stop.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numWarnSig2Stop.EditCtrl.Location")));
            this.m_numWarnSig2Stop.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numWarnSig2Stop.EditCtrl.Margin")));
            this.m_numWarnSig2Stop.EditCtrl.Name = "m_numEditCtrl";
            this.m_numWarnSig2Stop.EditCtrl.ReadOnly = true;
            this.m_numWarnSig2Stop.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numWarnSig2Stop.EditCtrl.Size")));
            this.m_numWarnSig2Stop.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numWarnSig2Stop.EditCtrl.TabIndex")));
            this.m_numWarnSig2Stop.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numWarnSig2Stop.Name = "m_numWarnSig2Stop";
            this.m_numWarnSig2Stop.ParamCtrlEnabled = true;
            this.m_numWarnSig2Stop.ParamStatusLeft = ((int)(200));
            // 
            // m_numWarnSig1Stop
            // 
            resources.ApplyResources(this.m_numWarnSig1Stop, "m_numWarnSig1Stop");
            this.m_numWarnSig1Stop.BackColor = System.Drawing.Color.Transparent;
            this.m_numWarnSig1Stop.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numWarnSig1Stop.EditCtrl.AutoSize")));
            this.m_numWarnSig1Stop.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numWarnSig1Stop.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numWarnSig1Stop.EditCtrl.Location")));
            this.m_numWarnSig1Stop.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numWarnSig1Stop.EditCtrl.Margin")));
            this.m_numWarnSig1Stop.EditCtrl.Name = "m_numEditCtrl";
            this.m_numWarnSig1Stop.EditCtrl.ReadOnly = true;
            this.m_numWarnSig1Stop.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numWarnSig1Stop.EditCtrl.Size")));
            this.m_numWarnSig1Stop.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numWarnSig1Stop.EditCtrl.TabIndex")));
            this.m_numWarnSig1Stop.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numWarnSig1Stop.Name = "m_numWarnSig1Stop";
            this.m_numWarnSig1Stop.ParamCtrlEnabled = true;
            this.m_numWarnSig1Stop.ParamStatusLeft = ((int)(200));
            // 
            // m_numWarnSig2Start
            // 
            resources.ApplyResources(this.m_numWarnSig2Start, "m_numWarnSig2Start");
            this.m_numWarnSig2Start.BackColor = System.Drawing.Color.Transparent;
            this.m_numWarnSig2Start.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numWarnSig2Start.EditCtrl.AutoSize")));
            this.m_numWarnSig2Start.EditCtrl.BackColor = System.Drawing.Color.White;
            this.m_numWarnSig2Start.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numWarnSig2Start.EditCtrl.Location")));
            this.m_numWarnSig2Start.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numWarnSig2Start.EditCtrl.Margin")));
            this.m_numWarnSig2Start.EditCtrl.Name = "m_numEditCtrl";
            this.m_numWarnSig2Start.EditCtrl.ReadOnly = true;
            this.m_numWarnSig2Start.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numWarnSig2Start.EditCtrl.Size")));
            this.m_numWarnSig2Start.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numWarnSig2Start.EditCtrl.TabIndex")));
            this.m_numWarnSig2Start.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_numWarnSig2Start.Name = "m_numWarnSig2Start";
            this.m_numWarnSig2Start.ParamCtrlEnabled = true;
            this.m_numWarnSig2Start.ParamStatusLeft = ((int)(200));
            // 
            // m_lblSigWarn2
            // 
            resources.ApplyResources(this.m_lblSigWarn2, "m_lblSigWarn2");
            this.m_lblSigWarn2.Name = "m_lblSigWarn2";
            // 
            // m_Sep3
            // 
            resources.ApplyResources(this.m_Sep3, "m_Sep3");
            this.m_Sep3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_Sep3.Name = "m_Sep3";
            // 
            // m_GBSignalFPActivation
            // 
            resources.ApplyResources(this.m_GBSignalFPActivation, "m_GBSignalFPActivation");
            this.m_GBSignalFPActivation.Controls.Add(this.m_FPSelLayout);
            this.m_GBSignalFPActivation.Name = "m_GBSignalFPActivation";
            // 
            // m_FPSelLayout
            // 
            resources.ApplyResources(this.m_FPSelLayout, "m_FPSelLayout");
            this.m_FPSelLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_FPSelLayout.Controls.Add(this.m_selectFPnr1, 0, 0);
            this.m_FPSelLayout.Controls.Add(this.m_Sep1, 0, 1);
            this.m_FPSelLayout.Controls.Add(this.m_selectFPnr2, 0, 2);
            this.m_FPSelLayout.Name = "m_FPSelLayout";
            // 
            // m_selectFPnr1
            // 
            resources.ApplyResources(this.m_selectFPnr1, "m_selectFPnr1");
            this.m_selectFPnr1.BackColor = System.Drawing.Color.Transparent;
            this.m_selectFPnr1.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectFPnr1.EditCtrl.FormattingEnabled = true;
            this.m_selectFPnr1.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectFPnr1.EditCtrl.Location")));
            this.m_selectFPnr1.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectFPnr1.EditCtrl.Margin")));
            this.m_selectFPnr1.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectFPnr1.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectFPnr1.EditCtrl.Size")));
            this.m_selectFPnr1.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectFPnr1.EditCtrl.TabIndex")));
            this.m_selectFPnr1.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_selectFPnr1.Name = "m_selectFPnr1";
            this.m_selectFPnr1.ParamCtrlEnabled = true;
            this.m_selectFPnr1.ParamStatusLeft = ((int)(250));
            // 
            // m_Sep1
            // 
            resources.ApplyResources(this.m_Sep1, "m_Sep1");
            this.m_Sep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_Sep1.Name = "m_Sep1";
            // 
            // m_selectFPnr2
            // 
            resources.ApplyResources(this.m_selectFPnr2, "m_selectFPnr2");
            this.m_selectFPnr2.BackColor = System.Drawing.Color.Transparent;
            this.m_selectFPnr2.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_selectFPnr2.EditCtrl.FormattingEnabled = true;
            this.m_selectFPnr2.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_selectFPnr2.EditCtrl.Location")));
            this.m_selectFPnr2.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_selectFPnr2.EditCtrl.Margin")));
            this.m_selectFPnr2.EditCtrl.Name = "m_cmbEditCtrl";
            this.m_selectFPnr2.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_selectFPnr2.EditCtrl.Size")));
            this.m_selectFPnr2.EditCtrl.TabIndex = ((int)(resources.GetObject("m_selectFPnr2.EditCtrl.TabIndex")));
            this.m_selectFPnr2.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_selectFPnr2.Name = "m_selectFPnr2";
            this.m_selectFPnr2.ParamCtrlEnabled = true;
            this.m_selectFPnr2.ParamStatusLeft = ((int)(250));
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_GBSignalFPActivation, 0, 0);
            this.m_layout.Controls.Add(this.m_GBProtAreaViolation, 0, 1);
            this.m_layout.Controls.Add(this.m_GBWarnAreaViolation, 0, 2);
            this.m_layout.Name = "m_layout";
            // 
            // SigModParamCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "SigModParamCtrl";
            this.m_GBProtAreaViolation.ResumeLayout(false);
            this.m_GBProtAreaViolation.PerformLayout();
            this.m_protAreaVioLayout.ResumeLayout(false);
            this.m_protAreaVioLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig2Stop.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig1Stop.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig2Start.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numProtSig1Start.EditCtrl)).EndInit();
            this.m_GBWarnAreaViolation.ResumeLayout(false);
            this.m_GBWarnAreaViolation.PerformLayout();
            this.m_WarnAreaVioLayout.ResumeLayout(false);
            this.m_WarnAreaVioLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig1Start.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig2Stop.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig1Stop.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numWarnSig2Start.EditCtrl)).EndInit();
            this.m_GBSignalFPActivation.ResumeLayout(false);
            this.m_GBSignalFPActivation.PerformLayout();
            this.m_FPSelLayout.ResumeLayout(false);
            this.m_FPSelLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox m_GBProtAreaViolation;
        private Ixmerix.UIControlLibrary.LeGroupBox m_GBWarnAreaViolation;

        private Ixmerix.UIControlLibrary.SelectParamCtrl m_selectFPnr1;
        private Ixmerix.UIControlLibrary.SelectParamCtrl m_selectFPnr2;

        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numProtSig1Start;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numProtSig1Stop;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numProtSig2Stop;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numProtSig2Start;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numWarnSig2Stop;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numWarnSig2Start;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numWarnSig1Stop;
        private Ixmerix.UIControlLibrary.NumericParamCtrl m_numWarnSig1Start;

        #region layout
        private System.Windows.Forms.Label m_Sep2;
        private System.Windows.Forms.Label m_Sep3;
        private System.Windows.Forms.Label m_Sep1;
        
        private Ixmerix.UIControlLibrary.LeSubGroupLabel m_lblSigWarn2;
        private Ixmerix.UIControlLibrary.LeSubGroupLabel m_lblSigWarn1;
        private Ixmerix.UIControlLibrary.LeSubGroupLabel m_lblSigProt2;
        private Ixmerix.UIControlLibrary.LeSubGroupLabel m_lblSigProt1;

        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_FPSelLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_protAreaVioLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_WarnAreaVioLayout;
        #endregion
        private Ixmerix.UIControlLibrary.LeGroupBox m_GBSignalFPActivation;
    }
}
