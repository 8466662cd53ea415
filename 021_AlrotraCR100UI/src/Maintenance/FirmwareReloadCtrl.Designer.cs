namespace Alrotra.CR100UI.Maintenance
{
    partial class FirmwareReloadCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.LeGroupBox firmwareReloadGroupBox;
        private System.Windows.Forms.GroupBox reloadOptionsGroupBox;
        private System.Windows.Forms.Label reloadFileLabel;
        private System.Windows.Forms.TextBox reloadFileInput;
        private System.Windows.Forms.Button searchFileButton;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.ComboBox comPortSelectComboBox;
        private System.Windows.Forms.ComboBox baudRateSelectComboBox;
        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.GroupBox infoGroupBox;
        private System.Windows.Forms.DataGridView infoGridView;
        private System.Windows.Forms.GroupBox reloadStateGroupBox;
        private System.Windows.Forms.TextBox statusTextBox;
        private System.Windows.Forms.Label reloadActionLabel;
        private System.Windows.Forms.ProgressBar reloadProgressBar;
        private System.Windows.Forms.Label reloadProgressLabel;
        private System.Windows.Forms.GroupBox buttonsGroupBox;
        private System.Windows.Forms.Button startReloadButton;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.OpenFileDialog openReloadFileDialog;
        private System.Windows.Forms.Label baudLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFileInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn BootKernelInfoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApplicationInfoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fillColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.firmwareReloadGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.buttonsGroupBox = new System.Windows.Forms.GroupBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.startReloadButton = new System.Windows.Forms.Button();
            this.reloadStateGroupBox = new System.Windows.Forms.GroupBox();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.reloadActionLabel = new System.Windows.Forms.Label();
            this.reloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.reloadProgressLabel = new System.Windows.Forms.Label();
            this.infoGroupBox = new System.Windows.Forms.GroupBox();
            this.infoGridView = new System.Windows.Forms.DataGridView();
            this.ColumnFileInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BootKernelInfoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApplicationInfoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fillColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reloadOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.baudLabel = new System.Windows.Forms.Label();
            this.baudRateSelectComboBox = new System.Windows.Forms.ComboBox();
            this.baudRateLabel = new System.Windows.Forms.Label();
            this.comPortSelectComboBox = new System.Windows.Forms.ComboBox();
            this.portLabel = new System.Windows.Forms.Label();
            this.searchFileButton = new System.Windows.Forms.Button();
            this.reloadFileInput = new System.Windows.Forms.TextBox();
            this.reloadFileLabel = new System.Windows.Forms.Label();
            this.openReloadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.firmwareReloadGroupBox.SuspendLayout();
            this.buttonsGroupBox.SuspendLayout();
            this.reloadStateGroupBox.SuspendLayout();
            this.infoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoGridView)).BeginInit();
            this.reloadOptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // firmwareReloadGroupBox
            // 
            this.firmwareReloadGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareReloadGroupBox.Controls.Add(this.buttonsGroupBox);
            this.firmwareReloadGroupBox.Controls.Add(this.reloadStateGroupBox);
            this.firmwareReloadGroupBox.Controls.Add(this.infoGroupBox);
            this.firmwareReloadGroupBox.Controls.Add(this.reloadOptionsGroupBox);
            this.firmwareReloadGroupBox.Location = new System.Drawing.Point(10, 10);
            this.firmwareReloadGroupBox.Name = "firmwareReloadGroupBox";
            this.firmwareReloadGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.firmwareReloadGroupBox.Size = new System.Drawing.Size(545, 410);
            this.firmwareReloadGroupBox.TabIndex = 0;
            this.firmwareReloadGroupBox.Text = "Firmware Reload";
            // 
            // buttonsGroupBox
            // 
            this.buttonsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonsGroupBox.Controls.Add(this.clearButton);
            this.buttonsGroupBox.Controls.Add(this.startReloadButton);
            this.buttonsGroupBox.Location = new System.Drawing.Point(10, 349);
            this.buttonsGroupBox.Name = "buttonsGroupBox";
            this.buttonsGroupBox.Size = new System.Drawing.Size(525, 52);
            this.buttonsGroupBox.TabIndex = 3;
            this.buttonsGroupBox.TabStop = false;
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(384, 19);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(120, 23);
            this.clearButton.TabIndex = 1;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // startReloadButton
            // 
            this.startReloadButton.Enabled = false;
            this.startReloadButton.Location = new System.Drawing.Point(110, 19);
            this.startReloadButton.Name = "startReloadButton";
            this.startReloadButton.Size = new System.Drawing.Size(120, 23);
            this.startReloadButton.TabIndex = 0;
            this.startReloadButton.Text = "Start Reload";
            this.startReloadButton.UseVisualStyleBackColor = true;
            this.startReloadButton.Click += new System.EventHandler(this.StartReloadButton_Click);
            // 
            // reloadStateGroupBox
            // 
            this.reloadStateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reloadStateGroupBox.Controls.Add(this.statusTextBox);
            this.reloadStateGroupBox.Controls.Add(this.reloadActionLabel);
            this.reloadStateGroupBox.Controls.Add(this.reloadProgressBar);
            this.reloadStateGroupBox.Controls.Add(this.reloadProgressLabel);
            this.reloadStateGroupBox.Location = new System.Drawing.Point(10, 265);
            this.reloadStateGroupBox.Name = "reloadStateGroupBox";
            this.reloadStateGroupBox.Size = new System.Drawing.Size(525, 78);
            this.reloadStateGroupBox.TabIndex = 2;
            this.reloadStateGroupBox.TabStop = false;
            this.reloadStateGroupBox.Text = "State";
            // 
            // statusTextBox
            // 
            this.statusTextBox.BackColor = System.Drawing.Color.Black;
            this.statusTextBox.ForeColor = System.Drawing.Color.Lime;
            this.statusTextBox.Location = new System.Drawing.Point(110, 48);
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            this.statusTextBox.Size = new System.Drawing.Size(394, 22);
            this.statusTextBox.TabIndex = 11;
            // 
            // reloadActionLabel
            // 
            this.reloadActionLabel.AutoSize = true;
            this.reloadActionLabel.Location = new System.Drawing.Point(6, 51);
            this.reloadActionLabel.Name = "reloadActionLabel";
            this.reloadActionLabel.Size = new System.Drawing.Size(45, 16);
            this.reloadActionLabel.TabIndex = 10;
            this.reloadActionLabel.Text = "Action";
            // 
            // reloadProgressBar
            // 
            this.reloadProgressBar.Location = new System.Drawing.Point(110, 19);
            this.reloadProgressBar.Name = "reloadProgressBar";
            this.reloadProgressBar.Size = new System.Drawing.Size(394, 23);
            this.reloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.reloadProgressBar.TabIndex = 8;
            // 
            // reloadProgressLabel
            // 
            this.reloadProgressLabel.AutoSize = true;
            this.reloadProgressLabel.Location = new System.Drawing.Point(6, 22);
            this.reloadProgressLabel.Name = "reloadProgressLabel";
            this.reloadProgressLabel.Size = new System.Drawing.Size(63, 16);
            this.reloadProgressLabel.TabIndex = 9;
            this.reloadProgressLabel.Text = "Progress";
            // 
            // infoGroupBox
            // 
            this.infoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.infoGroupBox.Controls.Add(this.infoGridView);
            this.infoGroupBox.Location = new System.Drawing.Point(10, 119);
            this.infoGroupBox.Name = "infoGroupBox";
            this.infoGroupBox.Size = new System.Drawing.Size(525, 140);
            this.infoGroupBox.TabIndex = 1;
            this.infoGroupBox.TabStop = false;
            this.infoGroupBox.Text = "Reload Information";
            // 
            // infoGridView
            // 
            this.infoGridView.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.infoGridView.AllowUserToAddRows = false;
            this.infoGridView.AllowUserToDeleteRows = false;
            this.infoGridView.AllowUserToResizeColumns = false;
            this.infoGridView.AllowUserToResizeRows = false;
            this.infoGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.infoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.infoGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.infoGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnFileInfo,
            this.BootKernelInfoColumn,
            this.ApplicationInfoColumn,
            this.fillColumn});
            this.infoGridView.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.infoGridView.Location = new System.Drawing.Point(10, 21);
            this.infoGridView.MultiSelect = false;
            this.infoGridView.Name = "infoGridView";
            this.infoGridView.ReadOnly = true;
            this.infoGridView.RowHeadersWidth = 100;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.infoGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.infoGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            this.infoGridView.ShowEditingIcon = false;
            this.infoGridView.Size = new System.Drawing.Size(494, 111);
            this.infoGridView.TabIndex = 0;
            // 
            // ColumnFileInfo
            // 
            this.ColumnFileInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnFileInfo.HeaderText = "File Info";
            this.ColumnFileInfo.Name = "ColumnFileInfo";
            this.ColumnFileInfo.ReadOnly = true;
            this.ColumnFileInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnFileInfo.Width = 125;
            // 
            // BootKernelInfoColumn
            // 
            this.BootKernelInfoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BootKernelInfoColumn.HeaderText = "Boot Kernel";
            this.BootKernelInfoColumn.Name = "BootKernelInfoColumn";
            this.BootKernelInfoColumn.ReadOnly = true;
            this.BootKernelInfoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BootKernelInfoColumn.Width = 125;
            // 
            // ApplicationInfoColumn
            // 
            this.ApplicationInfoColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ApplicationInfoColumn.HeaderText = "Application";
            this.ApplicationInfoColumn.Name = "ApplicationInfoColumn";
            this.ApplicationInfoColumn.ReadOnly = true;
            this.ApplicationInfoColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ApplicationInfoColumn.Width = 125;
            // 
            // fillColumn
            // 
            this.fillColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fillColumn.HeaderText = "";
            this.fillColumn.Name = "fillColumn";
            this.fillColumn.ReadOnly = true;
            this.fillColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // reloadOptionsGroupBox
            // 
            this.reloadOptionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reloadOptionsGroupBox.Controls.Add(this.baudLabel);
            this.reloadOptionsGroupBox.Controls.Add(this.baudRateSelectComboBox);
            this.reloadOptionsGroupBox.Controls.Add(this.baudRateLabel);
            this.reloadOptionsGroupBox.Controls.Add(this.comPortSelectComboBox);
            this.reloadOptionsGroupBox.Controls.Add(this.portLabel);
            this.reloadOptionsGroupBox.Controls.Add(this.searchFileButton);
            this.reloadOptionsGroupBox.Controls.Add(this.reloadFileInput);
            this.reloadOptionsGroupBox.Controls.Add(this.reloadFileLabel);
            this.reloadOptionsGroupBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.reloadOptionsGroupBox.Location = new System.Drawing.Point(10, 32);
            this.reloadOptionsGroupBox.Name = "reloadOptionsGroupBox";
            this.reloadOptionsGroupBox.Size = new System.Drawing.Size(525, 81);
            this.reloadOptionsGroupBox.TabIndex = 0;
            this.reloadOptionsGroupBox.TabStop = false;
            this.reloadOptionsGroupBox.Text = "Options";
            // 
            // baudLabel
            // 
            this.baudLabel.AutoSize = true;
            this.baudLabel.Location = new System.Drawing.Point(442, 54);
            this.baudLabel.Name = "baudLabel";
            this.baudLabel.Size = new System.Drawing.Size(40, 16);
            this.baudLabel.TabIndex = 2;
            this.baudLabel.Text = "Baud";
            // 
            // baudRateSelectComboBox
            // 
            this.baudRateSelectComboBox.FormattingEnabled = true;
            this.baudRateSelectComboBox.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.baudRateSelectComboBox.Location = new System.Drawing.Point(315, 51);
            this.baudRateSelectComboBox.Name = "baudRateSelectComboBox";
            this.baudRateSelectComboBox.Size = new System.Drawing.Size(121, 24);
            this.baudRateSelectComboBox.TabIndex = 1;
            this.baudRateSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.baudRateSelectComboBox_SelectedIndexChanged);
            // 
            // baudRateLabel
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.Location = new System.Drawing.Point(251, 54);
            this.baudRateLabel.Name = "baudRateLabel";
            this.baudRateLabel.Size = new System.Drawing.Size(72, 16);
            this.baudRateLabel.TabIndex = 1;
            this.baudRateLabel.Text = "Baud Rate";
            // 
            // comPortSelectComboBox
            // 
            this.comPortSelectComboBox.FormattingEnabled = true;
            this.comPortSelectComboBox.Location = new System.Drawing.Point(109, 51);
            this.comPortSelectComboBox.Name = "comPortSelectComboBox";
            this.comPortSelectComboBox.Size = new System.Drawing.Size(121, 24);
            this.comPortSelectComboBox.TabIndex = 1;
            this.comPortSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.ComPortSelectComboBox_SelectedIndexChanged);
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new System.Drawing.Point(6, 54);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(32, 16);
            this.portLabel.TabIndex = 1;
            this.portLabel.Text = "Port";
            // 
            // searchFileButton
            // 
            this.searchFileButton.Location = new System.Drawing.Point(442, 17);
            this.searchFileButton.Name = "searchFileButton";
            this.searchFileButton.Size = new System.Drawing.Size(62, 23);
            this.searchFileButton.TabIndex = 0;
            this.searchFileButton.Text = "Browse...";
            this.searchFileButton.UseVisualStyleBackColor = true;
            this.searchFileButton.Click += new System.EventHandler(this.SearchFileButton_Click);
            // 
            // reloadFileInput
            // 
            this.reloadFileInput.Location = new System.Drawing.Point(110, 19);
            this.reloadFileInput.Name = "reloadFileInput";
            this.reloadFileInput.ReadOnly = true;
            this.reloadFileInput.Size = new System.Drawing.Size(326, 22);
            this.reloadFileInput.TabIndex = 0;
            this.reloadFileInput.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ReloadFileInput_MouseDoubleClick);
            // 
            // reloadFileLabel
            // 
            this.reloadFileLabel.AutoSize = true;
            this.reloadFileLabel.Location = new System.Drawing.Point(6, 22);
            this.reloadFileLabel.Name = "reloadFileLabel";
            this.reloadFileLabel.Size = new System.Drawing.Size(88, 16);
            this.reloadFileLabel.TabIndex = 0;
            this.reloadFileLabel.Text = "Firmware File";
            // 
            // FirmwareReloadCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.firmwareReloadGroupBox);
            this.Name = "FirmwareReloadCtrl";
            this.Size = new System.Drawing.Size(565, 430);
            this.firmwareReloadGroupBox.ResumeLayout(false);
            this.buttonsGroupBox.ResumeLayout(false);
            this.reloadStateGroupBox.ResumeLayout(false);
            this.reloadStateGroupBox.PerformLayout();
            this.infoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoGridView)).EndInit();
            this.reloadOptionsGroupBox.ResumeLayout(false);
            this.reloadOptionsGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
