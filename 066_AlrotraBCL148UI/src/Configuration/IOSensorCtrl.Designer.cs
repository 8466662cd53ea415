using Telnelin.SplitButton;
namespace Alrotra.BCL148UI.Configuration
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
            this.decodeCtrlPanelGroupBox = new System.Windows.Forms.Panel();
            this.decodeCtrlLabel = new System.Windows.Forms.Label();
            this.decodeCtrlPanelGroupBoxHeader = new System.Windows.Forms.Panel();
            this.graphCanvas = new System.Windows.Forms.Panel();
            this.delayOffTimeLabel = new System.Windows.Forms.Label();
            this.debounceTimeLabel = new System.Windows.Forms.Label();
            this.inputModeStatusPicture = new Ixmerix.UIControlLibrary.ParamStatusPicture();
            this.inputInvertLabel = new System.Windows.Forms.Label();
            this.inputInvertCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.inputModeButton = new SplitButton();
            this.debounceTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.delayOffTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.inputModeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputisinputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputModeImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enablelabeldecoderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teachinrefcodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoconfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputFunctionMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.inputFunctionImageList = new System.Windows.Forms.ImageList(this.components);
            this.inputModeLabel = new System.Windows.Forms.Label();
            this.switchingInputGroupBox.SuspendLayout();
            this.staticCanvas.SuspendLayout();
            this.decodeCtrlPanelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputModeStatusPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debounceTimeCtrl.EditCtrl)).BeginInit();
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
            this.staticCanvas.Controls.Add(this.inputModeLabel);
            this.staticCanvas.Controls.Add(this.decodeCtrlPanelGroupBox);
            this.staticCanvas.Controls.Add(this.graphCanvas);
            this.staticCanvas.Controls.Add(this.delayOffTimeLabel);
            this.staticCanvas.Controls.Add(this.debounceTimeLabel);
            this.staticCanvas.Controls.Add(this.inputModeStatusPicture);
            this.staticCanvas.Controls.Add(this.inputInvertLabel);
            this.staticCanvas.Controls.Add(this.inputInvertCtrl);
            this.staticCanvas.Controls.Add(this.inputModeButton);
            this.staticCanvas.Controls.Add(this.debounceTimeCtrl);
            this.staticCanvas.Controls.Add(this.delayOffTimeCtrl);
            this.staticCanvas.Location = new System.Drawing.Point(2, 18);
            this.staticCanvas.Name = "staticCanvas";
            this.staticCanvas.Size = new System.Drawing.Size(676, 240);
            this.staticCanvas.TabIndex = 8;
            this.staticCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnStaticCanvasPaint);
            // 
            // decodeCtrlPanelGroupBox
            // 
            this.decodeCtrlPanelGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
            this.decodeCtrlPanelGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.decodeCtrlPanelGroupBox.Controls.Add(this.decodeCtrlLabel);
            this.decodeCtrlPanelGroupBox.Controls.Add(this.decodeCtrlPanelGroupBoxHeader);
            this.decodeCtrlPanelGroupBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.decodeCtrlPanelGroupBox.Location = new System.Drawing.Point(587, 103);
            this.decodeCtrlPanelGroupBox.Name = "decodeCtrlPanelGroupBox";
            this.decodeCtrlPanelGroupBox.Size = new System.Drawing.Size(60, 40);
            this.decodeCtrlPanelGroupBox.TabIndex = 23;
            this.decodeCtrlPanelGroupBox.Click += new System.EventHandler(this.OnDecodeCtrlGroupBoxClick);
            // 
            // decodeCtrlLabel
            // 
            this.decodeCtrlLabel.AutoSize = true;
            this.decodeCtrlLabel.Location = new System.Drawing.Point(8, 15);
            this.decodeCtrlLabel.Name = "decodeCtrlLabel";
            this.decodeCtrlLabel.Size = new System.Drawing.Size(40, 13);
            this.decodeCtrlLabel.TabIndex = 1;
            this.decodeCtrlLabel.Text = "Control";
            this.decodeCtrlLabel.Click += new System.EventHandler(this.OnDecodeCtrlGroupBoxClick);
            // 
            // decodeCtrlPanelGroupBoxHeader
            // 
            this.decodeCtrlPanelGroupBoxHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.decodeCtrlPanelGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.decodeCtrlPanelGroupBoxHeader.Name = "decodeCtrlPanelGroupBoxHeader";
            this.decodeCtrlPanelGroupBoxHeader.Size = new System.Drawing.Size(58, 10);
            this.decodeCtrlPanelGroupBoxHeader.TabIndex = 0;
            this.decodeCtrlPanelGroupBoxHeader.Click += new System.EventHandler(this.OnDecodeCtrlGroupBoxClick);
            // 
            // graphCanvas
            // 
            this.graphCanvas.Location = new System.Drawing.Point(264, 75);
            this.graphCanvas.Name = "graphCanvas";
            this.graphCanvas.Size = new System.Drawing.Size(254, 98);
            this.graphCanvas.TabIndex = 22;
            this.graphCanvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGraphCanvasPaint);
            // 
            // delayOffTimeLabel
            // 
            this.delayOffTimeLabel.AutoSize = true;
            this.delayOffTimeLabel.Location = new System.Drawing.Point(342, 214);
            this.delayOffTimeLabel.Name = "delayOffTimeLabel";
            this.delayOffTimeLabel.Size = new System.Drawing.Size(69, 13);
            this.delayOffTimeLabel.TabIndex = 11;
            this.delayOffTimeLabel.Text = "delayOffTime";
            // 
            // debounceTimeLabel
            // 
            this.debounceTimeLabel.AutoSize = true;
            this.debounceTimeLabel.Location = new System.Drawing.Point(342, 20);
            this.debounceTimeLabel.Name = "debounceTimeLabel";
            this.debounceTimeLabel.Size = new System.Drawing.Size(78, 13);
            this.debounceTimeLabel.TabIndex = 8;
            this.debounceTimeLabel.Text = "debounceTime";
            // 
            // inputModeStatusPicture
            // 
            this.inputModeStatusPicture.BackColor = System.Drawing.Color.Transparent;
            this.inputModeStatusPicture.DifferntFromDefault = false;
            this.inputModeStatusPicture.DynamicValue = false;
            this.inputModeStatusPicture.Image = null;
            this.inputModeStatusPicture.InsecureValue = false;
            this.inputModeStatusPicture.InvalidModified = false;
            this.inputModeStatusPicture.Location = new System.Drawing.Point(76, 112);
            this.inputModeStatusPicture.Modified = false;
            this.inputModeStatusPicture.Name = "inputModeStatusPicture";
            this.inputModeStatusPicture.Size = new System.Drawing.Size(24, 24);
            this.inputModeStatusPicture.State = Ixmerix.UIControlLibrary.eParamState.Normal;
            this.inputModeStatusPicture.TabIndex = 21;
            this.inputModeStatusPicture.TabStop = false;
            this.inputModeStatusPicture.Unconfirmed = false;
            // 
            // inputInvertLabel
            // 
            this.inputInvertLabel.AutoSize = true;
            this.inputInvertLabel.Location = new System.Drawing.Point(127, 20);
            this.inputInvertLabel.Name = "inputInvertLabel";
            this.inputInvertLabel.Size = new System.Drawing.Size(34, 13);
            this.inputInvertLabel.TabIndex = 13;
            this.inputInvertLabel.Text = "Invert";
            // 
            // inputInvertCtrl
            // 
            this.inputInvertCtrl.AutoSize = true;
            this.inputInvertCtrl.BackColor = System.Drawing.Color.Transparent;
            this.inputInvertCtrl.Location = new System.Drawing.Point(76, 14);
            this.inputInvertCtrl.Name = "inputInvertCtrl";
            this.inputInvertCtrl.Size = new System.Drawing.Size(51, 24);
            this.inputInvertCtrl.TabIndex = 12;
            // 
            // inputModeButton
            // 
            this.inputModeButton.AutoSize = true;
            this.inputModeButton.ID = null;
            this.inputModeButton.Location = new System.Drawing.Point(106, 103);
            this.inputModeButton.Name = "inputModeButton";
            this.inputModeButton.Size = new System.Drawing.Size(52, 42);
            this.inputModeButton.TabIndex = 19;
            this.inputModeButton.UseVisualStyleBackColor = true;
            // 
            // debounceTimeCtrl
            // 
            this.debounceTimeCtrl.AutoSize = true;
            this.debounceTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.debounceTimeCtrl.BindHelpToControl = true;
            // 
            // 
            // 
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
            this.debounceTimeCtrl.Location = new System.Drawing.Point(314, 44);
            this.debounceTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.debounceTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.debounceTimeCtrl.Name = "debounceTimeCtrl";
            this.debounceTimeCtrl.ParamCtrlEnabled = true;
            this.debounceTimeCtrl.ParamStatusLeft = 0;
            this.debounceTimeCtrl.Size = new System.Drawing.Size(112, 24);
            this.debounceTimeCtrl.TabIndex = 15;
            // 
            // delayOffTimeCtrl
            // 
            this.delayOffTimeCtrl.AutoScroll = true;
            this.delayOffTimeCtrl.AutoSize = true;
            this.delayOffTimeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.delayOffTimeCtrl.BindHelpToControl = true;
            // 
            // 
            // 
            this.delayOffTimeCtrl.EditCtrl.AutoSize = true;
            this.delayOffTimeCtrl.EditCtrl.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.delayOffTimeCtrl.EditCtrl.Location = new System.Drawing.Point(31, 2);
            this.delayOffTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.delayOffTimeCtrl.EditCtrl.Maximum = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            this.delayOffTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.delayOffTimeCtrl.EditCtrl.Size = new System.Drawing.Size(53, 20);
            this.delayOffTimeCtrl.EditCtrl.TabIndex = 4;
            this.delayOffTimeCtrl.Location = new System.Drawing.Point(314, 180);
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
            // inputModeImageList
            // 
            this.inputModeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("inputModeImageList.ImageStream")));
            this.inputModeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.inputModeImageList.Images.SetKeyName(0, "input_disabled.png");
            this.inputModeImageList.Images.SetKeyName(1, "output_is_inpug.png");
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
            // inputFunctionImageList
            // 
            this.inputFunctionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("inputFunctionImageList.ImageStream")));
            this.inputFunctionImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.inputFunctionImageList.Images.SetKeyName(0, "input_disabled.png");
            this.inputFunctionImageList.Images.SetKeyName(1, "enable_label_decoder.png");
            this.inputFunctionImageList.Images.SetKeyName(2, "teach_in_ref_code.png");
            this.inputFunctionImageList.Images.SetKeyName(3, "auto_config.png");
            // 
            // inputModeLabel
            // 
            this.inputModeLabel.AutoSize = true;
            this.inputModeLabel.Location = new System.Drawing.Point(103, 87);
            this.inputModeLabel.Name = "inputModeLabel";
            this.inputModeLabel.Size = new System.Drawing.Size(57, 13);
            this.inputModeLabel.TabIndex = 2;
            this.inputModeLabel.Text = "inputMode";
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
            this.decodeCtrlPanelGroupBox.ResumeLayout(false);
            this.decodeCtrlPanelGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputModeStatusPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.debounceTimeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.delayOffTimeCtrl.EditCtrl)).EndInit();
            this.inputModeMenuStrip.ResumeLayout(false);
            this.inputFunctionMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox switchingInputGroupBox;
        private System.Windows.Forms.ContextMenuStrip inputModeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem disabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputisinputToolStripMenuItem;
        private System.Windows.Forms.ImageList inputModeImageList;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel staticCanvas;
        private System.Windows.Forms.Label delayOffTimeLabel;
        private System.Windows.Forms.Label debounceTimeLabel;
        private System.Windows.Forms.Label inputInvertLabel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl inputInvertCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl debounceTimeCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl delayOffTimeCtrl;
        private System.Windows.Forms.Panel graphCanvas;
        private Ixmerix.UIControlLibrary.ParamStatusPicture inputModeStatusPicture;
        private SplitButton inputModeButton;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enablelabeldecoderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem teachinrefcodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoconfigToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip inputFunctionMenuStrip;
        private System.Windows.Forms.ImageList inputFunctionImageList;
        private System.Windows.Forms.Panel decodeCtrlPanelGroupBox;
        private System.Windows.Forms.Label decodeCtrlLabel;
        private System.Windows.Forms.Panel decodeCtrlPanelGroupBoxHeader;
        private System.Windows.Forms.Label inputModeLabel;
    }
}
