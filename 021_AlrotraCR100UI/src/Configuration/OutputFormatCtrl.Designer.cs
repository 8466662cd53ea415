namespace Alrotra.CR100UI.Configuration
{
    partial class OutputFormatCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputFormatCtrl));
            this.outputFormatGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.messageHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.messageHeaderMode4Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.messageHeaderMode3Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.messageHeaderStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.messageHeaderMode1Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.messageHeaderMode2Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.outputMessageModeCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.outputNoReadStringCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.labelHeaderGroupBox = new System.Windows.Forms.GroupBox();
            this.labelHeaderStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.labelHeaderMode6Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelHeaderMode5Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelHeaderMode4Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelHeaderMode3Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelHeaderMode2Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelHeaderMode1Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.outputPropertiesButton = new System.Windows.Forms.Button();
            this.labelFooterGroupBox = new System.Windows.Forms.GroupBox();
            this.labelFooterStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.labelFooterMode6Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelFooterMode5Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelFooterMode4Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelFooterMode3Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelFooterMode2Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.labelFooterMode1Button = new Alrotra.CR100UI.Configuration.SplitButton();
            this.messageHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.headerNoneOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.headerTokenMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.headerTokenMode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoOfGoodReadLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoScansSinceStart = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoActivations = new System.Windows.Forms.ToolStripMenuItem();
            this.headerNoDecodeGates = new System.Windows.Forms.ToolStripMenuItem();
            this.messageHeaderImages = new System.Windows.Forms.ImageList(this.components);
            this.labelHeaderFooterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.labelNoneOutput = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTokenMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTokenMode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCodeType = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfDigits = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfScansWithInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.labelAnglePosition = new System.Windows.Forms.ToolStripMenuItem();
            this.labelNoOfAllScans = new System.Windows.Forms.ToolStripMenuItem();
            this.labelScanQuality = new System.Windows.Forms.ToolStripMenuItem();
            this.labelScanRange = new System.Windows.Forms.ToolStripMenuItem();
            this.labelWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDecodeTime = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSensor1State = new System.Windows.Forms.ToolStripMenuItem();
            this.labelReadDirection = new System.Windows.Forms.ToolStripMenuItem();
            this.labelHeaderFooterImages = new System.Windows.Forms.ImageList(this.components);
            this.outputFormatMonitorGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.outputFormatMonitorPanel = new System.Windows.Forms.Panel();
            this.barcodeImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.outputFormatGroupBox.SuspendLayout();
            this.messageHeaderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageHeaderStatusPicture)).BeginInit();
            this.labelHeaderGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelHeaderStatusPicture)).BeginInit();
            this.labelFooterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelFooterStatusPicture)).BeginInit();
            this.messageHeaderMenu.SuspendLayout();
            this.labelHeaderFooterMenu.SuspendLayout();
            this.outputFormatMonitorGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputFormatGroupBox
            // 
            this.outputFormatGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatGroupBox.Controls.Add(this.messageHeaderGroupBox);
            this.outputFormatGroupBox.Controls.Add(this.outputMessageModeCtrl);
            this.outputFormatGroupBox.Controls.Add(this.outputNoReadStringCtrl);
            this.outputFormatGroupBox.Controls.Add(this.labelHeaderGroupBox);
            this.outputFormatGroupBox.Controls.Add(this.outputPropertiesButton);
            this.outputFormatGroupBox.Controls.Add(this.labelFooterGroupBox);
            this.outputFormatGroupBox.Location = new System.Drawing.Point(10, 10);
            this.outputFormatGroupBox.Name = "outputFormatGroupBox";
            this.outputFormatGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputFormatGroupBox.Size = new System.Drawing.Size(680, 306);
            this.outputFormatGroupBox.TabIndex = 0;
            this.outputFormatGroupBox.Text = "outputFormatGroupBox";
            // 
            // messageHeaderGroupBox
            // 
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode4Button);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode3Button);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderStatusPicture);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode1Button);
            this.messageHeaderGroupBox.Controls.Add(this.messageHeaderMode2Button);
            this.messageHeaderGroupBox.Location = new System.Drawing.Point(10, 22);
            this.messageHeaderGroupBox.Name = "messageHeaderGroupBox";
            this.messageHeaderGroupBox.Size = new System.Drawing.Size(485, 70);
            this.messageHeaderGroupBox.TabIndex = 5;
            this.messageHeaderGroupBox.TabStop = false;
            this.messageHeaderGroupBox.Text = "messageHeaderGroupBox";
            // 
            // messageHeaderMode4Button
            // 
            this.messageHeaderMode4Button.AutoSize = true;
            this.messageHeaderMode4Button.ID = null;
            this.messageHeaderMode4Button.Location = new System.Drawing.Point(274, 19);
            this.messageHeaderMode4Button.Name = "messageHeaderMode4Button";
            this.messageHeaderMode4Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode4Button.TabIndex = 7;
            this.messageHeaderMode4Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderMode3Button
            // 
            this.messageHeaderMode3Button.AutoSize = true;
            this.messageHeaderMode3Button.ID = null;
            this.messageHeaderMode3Button.Location = new System.Drawing.Point(201, 19);
            this.messageHeaderMode3Button.Name = "messageHeaderMode3Button";
            this.messageHeaderMode3Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode3Button.TabIndex = 6;
            this.messageHeaderMode3Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderStatusPicture
            // 
            this.messageHeaderStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.messageHeaderStatusPicture.DifferntFromDefault = false;
            this.messageHeaderStatusPicture.DynamicValue = false;
            this.messageHeaderStatusPicture.Image = null;
            this.messageHeaderStatusPicture.InsecureValue = false;
            this.messageHeaderStatusPicture.InvalidModified = false;
            this.messageHeaderStatusPicture.Location = new System.Drawing.Point(10, 28);
            this.messageHeaderStatusPicture.Modified = false;
            this.messageHeaderStatusPicture.Name = "messageHeaderStatusPicture";
            this.messageHeaderStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.messageHeaderStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Default;
            this.messageHeaderStatusPicture.TabIndex = 5;
            this.messageHeaderStatusPicture.TabStop = false;
            this.messageHeaderStatusPicture.Unconfirmed = false;
            // 
            // messageHeaderMode1Button
            // 
            this.messageHeaderMode1Button.AutoSize = true;
            this.messageHeaderMode1Button.ID = null;
            this.messageHeaderMode1Button.Location = new System.Drawing.Point(55, 19);
            this.messageHeaderMode1Button.Name = "messageHeaderMode1Button";
            this.messageHeaderMode1Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode1Button.TabIndex = 3;
            this.messageHeaderMode1Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderMode2Button
            // 
            this.messageHeaderMode2Button.AutoSize = true;
            this.messageHeaderMode2Button.ID = null;
            this.messageHeaderMode2Button.Location = new System.Drawing.Point(128, 19);
            this.messageHeaderMode2Button.Name = "messageHeaderMode2Button";
            this.messageHeaderMode2Button.Size = new System.Drawing.Size(52, 42);
            this.messageHeaderMode2Button.TabIndex = 4;
            this.messageHeaderMode2Button.UseVisualStyleBackColor = true;
            // 
            // outputMessageModeCtrl
            // 
            this.outputMessageModeCtrl.AutoSize = true;
            this.outputMessageModeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputMessageModeCtrl.BindHelpToControl = true;
            // 
            // 
            // 
            this.outputMessageModeCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.outputMessageModeCtrl.EditCtrl.FormattingEnabled = true;
            this.outputMessageModeCtrl.EditCtrl.Location = new System.Drawing.Point(173, 2);
            this.outputMessageModeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputMessageModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.outputMessageModeCtrl.EditCtrl.Size = new System.Drawing.Size(210, 21);
            this.outputMessageModeCtrl.EditCtrl.TabIndex = 4;
            this.outputMessageModeCtrl.Location = new System.Drawing.Point(10, 250);
            this.outputMessageModeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputMessageModeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputMessageModeCtrl.Name = "outputMessageModeCtrl";
            this.outputMessageModeCtrl.ParamCtrlEnabled = true;
            this.outputMessageModeCtrl.ParamStatusLeft = 142;
            this.outputMessageModeCtrl.Size = new System.Drawing.Size(391, 24);
            this.outputMessageModeCtrl.TabIndex = 7;
            // 
            // outputNoReadStringCtrl
            // 
            this.outputNoReadStringCtrl.AutoSize = true;
            this.outputNoReadStringCtrl.BackColor = System.Drawing.Color.Transparent;
            this.outputNoReadStringCtrl.BindHelpToControl = true;
            // 
            // 
            // 
            this.outputNoReadStringCtrl.EditCtrl.Location = new System.Drawing.Point(173, 2);
            this.outputNoReadStringCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.outputNoReadStringCtrl.EditCtrl.Size = new System.Drawing.Size(210, 20);
            this.outputNoReadStringCtrl.EditCtrl.TabIndex = 4;
            this.outputNoReadStringCtrl.Location = new System.Drawing.Point(10, 274);
            this.outputNoReadStringCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.outputNoReadStringCtrl.MaxByteCnt = 2147483647;
            this.outputNoReadStringCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.outputNoReadStringCtrl.Name = "outputNoReadStringCtrl";
            this.outputNoReadStringCtrl.ParamCtrlEnabled = true;
            this.outputNoReadStringCtrl.ParamStatusLeft = 142;
            this.outputNoReadStringCtrl.Size = new System.Drawing.Size(391, 25);
            this.outputNoReadStringCtrl.TabIndex = 8;
            // 
            // labelHeaderGroupBox
            // 
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderStatusPicture);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode6Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode5Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode4Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode3Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode2Button);
            this.labelHeaderGroupBox.Controls.Add(this.labelHeaderMode1Button);
            this.labelHeaderGroupBox.Location = new System.Drawing.Point(10, 98);
            this.labelHeaderGroupBox.Name = "labelHeaderGroupBox";
            this.labelHeaderGroupBox.Size = new System.Drawing.Size(485, 70);
            this.labelHeaderGroupBox.TabIndex = 6;
            this.labelHeaderGroupBox.TabStop = false;
            this.labelHeaderGroupBox.Text = "labelHeaderGroupBox";
            // 
            // labelHeaderStatusPicture
            // 
            this.labelHeaderStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.labelHeaderStatusPicture.DifferntFromDefault = false;
            this.labelHeaderStatusPicture.DynamicValue = false;
            this.labelHeaderStatusPicture.Image = null;
            this.labelHeaderStatusPicture.InsecureValue = false;
            this.labelHeaderStatusPicture.InvalidModified = false;
            this.labelHeaderStatusPicture.Location = new System.Drawing.Point(10, 28);
            this.labelHeaderStatusPicture.Modified = false;
            this.labelHeaderStatusPicture.Name = "labelHeaderStatusPicture";
            this.labelHeaderStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.labelHeaderStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Default;
            this.labelHeaderStatusPicture.TabIndex = 5;
            this.labelHeaderStatusPicture.TabStop = false;
            this.labelHeaderStatusPicture.Unconfirmed = false;
            // 
            // labelHeaderMode6Button
            // 
            this.labelHeaderMode6Button.AutoSize = true;
            this.labelHeaderMode6Button.ID = null;
            this.labelHeaderMode6Button.Location = new System.Drawing.Point(420, 19);
            this.labelHeaderMode6Button.Name = "labelHeaderMode6Button";
            this.labelHeaderMode6Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode6Button.TabIndex = 3;
            this.labelHeaderMode6Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode5Button
            // 
            this.labelHeaderMode5Button.AutoSize = true;
            this.labelHeaderMode5Button.ID = null;
            this.labelHeaderMode5Button.Location = new System.Drawing.Point(347, 19);
            this.labelHeaderMode5Button.Name = "labelHeaderMode5Button";
            this.labelHeaderMode5Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode5Button.TabIndex = 3;
            this.labelHeaderMode5Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode4Button
            // 
            this.labelHeaderMode4Button.AutoSize = true;
            this.labelHeaderMode4Button.ID = null;
            this.labelHeaderMode4Button.Location = new System.Drawing.Point(274, 19);
            this.labelHeaderMode4Button.Name = "labelHeaderMode4Button";
            this.labelHeaderMode4Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode4Button.TabIndex = 3;
            this.labelHeaderMode4Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode3Button
            // 
            this.labelHeaderMode3Button.AutoSize = true;
            this.labelHeaderMode3Button.ID = null;
            this.labelHeaderMode3Button.Location = new System.Drawing.Point(201, 19);
            this.labelHeaderMode3Button.Name = "labelHeaderMode3Button";
            this.labelHeaderMode3Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode3Button.TabIndex = 3;
            this.labelHeaderMode3Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode2Button
            // 
            this.labelHeaderMode2Button.AutoSize = true;
            this.labelHeaderMode2Button.ID = null;
            this.labelHeaderMode2Button.Location = new System.Drawing.Point(128, 19);
            this.labelHeaderMode2Button.Name = "labelHeaderMode2Button";
            this.labelHeaderMode2Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode2Button.TabIndex = 3;
            this.labelHeaderMode2Button.UseVisualStyleBackColor = true;
            // 
            // labelHeaderMode1Button
            // 
            this.labelHeaderMode1Button.AutoSize = true;
            this.labelHeaderMode1Button.ID = null;
            this.labelHeaderMode1Button.Location = new System.Drawing.Point(55, 19);
            this.labelHeaderMode1Button.Name = "labelHeaderMode1Button";
            this.labelHeaderMode1Button.Size = new System.Drawing.Size(52, 42);
            this.labelHeaderMode1Button.TabIndex = 3;
            this.labelHeaderMode1Button.UseVisualStyleBackColor = true;
            // 
            // outputPropertiesButton
            // 
            this.outputPropertiesButton.Location = new System.Drawing.Point(407, 251);
            this.outputPropertiesButton.Name = "outputPropertiesButton";
            this.outputPropertiesButton.Size = new System.Drawing.Size(88, 23);
            this.outputPropertiesButton.TabIndex = 9;
            this.outputPropertiesButton.Text = "Properties...";
            this.outputPropertiesButton.UseVisualStyleBackColor = true;
            this.outputPropertiesButton.Click += new System.EventHandler(this.OnOutputPropertiesButtonClick);
            // 
            // labelFooterGroupBox
            // 
            this.labelFooterGroupBox.Controls.Add(this.labelFooterStatusPicture);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode6Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode5Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode4Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode3Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode2Button);
            this.labelFooterGroupBox.Controls.Add(this.labelFooterMode1Button);
            this.labelFooterGroupBox.Location = new System.Drawing.Point(10, 174);
            this.labelFooterGroupBox.Name = "labelFooterGroupBox";
            this.labelFooterGroupBox.Size = new System.Drawing.Size(485, 70);
            this.labelFooterGroupBox.TabIndex = 6;
            this.labelFooterGroupBox.TabStop = false;
            this.labelFooterGroupBox.Text = "labelFooterGroupBox";
            // 
            // labelFooterStatusPicture
            // 
            this.labelFooterStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.labelFooterStatusPicture.DifferntFromDefault = false;
            this.labelFooterStatusPicture.DynamicValue = false;
            this.labelFooterStatusPicture.Image = null;
            this.labelFooterStatusPicture.InsecureValue = false;
            this.labelFooterStatusPicture.InvalidModified = false;
            this.labelFooterStatusPicture.Location = new System.Drawing.Point(10, 28);
            this.labelFooterStatusPicture.Modified = false;
            this.labelFooterStatusPicture.Name = "labelFooterStatusPicture";
            this.labelFooterStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.labelFooterStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Default;
            this.labelFooterStatusPicture.TabIndex = 5;
            this.labelFooterStatusPicture.TabStop = false;
            this.labelFooterStatusPicture.Unconfirmed = false;
            // 
            // labelFooterMode6Button
            // 
            this.labelFooterMode6Button.AutoSize = true;
            this.labelFooterMode6Button.ID = null;
            this.labelFooterMode6Button.Location = new System.Drawing.Point(420, 19);
            this.labelFooterMode6Button.Name = "labelFooterMode6Button";
            this.labelFooterMode6Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode6Button.TabIndex = 3;
            this.labelFooterMode6Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode5Button
            // 
            this.labelFooterMode5Button.AutoSize = true;
            this.labelFooterMode5Button.ID = null;
            this.labelFooterMode5Button.Location = new System.Drawing.Point(347, 19);
            this.labelFooterMode5Button.Name = "labelFooterMode5Button";
            this.labelFooterMode5Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode5Button.TabIndex = 3;
            this.labelFooterMode5Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode4Button
            // 
            this.labelFooterMode4Button.AutoSize = true;
            this.labelFooterMode4Button.ID = null;
            this.labelFooterMode4Button.Location = new System.Drawing.Point(274, 19);
            this.labelFooterMode4Button.Name = "labelFooterMode4Button";
            this.labelFooterMode4Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode4Button.TabIndex = 3;
            this.labelFooterMode4Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode3Button
            // 
            this.labelFooterMode3Button.AutoSize = true;
            this.labelFooterMode3Button.ID = null;
            this.labelFooterMode3Button.Location = new System.Drawing.Point(201, 19);
            this.labelFooterMode3Button.Name = "labelFooterMode3Button";
            this.labelFooterMode3Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode3Button.TabIndex = 3;
            this.labelFooterMode3Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode2Button
            // 
            this.labelFooterMode2Button.AutoSize = true;
            this.labelFooterMode2Button.ID = null;
            this.labelFooterMode2Button.Location = new System.Drawing.Point(128, 19);
            this.labelFooterMode2Button.Name = "labelFooterMode2Button";
            this.labelFooterMode2Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode2Button.TabIndex = 3;
            this.labelFooterMode2Button.UseVisualStyleBackColor = true;
            // 
            // labelFooterMode1Button
            // 
            this.labelFooterMode1Button.AutoSize = true;
            this.labelFooterMode1Button.ID = null;
            this.labelFooterMode1Button.Location = new System.Drawing.Point(55, 19);
            this.labelFooterMode1Button.Name = "labelFooterMode1Button";
            this.labelFooterMode1Button.Size = new System.Drawing.Size(52, 42);
            this.labelFooterMode1Button.TabIndex = 3;
            this.labelFooterMode1Button.UseVisualStyleBackColor = true;
            // 
            // messageHeaderMenu
            // 
            this.messageHeaderMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.messageHeaderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerNoneOutput,
            this.headerTokenMode1,
            this.headerTokenMode2,
            this.headerNoOfGoodReadLabel,
            this.headerNoScansSinceStart,
            this.headerNoActivations,
            this.headerNoDecodeGates});
            this.messageHeaderMenu.Name = "contextMenuStrip1";
            this.messageHeaderMenu.Size = new System.Drawing.Size(196, 158);
            // 
            // headerNoneOutput
            // 
            this.headerNoneOutput.Name = "headerNoneOutput";
            this.headerNoneOutput.Size = new System.Drawing.Size(195, 22);
            this.headerNoneOutput.Text = "none_output";
            // 
            // headerTokenMode1
            // 
            this.headerTokenMode1.Name = "headerTokenMode1";
            this.headerTokenMode1.Size = new System.Drawing.Size(195, 22);
            this.headerTokenMode1.Text = "token_mode1";
            // 
            // headerTokenMode2
            // 
            this.headerTokenMode2.Name = "headerTokenMode2";
            this.headerTokenMode2.Size = new System.Drawing.Size(195, 22);
            this.headerTokenMode2.Text = "token_mode2";
            // 
            // headerNoOfGoodReadLabel
            // 
            this.headerNoOfGoodReadLabel.Name = "headerNoOfGoodReadLabel";
            this.headerNoOfGoodReadLabel.Size = new System.Drawing.Size(195, 22);
            this.headerNoOfGoodReadLabel.Text = "no_of_good_read_label";
            // 
            // headerNoScansSinceStart
            // 
            this.headerNoScansSinceStart.Name = "headerNoScansSinceStart";
            this.headerNoScansSinceStart.Size = new System.Drawing.Size(195, 22);
            this.headerNoScansSinceStart.Text = "no_scans_since_start";
            // 
            // headerNoActivations
            // 
            this.headerNoActivations.Name = "headerNoActivations";
            this.headerNoActivations.Size = new System.Drawing.Size(195, 22);
            this.headerNoActivations.Text = "no_activations";
            // 
            // headerNoDecodeGates
            // 
            this.headerNoDecodeGates.Name = "headerNoDecodeGates";
            this.headerNoDecodeGates.Size = new System.Drawing.Size(195, 22);
            this.headerNoDecodeGates.Text = "no_decode_gates";
            // 
            // messageHeaderImages
            // 
            this.messageHeaderImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("messageHeaderImages.ImageStream")));
            this.messageHeaderImages.TransparentColor = System.Drawing.Color.Transparent;
            this.messageHeaderImages.Images.SetKeyName(0, "none_output.png");
            this.messageHeaderImages.Images.SetKeyName(1, "token_mode1.png");
            this.messageHeaderImages.Images.SetKeyName(2, "token_mode2.png");
            this.messageHeaderImages.Images.SetKeyName(3, "no_of_good_read_label.png");
            this.messageHeaderImages.Images.SetKeyName(4, "no_scans_since_start.png");
            this.messageHeaderImages.Images.SetKeyName(5, "no_activations.png");
            this.messageHeaderImages.Images.SetKeyName(6, "no_decode_gates.png");
            // 
            // labelHeaderFooterMenu
            // 
            this.labelHeaderFooterMenu.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.labelHeaderFooterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelNoneOutput,
            this.labelTokenMode1,
            this.labelTokenMode2,
            this.labelNoOfLabel,
            this.labelCodeType,
            this.labelNoOfDigits,
            this.labelNoOfScansWithInfo,
            this.labelAnglePosition,
            this.labelNoOfAllScans,
            this.labelScanQuality,
            this.labelScanRange,
            this.labelWidth,
            this.labelDecodeTime,
            this.labelSensor1State,
            this.labelReadDirection});
            this.labelHeaderFooterMenu.Name = "labelHeaderFooterMenu";
            this.labelHeaderFooterMenu.Size = new System.Drawing.Size(193, 334);
            // 
            // labelNoneOutput
            // 
            this.labelNoneOutput.Name = "labelNoneOutput";
            this.labelNoneOutput.Size = new System.Drawing.Size(192, 22);
            this.labelNoneOutput.Text = "none_output";
            // 
            // labelTokenMode1
            // 
            this.labelTokenMode1.Name = "labelTokenMode1";
            this.labelTokenMode1.Size = new System.Drawing.Size(192, 22);
            this.labelTokenMode1.Text = "label_token_mode1";
            // 
            // labelTokenMode2
            // 
            this.labelTokenMode2.Name = "labelTokenMode2";
            this.labelTokenMode2.Size = new System.Drawing.Size(192, 22);
            this.labelTokenMode2.Text = "label_token_mode2";
            // 
            // labelNoOfLabel
            // 
            this.labelNoOfLabel.Name = "labelNoOfLabel";
            this.labelNoOfLabel.Size = new System.Drawing.Size(192, 22);
            this.labelNoOfLabel.Text = "no_of_label";
            // 
            // labelCodeType
            // 
            this.labelCodeType.Name = "labelCodeType";
            this.labelCodeType.Size = new System.Drawing.Size(192, 22);
            this.labelCodeType.Text = "code_type";
            // 
            // labelNoOfDigits
            // 
            this.labelNoOfDigits.Name = "labelNoOfDigits";
            this.labelNoOfDigits.Size = new System.Drawing.Size(192, 22);
            this.labelNoOfDigits.Text = "no_of_digits";
            // 
            // labelNoOfScansWithInfo
            // 
            this.labelNoOfScansWithInfo.Name = "labelNoOfScansWithInfo";
            this.labelNoOfScansWithInfo.Size = new System.Drawing.Size(192, 22);
            this.labelNoOfScansWithInfo.Text = "no_of_scans_with_info";
            // 
            // labelAnglePosition
            // 
            this.labelAnglePosition.Name = "labelAnglePosition";
            this.labelAnglePosition.Size = new System.Drawing.Size(192, 22);
            this.labelAnglePosition.Text = "angle_position";
            // 
            // labelNoOfAllScans
            // 
            this.labelNoOfAllScans.Name = "labelNoOfAllScans";
            this.labelNoOfAllScans.Size = new System.Drawing.Size(192, 22);
            this.labelNoOfAllScans.Text = "no_of_all_scans";
            // 
            // labelScanQuality
            // 
            this.labelScanQuality.Name = "labelScanQuality";
            this.labelScanQuality.Size = new System.Drawing.Size(192, 22);
            this.labelScanQuality.Text = "scan_quality";
            // 
            // labelScanRange
            // 
            this.labelScanRange.Name = "labelScanRange";
            this.labelScanRange.Size = new System.Drawing.Size(192, 22);
            this.labelScanRange.Text = "scan_range";
            // 
            // labelWidth
            // 
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(192, 22);
            this.labelWidth.Text = "label_width";
            // 
            // labelDecodeTime
            // 
            this.labelDecodeTime.Name = "labelDecodeTime";
            this.labelDecodeTime.Size = new System.Drawing.Size(192, 22);
            this.labelDecodeTime.Text = "decode_time";
            // 
            // labelSensor1State
            // 
            this.labelSensor1State.Name = "labelSensor1State";
            this.labelSensor1State.Size = new System.Drawing.Size(192, 22);
            this.labelSensor1State.Text = "sensor_1_state";
            // 
            // labelReadDirection
            // 
            this.labelReadDirection.Name = "labelReadDirection";
            this.labelReadDirection.Size = new System.Drawing.Size(192, 22);
            this.labelReadDirection.Text = "read_direction";
            // 
            // labelHeaderFooterImages
            // 
            this.labelHeaderFooterImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("labelHeaderFooterImages.ImageStream")));
            this.labelHeaderFooterImages.TransparentColor = System.Drawing.Color.Transparent;
            this.labelHeaderFooterImages.Images.SetKeyName(0, "none_output.png");
            this.labelHeaderFooterImages.Images.SetKeyName(1, "token_mode1.png");
            this.labelHeaderFooterImages.Images.SetKeyName(2, "token_mode2.png");
            this.labelHeaderFooterImages.Images.SetKeyName(3, "no_of_labels.png");
            this.labelHeaderFooterImages.Images.SetKeyName(4, "code_type.png");
            this.labelHeaderFooterImages.Images.SetKeyName(5, "no_of_digits.png");
            this.labelHeaderFooterImages.Images.SetKeyName(6, "no_of_scasn_with_info.png");
            this.labelHeaderFooterImages.Images.SetKeyName(7, "angle_position.png");
            this.labelHeaderFooterImages.Images.SetKeyName(8, "no_of_all_scans.png");
            this.labelHeaderFooterImages.Images.SetKeyName(9, "label_quality.png");
            this.labelHeaderFooterImages.Images.SetKeyName(10, "scan_range.png");
            this.labelHeaderFooterImages.Images.SetKeyName(11, "label_width.png");
            this.labelHeaderFooterImages.Images.SetKeyName(12, "decode_time.png");
            this.labelHeaderFooterImages.Images.SetKeyName(13, "sensor_1_state.png");
            this.labelHeaderFooterImages.Images.SetKeyName(14, "read_direction.png");
            // 
            // outputFormatMonitorGroupBox
            // 
            this.outputFormatMonitorGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatMonitorGroupBox.Controls.Add(this.outputFormatMonitorPanel);
            this.outputFormatMonitorGroupBox.Location = new System.Drawing.Point(10, 325);
            this.outputFormatMonitorGroupBox.Name = "outputFormatMonitorGroupBox";
            this.outputFormatMonitorGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.outputFormatMonitorGroupBox.Size = new System.Drawing.Size(680, 140);
            this.outputFormatMonitorGroupBox.TabIndex = 2;
            this.outputFormatMonitorGroupBox.Text = "outputFormatMonitorGroupBox";
            // 
            // outputFormatMonitorPanel
            // 
            this.outputFormatMonitorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFormatMonitorPanel.AutoScroll = true;
            this.outputFormatMonitorPanel.BackColor = System.Drawing.Color.White;
            this.outputFormatMonitorPanel.Location = new System.Drawing.Point(10, 25);
            this.outputFormatMonitorPanel.Name = "outputFormatMonitorPanel";
            this.outputFormatMonitorPanel.Size = new System.Drawing.Size(660, 105);
            this.outputFormatMonitorPanel.TabIndex = 1;
            // 
            // barcodeImageList
            // 
            this.barcodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("barcodeImageList.ImageStream")));
            this.barcodeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.barcodeImageList.Images.SetKeyName(0, "barcode.png");
            // 
            // OutputFormatCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(520, 475);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.outputFormatGroupBox);
            this.Controls.Add(this.outputFormatMonitorGroupBox);
            this.Name = "OutputFormatCtrl";
            this.Size = new System.Drawing.Size(700, 475);
            this.outputFormatGroupBox.ResumeLayout(false);
            this.outputFormatGroupBox.PerformLayout();
            this.messageHeaderGroupBox.ResumeLayout(false);
            this.messageHeaderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageHeaderStatusPicture)).EndInit();
            this.labelHeaderGroupBox.ResumeLayout(false);
            this.labelHeaderGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelHeaderStatusPicture)).EndInit();
            this.labelFooterGroupBox.ResumeLayout(false);
            this.labelFooterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelFooterStatusPicture)).EndInit();
            this.messageHeaderMenu.ResumeLayout(false);
            this.labelHeaderFooterMenu.ResumeLayout(false);
            this.outputFormatMonitorGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox outputFormatGroupBox;
        private System.Windows.Forms.ContextMenuStrip messageHeaderMenu;
        private System.Windows.Forms.ToolStripMenuItem headerNoneOutput;
        private System.Windows.Forms.ToolStripMenuItem headerTokenMode1;
        private System.Windows.Forms.ToolStripMenuItem headerTokenMode2;
        private System.Windows.Forms.ToolStripMenuItem headerNoOfGoodReadLabel;
        private System.Windows.Forms.ToolStripMenuItem headerNoScansSinceStart;
        private System.Windows.Forms.ToolStripMenuItem headerNoActivations;
        private System.Windows.Forms.ToolStripMenuItem headerNoDecodeGates;
        private System.Windows.Forms.ImageList messageHeaderImages;
        private Alrotra.CR100UI.Configuration.SplitButton messageHeaderMode1Button;
        private Alrotra.CR100UI.Configuration.SplitButton messageHeaderMode2Button;
        private System.Windows.Forms.GroupBox messageHeaderGroupBox;
        private Alrotra.CR100UI.Configuration.SplitButton messageHeaderMode4Button;
        private Alrotra.CR100UI.Configuration.SplitButton messageHeaderMode3Button;
        private Ixmerix.UIControlLibrary.ParamStatusPicture messageHeaderStatusPicture;
        private System.Windows.Forms.GroupBox labelHeaderGroupBox;
        private Ixmerix.UIControlLibrary.ParamStatusPicture labelHeaderStatusPicture;
        private Alrotra.CR100UI.Configuration.SplitButton labelHeaderMode6Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelHeaderMode5Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelHeaderMode4Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelHeaderMode3Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelHeaderMode2Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelHeaderMode1Button;
        private System.Windows.Forms.GroupBox labelFooterGroupBox;
        private Ixmerix.UIControlLibrary.ParamStatusPicture labelFooterStatusPicture;
        private Alrotra.CR100UI.Configuration.SplitButton labelFooterMode6Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelFooterMode5Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelFooterMode4Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelFooterMode3Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelFooterMode2Button;
        private Alrotra.CR100UI.Configuration.SplitButton labelFooterMode1Button;
        private System.Windows.Forms.ContextMenuStrip labelHeaderFooterMenu;
        private System.Windows.Forms.ImageList labelHeaderFooterImages;
        private System.Windows.Forms.ToolStripMenuItem labelNoneOutput;
        private System.Windows.Forms.ToolStripMenuItem labelTokenMode1;
        private System.Windows.Forms.ToolStripMenuItem labelTokenMode2;
        private System.Windows.Forms.ToolStripMenuItem labelNoOfLabel;
        private System.Windows.Forms.ToolStripMenuItem labelCodeType;
        private System.Windows.Forms.ToolStripMenuItem labelNoOfDigits;
        private System.Windows.Forms.ToolStripMenuItem labelNoOfScansWithInfo;
        private System.Windows.Forms.ToolStripMenuItem labelAnglePosition;
        private System.Windows.Forms.ToolStripMenuItem labelNoOfAllScans;
        private System.Windows.Forms.ToolStripMenuItem labelScanQuality;
        private System.Windows.Forms.ToolStripMenuItem labelScanRange;
        private System.Windows.Forms.ToolStripMenuItem labelWidth;
        private System.Windows.Forms.ToolStripMenuItem labelDecodeTime;
        private System.Windows.Forms.ToolStripMenuItem labelSensor1State;
        private System.Windows.Forms.ToolStripMenuItem labelReadDirection;
        private Ixmerix.UIControlLibrary.SelectParamCtrl outputMessageModeCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl outputNoReadStringCtrl;
        private System.Windows.Forms.Button outputPropertiesButton;
        private Ixmerix.UIControlLibrary.LeGroupBox outputFormatMonitorGroupBox;
        private System.Windows.Forms.Panel outputFormatMonitorPanel;
        private System.Windows.Forms.ImageList barcodeImageList;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
