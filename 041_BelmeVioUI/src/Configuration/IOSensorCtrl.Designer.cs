namespace BelmeVioUI.Configuration
{
    partial class IOSensorCtrl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IOSensorCtrl));
            this.switchingInputGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.staticCanvas = new System.Windows.Forms.Panel();
            this.graphCanvas = new System.Windows.Forms.Panel();
            this.inputFunctionLabel = new System.Windows.Forms.Label();
            this.pulseDurationLabel = new System.Windows.Forms.Label();
            this.delayOffTimeLabel = new System.Windows.Forms.Label();
            this.debounceTimeLabel = new System.Windows.Forms.Label();
            this.delayOnTimeLabel = new System.Windows.Forms.Label();
            this.inputFunctionStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.inputInvertLabel = new System.Windows.Forms.Label();
            this.inputInvertCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.inputFunctionButton = new SplitButton();
            this.pulseDurationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.debounceTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.delayOnTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.delayOffTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.inputModeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputisinputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputFunctionMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enablelabeldecoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teachinrefcodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoconfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputModeImageList = new System.Windows.Forms.ImageList(this.components);
            this.inputFunctionImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.switchingInputGroupBox.SuspendLayout();
            this.staticCanvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputFunctionStatusPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseDurationCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debounceTimeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayOnTimeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayOffTimeCtrl.EditCtrl)).BeginInit();
            this.inputModeMenuStrip.SuspendLayout();
            this.inputFunctionMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // switchingInputGroupBox
            // 
            this.switchingInputGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.switchingInputGroupBox.Controls.Add(this.staticCanvas);
            this.switchingInputGroupBox.Location = new System.Drawing.Point(10, 10);
            this.switchingInputGroupBox.Name = "switchingInputGroupBox";
            this.switchingInputGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.switchingInputGroupBox.Size = new System.Drawing.Size(680, 260);
            this.switchingInputGroupBox.TabIndex = 0;
            this.switchingInputGroupBox.Text = "switchingInputGroupBox";
            // 
            // staticCanvas
            // 
            this.staticCanvas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.staticCanvas.BackColor = System.Drawing.Color.Transparent;
            this.staticCanvas.Controls.Add(this.graphCanvas);
            this.staticCanvas.Controls.Add(this.inputFunctionLabel);
            this.staticCanvas.Controls.Add(this.pulseDurationLabel);
            this.staticCanvas.Controls.Add(this.delayOffTimeLabel);
            this.staticCanvas.Controls.Add(this.debounceTimeLabel);
            this.staticCanvas.Controls.Add(this.delayOnTimeLabel);
            this.staticCanvas.Controls.Add(this.inputFunctionStatusPicture);
            this.staticCanvas.Controls.Add(this.inputInvertLabel);
            this.staticCanvas.Controls.Add(this.inputInvertCtrl);
            this.staticCanvas.Controls.Add(this.inputFunctionButton);
            this.staticCanvas.Controls.Add(this.pulseDurationCtrl);
            this.staticCanvas.Controls.Add(this.debounceTimeCtrl);
            this.staticCanvas.Controls.Add(this.delayOnTimeCtrl);
            this.staticCanvas.Controls.Add(this.delayOffTimeCtrl);
            this.staticCanvas.Location = new System.Drawing.Point(2, 18);
            this.staticCanvas.Name = "staticCanvas";
            this.staticCanvas.Size = new System.Drawing.Size(676, 240);
            this.staticCanvas.TabIndex = 8;
            this.staticCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnStaticCanvasPaint);
            // 
            // graphCanvas
            // 
            this.graphCanvas.Location = new System.Drawing.Point(214, 75);
            this.graphCanvas.Name = "graphCanvas";
            this.graphCanvas.Size = new System.Drawing.Size(254, 98);
            this.graphCanvas.TabIndex = 22;
            this.graphCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGraphCanvasPaint);
            // 
            // inputFunctionLabel
            // 
            this.inputFunctionLabel.AutoSize = true;
            this.inputFunctionLabel.Location = new System.Drawing.Point(596, 20);
            this.inputFunctionLabel.Name = "inputFunctionLabel";
            this.inputFunctionLabel.Size = new System.Drawing.Size(71, 13);
            this.inputFunctionLabel.TabIndex = 10;
            this.inputFunctionLabel.Text = "inputFunction";
            // 
            // pulseDurationLabel
            // 
            this.pulseDurationLabel.AutoSize = true;
            this.pulseDurationLabel.Location = new System.Drawing.Point(389, 20);
            this.pulseDurationLabel.Name = "pulseDurationLabel";
            this.pulseDurationLabel.Size = new System.Drawing.Size(72, 13);
            this.pulseDurationLabel.TabIndex = 10;
            this.pulseDurationLabel.Text = "pulseDuration";
            // 
            // delayOffTimeLabel
            // 
            this.delayOffTimeLabel.AutoSize = true;
            this.delayOffTimeLabel.Location = new System.Drawing.Point(389, 214);
            this.delayOffTimeLabel.Name = "delayOffTimeLabel";
            this.delayOffTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.delayOffTimeLabel.TabIndex = 11;
            this.delayOffTimeLabel.Text = "delayOffTime";
            // 
            // debounceTimeLabel
            // 
            this.debounceTimeLabel.AutoSize = true;
            this.debounceTimeLabel.Location = new System.Drawing.Point(242, 20);
            this.debounceTimeLabel.Name = "debounceTimeLabel";
            this.debounceTimeLabel.Size = new System.Drawing.Size(78, 13);
            this.debounceTimeLabel.TabIndex = 8;
            this.debounceTimeLabel.Text = "debounceTime";
            // 
            // delayOnTimeLabel
            // 
            this.delayOnTimeLabel.AutoSize = true;
            this.delayOnTimeLabel.Location = new System.Drawing.Point(242, 214);
            this.delayOnTimeLabel.Name = "delayOnTimeLabel";
            this.delayOnTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.delayOnTimeLabel.TabIndex = 9;
            this.delayOnTimeLabel.Text = "delayOnTime";
            // 
            // inputFunctionStatusPicture
            // 
            this.inputFunctionStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.inputFunctionStatusPicture.DifferntFromDefault = false;
            this.inputFunctionStatusPicture.DynamicValue = false;
            this.inputFunctionStatusPicture.Image = null;
            this.inputFunctionStatusPicture.InsecureValue = false;
            this.inputFunctionStatusPicture.InvalidModified = false;
            this.inputFunctionStatusPicture.Location = new System.Drawing.Point(586, 112);
            this.inputFunctionStatusPicture.Modified = false;
            this.inputFunctionStatusPicture.Name = "inputFunctionStatusPicture";
            this.inputFunctionStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.inputFunctionStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.NormalDefault;
            this.inputFunctionStatusPicture.TabIndex = 21;
            this.inputFunctionStatusPicture.TabStop = false;
            this.inputFunctionStatusPicture.Unconfirmed = false;
            // 
            // inputInvertLabel
            // 
            this.inputInvertLabel.AutoSize = true;
            this.inputInvertLabel.Location = new System.Drawing.Point(77, 20);
            this.inputInvertLabel.Name = "inputInvertLabel";
            this.inputInvertLabel.Size = new System.Drawing.Size(34, 13);
            this.inputInvertLabel.TabIndex = 13;
            this.inputInvertLabel.Text = "Invert";
            // 
            // inputInvertCtrl
            // 
            this.inputInvertCtrl.AutoSize = true;
            this.inputInvertCtrl.BackColor = System.Drawing.Color.Transparent;
            this.inputInvertCtrl.Location = new System.Drawing.Point(26, 14);
            this.inputInvertCtrl.Name = "inputInvertCtrl";
            this.inputInvertCtrl.Size = new System.Drawing.Size(51, 24);
            this.inputInvertCtrl.TabIndex = 12;
            // 
            // inputFunctionButton
            // 
            this.inputFunctionButton.AutoSize = true;
            this.inputFunctionButton.ID = null;
            this.inputFunctionButton.Location = new System.Drawing.Point(616, 103);
            this.inputFunctionButton.Name = "inputFunctionButton";
            this.inputFunctionButton.Size = new System.Drawing.Size(52, 42);
            this.inputFunctionButton.TabIndex = 19;
            this.inputFunctionButton.UseVisualStyleBackColor = true;
            // 
            // pulseDurationCtrl
            // 
            this.pulseDurationCtrl.AutoScroll = true;
            this.pulseDurationCtrl.AutoSize = true;
            this.pulseDurationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pulseDurationCtrl.BindHelpToControl = true;
            this.pulseDurationCtrl.EditCtrl.AutoSelect = true;
            this.pulseDurationCtrl.EditCtrl.AutoSize = true;
            this.pulseDurationCtrl.EditCtrl.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.pulseDurationCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.pulseDurationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pulseDurationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.pulseDurationCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.pulseDurationCtrl.EditCtrl.TabIndex = 4;
            this.pulseDurationCtrl.Location = new System.Drawing.Point(361, 44);
            this.pulseDurationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.pulseDurationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.pulseDurationCtrl.Name = "pulseDurationCtrl";
            this.pulseDurationCtrl.ParamCtrlEnabled = true;
            this.pulseDurationCtrl.ParamStatusLeft = 0;
            this.pulseDurationCtrl.Size = new System.Drawing.Size(112, 24);
            this.pulseDurationCtrl.TabIndex = 17;
            // 
            // debounceTimeCtrl
            // 
            this.debounceTimeCtrl.AutoSize = true;
            this.debounceTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.debounceTimeCtrl.BindHelpToControl = true;
            this.debounceTimeCtrl.EditCtrl.AutoSelect = true;
            this.debounceTimeCtrl.EditCtrl.AutoSize = true;
            this.debounceTimeCtrl.EditCtrl.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.debounceTimeCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.debounceTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.debounceTimeCtrl.EditCtrl.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.debounceTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.debounceTimeCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.debounceTimeCtrl.EditCtrl.TabIndex = 4;
            this.debounceTimeCtrl.Location = new System.Drawing.Point(214, 44);
            this.debounceTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.debounceTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.debounceTimeCtrl.Name = "debounceTimeCtrl";
            this.debounceTimeCtrl.ParamCtrlEnabled = true;
            this.debounceTimeCtrl.ParamStatusLeft = 0;
            this.debounceTimeCtrl.Size = new System.Drawing.Size(112, 24);
            this.debounceTimeCtrl.TabIndex = 15;
            // 
            // delayOnTimeCtrl
            // 
            this.delayOnTimeCtrl.AutoSize = true;
            this.delayOnTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.delayOnTimeCtrl.BindHelpToControl = true;
            this.delayOnTimeCtrl.EditCtrl.AutoSelect = true;
            this.delayOnTimeCtrl.EditCtrl.AutoSize = true;
            this.delayOnTimeCtrl.EditCtrl.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.delayOnTimeCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.delayOnTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayOnTimeCtrl.EditCtrl.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.delayOnTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.delayOnTimeCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.delayOnTimeCtrl.EditCtrl.TabIndex = 4;
            this.delayOnTimeCtrl.Location = new System.Drawing.Point(214, 180);
            this.delayOnTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayOnTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.delayOnTimeCtrl.Name = "delayOnTimeCtrl";
            this.delayOnTimeCtrl.ParamCtrlEnabled = true;
            this.delayOnTimeCtrl.ParamStatusLeft = 0;
            this.delayOnTimeCtrl.Size = new System.Drawing.Size(112, 24);
            this.delayOnTimeCtrl.TabIndex = 16;
            // 
            // delayOffTimeCtrl
            // 
            this.delayOffTimeCtrl.AutoScroll = true;
            this.delayOffTimeCtrl.AutoSize = true;
            this.delayOffTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.delayOffTimeCtrl.BindHelpToControl = true;
            this.delayOffTimeCtrl.EditCtrl.AutoSelect = true;
            this.delayOffTimeCtrl.EditCtrl.AutoSize = true;
            this.delayOffTimeCtrl.EditCtrl.Increment = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.delayOffTimeCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.delayOffTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayOffTimeCtrl.EditCtrl.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.delayOffTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.delayOffTimeCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.delayOffTimeCtrl.EditCtrl.TabIndex = 4;
            this.delayOffTimeCtrl.Location = new System.Drawing.Point(361, 180);
            this.delayOffTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayOffTimeCtrl.MinimumSize = new System.Drawing.Size(2, 24);
            this.delayOffTimeCtrl.Name = "delayOffTimeCtrl";
            this.delayOffTimeCtrl.ParamCtrlEnabled = true;
            this.delayOffTimeCtrl.ParamStatusLeft = 0;
            this.delayOffTimeCtrl.Size = new System.Drawing.Size(114, 24);
            this.delayOffTimeCtrl.TabIndex = 14;
            // 
            // inputModeMenuStrip
            // 
            this.inputModeMenuStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.inputModeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disabledToolStripMenuItem,
            this.outputisinputToolStripMenuItem});
            this.inputModeMenuStrip.Name = "inputModeMenuStrip";
            this.inputModeMenuStrip.Size = new System.Drawing.Size(171, 76);
            // 
            // disabledToolStripMenuItem
            // 
            this.disabledToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("disabledToolStripMenuItem.Image")));
            this.disabledToolStripMenuItem.Name = "disabledToolStripMenuItem";
            this.disabledToolStripMenuItem.Size = new System.Drawing.Size(170, 36);
            this.disabledToolStripMenuItem.Text = "disabled";
            // 
            // outputisinputToolStripMenuItem
            // 
            this.outputisinputToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("outputisinputToolStripMenuItem.Image")));
            this.outputisinputToolStripMenuItem.Name = "outputisinputToolStripMenuItem";
            this.outputisinputToolStripMenuItem.Size = new System.Drawing.Size(170, 36);
            this.outputisinputToolStripMenuItem.Text = "output_is_input";
            // 
            // inputFunctionMenuStrip
            // 
            this.inputFunctionMenuStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.inputFunctionMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem,
            this.enablelabeldecoderToolStripMenuItem,
            this.teachinrefcodeToolStripMenuItem,
            this.autoconfigToolStripMenuItem});
            this.inputFunctionMenuStrip.Name = "inputFunctionMenuStrip";
            this.inputFunctionMenuStrip.Size = new System.Drawing.Size(202, 148);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("noneToolStripMenuItem.Image")));
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(201, 36);
            this.noneToolStripMenuItem.Text = "none";
            // 
            // enablelabeldecoderToolStripMenuItem
            // 
            this.enablelabeldecoderToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("enablelabeldecoderToolStripMenuItem.Image")));
            this.enablelabeldecoderToolStripMenuItem.Name = "enablelabeldecoderToolStripMenuItem";
            this.enablelabeldecoderToolStripMenuItem.Size = new System.Drawing.Size(201, 36);
            this.enablelabeldecoderToolStripMenuItem.Text = "enable_label_decoder";
            // 
            // teachinrefcodeToolStripMenuItem
            // 
            this.teachinrefcodeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("teachinrefcodeToolStripMenuItem.Image")));
            this.teachinrefcodeToolStripMenuItem.Name = "teachinrefcodeToolStripMenuItem";
            this.teachinrefcodeToolStripMenuItem.Size = new System.Drawing.Size(201, 36);
            this.teachinrefcodeToolStripMenuItem.Text = "teach_in_ref_code";
            // 
            // autoconfigToolStripMenuItem
            // 
            this.autoconfigToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("autoconfigToolStripMenuItem.Image")));
            this.autoconfigToolStripMenuItem.Name = "autoconfigToolStripMenuItem";
            this.autoconfigToolStripMenuItem.Size = new System.Drawing.Size(201, 36);
            this.autoconfigToolStripMenuItem.Text = "auto_config";
            // 
            // inputModeImageList
            // 
            this.inputModeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("inputModeImageList.ImageStream")));
            this.inputModeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.inputModeImageList.Images.SetKeyName(0, "input_disabled.png");
            this.inputModeImageList.Images.SetKeyName(1, "output_is_inpug.png");
            // 
            // inputFunctionImageList
            // 
            this.inputFunctionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("inputFunctionImageList.ImageStream")));
            this.inputFunctionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.inputFunctionImageList.Images.SetKeyName(0, "input_disabled.png");
            this.inputFunctionImageList.Images.SetKeyName(1, "enable_label_decoder.png");
            this.inputFunctionImageList.Images.SetKeyName(2, "teach_in_ref_code.png");
            this.inputFunctionImageList.Images.SetKeyName(3, "auto_config.png");
            this.inputFunctionImageList.Images.SetKeyName(4, "justage_reflector.png");
            // 
            // IOSensorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(520, 475);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.switchingInputGroupBox);
            this.Name = "IOSensorCtrl";
            this.Size = new System.Drawing.Size(700, 475);
            this.switchingInputGroupBox.ResumeLayout(false);
            this.staticCanvas.ResumeLayout(false);
            this.staticCanvas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputFunctionStatusPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pulseDurationCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debounceTimeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayOnTimeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayOffTimeCtrl.EditCtrl)).EndInit();
            this.inputModeMenuStrip.ResumeLayout(false);
            this.inputFunctionMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox switchingInputGroupBox;
        private System.Windows.Forms.ContextMenuStrip inputModeMenuStrip;
        private System.Windows.Forms.ContextMenuStrip inputFunctionMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputisinputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enablelabeldecoderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teachinrefcodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoconfigToolStripMenuItem;
        private System.Windows.Forms.ImageList inputModeImageList;
        private System.Windows.Forms.ImageList inputFunctionImageList;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel staticCanvas;
        private System.Windows.Forms.Label pulseDurationLabel;
        private System.Windows.Forms.Label delayOffTimeLabel;
        private System.Windows.Forms.Label debounceTimeLabel;
        private System.Windows.Forms.Label delayOnTimeLabel;
        private Ixmerix.UIControlLibrary.ParamStatusPicture inputFunctionStatusPicture;
        private System.Windows.Forms.Label inputInvertLabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl inputInvertCtrl;
        private SplitButton inputFunctionButton;
        private Ixmerix.UIControlLibrary.NumericParamCtrl pulseDurationCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl debounceTimeCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl delayOnTimeCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl delayOffTimeCtrl;
        private System.Windows.Forms.Panel graphCanvas;
        private System.Windows.Forms.Label inputFunctionLabel;

    }
}
