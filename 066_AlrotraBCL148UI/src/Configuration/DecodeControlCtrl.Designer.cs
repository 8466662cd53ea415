namespace Alrotra.BCL148UI.Configuration
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    using Ixmerix.UIControlLibrary;
    using Telnelin.UIControlLibrary;


    /// <summary>
    /// Describes the DecodeControlCtrl.
    /// </summary>
    public partial class DecodeControlCtrl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initializes the components inside the control.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecodeControlCtrl));
          this.activationGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
          this.sensorActivationFunctionLabel = new System.Windows.Forms.Label();
          this.activationSensorFunctionPictureBox = new System.Windows.Forms.PictureBox();
          this.activationCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
          this.decodeDelayTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
          this.activationSensorEnableCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
          this.decodeDelayTimeEnabledCheck = new System.Windows.Forms.CheckBox();
          this.deactivationGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
          this.deactivationCharacterCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
          this.decodeTimeoutTimeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
          this.scansWithoutDataCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
          this.decodeTimeoutTimeEnabledCheck = new System.Windows.Forms.CheckBox();
          this.scansWithoutDataEnabledCheck = new System.Windows.Forms.CheckBox();
          this.sensorFunctionImageList = new System.Windows.Forms.ImageList(this.components);
          this.toolTip = new System.Windows.Forms.ToolTip(this.components);
          this.activationORPanel = new System.Windows.Forms.Panel();
          this.activationQLabel = new System.Windows.Forms.Label();
          this.activationORLabel = new System.Windows.Forms.Label();
          this.deactivationORPanel = new System.Windows.Forms.Panel();
          this.deactivationQLabel = new System.Windows.Forms.Label();
          this.deactivationORLabel = new System.Windows.Forms.Label();
          this.flipFlopPanel = new System.Windows.Forms.Panel();
          this.FlipFlopQLabel = new System.Windows.Forms.Label();
          this.flipFlopRLabel = new System.Windows.Forms.Label();
          this.flipFlopSLabel = new System.Windows.Forms.Label();
          this.decodePanelGroupBox = new System.Windows.Forms.Panel();
          this.decodeLabel = new System.Windows.Forms.Label();
          this.decodePanelGroupBoxHeader = new System.Windows.Forms.Panel();
          this.activation1Panel = new System.Windows.Forms.Panel();
          this.activation1Link = new System.Windows.Forms.Panel();
          this.activation1Label = new System.Windows.Forms.Label();
          this.activation2Panel = new System.Windows.Forms.Panel();
          this.activation2Link = new System.Windows.Forms.Panel();
          this.activation2Label = new System.Windows.Forms.Label();
          this.activation3Panel = new System.Windows.Forms.Panel();
          this.activation3Link = new System.Windows.Forms.Panel();
          this.activation3Label = new System.Windows.Forms.Label();
          this.activation4Panel = new System.Windows.Forms.Panel();
          this.activation4Link = new System.Windows.Forms.Panel();
          this.activation4Label = new System.Windows.Forms.Label();
          this.deactivation2Panel = new System.Windows.Forms.Panel();
          this.deactivation2Link = new System.Windows.Forms.Panel();
          this.deactivation2Label = new System.Windows.Forms.Label();
          this.deactivation3Panel = new System.Windows.Forms.Panel();
          this.deactivation3Link = new System.Windows.Forms.Panel();
          this.deactivation3Label = new System.Windows.Forms.Label();
          this.deactivation4Panel = new System.Windows.Forms.Panel();
          this.deactivation4Link = new System.Windows.Forms.Panel();
          this.deactivation4Label = new System.Windows.Forms.Label();
          this.deactivation5Panel = new System.Windows.Forms.Panel();
          this.deactivation5Link = new System.Windows.Forms.Panel();
          this.deactivation5Label = new System.Windows.Forms.Label();
          this.link1Panel = new System.Windows.Forms.Panel();
          this.link2Panel = new System.Windows.Forms.Panel();
          this.link3Panel = new System.Windows.Forms.Panel();
          this.link4Panel = new System.Windows.Forms.Panel();
          this.link5Panel = new System.Windows.Forms.Panel();
          this.link6Panel = new System.Windows.Forms.Panel();
          this.link7Panel = new System.Windows.Forms.Panel();
          this.activationGroupBox.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.activationSensorFunctionPictureBox)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.decodeDelayTimeCtrl.EditCtrl)).BeginInit();
          this.deactivationGroupBox.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.decodeTimeoutTimeCtrl.EditCtrl)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.scansWithoutDataCtrl.EditCtrl)).BeginInit();
          this.activationORPanel.SuspendLayout();
          this.deactivationORPanel.SuspendLayout();
          this.flipFlopPanel.SuspendLayout();
          this.decodePanelGroupBox.SuspendLayout();
          this.activation1Panel.SuspendLayout();
          this.activation2Panel.SuspendLayout();
          this.activation3Panel.SuspendLayout();
          this.activation4Panel.SuspendLayout();
          this.deactivation2Panel.SuspendLayout();
          this.deactivation3Panel.SuspendLayout();
          this.deactivation4Panel.SuspendLayout();
          this.deactivation5Panel.SuspendLayout();
          this.SuspendLayout();
          // 
          // activationGroupBox
          // 
          this.activationGroupBox.Controls.Add(this.sensorActivationFunctionLabel);
          this.activationGroupBox.Controls.Add(this.activationSensorFunctionPictureBox);
          this.activationGroupBox.Controls.Add(this.activationCharacterCtrl);
          this.activationGroupBox.Controls.Add(this.decodeDelayTimeCtrl);
          this.activationGroupBox.Controls.Add(this.activationSensorEnableCtrl);
          this.activationGroupBox.Controls.Add(this.decodeDelayTimeEnabledCheck);
          this.activationGroupBox.Location = new System.Drawing.Point(10, 10);
          this.activationGroupBox.Name = "activationGroupBox";
          this.activationGroupBox.Padding = new System.Windows.Forms.Padding(2);
          this.activationGroupBox.Size = new System.Drawing.Size(375, 136);
          this.activationGroupBox.TabIndex = 0;
          this.activationGroupBox.Text = "activationGroupBox";
          // 
          // sensorActivationFunctionLabel
          // 
          this.sensorActivationFunctionLabel.AutoSize = true;
          this.sensorActivationFunctionLabel.Location = new System.Drawing.Point(62, 32);
          this.sensorActivationFunctionLabel.Name = "sensorActivationFunctionLabel";
          this.sensorActivationFunctionLabel.Size = new System.Drawing.Size(152, 13);
          this.sensorActivationFunctionLabel.TabIndex = 6;
          this.sensorActivationFunctionLabel.Text = "sensorActivationFunctionLabel";
          // 
          // activationSensorFunctionPictureBox
          // 
          this.activationSensorFunctionPictureBox.BackColor = System.Drawing.Color.Transparent;
          this.activationSensorFunctionPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.activationSensorFunctionPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
          this.activationSensorFunctionPictureBox.Location = new System.Drawing.Point(302, 23);
          this.activationSensorFunctionPictureBox.Name = "activationSensorFunctionPictureBox";
          this.activationSensorFunctionPictureBox.Size = new System.Drawing.Size(32, 32);
          this.activationSensorFunctionPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
          this.activationSensorFunctionPictureBox.TabIndex = 8;
          this.activationSensorFunctionPictureBox.TabStop = false;
          this.activationSensorFunctionPictureBox.MouseLeave += new System.EventHandler(this.OnSensorFunctionPictureBox_MouseLeave);
          this.activationSensorFunctionPictureBox.Click += new System.EventHandler(this.OnSensorFunctionImageClick);
          this.activationSensorFunctionPictureBox.MouseHover += new System.EventHandler(this.OnSensorFunctionPictureBox_MouseHover);
          // 
          // activationCharacterCtrl
          // 
          this.activationCharacterCtrl.AutoSize = true;
          this.activationCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
          this.activationCharacterCtrl.BindHelpToControl = true;
          // 
          // activationCharacterCtrl.EditCtrl
          // 
          this.activationCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.activationCharacterCtrl.EditCtrl.FormattingEnabled = true;
          this.activationCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(161, 2);
          this.activationCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.activationCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
          this.activationCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(60, 21);
          this.activationCharacterCtrl.EditCtrl.TabIndex = 4;
          this.activationCharacterCtrl.Location = new System.Drawing.Point(62, 78);
          this.activationCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.activationCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
          this.activationCharacterCtrl.Name = "activationCharacterCtrl";
          this.activationCharacterCtrl.ParamCtrlEnabled = true;
          this.activationCharacterCtrl.ParamStatusLeft = 130;
          this.activationCharacterCtrl.Size = new System.Drawing.Size(300, 24);
          this.activationCharacterCtrl.TabIndex = 3;
          // 
          // decodeDelayTimeCtrl
          // 
          this.decodeDelayTimeCtrl.AutoSize = true;
          this.decodeDelayTimeCtrl.BackColor = System.Drawing.Color.Transparent;
          this.decodeDelayTimeCtrl.BindHelpToControl = true;
          // 
          // decodeDelayTimeCtrl.EditCtrl
          // 
          this.decodeDelayTimeCtrl.EditCtrl.AutoSize = true;
          this.decodeDelayTimeCtrl.EditCtrl.Location = new System.Drawing.Point(161, 2);
          this.decodeDelayTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.decodeDelayTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
          this.decodeDelayTimeCtrl.EditCtrl.Size = new System.Drawing.Size(60, 20);
          this.decodeDelayTimeCtrl.EditCtrl.TabIndex = 4;
          this.decodeDelayTimeCtrl.Location = new System.Drawing.Point(62, 104);
          this.decodeDelayTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.decodeDelayTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
          this.decodeDelayTimeCtrl.Name = "decodeDelayTimeCtrl";
          this.decodeDelayTimeCtrl.ParamCtrlEnabled = true;
          this.decodeDelayTimeCtrl.ParamStatusLeft = 130;
          this.decodeDelayTimeCtrl.Size = new System.Drawing.Size(300, 24);
          this.decodeDelayTimeCtrl.TabIndex = 4;
          // 
          // activationSensorEnableCtrl
          // 
          this.activationSensorEnableCtrl.AutoSize = true;
          this.activationSensorEnableCtrl.BackColor = System.Drawing.Color.Transparent;
          this.activationSensorEnableCtrl.Location = new System.Drawing.Point(5, 27);
          this.activationSensorEnableCtrl.Name = "activationSensorEnableCtrl";
          this.activationSensorEnableCtrl.Size = new System.Drawing.Size(51, 24);
          this.activationSensorEnableCtrl.TabIndex = 2;
          // 
          // decodeDelayTimeEnabledCheck
          // 
          this.decodeDelayTimeEnabledCheck.AutoSize = true;
          this.decodeDelayTimeEnabledCheck.Location = new System.Drawing.Point(38, 108);
          this.decodeDelayTimeEnabledCheck.Name = "decodeDelayTimeEnabledCheck";
          this.decodeDelayTimeEnabledCheck.Size = new System.Drawing.Size(15, 14);
          this.decodeDelayTimeEnabledCheck.TabIndex = 7;
          this.decodeDelayTimeEnabledCheck.UseVisualStyleBackColor = true;
          // 
          // deactivationGroupBox
          // 
          this.deactivationGroupBox.Controls.Add(this.deactivationCharacterCtrl);
          this.deactivationGroupBox.Controls.Add(this.decodeTimeoutTimeCtrl);
          this.deactivationGroupBox.Controls.Add(this.scansWithoutDataCtrl);
          this.deactivationGroupBox.Controls.Add(this.decodeTimeoutTimeEnabledCheck);
          this.deactivationGroupBox.Controls.Add(this.scansWithoutDataEnabledCheck);
          this.deactivationGroupBox.Location = new System.Drawing.Point(10, 202);
          this.deactivationGroupBox.Name = "deactivationGroupBox";
          this.deactivationGroupBox.Padding = new System.Windows.Forms.Padding(2);
          this.deactivationGroupBox.Size = new System.Drawing.Size(375, 184);
          this.deactivationGroupBox.TabIndex = 0;
          this.deactivationGroupBox.Text = "deactivationGroupBox";
          // 
          // deactivationCharacterCtrl
          // 
          this.deactivationCharacterCtrl.AutoSize = true;
          this.deactivationCharacterCtrl.BackColor = System.Drawing.Color.Transparent;
          this.deactivationCharacterCtrl.BindHelpToControl = true;
          // 
          // deactivationCharacterCtrl.EditCtrl
          // 
          this.deactivationCharacterCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.deactivationCharacterCtrl.EditCtrl.FormattingEnabled = true;
          this.deactivationCharacterCtrl.EditCtrl.Location = new System.Drawing.Point(161, 2);
          this.deactivationCharacterCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.deactivationCharacterCtrl.EditCtrl.Name = "m_cmbEditCtrl";
          this.deactivationCharacterCtrl.EditCtrl.Size = new System.Drawing.Size(60, 21);
          this.deactivationCharacterCtrl.EditCtrl.TabIndex = 4;
          this.deactivationCharacterCtrl.Location = new System.Drawing.Point(62, 70);
          this.deactivationCharacterCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.deactivationCharacterCtrl.MinimumSize = new System.Drawing.Size(0, 24);
          this.deactivationCharacterCtrl.Name = "deactivationCharacterCtrl";
          this.deactivationCharacterCtrl.ParamCtrlEnabled = true;
          this.deactivationCharacterCtrl.ParamStatusLeft = 130;
          this.deactivationCharacterCtrl.Size = new System.Drawing.Size(300, 24);
          this.deactivationCharacterCtrl.TabIndex = 3;
          // 
          // decodeTimeoutTimeCtrl
          // 
          this.decodeTimeoutTimeCtrl.AutoSize = true;
          this.decodeTimeoutTimeCtrl.BackColor = System.Drawing.Color.Transparent;
          this.decodeTimeoutTimeCtrl.BindHelpToControl = true;
          // 
          // decodeTimeoutTimeCtrl.EditCtrl
          // 
          this.decodeTimeoutTimeCtrl.EditCtrl.AutoSize = true;
          this.decodeTimeoutTimeCtrl.EditCtrl.Location = new System.Drawing.Point(161, 2);
          this.decodeTimeoutTimeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.decodeTimeoutTimeCtrl.EditCtrl.Name = "m_numEditCtrl";
          this.decodeTimeoutTimeCtrl.EditCtrl.Size = new System.Drawing.Size(60, 20);
          this.decodeTimeoutTimeCtrl.EditCtrl.TabIndex = 4;
          this.decodeTimeoutTimeCtrl.Location = new System.Drawing.Point(62, 100);
          this.decodeTimeoutTimeCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.decodeTimeoutTimeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
          this.decodeTimeoutTimeCtrl.Name = "decodeTimeoutTimeCtrl";
          this.decodeTimeoutTimeCtrl.ParamCtrlEnabled = true;
          this.decodeTimeoutTimeCtrl.ParamStatusLeft = 130;
          this.decodeTimeoutTimeCtrl.Size = new System.Drawing.Size(300, 24);
          this.decodeTimeoutTimeCtrl.TabIndex = 4;
          // 
          // scansWithoutDataCtrl
          // 
          this.scansWithoutDataCtrl.AutoSize = true;
          this.scansWithoutDataCtrl.BackColor = System.Drawing.Color.Transparent;
          this.scansWithoutDataCtrl.BindHelpToControl = true;
          // 
          // scansWithoutDataCtrl.EditCtrl
          // 
          this.scansWithoutDataCtrl.EditCtrl.AutoSize = true;
          this.scansWithoutDataCtrl.EditCtrl.Location = new System.Drawing.Point(161, 2);
          this.scansWithoutDataCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.scansWithoutDataCtrl.EditCtrl.Name = "m_numEditCtrl";
          this.scansWithoutDataCtrl.EditCtrl.Size = new System.Drawing.Size(60, 20);
          this.scansWithoutDataCtrl.EditCtrl.TabIndex = 4;
          this.scansWithoutDataCtrl.Location = new System.Drawing.Point(62, 130);
          this.scansWithoutDataCtrl.Margin = new System.Windows.Forms.Padding(0);
          this.scansWithoutDataCtrl.MinimumSize = new System.Drawing.Size(0, 24);
          this.scansWithoutDataCtrl.Name = "scansWithoutDataCtrl";
          this.scansWithoutDataCtrl.ParamCtrlEnabled = true;
          this.scansWithoutDataCtrl.ParamStatusLeft = 130;
          this.scansWithoutDataCtrl.Size = new System.Drawing.Size(300, 24);
          this.scansWithoutDataCtrl.TabIndex = 4;
          // 
          // decodeTimeoutTimeEnabledCheck
          // 
          this.decodeTimeoutTimeEnabledCheck.AutoSize = true;
          this.decodeTimeoutTimeEnabledCheck.Location = new System.Drawing.Point(38, 104);
          this.decodeTimeoutTimeEnabledCheck.Name = "decodeTimeoutTimeEnabledCheck";
          this.decodeTimeoutTimeEnabledCheck.Size = new System.Drawing.Size(15, 14);
          this.decodeTimeoutTimeEnabledCheck.TabIndex = 7;
          this.decodeTimeoutTimeEnabledCheck.UseVisualStyleBackColor = true;
          // 
          // scansWithoutDataEnabledCheck
          // 
          this.scansWithoutDataEnabledCheck.AutoSize = true;
          this.scansWithoutDataEnabledCheck.Location = new System.Drawing.Point(38, 134);
          this.scansWithoutDataEnabledCheck.Name = "scansWithoutDataEnabledCheck";
          this.scansWithoutDataEnabledCheck.Size = new System.Drawing.Size(15, 14);
          this.scansWithoutDataEnabledCheck.TabIndex = 7;
          this.scansWithoutDataEnabledCheck.UseVisualStyleBackColor = true;
          // 
          // sensorFunctionImageList
          // 
          this.sensorFunctionImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("sensorFunctionImageList.ImageStream")));
          this.sensorFunctionImageList.TransparentColor = System.Drawing.Color.Transparent;
          this.sensorFunctionImageList.Images.SetKeyName(0, "rising_edge");
          this.sensorFunctionImageList.Images.SetKeyName(1, "falling_edge");
          this.sensorFunctionImageList.Images.SetKeyName(2, "no_function");
          // 
          // activationORPanel
          // 
          this.activationORPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.activationORPanel.Controls.Add(this.activationQLabel);
          this.activationORPanel.Controls.Add(this.activationORLabel);
          this.activationORPanel.Location = new System.Drawing.Point(425, 10);
          this.activationORPanel.Name = "activationORPanel";
          this.activationORPanel.Size = new System.Drawing.Size(50, 134);
          this.activationORPanel.TabIndex = 1;
          // 
          // activationQLabel
          // 
          this.activationQLabel.AutoSize = true;
          this.activationQLabel.Location = new System.Drawing.Point(30, 60);
          this.activationQLabel.Name = "activationQLabel";
          this.activationQLabel.Size = new System.Drawing.Size(15, 13);
          this.activationQLabel.TabIndex = 1;
          this.activationQLabel.Text = "Q";
          // 
          // activationORLabel
          // 
          this.activationORLabel.AutoSize = true;
          this.activationORLabel.Location = new System.Drawing.Point(15, 20);
          this.activationORLabel.Name = "activationORLabel";
          this.activationORLabel.Size = new System.Drawing.Size(23, 13);
          this.activationORLabel.TabIndex = 0;
          this.activationORLabel.Text = "OR";
          // 
          // deactivationORPanel
          // 
          this.deactivationORPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.deactivationORPanel.Controls.Add(this.deactivationQLabel);
          this.deactivationORPanel.Controls.Add(this.deactivationORLabel);
          this.deactivationORPanel.Location = new System.Drawing.Point(425, 202);
          this.deactivationORPanel.Name = "deactivationORPanel";
          this.deactivationORPanel.Size = new System.Drawing.Size(50, 184);
          this.deactivationORPanel.TabIndex = 1;
          // 
          // deactivationQLabel
          // 
          this.deactivationQLabel.AutoSize = true;
          this.deactivationQLabel.Location = new System.Drawing.Point(30, 84);
          this.deactivationQLabel.Name = "deactivationQLabel";
          this.deactivationQLabel.Size = new System.Drawing.Size(15, 13);
          this.deactivationQLabel.TabIndex = 1;
          this.deactivationQLabel.Text = "Q";
          // 
          // deactivationORLabel
          // 
          this.deactivationORLabel.AutoSize = true;
          this.deactivationORLabel.Location = new System.Drawing.Point(15, 29);
          this.deactivationORLabel.Name = "deactivationORLabel";
          this.deactivationORLabel.Size = new System.Drawing.Size(23, 13);
          this.deactivationORLabel.TabIndex = 0;
          this.deactivationORLabel.Text = "OR";
          // 
          // flipFlopPanel
          // 
          this.flipFlopPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.flipFlopPanel.Controls.Add(this.FlipFlopQLabel);
          this.flipFlopPanel.Controls.Add(this.flipFlopRLabel);
          this.flipFlopPanel.Controls.Add(this.flipFlopSLabel);
          this.flipFlopPanel.Location = new System.Drawing.Point(535, 104);
          this.flipFlopPanel.Name = "flipFlopPanel";
          this.flipFlopPanel.Size = new System.Drawing.Size(50, 138);
          this.flipFlopPanel.TabIndex = 2;
          // 
          // FlipFlopQLabel
          // 
          this.FlipFlopQLabel.AutoSize = true;
          this.FlipFlopQLabel.Location = new System.Drawing.Point(30, 62);
          this.FlipFlopQLabel.Name = "FlipFlopQLabel";
          this.FlipFlopQLabel.Size = new System.Drawing.Size(15, 13);
          this.FlipFlopQLabel.TabIndex = 0;
          this.FlipFlopQLabel.Text = "Q";
          // 
          // flipFlopRLabel
          // 
          this.flipFlopRLabel.AutoSize = true;
          this.flipFlopRLabel.Location = new System.Drawing.Point(3, 92);
          this.flipFlopRLabel.Name = "flipFlopRLabel";
          this.flipFlopRLabel.Size = new System.Drawing.Size(15, 13);
          this.flipFlopRLabel.TabIndex = 0;
          this.flipFlopRLabel.Text = "R";
          // 
          // flipFlopSLabel
          // 
          this.flipFlopSLabel.AutoSize = true;
          this.flipFlopSLabel.Location = new System.Drawing.Point(4, 32);
          this.flipFlopSLabel.Name = "flipFlopSLabel";
          this.flipFlopSLabel.Size = new System.Drawing.Size(14, 13);
          this.flipFlopSLabel.TabIndex = 0;
          this.flipFlopSLabel.Text = "S";
          // 
          // decodePanelGroupBox
          // 
          this.decodePanelGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
          this.decodePanelGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.decodePanelGroupBox.Controls.Add(this.decodeLabel);
          this.decodePanelGroupBox.Controls.Add(this.decodePanelGroupBoxHeader);
          this.decodePanelGroupBox.Cursor = System.Windows.Forms.Cursors.Hand;
          this.decodePanelGroupBox.Location = new System.Drawing.Point(620, 153);
          this.decodePanelGroupBox.Name = "decodePanelGroupBox";
          this.decodePanelGroupBox.Size = new System.Drawing.Size(60, 40);
          this.decodePanelGroupBox.TabIndex = 0;
          this.decodePanelGroupBox.Click += new System.EventHandler(this.OnDecodeGroupBoxClick);
          // 
          // decodeLabel
          // 
          this.decodeLabel.AutoSize = true;
          this.decodeLabel.Location = new System.Drawing.Point(8, 15);
          this.decodeLabel.Name = "decodeLabel";
          this.decodeLabel.Size = new System.Drawing.Size(45, 13);
          this.decodeLabel.TabIndex = 1;
          this.decodeLabel.Text = "Decode";
          this.decodeLabel.Click += new System.EventHandler(this.OnDecodeGroupBoxClick);
          // 
          // decodePanelGroupBoxHeader
          // 
          this.decodePanelGroupBoxHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
          this.decodePanelGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
          this.decodePanelGroupBoxHeader.Name = "decodePanelGroupBoxHeader";
          this.decodePanelGroupBoxHeader.Size = new System.Drawing.Size(58, 10);
          this.decodePanelGroupBoxHeader.TabIndex = 0;
          this.decodePanelGroupBoxHeader.Click += new System.EventHandler(this.OnDecodeGroupBoxClick);
          // 
          // activation1Panel
          // 
          this.activation1Panel.Controls.Add(this.activation1Link);
          this.activation1Panel.Controls.Add(this.activation1Label);
          this.activation1Panel.Location = new System.Drawing.Point(383, 18);
          this.activation1Panel.Name = "activation1Panel";
          this.activation1Panel.Size = new System.Drawing.Size(52, 20);
          this.activation1Panel.TabIndex = 3;
          // 
          // activation1Link
          // 
          this.activation1Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.activation1Link.Location = new System.Drawing.Point(0, 18);
          this.activation1Link.Name = "activation1Link";
          this.activation1Link.Size = new System.Drawing.Size(54, 2);
          this.activation1Link.TabIndex = 0;
          // 
          // activation1Label
          // 
          this.activation1Label.AutoSize = true;
          this.activation1Label.Location = new System.Drawing.Point(20, 2);
          this.activation1Label.Name = "activation1Label";
          this.activation1Label.Size = new System.Drawing.Size(13, 13);
          this.activation1Label.TabIndex = 1;
          this.activation1Label.Text = "1";
          // 
          // activation2Panel
          // 
          this.activation2Panel.Controls.Add(this.activation2Link);
          this.activation2Panel.Controls.Add(this.activation2Label);
          this.activation2Panel.Location = new System.Drawing.Point(383, 54);
          this.activation2Panel.Name = "activation2Panel";
          this.activation2Panel.Size = new System.Drawing.Size(52, 20);
          this.activation2Panel.TabIndex = 3;
          // 
          // activation2Link
          // 
          this.activation2Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.activation2Link.Location = new System.Drawing.Point(0, 18);
          this.activation2Link.Name = "activation2Link";
          this.activation2Link.Size = new System.Drawing.Size(54, 2);
          this.activation2Link.TabIndex = 0;
          // 
          // activation2Label
          // 
          this.activation2Label.AutoSize = true;
          this.activation2Label.Location = new System.Drawing.Point(20, 2);
          this.activation2Label.Name = "activation2Label";
          this.activation2Label.Size = new System.Drawing.Size(13, 13);
          this.activation2Label.TabIndex = 1;
          this.activation2Label.Text = "1";
          // 
          // activation3Panel
          // 
          this.activation3Panel.Controls.Add(this.activation3Link);
          this.activation3Panel.Controls.Add(this.activation3Label);
          this.activation3Panel.Location = new System.Drawing.Point(383, 80);
          this.activation3Panel.Name = "activation3Panel";
          this.activation3Panel.Size = new System.Drawing.Size(52, 20);
          this.activation3Panel.TabIndex = 3;
          // 
          // activation3Link
          // 
          this.activation3Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.activation3Link.Location = new System.Drawing.Point(0, 18);
          this.activation3Link.Name = "activation3Link";
          this.activation3Link.Size = new System.Drawing.Size(54, 2);
          this.activation3Link.TabIndex = 0;
          // 
          // activation3Label
          // 
          this.activation3Label.AutoSize = true;
          this.activation3Label.Location = new System.Drawing.Point(20, 2);
          this.activation3Label.Name = "activation3Label";
          this.activation3Label.Size = new System.Drawing.Size(13, 13);
          this.activation3Label.TabIndex = 1;
          this.activation3Label.Text = "1";
          // 
          // activation4Panel
          // 
          this.activation4Panel.Controls.Add(this.activation4Link);
          this.activation4Panel.Controls.Add(this.activation4Label);
          this.activation4Panel.Location = new System.Drawing.Point(383, 106);
          this.activation4Panel.Name = "activation4Panel";
          this.activation4Panel.Size = new System.Drawing.Size(52, 20);
          this.activation4Panel.TabIndex = 3;
          // 
          // activation4Link
          // 
          this.activation4Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.activation4Link.Location = new System.Drawing.Point(0, 18);
          this.activation4Link.Name = "activation4Link";
          this.activation4Link.Size = new System.Drawing.Size(54, 2);
          this.activation4Link.TabIndex = 0;
          // 
          // activation4Label
          // 
          this.activation4Label.AutoSize = true;
          this.activation4Label.Location = new System.Drawing.Point(20, 2);
          this.activation4Label.Name = "activation4Label";
          this.activation4Label.Size = new System.Drawing.Size(13, 13);
          this.activation4Label.TabIndex = 1;
          this.activation4Label.Text = "1";
          // 
          // deactivation2Panel
          // 
          this.deactivation2Panel.Controls.Add(this.deactivation2Link);
          this.deactivation2Panel.Controls.Add(this.deactivation2Label);
          this.deactivation2Panel.Location = new System.Drawing.Point(383, 269);
          this.deactivation2Panel.Name = "deactivation2Panel";
          this.deactivation2Panel.Size = new System.Drawing.Size(52, 20);
          this.deactivation2Panel.TabIndex = 3;
          // 
          // deactivation2Link
          // 
          this.deactivation2Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.deactivation2Link.Location = new System.Drawing.Point(0, 18);
          this.deactivation2Link.Name = "deactivation2Link";
          this.deactivation2Link.Size = new System.Drawing.Size(54, 2);
          this.deactivation2Link.TabIndex = 0;
          // 
          // deactivation2Label
          // 
          this.deactivation2Label.AutoSize = true;
          this.deactivation2Label.Location = new System.Drawing.Point(20, 2);
          this.deactivation2Label.Name = "deactivation2Label";
          this.deactivation2Label.Size = new System.Drawing.Size(13, 13);
          this.deactivation2Label.TabIndex = 1;
          this.deactivation2Label.Text = "1";
          // 
          // deactivation3Panel
          // 
          this.deactivation3Panel.Controls.Add(this.deactivation3Link);
          this.deactivation3Panel.Controls.Add(this.deactivation3Label);
          this.deactivation3Panel.Location = new System.Drawing.Point(383, 299);
          this.deactivation3Panel.Name = "deactivation3Panel";
          this.deactivation3Panel.Size = new System.Drawing.Size(52, 20);
          this.deactivation3Panel.TabIndex = 3;
          // 
          // deactivation3Link
          // 
          this.deactivation3Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.deactivation3Link.Location = new System.Drawing.Point(0, 18);
          this.deactivation3Link.Name = "deactivation3Link";
          this.deactivation3Link.Size = new System.Drawing.Size(54, 2);
          this.deactivation3Link.TabIndex = 0;
          // 
          // deactivation3Label
          // 
          this.deactivation3Label.AutoSize = true;
          this.deactivation3Label.Location = new System.Drawing.Point(20, 2);
          this.deactivation3Label.Name = "deactivation3Label";
          this.deactivation3Label.Size = new System.Drawing.Size(13, 13);
          this.deactivation3Label.TabIndex = 1;
          this.deactivation3Label.Text = "1";
          // 
          // deactivation4Panel
          // 
          this.deactivation4Panel.Controls.Add(this.deactivation4Link);
          this.deactivation4Panel.Controls.Add(this.deactivation4Label);
          this.deactivation4Panel.Location = new System.Drawing.Point(383, 324);
          this.deactivation4Panel.Name = "deactivation4Panel";
          this.deactivation4Panel.Size = new System.Drawing.Size(52, 20);
          this.deactivation4Panel.TabIndex = 3;
          // 
          // deactivation4Link
          // 
          this.deactivation4Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.deactivation4Link.Location = new System.Drawing.Point(0, 18);
          this.deactivation4Link.Name = "deactivation4Link";
          this.deactivation4Link.Size = new System.Drawing.Size(54, 2);
          this.deactivation4Link.TabIndex = 0;
          // 
          // deactivation4Label
          // 
          this.deactivation4Label.AutoSize = true;
          this.deactivation4Label.Location = new System.Drawing.Point(20, 2);
          this.deactivation4Label.Name = "deactivation4Label";
          this.deactivation4Label.Size = new System.Drawing.Size(13, 13);
          this.deactivation4Label.TabIndex = 1;
          this.deactivation4Label.Text = "1";
          // 
          // deactivation5Panel
          // 
          this.deactivation5Panel.Controls.Add(this.deactivation5Link);
          this.deactivation5Panel.Controls.Add(this.deactivation5Label);
          this.deactivation5Panel.Location = new System.Drawing.Point(383, 350);
          this.deactivation5Panel.Name = "deactivation5Panel";
          this.deactivation5Panel.Size = new System.Drawing.Size(52, 20);
          this.deactivation5Panel.TabIndex = 3;
          // 
          // deactivation5Link
          // 
          this.deactivation5Link.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.deactivation5Link.Location = new System.Drawing.Point(0, 18);
          this.deactivation5Link.Name = "deactivation5Link";
          this.deactivation5Link.Size = new System.Drawing.Size(54, 2);
          this.deactivation5Link.TabIndex = 0;
          // 
          // deactivation5Label
          // 
          this.deactivation5Label.AutoSize = true;
          this.deactivation5Label.Location = new System.Drawing.Point(20, 5);
          this.deactivation5Label.Name = "deactivation5Label";
          this.deactivation5Label.Size = new System.Drawing.Size(13, 13);
          this.deactivation5Label.TabIndex = 1;
          this.deactivation5Label.Text = "1";
          // 
          // link1Panel
          // 
          this.link1Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link1Panel.Location = new System.Drawing.Point(470, 76);
          this.link1Panel.Name = "link1Panel";
          this.link1Panel.Size = new System.Drawing.Size(35, 2);
          this.link1Panel.TabIndex = 4;
          // 
          // link2Panel
          // 
          this.link2Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link2Panel.Location = new System.Drawing.Point(453, 293);
          this.link2Panel.Name = "link2Panel";
          this.link2Panel.Size = new System.Drawing.Size(54, 2);
          this.link2Panel.TabIndex = 4;
          // 
          // link3Panel
          // 
          this.link3Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link3Panel.Location = new System.Drawing.Point(505, 142);
          this.link3Panel.Name = "link3Panel";
          this.link3Panel.Size = new System.Drawing.Size(54, 2);
          this.link3Panel.TabIndex = 4;
          // 
          // link4Panel
          // 
          this.link4Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link4Panel.Location = new System.Drawing.Point(505, 202);
          this.link4Panel.Name = "link4Panel";
          this.link4Panel.Size = new System.Drawing.Size(54, 2);
          this.link4Panel.TabIndex = 4;
          // 
          // link5Panel
          // 
          this.link5Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link5Panel.Location = new System.Drawing.Point(584, 172);
          this.link5Panel.Name = "link5Panel";
          this.link5Panel.Size = new System.Drawing.Size(54, 2);
          this.link5Panel.TabIndex = 4;
          // 
          // link6Panel
          // 
          this.link6Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link6Panel.Location = new System.Drawing.Point(505, 76);
          this.link6Panel.Name = "link6Panel";
          this.link6Panel.Size = new System.Drawing.Size(2, 66);
          this.link6Panel.TabIndex = 4;
          // 
          // link7Panel
          // 
          this.link7Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
          this.link7Panel.Location = new System.Drawing.Point(505, 202);
          this.link7Panel.Name = "link7Panel";
          this.link7Panel.Size = new System.Drawing.Size(2, 91);
          this.link7Panel.TabIndex = 4;
          // 
          // DecodeControlCtrl
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
          this.AutoScroll = true;
          this.AutoScrollMinSize = new System.Drawing.Size(700, 396);
          this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
          this.Controls.Add(this.decodePanelGroupBox);
          this.Controls.Add(this.activationGroupBox);
          this.Controls.Add(this.flipFlopPanel);
          this.Controls.Add(this.link5Panel);
          this.Controls.Add(this.deactivationORPanel);
          this.Controls.Add(this.activationORPanel);
          this.Controls.Add(this.deactivationGroupBox);
          this.Controls.Add(this.activation4Panel);
          this.Controls.Add(this.activation3Panel);
          this.Controls.Add(this.activation2Panel);
          this.Controls.Add(this.activation1Panel);
          this.Controls.Add(this.deactivation2Panel);
          this.Controls.Add(this.deactivation3Panel);
          this.Controls.Add(this.deactivation4Panel);
          this.Controls.Add(this.deactivation5Panel);
          this.Controls.Add(this.link2Panel);
          this.Controls.Add(this.link4Panel);
          this.Controls.Add(this.link3Panel);
          this.Controls.Add(this.link7Panel);
          this.Controls.Add(this.link6Panel);
          this.Controls.Add(this.link1Panel);
          this.Name = "DecodeControlCtrl";
          this.Size = new System.Drawing.Size(700, 414);
          this.activationGroupBox.ResumeLayout(false);
          this.activationGroupBox.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.activationSensorFunctionPictureBox)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.decodeDelayTimeCtrl.EditCtrl)).EndInit();
          this.deactivationGroupBox.ResumeLayout(false);
          this.deactivationGroupBox.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.decodeTimeoutTimeCtrl.EditCtrl)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.scansWithoutDataCtrl.EditCtrl)).EndInit();
          this.activationORPanel.ResumeLayout(false);
          this.activationORPanel.PerformLayout();
          this.deactivationORPanel.ResumeLayout(false);
          this.deactivationORPanel.PerformLayout();
          this.flipFlopPanel.ResumeLayout(false);
          this.flipFlopPanel.PerformLayout();
          this.decodePanelGroupBox.ResumeLayout(false);
          this.decodePanelGroupBox.PerformLayout();
          this.activation1Panel.ResumeLayout(false);
          this.activation1Panel.PerformLayout();
          this.activation2Panel.ResumeLayout(false);
          this.activation2Panel.PerformLayout();
          this.activation3Panel.ResumeLayout(false);
          this.activation3Panel.PerformLayout();
          this.activation4Panel.ResumeLayout(false);
          this.activation4Panel.PerformLayout();
          this.deactivation2Panel.ResumeLayout(false);
          this.deactivation2Panel.PerformLayout();
          this.deactivation3Panel.ResumeLayout(false);
          this.deactivation3Panel.PerformLayout();
          this.deactivation4Panel.ResumeLayout(false);
          this.deactivation4Panel.PerformLayout();
          this.deactivation5Panel.ResumeLayout(false);
          this.deactivation5Panel.PerformLayout();
          this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region Controls

        #region Activation Group

        private LeGroupBox activationGroupBox;

        private CheckParamCtrl activationSensorEnableCtrl;

        private SelectParamCtrl activationCharacterCtrl;

        private NumericParamCtrl decodeDelayTimeCtrl;

        private Label sensorActivationFunctionLabel;

        private CheckBox decodeDelayTimeEnabledCheck;

        private PictureBox activationSensorFunctionPictureBox;

        #endregion

        #region Deactivation Group

        private LeGroupBox deactivationGroupBox;

        private SelectParamCtrl deactivationCharacterCtrl;

        private NumericParamCtrl decodeTimeoutTimeCtrl;

        private NumericParamCtrl scansWithoutDataCtrl;

        private CheckBox decodeTimeoutTimeEnabledCheck;

        private CheckBox scansWithoutDataEnabledCheck;

        #endregion

        private ImageList sensorFunctionImageList;

        private ToolTip toolTip;

        private Panel activationORPanel;

        private Panel deactivationORPanel;

        private Panel flipFlopPanel;

        private Panel activation1Panel;

        private Label activation1Label;

        private Panel activation1Link;

        private Panel activation2Panel;

        private Label activation2Label;

        private Panel activation2Link;

        private Panel activation3Panel;

        private Label activation3Label;

        private Panel activation3Link;

        private Panel activation4Panel;

        private Label activation4Label;

        private Panel activation4Link;

        private Panel deactivation2Panel;

        private Label deactivation2Label;

        private Panel deactivation2Link;

        private Panel deactivation3Panel;

        private Label deactivation3Label;

        private Panel deactivation3Link;

        private Panel deactivation4Panel;

        private Label deactivation4Label;

        private Panel deactivation4Link;

        private Panel deactivation5Panel;

        private Label deactivation5Label;

        private Panel deactivation5Link;

        private Label activationQLabel;

        private Label activationORLabel;

        private Label deactivationORLabel;

        private Label deactivationQLabel;

        private Label FlipFlopQLabel;

        private Label flipFlopRLabel;

        private Label flipFlopSLabel;

        private Panel link1Panel;

        private Panel link2Panel;

        private Panel link3Panel;

        private Panel link4Panel;

        private Panel link5Panel;

        private Panel link6Panel;

        private Panel link7Panel;

        private Panel decodePanelGroupBox;

        private Label decodeLabel;

        private Panel decodePanelGroupBoxHeader;

        #endregion
    }
}
