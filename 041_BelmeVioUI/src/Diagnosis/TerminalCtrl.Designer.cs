using Ixmerix.UIControlLibrary;

namespace BelmeVioUI.Diagnosis
{
    partial class TerminalCtrl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalCtrl));
            this.terminalOutput = new System.Windows.Forms.RichTextBox();
            this.terminalOutputContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hexEnabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showLinenumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wordWrapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionBtn = new System.Windows.Forms.Button();
            this.factoryDefaultBtn = new System.Windows.Forms.Button();
            this.resetBtn = new System.Windows.Forms.Button();
            this.deactivationBtn = new System.Windows.Forms.Button();
            this.activationBtn = new System.Windows.Forms.Button();
            this.terminalInput = new System.Windows.Forms.TextBox();
            this.msgSendBtn = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.switchOffBtn = new System.Windows.Forms.Button();
            this.switchOnBtn = new System.Windows.Forms.Button();
            this.deactivationContinuousBtn = new System.Windows.Forms.Button();
            this.activationContinuousBtn = new System.Windows.Forms.Button();
            this.leTerminalPrintDocument = new LeTerminalPrintDocument();
            this.idBtn = new System.Windows.Forms.Button();
            this.defineUserCommandsBtn = new System.Windows.Forms.Button();
            this.ucfButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.terminalOutputContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // terminalOutput
            // 
            this.terminalOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalOutput.BackColor = System.Drawing.SystemColors.Window;
            this.terminalOutput.ContextMenuStrip = this.terminalOutputContextMenu;
            this.terminalOutput.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalOutput.Location = new System.Drawing.Point(10, 10);
            this.terminalOutput.Name = "terminalOutput";
            this.terminalOutput.ReadOnly = true;
            this.terminalOutput.Size = new System.Drawing.Size(630, 400);
            this.terminalOutput.TabIndex = 0;
            this.terminalOutput.Text = "";
            this.terminalOutput.WordWrap = false;
            // 
            // terminalOutputContextMenu
            // 
            this.terminalOutputContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.hexEnabledToolStripMenuItem,
            this.showLinenumberToolStripMenuItem,
            this.wordWrapToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToFileToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearToolStripMenuItem});
            this.terminalOutputContextMenu.Name = "terminalOutputContextMenu";
            this.terminalOutputContextMenu.Size = new System.Drawing.Size(176, 198);
            this.terminalOutputContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnTerminalOutputContextMenuOpening);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.optionsToolStripMenuItem.Text = "Terminal Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.OnShowOptionsDialog);
            // 
            // hexEnabledToolStripMenuItem
            // 
            this.hexEnabledToolStripMenuItem.CheckOnClick = true;
            this.hexEnabledToolStripMenuItem.Name = "hexEnabledToolStripMenuItem";
            this.hexEnabledToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.hexEnabledToolStripMenuItem.Text = "Display HEX";
            this.hexEnabledToolStripMenuItem.Click += new System.EventHandler(this.OnHexEnabledToolStripMenuItemClick);
            // 
            // showLinenumberToolStripMenuItem
            // 
            this.showLinenumberToolStripMenuItem.CheckOnClick = true;
            this.showLinenumberToolStripMenuItem.Name = "showLinenumberToolStripMenuItem";
            this.showLinenumberToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.showLinenumberToolStripMenuItem.Text = "Show Line Number";
            this.showLinenumberToolStripMenuItem.Click += new System.EventHandler(this.OnShowLinenumberToolStripMenuItemClick);
            // 
            // wordWrapToolStripMenuItem
            // 
            this.wordWrapToolStripMenuItem.CheckOnClick = true;
            this.wordWrapToolStripMenuItem.Name = "wordWrapToolStripMenuItem";
            this.wordWrapToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.wordWrapToolStripMenuItem.Text = "Word Wrap";
            this.wordWrapToolStripMenuItem.Click += new System.EventHandler(this.OnWordWrapToolStripMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyAllToolStripMenuItem,
            this.copySelectionToolStripMenuItem});
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copyToolStripMenuItem.Text = "Copy To Clipboard";
            // 
            // copyAllToolStripMenuItem
            // 
            this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
            this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyAllToolStripMenuItem.Text = "Copy all";
            this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.OnCopyToolStripMenuItemClick);
            // 
            // copySelectionToolStripMenuItem
            // 
            this.copySelectionToolStripMenuItem.Name = "copySelectionToolStripMenuItem";
            this.copySelectionToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copySelectionToolStripMenuItem.Text = "Copy selection";
            this.copySelectionToolStripMenuItem.Click += new System.EventHandler(this.OnCopyToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            this.saveToFileToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.saveToFileToolStripMenuItem.Text = "Save To File ...";
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.OnSaveToFileToolStripMenuItem);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.printToolStripMenuItem.Text = "Print Terminal ...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.OnPrintToolStripMenuItem);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(172, 6);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearToolStripMenuItem.Text = "Clear Terminal";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.OnClearToolStripMenuItem);
            // 
            // versionBtn
            // 
            this.versionBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.versionBtn.Location = new System.Drawing.Point(640, 10);
            this.versionBtn.Name = "versionBtn";
            this.versionBtn.Size = new System.Drawing.Size(160, 23);
            this.versionBtn.TabIndex = 1;
            this.versionBtn.Tag = "V";
            this.versionBtn.Text = "Version";
            this.versionBtn.UseVisualStyleBackColor = true;
            this.versionBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // factoryDefaultBtn
            // 
            this.factoryDefaultBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.factoryDefaultBtn.Location = new System.Drawing.Point(640, 100);
            this.factoryDefaultBtn.Name = "factoryDefaultBtn";
            this.factoryDefaultBtn.Size = new System.Drawing.Size(160, 23);
            this.factoryDefaultBtn.TabIndex = 1;
            this.factoryDefaultBtn.Tag = "PC20";
            this.factoryDefaultBtn.Text = "Factory Default";
            this.factoryDefaultBtn.UseVisualStyleBackColor = true;
            this.factoryDefaultBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // resetBtn
            // 
            this.resetBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetBtn.Location = new System.Drawing.Point(640, 75);
            this.resetBtn.Name = "resetBtn";
            this.resetBtn.Size = new System.Drawing.Size(160, 23);
            this.resetBtn.TabIndex = 1;
            this.resetBtn.Tag = "H";
            this.resetBtn.Text = "Reset";
            this.resetBtn.UseVisualStyleBackColor = true;
            this.resetBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // deactivationBtn
            // 
            this.deactivationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deactivationBtn.Location = new System.Drawing.Point(640, 165);
            this.deactivationBtn.Name = "deactivationBtn";
            this.deactivationBtn.Size = new System.Drawing.Size(160, 23);
            this.deactivationBtn.TabIndex = 1;
            this.deactivationBtn.Tag = "-";
            this.deactivationBtn.Text = "Deactivate Decoding";
            this.deactivationBtn.UseVisualStyleBackColor = true;
            this.deactivationBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // activationBtn
            // 
            this.activationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activationBtn.Location = new System.Drawing.Point(640, 140);
            this.activationBtn.Name = "activationBtn";
            this.activationBtn.Size = new System.Drawing.Size(160, 23);
            this.activationBtn.TabIndex = 1;
            this.activationBtn.Tag = "+";
            this.activationBtn.Text = "Activate Decoding";
            this.activationBtn.UseVisualStyleBackColor = true;
            this.activationBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // terminalInput
            // 
            this.terminalInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalInput.Location = new System.Drawing.Point(10, 416);
            this.terminalInput.Name = "terminalInput";
            this.terminalInput.Size = new System.Drawing.Size(630, 20);
            this.terminalInput.TabIndex = 2;
            this.terminalInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnTerminalInputKeyPress);
            // 
            // msgSendBtn
            // 
            this.msgSendBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.msgSendBtn.Location = new System.Drawing.Point(640, 414);
            this.msgSendBtn.Name = "msgSendBtn";
            this.msgSendBtn.Size = new System.Drawing.Size(160, 23);
            this.msgSendBtn.TabIndex = 1;
            this.msgSendBtn.Tag = "-";
            this.msgSendBtn.Text = "Send";
            this.msgSendBtn.UseVisualStyleBackColor = true;
            this.msgSendBtn.Click += new System.EventHandler(this.OnMsgSendBtnClick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "Terminal.txt";
            this.saveFileDialog.Filter = "text file | *.txt";
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog.Enabled = true;
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.Visible = false;
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // switchOffBtn
            // 
            this.switchOffBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.switchOffBtn.Location = new System.Drawing.Point(640, 270);
            this.switchOffBtn.Name = "switchOffBtn";
            this.switchOffBtn.Size = new System.Drawing.Size(160, 23);
            this.switchOffBtn.TabIndex = 1;
            this.switchOffBtn.Tag = "OD1";
            this.switchOffBtn.Text = "Reset Switching Output";
            this.switchOffBtn.UseVisualStyleBackColor = true;
            this.switchOffBtn.Visible = false;
            this.switchOffBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // switchOnBtn
            // 
            this.switchOnBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.switchOnBtn.Location = new System.Drawing.Point(640, 295);
            this.switchOnBtn.Name = "switchOnBtn";
            this.switchOnBtn.Size = new System.Drawing.Size(160, 23);
            this.switchOnBtn.TabIndex = 1;
            this.switchOnBtn.Tag = "OA1";
            this.switchOnBtn.Text = "Set Switching Output";
            this.switchOnBtn.UseVisualStyleBackColor = true;
            this.switchOnBtn.Visible = false;
            this.switchOnBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // deactivationContinuousBtn
            // 
            this.deactivationContinuousBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deactivationContinuousBtn.Location = new System.Drawing.Point(640, 230);
            this.deactivationContinuousBtn.Name = "deactivationContinuousBtn";
            this.deactivationContinuousBtn.Size = new System.Drawing.Size(160, 23);
            this.deactivationContinuousBtn.TabIndex = 1;
            this.deactivationContinuousBtn.Tag = "C-";
            this.deactivationContinuousBtn.Text = "Stop Continuous Decoding";
            this.deactivationContinuousBtn.UseVisualStyleBackColor = true;
            this.deactivationContinuousBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // activationContinuousBtn
            // 
            this.activationContinuousBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activationContinuousBtn.Location = new System.Drawing.Point(640, 205);
            this.activationContinuousBtn.Name = "activationContinuousBtn";
            this.activationContinuousBtn.Size = new System.Drawing.Size(160, 23);
            this.activationContinuousBtn.TabIndex = 1;
            this.activationContinuousBtn.Tag = "C+";
            this.activationContinuousBtn.Text = "Start Continuous Decoding";
            this.activationContinuousBtn.UseVisualStyleBackColor = true;
            this.activationContinuousBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // leTerminalPrintDocument
            // 
            this.leTerminalPrintDocument.DeviceLabel = null;
            this.leTerminalPrintDocument.PrintFont = new System.Drawing.Font("Consolas", 10F);
            // 
            // idBtn
            // 
            this.idBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.idBtn.Location = new System.Drawing.Point(640, 35);
            this.idBtn.Name = "idBtn";
            this.idBtn.Size = new System.Drawing.Size(160, 23);
            this.idBtn.TabIndex = 1;
            this.idBtn.Tag = "ID?";
            this.idBtn.Text = "Device Identification";
            this.idBtn.UseVisualStyleBackColor = true;
            this.idBtn.Click += new System.EventHandler(this.OnCmdBtnClick);
            // 
            // defineUserCommandsBtn
            // 
            this.defineUserCommandsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.defineUserCommandsBtn.Location = new System.Drawing.Point(640, 335);
            this.defineUserCommandsBtn.Name = "defineUserCommandsBtn";
            this.defineUserCommandsBtn.Size = new System.Drawing.Size(160, 23);
            this.defineUserCommandsBtn.TabIndex = 3;
            this.defineUserCommandsBtn.Tag = "";
            this.defineUserCommandsBtn.Text = "Define User Commands";
            this.defineUserCommandsBtn.UseVisualStyleBackColor = true;
            this.defineUserCommandsBtn.Visible = false;
            this.defineUserCommandsBtn.Click += new System.EventHandler(this.DefineUserCommands_Click);
            // 
            // ucfButtons
            // 
            this.ucfButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucfButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucfButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucfButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ucfButtons.Location = new System.Drawing.Point(640, 360);
            this.ucfButtons.Name = "ucfButtons";
            this.ucfButtons.Size = new System.Drawing.Size(157, 48);
            this.ucfButtons.TabIndex = 4;
            this.ucfButtons.Visible = false;
            this.ucfButtons.WrapContents = false;
            // 
            // TerminalCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(500, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ucfButtons);
            this.Controls.Add(this.defineUserCommandsBtn);
            this.Controls.Add(this.terminalInput);
            this.Controls.Add(this.resetBtn);
            this.Controls.Add(this.msgSendBtn);
            this.Controls.Add(this.factoryDefaultBtn);
            this.Controls.Add(this.activationBtn);
            this.Controls.Add(this.activationContinuousBtn);
            this.Controls.Add(this.switchOnBtn);
            this.Controls.Add(this.idBtn);
            this.Controls.Add(this.versionBtn);
            this.Controls.Add(this.deactivationBtn);
            this.Controls.Add(this.deactivationContinuousBtn);
            this.Controls.Add(this.switchOffBtn);
            this.Controls.Add(this.terminalOutput);
            this.Name = "TerminalCtrl";
            this.Size = new System.Drawing.Size(800, 450);
            this.Resize += new System.EventHandler(this.TerminalCtrl_Resize);
            this.terminalOutputContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox terminalOutput;
        private System.Windows.Forms.Button versionBtn;
        private System.Windows.Forms.Button factoryDefaultBtn;
        private System.Windows.Forms.Button resetBtn;
        private System.Windows.Forms.Button deactivationBtn;
        private System.Windows.Forms.Button activationBtn;
        private System.Windows.Forms.TextBox terminalInput;
        private System.Windows.Forms.Button msgSendBtn;
        private System.Windows.Forms.ContextMenuStrip terminalOutputContextMenu;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.PrintDialog printDialog;
        private LeTerminalPrintDocument leTerminalPrintDocument;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hexEnabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showLinenumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wordWrapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem copyAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copySelectionToolStripMenuItem;
        private System.Windows.Forms.Button switchOffBtn;
        private System.Windows.Forms.Button switchOnBtn;
        private System.Windows.Forms.Button deactivationContinuousBtn;
        private System.Windows.Forms.Button activationContinuousBtn;
        private System.Windows.Forms.Button idBtn;
        private System.Windows.Forms.Button defineUserCommandsBtn;
        private System.Windows.Forms.FlowLayoutPanel ucfButtons;
    }
}
