namespace BelmeVioUI.Configuration
{
  partial class DecodeTableCtrl
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecodeTableCtrl));
      this.codeTableGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.intervalModeLabel = new System.Windows.Forms.Label();
      this.code2Panel = new System.Windows.Forms.Panel();
      this.code2PropertiesButton = new System.Windows.Forms.Button();
      this.code2TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code2LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code2LengthPanel = new System.Windows.Forms.Panel();
      this.code2Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code2LengthSeparator2 = new System.Windows.Forms.Label();
      this.code2LengthSeparator1 = new System.Windows.Forms.Label();
      this.code2Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code2Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code2LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.code3Panel = new System.Windows.Forms.Panel();
      this.code3PropertiesButton = new System.Windows.Forms.Button();
      this.code3TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code3LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code3LengthPanel = new System.Windows.Forms.Panel();
      this.code3Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code3LengthSeparator2 = new System.Windows.Forms.Label();
      this.code3LengthSeparator1 = new System.Windows.Forms.Label();
      this.code3Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code3Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code3LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.code4Panel = new System.Windows.Forms.Panel();
      this.code4PropertiesButton = new System.Windows.Forms.Button();
      this.code4TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code4LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code4LengthPanel = new System.Windows.Forms.Panel();
      this.code4Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code4LengthSeparator2 = new System.Windows.Forms.Label();
      this.code4LengthSeparator1 = new System.Windows.Forms.Label();
      this.code4Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code4Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code4LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.code5Panel = new System.Windows.Forms.Panel();
      this.code5PropertiesButton = new System.Windows.Forms.Button();
      this.code5TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code5LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code5LengthPanel = new System.Windows.Forms.Panel();
      this.code5Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code5LengthSeparator2 = new System.Windows.Forms.Label();
      this.code5LengthSeparator1 = new System.Windows.Forms.Label();
      this.code5Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code5Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code5LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.code6Panel = new System.Windows.Forms.Panel();
      this.code6PropertiesButton = new System.Windows.Forms.Button();
      this.code6TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code6LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code6LengthPanel = new System.Windows.Forms.Panel();
      this.code6Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code6LengthSeparator2 = new System.Windows.Forms.Label();
      this.code6LengthSeparator1 = new System.Windows.Forms.Label();
      this.code6Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code6Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code6LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.code7Panel = new System.Windows.Forms.Panel();
      this.code7PropertiesButton = new System.Windows.Forms.Button();
      this.code7TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code7LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code7LengthPanel = new System.Windows.Forms.Panel();
      this.code7Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code7LengthSeparator2 = new System.Windows.Forms.Label();
      this.code7LengthSeparator1 = new System.Windows.Forms.Label();
      this.code7Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code7Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code7LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.codeTypeLabel = new System.Windows.Forms.Label();
      this.code8Panel = new System.Windows.Forms.Panel();
      this.code8PropertiesButton = new System.Windows.Forms.Button();
      this.code8TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code8LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code8LengthPanel = new System.Windows.Forms.Panel();
      this.code8Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code8LengthSeparator2 = new System.Windows.Forms.Label();
      this.code8LengthSeparator1 = new System.Windows.Forms.Label();
      this.code8Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code8Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code8LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.code1Panel = new System.Windows.Forms.Panel();
      this.code1PropertiesButton = new System.Windows.Forms.Button();
      this.code1TypeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
      this.code1LengthModeCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
      this.code1LengthPanel = new System.Windows.Forms.Panel();
      this.code1Length1Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code1LengthSeparator2 = new System.Windows.Forms.Label();
      this.code1LengthSeparator1 = new System.Windows.Forms.Label();
      this.code1Length2Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code1Length3Ctrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.code1LengthStatus = new Ixmerix.UIControlLibrary.ParamStatusPicture();
      this.ElementNumberLabel = new System.Windows.Forms.Label();
      this.completenessGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
      this.decodePropertiesButton = new System.Windows.Forms.Button();
      this.labelsToDecodeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
      this.codeTableGroupBox.SuspendLayout();
      this.code2Panel.SuspendLayout();
      this.code2LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code2Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code2Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code2Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code2LengthStatus)).BeginInit();
      this.code3Panel.SuspendLayout();
      this.code3LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code3Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code3Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code3Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code3LengthStatus)).BeginInit();
      this.code4Panel.SuspendLayout();
      this.code4LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code4Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code4Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code4Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code4LengthStatus)).BeginInit();
      this.code5Panel.SuspendLayout();
      this.code5LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code5Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code5Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code5Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code5LengthStatus)).BeginInit();
      this.code6Panel.SuspendLayout();
      this.code6LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code6Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code6Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code6Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code6LengthStatus)).BeginInit();
      this.code7Panel.SuspendLayout();
      this.code7LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code7Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code7Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code7Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code7LengthStatus)).BeginInit();
      this.code8Panel.SuspendLayout();
      this.code8LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code8Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code8Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code8Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code8LengthStatus)).BeginInit();
      this.code1Panel.SuspendLayout();
      this.code1LengthPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code1Length1Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code1Length2Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code1Length3Ctrl.EditCtrl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.code1LengthStatus)).BeginInit();
      this.completenessGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.labelsToDecodeCtrl.EditCtrl)).BeginInit();
      this.SuspendLayout();
      // 
      // codeTableGroupBox
      // 
      this.codeTableGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.codeTableGroupBox.Controls.Add(this.intervalModeLabel);
      this.codeTableGroupBox.Controls.Add(this.code2Panel);
      this.codeTableGroupBox.Controls.Add(this.code3Panel);
      this.codeTableGroupBox.Controls.Add(this.code4Panel);
      this.codeTableGroupBox.Controls.Add(this.code5Panel);
      this.codeTableGroupBox.Controls.Add(this.code6Panel);
      this.codeTableGroupBox.Controls.Add(this.code7Panel);
      this.codeTableGroupBox.Controls.Add(this.codeTypeLabel);
      this.codeTableGroupBox.Controls.Add(this.code8Panel);
      this.codeTableGroupBox.Controls.Add(this.code1Panel);
      this.codeTableGroupBox.Controls.Add(this.ElementNumberLabel);
      this.codeTableGroupBox.Location = new System.Drawing.Point(10, 10);
      this.codeTableGroupBox.Name = "codeTableGroupBox";
      this.codeTableGroupBox.Padding = new System.Windows.Forms.Padding(2);
      this.codeTableGroupBox.Size = new System.Drawing.Size(680, 330);
      this.codeTableGroupBox.TabIndex = 0;
      this.codeTableGroupBox.Text = "codeTableGroupBox";
      // 
      // intervalModeLabel
      // 
      this.intervalModeLabel.AutoSize = true;
      this.intervalModeLabel.Location = new System.Drawing.Point(227, 22);
      this.intervalModeLabel.Name = "intervalModeLabel";
      this.intervalModeLabel.Size = new System.Drawing.Size(71, 13);
      this.intervalModeLabel.TabIndex = 7;
      this.intervalModeLabel.Text = "Interval mode";
      // 
      // code2Panel
      // 
      this.code2Panel.Controls.Add(this.code2PropertiesButton);
      this.code2Panel.Controls.Add(this.code2TypeCtrl);
      this.code2Panel.Controls.Add(this.code2LengthModeCtrl);
      this.code2Panel.Controls.Add(this.code2LengthPanel);
      this.code2Panel.Location = new System.Drawing.Point(5, 74);
      this.code2Panel.Name = "code2Panel";
      this.code2Panel.Size = new System.Drawing.Size(670, 34);
      this.code2Panel.TabIndex = 5;
      // 
      // code2PropertiesButton
      // 
      this.code2PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code2PropertiesButton.Name = "code2PropertiesButton";
      this.code2PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code2PropertiesButton.TabIndex = 7;
      this.code2PropertiesButton.Text = "Symbology ...";
      this.code2PropertiesButton.UseVisualStyleBackColor = true;
      this.code2PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code2TypeCtrl
      // 
      this.code2TypeCtrl.AutoSize = true;
      this.code2TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code2TypeCtrl.BindHelpToControl = true;
      this.code2TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code2TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code2TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code2TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code2TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code2TypeCtrl.EditCtrl.TabIndex = 4;
      this.code2TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code2TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code2TypeCtrl.Name = "code2TypeCtrl";
      this.code2TypeCtrl.ParamCtrlEnabled = true;
      this.code2TypeCtrl.ParamStatusLeft = 50;
      this.code2TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code2TypeCtrl.TabIndex = 2;
      // 
      // code2LengthModeCtrl
      // 
      this.code2LengthModeCtrl.AutoSize = true;
      this.code2LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code2LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code2LengthModeCtrl.Name = "code2LengthModeCtrl";
      this.code2LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code2LengthModeCtrl.TabIndex = 6;
      // 
      // code2LengthPanel
      // 
      this.code2LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code2LengthPanel.Controls.Add(this.code2Length1Ctrl);
      this.code2LengthPanel.Controls.Add(this.code2LengthSeparator2);
      this.code2LengthPanel.Controls.Add(this.code2LengthSeparator1);
      this.code2LengthPanel.Controls.Add(this.code2Length2Ctrl);
      this.code2LengthPanel.Controls.Add(this.code2Length3Ctrl);
      this.code2LengthPanel.Controls.Add(this.code2LengthStatus);
      this.code2LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code2LengthPanel.Name = "code2LengthPanel";
      this.code2LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code2LengthPanel.TabIndex = 4;
      // 
      // code2Length1Ctrl
      // 
      this.code2Length1Ctrl.AutoSize = true;
      this.code2Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code2Length1Ctrl.BindHelpToControl = true;
      this.code2Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code2Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code2Length1Ctrl.EditCtrl.AutoSize = true;
      this.code2Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code2Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code2Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code2Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code2Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code2Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code2Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code2Length1Ctrl.Name = "code2Length1Ctrl";
      this.code2Length1Ctrl.ParamCtrlEnabled = true;
      this.code2Length1Ctrl.ParamStatusLeft = 0;
      this.code2Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code2Length1Ctrl.TabIndex = 1;
      // 
      // code2LengthSeparator2
      // 
      this.code2LengthSeparator2.AutoSize = true;
      this.code2LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code2LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code2LengthSeparator2.Name = "code2LengthSeparator2";
      this.code2LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code2LengthSeparator2.TabIndex = 7;
      this.code2LengthSeparator2.Text = ",";
      // 
      // code2LengthSeparator1
      // 
      this.code2LengthSeparator1.AutoSize = true;
      this.code2LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code2LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code2LengthSeparator1.Name = "code2LengthSeparator1";
      this.code2LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code2LengthSeparator1.TabIndex = 7;
      this.code2LengthSeparator1.Text = "-";
      // 
      // code2Length2Ctrl
      // 
      this.code2Length2Ctrl.AutoSize = true;
      this.code2Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code2Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code2Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code2Length2Ctrl.EditCtrl.AutoSize = true;
      this.code2Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code2Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code2Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code2Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code2Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code2Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code2Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code2Length2Ctrl.Name = "code2Length2Ctrl";
      this.code2Length2Ctrl.ParamCtrlEnabled = true;
      this.code2Length2Ctrl.ParamStatusLeft = 0;
      this.code2Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code2Length2Ctrl.TabIndex = 1;
      // 
      // code2Length3Ctrl
      // 
      this.code2Length3Ctrl.AutoSize = true;
      this.code2Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code2Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code2Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code2Length3Ctrl.EditCtrl.AutoSize = true;
      this.code2Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code2Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code2Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code2Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code2Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code2Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code2Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code2Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code2Length3Ctrl.Name = "code2Length3Ctrl";
      this.code2Length3Ctrl.ParamCtrlEnabled = true;
      this.code2Length3Ctrl.ParamStatusLeft = 0;
      this.code2Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code2Length3Ctrl.TabIndex = 1;
      // 
      // code2LengthStatus
      // 
      this.code2LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code2LengthStatus.DifferntFromDefault = false;
      this.code2LengthStatus.DynamicValue = false;
      this.code2LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code2LengthStatus.Image")));
      this.code2LengthStatus.InsecureValue = false;
      this.code2LengthStatus.InvalidModified = false;
      this.code2LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code2LengthStatus.Modified = true;
      this.code2LengthStatus.Name = "code2LengthStatus";
      this.code2LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code2LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code2LengthStatus.TabIndex = 3;
      this.code2LengthStatus.TabStop = false;
      this.code2LengthStatus.Unconfirmed = false;
      // 
      // code3Panel
      // 
      this.code3Panel.Controls.Add(this.code3PropertiesButton);
      this.code3Panel.Controls.Add(this.code3TypeCtrl);
      this.code3Panel.Controls.Add(this.code3LengthModeCtrl);
      this.code3Panel.Controls.Add(this.code3LengthPanel);
      this.code3Panel.Location = new System.Drawing.Point(5, 110);
      this.code3Panel.Name = "code3Panel";
      this.code3Panel.Size = new System.Drawing.Size(670, 34);
      this.code3Panel.TabIndex = 5;
      // 
      // code3PropertiesButton
      // 
      this.code3PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code3PropertiesButton.Name = "code3PropertiesButton";
      this.code3PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code3PropertiesButton.TabIndex = 7;
      this.code3PropertiesButton.Text = "Symbology ...";
      this.code3PropertiesButton.UseVisualStyleBackColor = true;
      this.code3PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code3TypeCtrl
      // 
      this.code3TypeCtrl.AutoSize = true;
      this.code3TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code3TypeCtrl.BindHelpToControl = true;
      this.code3TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code3TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code3TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code3TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code3TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code3TypeCtrl.EditCtrl.TabIndex = 4;
      this.code3TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code3TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code3TypeCtrl.Name = "code3TypeCtrl";
      this.code3TypeCtrl.ParamCtrlEnabled = true;
      this.code3TypeCtrl.ParamStatusLeft = 50;
      this.code3TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code3TypeCtrl.TabIndex = 2;
      // 
      // code3LengthModeCtrl
      // 
      this.code3LengthModeCtrl.AutoSize = true;
      this.code3LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code3LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code3LengthModeCtrl.Name = "code3LengthModeCtrl";
      this.code3LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code3LengthModeCtrl.TabIndex = 6;
      // 
      // code3LengthPanel
      // 
      this.code3LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code3LengthPanel.Controls.Add(this.code3Length1Ctrl);
      this.code3LengthPanel.Controls.Add(this.code3LengthSeparator2);
      this.code3LengthPanel.Controls.Add(this.code3LengthSeparator1);
      this.code3LengthPanel.Controls.Add(this.code3Length2Ctrl);
      this.code3LengthPanel.Controls.Add(this.code3Length3Ctrl);
      this.code3LengthPanel.Controls.Add(this.code3LengthStatus);
      this.code3LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code3LengthPanel.Name = "code3LengthPanel";
      this.code3LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code3LengthPanel.TabIndex = 4;
      // 
      // code3Length1Ctrl
      // 
      this.code3Length1Ctrl.AutoSize = true;
      this.code3Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code3Length1Ctrl.BindHelpToControl = true;
      this.code3Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code3Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code3Length1Ctrl.EditCtrl.AutoSize = true;
      this.code3Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code3Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code3Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code3Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code3Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code3Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code3Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code3Length1Ctrl.Name = "code3Length1Ctrl";
      this.code3Length1Ctrl.ParamCtrlEnabled = true;
      this.code3Length1Ctrl.ParamStatusLeft = 0;
      this.code3Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code3Length1Ctrl.TabIndex = 1;
      // 
      // code3LengthSeparator2
      // 
      this.code3LengthSeparator2.AutoSize = true;
      this.code3LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code3LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code3LengthSeparator2.Name = "code3LengthSeparator2";
      this.code3LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code3LengthSeparator2.TabIndex = 7;
      this.code3LengthSeparator2.Text = ",";
      // 
      // code3LengthSeparator1
      // 
      this.code3LengthSeparator1.AutoSize = true;
      this.code3LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code3LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code3LengthSeparator1.Name = "code3LengthSeparator1";
      this.code3LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code3LengthSeparator1.TabIndex = 7;
      this.code3LengthSeparator1.Text = "-";
      // 
      // code3Length2Ctrl
      // 
      this.code3Length2Ctrl.AutoSize = true;
      this.code3Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code3Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code3Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code3Length2Ctrl.EditCtrl.AutoSize = true;
      this.code3Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code3Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code3Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code3Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code3Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code3Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code3Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code3Length2Ctrl.Name = "code3Length2Ctrl";
      this.code3Length2Ctrl.ParamCtrlEnabled = true;
      this.code3Length2Ctrl.ParamStatusLeft = 0;
      this.code3Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code3Length2Ctrl.TabIndex = 1;
      // 
      // code3Length3Ctrl
      // 
      this.code3Length3Ctrl.AutoSize = true;
      this.code3Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code3Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code3Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code3Length3Ctrl.EditCtrl.AutoSize = true;
      this.code3Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code3Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code3Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code3Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code3Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code3Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code3Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code3Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code3Length3Ctrl.Name = "code3Length3Ctrl";
      this.code3Length3Ctrl.ParamCtrlEnabled = true;
      this.code3Length3Ctrl.ParamStatusLeft = 0;
      this.code3Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code3Length3Ctrl.TabIndex = 1;
      // 
      // code3LengthStatus
      // 
      this.code3LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code3LengthStatus.DifferntFromDefault = false;
      this.code3LengthStatus.DynamicValue = false;
      this.code3LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code3LengthStatus.Image")));
      this.code3LengthStatus.InsecureValue = false;
      this.code3LengthStatus.InvalidModified = false;
      this.code3LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code3LengthStatus.Modified = true;
      this.code3LengthStatus.Name = "code3LengthStatus";
      this.code3LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code3LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code3LengthStatus.TabIndex = 3;
      this.code3LengthStatus.TabStop = false;
      this.code3LengthStatus.Unconfirmed = false;
      // 
      // code4Panel
      // 
      this.code4Panel.Controls.Add(this.code4PropertiesButton);
      this.code4Panel.Controls.Add(this.code4TypeCtrl);
      this.code4Panel.Controls.Add(this.code4LengthModeCtrl);
      this.code4Panel.Controls.Add(this.code4LengthPanel);
      this.code4Panel.Location = new System.Drawing.Point(5, 146);
      this.code4Panel.Name = "code4Panel";
      this.code4Panel.Size = new System.Drawing.Size(670, 34);
      this.code4Panel.TabIndex = 5;
      // 
      // code4PropertiesButton
      // 
      this.code4PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code4PropertiesButton.Name = "code4PropertiesButton";
      this.code4PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code4PropertiesButton.TabIndex = 7;
      this.code4PropertiesButton.Text = "Symbology ...";
      this.code4PropertiesButton.UseVisualStyleBackColor = true;
      this.code4PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code4TypeCtrl
      // 
      this.code4TypeCtrl.AutoSize = true;
      this.code4TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code4TypeCtrl.BindHelpToControl = true;
      this.code4TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code4TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code4TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code4TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code4TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code4TypeCtrl.EditCtrl.TabIndex = 4;
      this.code4TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code4TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code4TypeCtrl.Name = "code4TypeCtrl";
      this.code4TypeCtrl.ParamCtrlEnabled = true;
      this.code4TypeCtrl.ParamStatusLeft = 50;
      this.code4TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code4TypeCtrl.TabIndex = 2;
      // 
      // code4LengthModeCtrl
      // 
      this.code4LengthModeCtrl.AutoSize = true;
      this.code4LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code4LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code4LengthModeCtrl.Name = "code4LengthModeCtrl";
      this.code4LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code4LengthModeCtrl.TabIndex = 6;
      // 
      // code4LengthPanel
      // 
      this.code4LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code4LengthPanel.Controls.Add(this.code4Length1Ctrl);
      this.code4LengthPanel.Controls.Add(this.code4LengthSeparator2);
      this.code4LengthPanel.Controls.Add(this.code4LengthSeparator1);
      this.code4LengthPanel.Controls.Add(this.code4Length2Ctrl);
      this.code4LengthPanel.Controls.Add(this.code4Length3Ctrl);
      this.code4LengthPanel.Controls.Add(this.code4LengthStatus);
      this.code4LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code4LengthPanel.Name = "code4LengthPanel";
      this.code4LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code4LengthPanel.TabIndex = 4;
      // 
      // code4Length1Ctrl
      // 
      this.code4Length1Ctrl.AutoSize = true;
      this.code4Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code4Length1Ctrl.BindHelpToControl = true;
      this.code4Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code4Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code4Length1Ctrl.EditCtrl.AutoSize = true;
      this.code4Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code4Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code4Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code4Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code4Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code4Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code4Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code4Length1Ctrl.Name = "code4Length1Ctrl";
      this.code4Length1Ctrl.ParamCtrlEnabled = true;
      this.code4Length1Ctrl.ParamStatusLeft = 0;
      this.code4Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code4Length1Ctrl.TabIndex = 1;
      // 
      // code4LengthSeparator2
      // 
      this.code4LengthSeparator2.AutoSize = true;
      this.code4LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code4LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code4LengthSeparator2.Name = "code4LengthSeparator2";
      this.code4LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code4LengthSeparator2.TabIndex = 7;
      this.code4LengthSeparator2.Text = ",";
      // 
      // code4LengthSeparator1
      // 
      this.code4LengthSeparator1.AutoSize = true;
      this.code4LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code4LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code4LengthSeparator1.Name = "code4LengthSeparator1";
      this.code4LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code4LengthSeparator1.TabIndex = 7;
      this.code4LengthSeparator1.Text = "-";
      // 
      // code4Length2Ctrl
      // 
      this.code4Length2Ctrl.AutoSize = true;
      this.code4Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code4Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code4Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code4Length2Ctrl.EditCtrl.AutoSize = true;
      this.code4Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code4Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code4Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code4Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code4Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code4Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code4Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code4Length2Ctrl.Name = "code4Length2Ctrl";
      this.code4Length2Ctrl.ParamCtrlEnabled = true;
      this.code4Length2Ctrl.ParamStatusLeft = 0;
      this.code4Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code4Length2Ctrl.TabIndex = 1;
      // 
      // code4Length3Ctrl
      // 
      this.code4Length3Ctrl.AutoSize = true;
      this.code4Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code4Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code4Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code4Length3Ctrl.EditCtrl.AutoSize = true;
      this.code4Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code4Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code4Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code4Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code4Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code4Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code4Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code4Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code4Length3Ctrl.Name = "code4Length3Ctrl";
      this.code4Length3Ctrl.ParamCtrlEnabled = true;
      this.code4Length3Ctrl.ParamStatusLeft = 0;
      this.code4Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code4Length3Ctrl.TabIndex = 1;
      // 
      // code4LengthStatus
      // 
      this.code4LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code4LengthStatus.DifferntFromDefault = false;
      this.code4LengthStatus.DynamicValue = false;
      this.code4LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code4LengthStatus.Image")));
      this.code4LengthStatus.InsecureValue = false;
      this.code4LengthStatus.InvalidModified = false;
      this.code4LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code4LengthStatus.Modified = true;
      this.code4LengthStatus.Name = "code4LengthStatus";
      this.code4LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code4LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code4LengthStatus.TabIndex = 3;
      this.code4LengthStatus.TabStop = false;
      this.code4LengthStatus.Unconfirmed = false;
      // 
      // code5Panel
      // 
      this.code5Panel.Controls.Add(this.code5PropertiesButton);
      this.code5Panel.Controls.Add(this.code5TypeCtrl);
      this.code5Panel.Controls.Add(this.code5LengthModeCtrl);
      this.code5Panel.Controls.Add(this.code5LengthPanel);
      this.code5Panel.Location = new System.Drawing.Point(5, 182);
      this.code5Panel.Name = "code5Panel";
      this.code5Panel.Size = new System.Drawing.Size(670, 34);
      this.code5Panel.TabIndex = 5;
      // 
      // code5PropertiesButton
      // 
      this.code5PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code5PropertiesButton.Name = "code5PropertiesButton";
      this.code5PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code5PropertiesButton.TabIndex = 7;
      this.code5PropertiesButton.Text = "Symbology ...";
      this.code5PropertiesButton.UseVisualStyleBackColor = true;
      this.code5PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code5TypeCtrl
      // 
      this.code5TypeCtrl.AutoSize = true;
      this.code5TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code5TypeCtrl.BindHelpToControl = true;
      this.code5TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code5TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code5TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code5TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code5TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code5TypeCtrl.EditCtrl.TabIndex = 4;
      this.code5TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code5TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code5TypeCtrl.Name = "code5TypeCtrl";
      this.code5TypeCtrl.ParamCtrlEnabled = true;
      this.code5TypeCtrl.ParamStatusLeft = 50;
      this.code5TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code5TypeCtrl.TabIndex = 2;
      // 
      // code5LengthModeCtrl
      // 
      this.code5LengthModeCtrl.AutoSize = true;
      this.code5LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code5LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code5LengthModeCtrl.Name = "code5LengthModeCtrl";
      this.code5LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code5LengthModeCtrl.TabIndex = 6;
      // 
      // code5LengthPanel
      // 
      this.code5LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code5LengthPanel.Controls.Add(this.code5Length1Ctrl);
      this.code5LengthPanel.Controls.Add(this.code5LengthSeparator2);
      this.code5LengthPanel.Controls.Add(this.code5LengthSeparator1);
      this.code5LengthPanel.Controls.Add(this.code5Length2Ctrl);
      this.code5LengthPanel.Controls.Add(this.code5Length3Ctrl);
      this.code5LengthPanel.Controls.Add(this.code5LengthStatus);
      this.code5LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code5LengthPanel.Name = "code5LengthPanel";
      this.code5LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code5LengthPanel.TabIndex = 4;
      // 
      // code5Length1Ctrl
      // 
      this.code5Length1Ctrl.AutoSize = true;
      this.code5Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code5Length1Ctrl.BindHelpToControl = true;
      this.code5Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code5Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code5Length1Ctrl.EditCtrl.AutoSize = true;
      this.code5Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code5Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code5Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code5Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code5Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code5Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code5Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code5Length1Ctrl.Name = "code5Length1Ctrl";
      this.code5Length1Ctrl.ParamCtrlEnabled = true;
      this.code5Length1Ctrl.ParamStatusLeft = 0;
      this.code5Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code5Length1Ctrl.TabIndex = 1;
      // 
      // code5LengthSeparator2
      // 
      this.code5LengthSeparator2.AutoSize = true;
      this.code5LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code5LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code5LengthSeparator2.Name = "code5LengthSeparator2";
      this.code5LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code5LengthSeparator2.TabIndex = 7;
      this.code5LengthSeparator2.Text = ",";
      // 
      // code5LengthSeparator1
      // 
      this.code5LengthSeparator1.AutoSize = true;
      this.code5LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code5LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code5LengthSeparator1.Name = "code5LengthSeparator1";
      this.code5LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code5LengthSeparator1.TabIndex = 7;
      this.code5LengthSeparator1.Text = "-";
      // 
      // code5Length2Ctrl
      // 
      this.code5Length2Ctrl.AutoSize = true;
      this.code5Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code5Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code5Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code5Length2Ctrl.EditCtrl.AutoSize = true;
      this.code5Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code5Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code5Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code5Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code5Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code5Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code5Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code5Length2Ctrl.Name = "code5Length2Ctrl";
      this.code5Length2Ctrl.ParamCtrlEnabled = true;
      this.code5Length2Ctrl.ParamStatusLeft = 0;
      this.code5Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code5Length2Ctrl.TabIndex = 1;
      // 
      // code5Length3Ctrl
      // 
      this.code5Length3Ctrl.AutoSize = true;
      this.code5Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code5Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code5Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code5Length3Ctrl.EditCtrl.AutoSize = true;
      this.code5Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code5Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code5Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code5Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code5Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code5Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code5Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code5Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code5Length3Ctrl.Name = "code5Length3Ctrl";
      this.code5Length3Ctrl.ParamCtrlEnabled = true;
      this.code5Length3Ctrl.ParamStatusLeft = 0;
      this.code5Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code5Length3Ctrl.TabIndex = 1;
      // 
      // code5LengthStatus
      // 
      this.code5LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code5LengthStatus.DifferntFromDefault = false;
      this.code5LengthStatus.DynamicValue = false;
      this.code5LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code5LengthStatus.Image")));
      this.code5LengthStatus.InsecureValue = false;
      this.code5LengthStatus.InvalidModified = false;
      this.code5LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code5LengthStatus.Modified = true;
      this.code5LengthStatus.Name = "code5LengthStatus";
      this.code5LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code5LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code5LengthStatus.TabIndex = 3;
      this.code5LengthStatus.TabStop = false;
      this.code5LengthStatus.Unconfirmed = false;
      // 
      // code6Panel
      // 
      this.code6Panel.Controls.Add(this.code6PropertiesButton);
      this.code6Panel.Controls.Add(this.code6TypeCtrl);
      this.code6Panel.Controls.Add(this.code6LengthModeCtrl);
      this.code6Panel.Controls.Add(this.code6LengthPanel);
      this.code6Panel.Location = new System.Drawing.Point(5, 218);
      this.code6Panel.Name = "code6Panel";
      this.code6Panel.Size = new System.Drawing.Size(670, 34);
      this.code6Panel.TabIndex = 5;
      // 
      // code6PropertiesButton
      // 
      this.code6PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code6PropertiesButton.Name = "code6PropertiesButton";
      this.code6PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code6PropertiesButton.TabIndex = 7;
      this.code6PropertiesButton.Text = "Symbology ...";
      this.code6PropertiesButton.UseVisualStyleBackColor = true;
      this.code6PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code6TypeCtrl
      // 
      this.code6TypeCtrl.AutoSize = true;
      this.code6TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code6TypeCtrl.BindHelpToControl = true;
      this.code6TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code6TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code6TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code6TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code6TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code6TypeCtrl.EditCtrl.TabIndex = 4;
      this.code6TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code6TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code6TypeCtrl.Name = "code6TypeCtrl";
      this.code6TypeCtrl.ParamCtrlEnabled = true;
      this.code6TypeCtrl.ParamStatusLeft = 50;
      this.code6TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code6TypeCtrl.TabIndex = 2;
      // 
      // code6LengthModeCtrl
      // 
      this.code6LengthModeCtrl.AutoSize = true;
      this.code6LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code6LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code6LengthModeCtrl.Name = "code6LengthModeCtrl";
      this.code6LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code6LengthModeCtrl.TabIndex = 6;
      // 
      // code6LengthPanel
      // 
      this.code6LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code6LengthPanel.Controls.Add(this.code6Length1Ctrl);
      this.code6LengthPanel.Controls.Add(this.code6LengthSeparator2);
      this.code6LengthPanel.Controls.Add(this.code6LengthSeparator1);
      this.code6LengthPanel.Controls.Add(this.code6Length2Ctrl);
      this.code6LengthPanel.Controls.Add(this.code6Length3Ctrl);
      this.code6LengthPanel.Controls.Add(this.code6LengthStatus);
      this.code6LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code6LengthPanel.Name = "code6LengthPanel";
      this.code6LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code6LengthPanel.TabIndex = 4;
      // 
      // code6Length1Ctrl
      // 
      this.code6Length1Ctrl.AutoSize = true;
      this.code6Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code6Length1Ctrl.BindHelpToControl = true;
      this.code6Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code6Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code6Length1Ctrl.EditCtrl.AutoSize = true;
      this.code6Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code6Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code6Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code6Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code6Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code6Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code6Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code6Length1Ctrl.Name = "code6Length1Ctrl";
      this.code6Length1Ctrl.ParamCtrlEnabled = true;
      this.code6Length1Ctrl.ParamStatusLeft = 0;
      this.code6Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code6Length1Ctrl.TabIndex = 1;
      // 
      // code6LengthSeparator2
      // 
      this.code6LengthSeparator2.AutoSize = true;
      this.code6LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code6LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code6LengthSeparator2.Name = "code6LengthSeparator2";
      this.code6LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code6LengthSeparator2.TabIndex = 7;
      this.code6LengthSeparator2.Text = ",";
      // 
      // code6LengthSeparator1
      // 
      this.code6LengthSeparator1.AutoSize = true;
      this.code6LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code6LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code6LengthSeparator1.Name = "code6LengthSeparator1";
      this.code6LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code6LengthSeparator1.TabIndex = 7;
      this.code6LengthSeparator1.Text = "-";
      // 
      // code6Length2Ctrl
      // 
      this.code6Length2Ctrl.AutoSize = true;
      this.code6Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code6Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code6Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code6Length2Ctrl.EditCtrl.AutoSize = true;
      this.code6Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code6Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code6Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code6Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code6Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code6Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code6Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code6Length2Ctrl.Name = "code6Length2Ctrl";
      this.code6Length2Ctrl.ParamCtrlEnabled = true;
      this.code6Length2Ctrl.ParamStatusLeft = 0;
      this.code6Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code6Length2Ctrl.TabIndex = 1;
      // 
      // code6Length3Ctrl
      // 
      this.code6Length3Ctrl.AutoSize = true;
      this.code6Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code6Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code6Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code6Length3Ctrl.EditCtrl.AutoSize = true;
      this.code6Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code6Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code6Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code6Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code6Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code6Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code6Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code6Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code6Length3Ctrl.Name = "code6Length3Ctrl";
      this.code6Length3Ctrl.ParamCtrlEnabled = true;
      this.code6Length3Ctrl.ParamStatusLeft = 0;
      this.code6Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code6Length3Ctrl.TabIndex = 1;
      // 
      // code6LengthStatus
      // 
      this.code6LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code6LengthStatus.DifferntFromDefault = false;
      this.code6LengthStatus.DynamicValue = false;
      this.code6LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code6LengthStatus.Image")));
      this.code6LengthStatus.InsecureValue = false;
      this.code6LengthStatus.InvalidModified = false;
      this.code6LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code6LengthStatus.Modified = true;
      this.code6LengthStatus.Name = "code6LengthStatus";
      this.code6LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code6LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code6LengthStatus.TabIndex = 3;
      this.code6LengthStatus.TabStop = false;
      this.code6LengthStatus.Unconfirmed = false;
      // 
      // code7Panel
      // 
      this.code7Panel.Controls.Add(this.code7PropertiesButton);
      this.code7Panel.Controls.Add(this.code7TypeCtrl);
      this.code7Panel.Controls.Add(this.code7LengthModeCtrl);
      this.code7Panel.Controls.Add(this.code7LengthPanel);
      this.code7Panel.Location = new System.Drawing.Point(5, 254);
      this.code7Panel.Name = "code7Panel";
      this.code7Panel.Size = new System.Drawing.Size(670, 34);
      this.code7Panel.TabIndex = 5;
      // 
      // code7PropertiesButton
      // 
      this.code7PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code7PropertiesButton.Name = "code7PropertiesButton";
      this.code7PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code7PropertiesButton.TabIndex = 7;
      this.code7PropertiesButton.Text = "Symbology ...";
      this.code7PropertiesButton.UseVisualStyleBackColor = true;
      this.code7PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code7TypeCtrl
      // 
      this.code7TypeCtrl.AutoSize = true;
      this.code7TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code7TypeCtrl.BindHelpToControl = true;
      this.code7TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code7TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code7TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code7TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code7TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code7TypeCtrl.EditCtrl.TabIndex = 4;
      this.code7TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code7TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code7TypeCtrl.Name = "code7TypeCtrl";
      this.code7TypeCtrl.ParamCtrlEnabled = true;
      this.code7TypeCtrl.ParamStatusLeft = 50;
      this.code7TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code7TypeCtrl.TabIndex = 2;
      // 
      // code7LengthModeCtrl
      // 
      this.code7LengthModeCtrl.AutoSize = true;
      this.code7LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code7LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code7LengthModeCtrl.Name = "code7LengthModeCtrl";
      this.code7LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code7LengthModeCtrl.TabIndex = 6;
      // 
      // code7LengthPanel
      // 
      this.code7LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code7LengthPanel.Controls.Add(this.code7Length1Ctrl);
      this.code7LengthPanel.Controls.Add(this.code7LengthSeparator2);
      this.code7LengthPanel.Controls.Add(this.code7LengthSeparator1);
      this.code7LengthPanel.Controls.Add(this.code7Length2Ctrl);
      this.code7LengthPanel.Controls.Add(this.code7Length3Ctrl);
      this.code7LengthPanel.Controls.Add(this.code7LengthStatus);
      this.code7LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code7LengthPanel.Name = "code7LengthPanel";
      this.code7LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code7LengthPanel.TabIndex = 4;
      // 
      // code7Length1Ctrl
      // 
      this.code7Length1Ctrl.AutoSize = true;
      this.code7Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code7Length1Ctrl.BindHelpToControl = true;
      this.code7Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code7Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code7Length1Ctrl.EditCtrl.AutoSize = true;
      this.code7Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code7Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code7Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code7Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code7Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code7Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code7Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code7Length1Ctrl.Name = "code7Length1Ctrl";
      this.code7Length1Ctrl.ParamCtrlEnabled = true;
      this.code7Length1Ctrl.ParamStatusLeft = 0;
      this.code7Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code7Length1Ctrl.TabIndex = 1;
      // 
      // code7LengthSeparator2
      // 
      this.code7LengthSeparator2.AutoSize = true;
      this.code7LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code7LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code7LengthSeparator2.Name = "code7LengthSeparator2";
      this.code7LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code7LengthSeparator2.TabIndex = 7;
      this.code7LengthSeparator2.Text = ",";
      // 
      // code7LengthSeparator1
      // 
      this.code7LengthSeparator1.AutoSize = true;
      this.code7LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code7LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code7LengthSeparator1.Name = "code7LengthSeparator1";
      this.code7LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code7LengthSeparator1.TabIndex = 7;
      this.code7LengthSeparator1.Text = "-";
      // 
      // code7Length2Ctrl
      // 
      this.code7Length2Ctrl.AutoSize = true;
      this.code7Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code7Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code7Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code7Length2Ctrl.EditCtrl.AutoSize = true;
      this.code7Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code7Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code7Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code7Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code7Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code7Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code7Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code7Length2Ctrl.Name = "code7Length2Ctrl";
      this.code7Length2Ctrl.ParamCtrlEnabled = true;
      this.code7Length2Ctrl.ParamStatusLeft = 0;
      this.code7Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code7Length2Ctrl.TabIndex = 1;
      // 
      // code7Length3Ctrl
      // 
      this.code7Length3Ctrl.AutoSize = true;
      this.code7Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code7Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code7Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code7Length3Ctrl.EditCtrl.AutoSize = true;
      this.code7Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code7Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code7Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code7Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code7Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code7Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code7Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code7Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code7Length3Ctrl.Name = "code7Length3Ctrl";
      this.code7Length3Ctrl.ParamCtrlEnabled = true;
      this.code7Length3Ctrl.ParamStatusLeft = 0;
      this.code7Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code7Length3Ctrl.TabIndex = 1;
      // 
      // code7LengthStatus
      // 
      this.code7LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code7LengthStatus.DifferntFromDefault = false;
      this.code7LengthStatus.DynamicValue = false;
      this.code7LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code7LengthStatus.Image")));
      this.code7LengthStatus.InsecureValue = false;
      this.code7LengthStatus.InvalidModified = false;
      this.code7LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code7LengthStatus.Modified = true;
      this.code7LengthStatus.Name = "code7LengthStatus";
      this.code7LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code7LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code7LengthStatus.TabIndex = 3;
      this.code7LengthStatus.TabStop = false;
      this.code7LengthStatus.Unconfirmed = false;
      // 
      // codeTypeLabel
      // 
      this.codeTypeLabel.AutoSize = true;
      this.codeTypeLabel.Location = new System.Drawing.Point(89, 22);
      this.codeTypeLabel.Name = "codeTypeLabel";
      this.codeTypeLabel.Size = new System.Drawing.Size(55, 13);
      this.codeTypeLabel.TabIndex = 6;
      this.codeTypeLabel.Text = "Code type";
      // 
      // code8Panel
      // 
      this.code8Panel.Controls.Add(this.code8PropertiesButton);
      this.code8Panel.Controls.Add(this.code8TypeCtrl);
      this.code8Panel.Controls.Add(this.code8LengthModeCtrl);
      this.code8Panel.Controls.Add(this.code8LengthPanel);
      this.code8Panel.Location = new System.Drawing.Point(5, 290);
      this.code8Panel.Name = "code8Panel";
      this.code8Panel.Size = new System.Drawing.Size(670, 34);
      this.code8Panel.TabIndex = 5;
      // 
      // code8PropertiesButton
      // 
      this.code8PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code8PropertiesButton.Name = "code8PropertiesButton";
      this.code8PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code8PropertiesButton.TabIndex = 7;
      this.code8PropertiesButton.Text = "Symbology ...";
      this.code8PropertiesButton.UseVisualStyleBackColor = true;
      this.code8PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code8TypeCtrl
      // 
      this.code8TypeCtrl.AutoSize = true;
      this.code8TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code8TypeCtrl.BindHelpToControl = true;
      this.code8TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code8TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code8TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code8TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code8TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code8TypeCtrl.EditCtrl.TabIndex = 4;
      this.code8TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code8TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code8TypeCtrl.Name = "code8TypeCtrl";
      this.code8TypeCtrl.ParamCtrlEnabled = true;
      this.code8TypeCtrl.ParamStatusLeft = 50;
      this.code8TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code8TypeCtrl.TabIndex = 2;
      // 
      // code8LengthModeCtrl
      // 
      this.code8LengthModeCtrl.AutoSize = true;
      this.code8LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code8LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code8LengthModeCtrl.Name = "code8LengthModeCtrl";
      this.code8LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code8LengthModeCtrl.TabIndex = 6;
      // 
      // code8LengthPanel
      // 
      this.code8LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code8LengthPanel.Controls.Add(this.code8Length1Ctrl);
      this.code8LengthPanel.Controls.Add(this.code8LengthSeparator2);
      this.code8LengthPanel.Controls.Add(this.code8LengthSeparator1);
      this.code8LengthPanel.Controls.Add(this.code8Length2Ctrl);
      this.code8LengthPanel.Controls.Add(this.code8Length3Ctrl);
      this.code8LengthPanel.Controls.Add(this.code8LengthStatus);
      this.code8LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code8LengthPanel.Name = "code8LengthPanel";
      this.code8LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code8LengthPanel.TabIndex = 4;
      // 
      // code8Length1Ctrl
      // 
      this.code8Length1Ctrl.AutoSize = true;
      this.code8Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code8Length1Ctrl.BindHelpToControl = true;
      this.code8Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code8Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code8Length1Ctrl.EditCtrl.AutoSize = true;
      this.code8Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code8Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code8Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code8Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code8Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code8Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code8Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code8Length1Ctrl.Name = "code8Length1Ctrl";
      this.code8Length1Ctrl.ParamCtrlEnabled = true;
      this.code8Length1Ctrl.ParamStatusLeft = 0;
      this.code8Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code8Length1Ctrl.TabIndex = 1;
      // 
      // code8LengthSeparator2
      // 
      this.code8LengthSeparator2.AutoSize = true;
      this.code8LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code8LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code8LengthSeparator2.Name = "code8LengthSeparator2";
      this.code8LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code8LengthSeparator2.TabIndex = 7;
      this.code8LengthSeparator2.Text = ",";
      // 
      // code8LengthSeparator1
      // 
      this.code8LengthSeparator1.AutoSize = true;
      this.code8LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code8LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code8LengthSeparator1.Name = "code8LengthSeparator1";
      this.code8LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code8LengthSeparator1.TabIndex = 7;
      this.code8LengthSeparator1.Text = "-";
      // 
      // code8Length2Ctrl
      // 
      this.code8Length2Ctrl.AutoSize = true;
      this.code8Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code8Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code8Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code8Length2Ctrl.EditCtrl.AutoSize = true;
      this.code8Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code8Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code8Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code8Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code8Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code8Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code8Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code8Length2Ctrl.Name = "code8Length2Ctrl";
      this.code8Length2Ctrl.ParamCtrlEnabled = true;
      this.code8Length2Ctrl.ParamStatusLeft = 0;
      this.code8Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code8Length2Ctrl.TabIndex = 1;
      // 
      // code8Length3Ctrl
      // 
      this.code8Length3Ctrl.AutoSize = true;
      this.code8Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code8Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code8Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code8Length3Ctrl.EditCtrl.AutoSize = true;
      this.code8Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code8Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code8Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code8Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code8Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code8Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code8Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code8Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code8Length3Ctrl.Name = "code8Length3Ctrl";
      this.code8Length3Ctrl.ParamCtrlEnabled = true;
      this.code8Length3Ctrl.ParamStatusLeft = 0;
      this.code8Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code8Length3Ctrl.TabIndex = 1;
      // 
      // code8LengthStatus
      // 
      this.code8LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code8LengthStatus.DifferntFromDefault = false;
      this.code8LengthStatus.DynamicValue = false;
      this.code8LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code8LengthStatus.Image")));
      this.code8LengthStatus.InsecureValue = false;
      this.code8LengthStatus.InvalidModified = false;
      this.code8LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code8LengthStatus.Modified = true;
      this.code8LengthStatus.Name = "code8LengthStatus";
      this.code8LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code8LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code8LengthStatus.TabIndex = 3;
      this.code8LengthStatus.TabStop = false;
      this.code8LengthStatus.Unconfirmed = false;
      // 
      // code1Panel
      // 
      this.code1Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
      this.code1Panel.Controls.Add(this.code1PropertiesButton);
      this.code1Panel.Controls.Add(this.code1TypeCtrl);
      this.code1Panel.Controls.Add(this.code1LengthModeCtrl);
      this.code1Panel.Controls.Add(this.code1LengthPanel);
      this.code1Panel.Location = new System.Drawing.Point(5, 38);
      this.code1Panel.Name = "code1Panel";
      this.code1Panel.Size = new System.Drawing.Size(670, 34);
      this.code1Panel.TabIndex = 5;
      // 
      // code1PropertiesButton
      // 
      this.code1PropertiesButton.Location = new System.Drawing.Point(579, 5);
      this.code1PropertiesButton.Name = "code1PropertiesButton";
      this.code1PropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.code1PropertiesButton.TabIndex = 7;
      this.code1PropertiesButton.Text = "Symbology ...";
      this.code1PropertiesButton.UseVisualStyleBackColor = true;
      this.code1PropertiesButton.Click += new System.EventHandler(this.OnSymbologiesButtonClick);
      // 
      // code1TypeCtrl
      // 
      this.code1TypeCtrl.AutoSize = true;
      this.code1TypeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code1TypeCtrl.BindHelpToControl = true;
      this.code1TypeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.code1TypeCtrl.EditCtrl.FormattingEnabled = true;
      this.code1TypeCtrl.EditCtrl.Location = new System.Drawing.Point(81, 2);
      this.code1TypeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1TypeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
      this.code1TypeCtrl.EditCtrl.Size = new System.Drawing.Size(130, 21);
      this.code1TypeCtrl.EditCtrl.TabIndex = 4;
      this.code1TypeCtrl.Location = new System.Drawing.Point(2, 4);
      this.code1TypeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1TypeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code1TypeCtrl.Name = "code1TypeCtrl";
      this.code1TypeCtrl.ParamCtrlEnabled = true;
      this.code1TypeCtrl.ParamStatusLeft = 50;
      this.code1TypeCtrl.Size = new System.Drawing.Size(221, 24);
      this.code1TypeCtrl.TabIndex = 2;
      // 
      // code1LengthModeCtrl
      // 
      this.code1LengthModeCtrl.AutoSize = true;
      this.code1LengthModeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.code1LengthModeCtrl.Location = new System.Drawing.Point(242, 4);
      this.code1LengthModeCtrl.Name = "code1LengthModeCtrl";
      this.code1LengthModeCtrl.Size = new System.Drawing.Size(51, 24);
      this.code1LengthModeCtrl.TabIndex = 6;
      // 
      // code1LengthPanel
      // 
      this.code1LengthPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.code1LengthPanel.Controls.Add(this.code1Length1Ctrl);
      this.code1LengthPanel.Controls.Add(this.code1LengthSeparator2);
      this.code1LengthPanel.Controls.Add(this.code1LengthSeparator1);
      this.code1LengthPanel.Controls.Add(this.code1Length2Ctrl);
      this.code1LengthPanel.Controls.Add(this.code1Length3Ctrl);
      this.code1LengthPanel.Controls.Add(this.code1LengthStatus);
      this.code1LengthPanel.Location = new System.Drawing.Point(320, 2);
      this.code1LengthPanel.Name = "code1LengthPanel";
      this.code1LengthPanel.Size = new System.Drawing.Size(269, 30);
      this.code1LengthPanel.TabIndex = 4;
      // 
      // code1Length1Ctrl
      // 
      this.code1Length1Ctrl.AutoSize = true;
      this.code1Length1Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code1Length1Ctrl.BindHelpToControl = true;
      this.code1Length1Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code1Length1Ctrl.EditCtrl).AutoSelect = true;
      this.code1Length1Ctrl.EditCtrl.AutoSize = true;
      this.code1Length1Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code1Length1Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1Length1Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code1Length1Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code1Length1Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code1Length1Ctrl.EditCtrl.TabIndex = 4;
      this.code1Length1Ctrl.Location = new System.Drawing.Point(31, 2);
      this.code1Length1Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1Length1Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code1Length1Ctrl.Name = "code1Length1Ctrl";
      this.code1Length1Ctrl.ParamCtrlEnabled = true;
      this.code1Length1Ctrl.ParamStatusLeft = 0;
      this.code1Length1Ctrl.Size = new System.Drawing.Size(76, 26);
      this.code1Length1Ctrl.TabIndex = 1;
      // 
      // code1LengthSeparator2
      // 
      this.code1LengthSeparator2.AutoSize = true;
      this.code1LengthSeparator2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code1LengthSeparator2.Location = new System.Drawing.Point(184, 2);
      this.code1LengthSeparator2.Name = "code1LengthSeparator2";
      this.code1LengthSeparator2.Size = new System.Drawing.Size(12, 18);
      this.code1LengthSeparator2.TabIndex = 7;
      this.code1LengthSeparator2.Text = ",";
      // 
      // code1LengthSeparator1
      // 
      this.code1LengthSeparator1.AutoSize = true;
      this.code1LengthSeparator1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.code1LengthSeparator1.Location = new System.Drawing.Point(110, 2);
      this.code1LengthSeparator1.Name = "code1LengthSeparator1";
      this.code1LengthSeparator1.Size = new System.Drawing.Size(13, 18);
      this.code1LengthSeparator1.TabIndex = 7;
      this.code1LengthSeparator1.Text = "-";
      // 
      // code1Length2Ctrl
      // 
      this.code1Length2Ctrl.AutoSize = true;
      this.code1Length2Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code1Length2Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code1Length2Ctrl.EditCtrl).AutoSelect = true;
      this.code1Length2Ctrl.EditCtrl.AutoSize = true;
      this.code1Length2Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code1Length2Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1Length2Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code1Length2Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code1Length2Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code1Length2Ctrl.EditCtrl.TabIndex = 4;
      this.code1Length2Ctrl.Location = new System.Drawing.Point(107, 2);
      this.code1Length2Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1Length2Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code1Length2Ctrl.Name = "code1Length2Ctrl";
      this.code1Length2Ctrl.ParamCtrlEnabled = true;
      this.code1Length2Ctrl.ParamStatusLeft = 0;
      this.code1Length2Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code1Length2Ctrl.TabIndex = 1;
      // 
      // code1Length3Ctrl
      // 
      this.code1Length3Ctrl.AutoSize = true;
      this.code1Length3Ctrl.BackColor = System.Drawing.Color.Transparent;
      this.code1Length3Ctrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.code1Length3Ctrl.EditCtrl).AutoSelect = true;
      this.code1Length3Ctrl.EditCtrl.AutoSize = true;
      this.code1Length3Ctrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
      this.code1Length3Ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1Length3Ctrl.EditCtrl.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
      this.code1Length3Ctrl.EditCtrl.Name = "m_numEditCtrl";
      this.code1Length3Ctrl.EditCtrl.Size = new System.Drawing.Size(35, 20);
      this.code1Length3Ctrl.EditCtrl.TabIndex = 4;
      this.code1Length3Ctrl.Location = new System.Drawing.Point(181, 1);
      this.code1Length3Ctrl.Margin = new System.Windows.Forms.Padding(0);
      this.code1Length3Ctrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.code1Length3Ctrl.Name = "code1Length3Ctrl";
      this.code1Length3Ctrl.ParamCtrlEnabled = true;
      this.code1Length3Ctrl.ParamStatusLeft = 0;
      this.code1Length3Ctrl.Size = new System.Drawing.Size(74, 24);
      this.code1Length3Ctrl.TabIndex = 1;
      // 
      // code1LengthStatus
      // 
      this.code1LengthStatus.BackColor = System.Drawing.Color.Transparent;
      this.code1LengthStatus.DifferntFromDefault = false;
      this.code1LengthStatus.DynamicValue = false;
      this.code1LengthStatus.Image = ((System.Drawing.Image)(resources.GetObject("code1LengthStatus.Image")));
      this.code1LengthStatus.InsecureValue = false;
      this.code1LengthStatus.InvalidModified = false;
      this.code1LengthStatus.Location = new System.Drawing.Point(2, 2);
      this.code1LengthStatus.Modified = true;
      this.code1LengthStatus.Name = "code1LengthStatus";
      this.code1LengthStatus.Size = new System.Drawing.Size(26, 26);
      this.code1LengthStatus.State = Ixmerix.UIControlLibrary.eParamState.Modified;
      this.code1LengthStatus.TabIndex = 3;
      this.code1LengthStatus.TabStop = false;
      this.code1LengthStatus.Unconfirmed = false;
      // 
      // ElementNumberLabel
      // 
      this.ElementNumberLabel.AutoSize = true;
      this.ElementNumberLabel.Location = new System.Drawing.Point(325, 22);
      this.ElementNumberLabel.Name = "ElementNumberLabel";
      this.ElementNumberLabel.Size = new System.Drawing.Size(83, 13);
      this.ElementNumberLabel.TabIndex = 8;
      this.ElementNumberLabel.Text = "Element number";
      // 
      // completenessGroupBox
      // 
      this.completenessGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.completenessGroupBox.Controls.Add(this.decodePropertiesButton);
      this.completenessGroupBox.Controls.Add(this.labelsToDecodeCtrl);
      this.completenessGroupBox.Location = new System.Drawing.Point(10, 346);
      this.completenessGroupBox.Name = "completenessGroupBox";
      this.completenessGroupBox.Padding = new System.Windows.Forms.Padding(2);
      this.completenessGroupBox.Size = new System.Drawing.Size(680, 52);
      this.completenessGroupBox.TabIndex = 1;
      this.completenessGroupBox.Text = "CompletenessGroupBox";
      // 
      // decodePropertiesButton
      // 
      this.decodePropertiesButton.Location = new System.Drawing.Point(579, 23);
      this.decodePropertiesButton.Name = "decodePropertiesButton";
      this.decodePropertiesButton.Size = new System.Drawing.Size(88, 23);
      this.decodePropertiesButton.TabIndex = 8;
      this.decodePropertiesButton.Text = "Properties ...";
      this.decodePropertiesButton.UseVisualStyleBackColor = true;
      this.decodePropertiesButton.Click += new System.EventHandler(this.OnDecodePropertiesButtonClick);
      // 
      // labelsToDecodeCtrl
      // 
      this.labelsToDecodeCtrl.AutoSize = true;
      this.labelsToDecodeCtrl.BackColor = System.Drawing.Color.Transparent;
      this.labelsToDecodeCtrl.BindHelpToControl = true;
      ((Ixmerix.UIControlLibrary.NumericUpDownExt)this.labelsToDecodeCtrl.EditCtrl).AutoSelect = true;
      this.labelsToDecodeCtrl.EditCtrl.AutoSize = true;
      this.labelsToDecodeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
      this.labelsToDecodeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.labelsToDecodeCtrl.EditCtrl.Name = "m_numEditCtrl";
      this.labelsToDecodeCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
      this.labelsToDecodeCtrl.EditCtrl.TabIndex = 4;
      this.labelsToDecodeCtrl.Location = new System.Drawing.Point(12, 23);
      this.labelsToDecodeCtrl.Margin = new System.Windows.Forms.Padding(0);
      this.labelsToDecodeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
      this.labelsToDecodeCtrl.Name = "labelsToDecodeCtrl";
      this.labelsToDecodeCtrl.ParamCtrlEnabled = true;
      this.labelsToDecodeCtrl.ParamStatusLeft = 242;
      this.labelsToDecodeCtrl.Size = new System.Drawing.Size(331, 24);
      this.labelsToDecodeCtrl.TabIndex = 1;
      // 
      // DecodeTableCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(510, 335);
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.completenessGroupBox);
      this.Controls.Add(this.codeTableGroupBox);
      this.Name = "DecodeTableCtrl";
      this.Size = new System.Drawing.Size(700, 472);
      this.codeTableGroupBox.ResumeLayout(false);
      this.codeTableGroupBox.PerformLayout();
      this.code2Panel.ResumeLayout(false);
      this.code2Panel.PerformLayout();
      this.code2LengthPanel.ResumeLayout(false);
      this.code2LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code2Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code2Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code2Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code2LengthStatus)).EndInit();
      this.code3Panel.ResumeLayout(false);
      this.code3Panel.PerformLayout();
      this.code3LengthPanel.ResumeLayout(false);
      this.code3LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code3Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code3Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code3Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code3LengthStatus)).EndInit();
      this.code4Panel.ResumeLayout(false);
      this.code4Panel.PerformLayout();
      this.code4LengthPanel.ResumeLayout(false);
      this.code4LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code4Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code4Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code4Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code4LengthStatus)).EndInit();
      this.code5Panel.ResumeLayout(false);
      this.code5Panel.PerformLayout();
      this.code5LengthPanel.ResumeLayout(false);
      this.code5LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code5Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code5Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code5Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code5LengthStatus)).EndInit();
      this.code6Panel.ResumeLayout(false);
      this.code6Panel.PerformLayout();
      this.code6LengthPanel.ResumeLayout(false);
      this.code6LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code6Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code6Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code6Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code6LengthStatus)).EndInit();
      this.code7Panel.ResumeLayout(false);
      this.code7Panel.PerformLayout();
      this.code7LengthPanel.ResumeLayout(false);
      this.code7LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code7Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code7Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code7Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code7LengthStatus)).EndInit();
      this.code8Panel.ResumeLayout(false);
      this.code8Panel.PerformLayout();
      this.code8LengthPanel.ResumeLayout(false);
      this.code8LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code8Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code8Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code8Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code8LengthStatus)).EndInit();
      this.code1Panel.ResumeLayout(false);
      this.code1Panel.PerformLayout();
      this.code1LengthPanel.ResumeLayout(false);
      this.code1LengthPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.code1Length1Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code1Length2Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code1Length3Ctrl.EditCtrl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.code1LengthStatus)).EndInit();
      this.completenessGroupBox.ResumeLayout(false);
      this.completenessGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.labelsToDecodeCtrl.EditCtrl)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private Ixmerix.UIControlLibrary.LeGroupBox codeTableGroupBox;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code1Length2Ctrl;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code1TypeCtrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code1Length1Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code1Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code1LengthStatus;
    private System.Windows.Forms.Panel code1LengthPanel;
    private System.Windows.Forms.Panel code1Panel;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code1LengthModeCtrl;
    private System.Windows.Forms.Label code1LengthSeparator1;
    private System.Windows.Forms.Label code1LengthSeparator2;
    private System.Windows.Forms.Button code1PropertiesButton;
    private System.Windows.Forms.Panel code2Panel;
    private System.Windows.Forms.Button code2PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code2TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code2LengthModeCtrl;
    private System.Windows.Forms.Panel code2LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code2Length1Ctrl;
    private System.Windows.Forms.Label code2LengthSeparator2;
    private System.Windows.Forms.Label code2LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code2Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code2Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code2LengthStatus;
    private System.Windows.Forms.Label codeTypeLabel;
    private System.Windows.Forms.Label ElementNumberLabel;
    private System.Windows.Forms.Label intervalModeLabel;
    private System.Windows.Forms.Panel code3Panel;
    private System.Windows.Forms.Button code3PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code3TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code3LengthModeCtrl;
    private System.Windows.Forms.Panel code3LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code3Length1Ctrl;
    private System.Windows.Forms.Label code3LengthSeparator2;
    private System.Windows.Forms.Label code3LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code3Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code3Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code3LengthStatus;
    private System.Windows.Forms.Panel code4Panel;
    private System.Windows.Forms.Button code4PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code4TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code4LengthModeCtrl;
    private System.Windows.Forms.Panel code4LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code4Length1Ctrl;
    private System.Windows.Forms.Label code4LengthSeparator2;
    private System.Windows.Forms.Label code4LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code4Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code4Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code4LengthStatus;
    private System.Windows.Forms.Panel code5Panel;
    private System.Windows.Forms.Button code5PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code5TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code5LengthModeCtrl;
    private System.Windows.Forms.Panel code5LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code5Length1Ctrl;
    private System.Windows.Forms.Label code5LengthSeparator2;
    private System.Windows.Forms.Label code5LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code5Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code5Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code5LengthStatus;
    private System.Windows.Forms.Panel code6Panel;
    private System.Windows.Forms.Button code6PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code6TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code6LengthModeCtrl;
    private System.Windows.Forms.Panel code6LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code6Length1Ctrl;
    private System.Windows.Forms.Label code6LengthSeparator2;
    private System.Windows.Forms.Label code6LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code6Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code6Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code6LengthStatus;
    private System.Windows.Forms.Panel code7Panel;
    private System.Windows.Forms.Button code7PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code7TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code7LengthModeCtrl;
    private System.Windows.Forms.Panel code7LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code7Length1Ctrl;
    private System.Windows.Forms.Label code7LengthSeparator2;
    private System.Windows.Forms.Label code7LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code7Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code7Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code7LengthStatus;
    private System.Windows.Forms.Panel code8Panel;
    private System.Windows.Forms.Button code8PropertiesButton;
    private Ixmerix.UIControlLibrary.SelectParamCtrl code8TypeCtrl;
    private Ixmerix.UIControlLibrary.CheckParamCtrl code8LengthModeCtrl;
    private System.Windows.Forms.Panel code8LengthPanel;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code8Length1Ctrl;
    private System.Windows.Forms.Label code8LengthSeparator2;
    private System.Windows.Forms.Label code8LengthSeparator1;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code8Length2Ctrl;
    private Ixmerix.UIControlLibrary.NumericParamCtrl code8Length3Ctrl;
    private Ixmerix.UIControlLibrary.ParamStatusPicture code8LengthStatus;
    private Ixmerix.UIControlLibrary.LeGroupBox completenessGroupBox;
    private Ixmerix.UIControlLibrary.NumericParamCtrl labelsToDecodeCtrl;
    private System.Windows.Forms.Button decodePropertiesButton;
  }
}
