using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelmeVioUI.Maintenance
{
    partial class FirmwareReloadCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            firmwareReloadGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            buttonsGroupBox = new GroupBox();
            clearButton = new Button();
            startReloadButton = new Button();
            reloadStateGroupBox = new GroupBox();
            statusTextBox = new TextBox();
            reloadActionLabel = new Label();
            reloadProgressBar = new ProgressBar();
            reloadProgressLabel = new Label();
            infoGroupBox = new GroupBox();
            infoGridView = new DataGridView();
            reloadOptionsGroupBox = new GroupBox();
            baudLabel = new Label();
            baudRateSelectComboBox = new ComboBox();
            baudRateLabel = new Label();
            comPortSelectComboBox = new ComboBox();
            portLabel = new Label();
            searchFileButton = new Button();
            reloadFileInput = new TextBox();
            reloadFileLabel = new Label();
            openReloadFileDialog = new OpenFileDialog();
            ColumnFileInfo = new DataGridViewTextBoxColumn();
            ApplicationInfoColumn = new DataGridViewTextBoxColumn();
            fillColumn = new DataGridViewTextBoxColumn();
            firmwareReloadGroupBox.SuspendLayout();
            buttonsGroupBox.SuspendLayout();
            reloadStateGroupBox.SuspendLayout();
            infoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(infoGridView)).BeginInit();
            reloadOptionsGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // firmwareReloadGroupBox
            // 
            firmwareReloadGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            firmwareReloadGroupBox.Controls.Add(buttonsGroupBox);
            firmwareReloadGroupBox.Controls.Add(reloadStateGroupBox);
            firmwareReloadGroupBox.Controls.Add(infoGroupBox);
            firmwareReloadGroupBox.Controls.Add(reloadOptionsGroupBox);
            firmwareReloadGroupBox.Location = new Point(10, 10);
            firmwareReloadGroupBox.Name = "firmwareReloadGroupBox";
            firmwareReloadGroupBox.Padding = new Padding(2);
            firmwareReloadGroupBox.Size = new Size(545, 410);
            firmwareReloadGroupBox.TabIndex = 0;
            firmwareReloadGroupBox.Text = "Firmware Reload";
            // 
            // buttonsGroupBox
            // 
            buttonsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            buttonsGroupBox.Controls.Add(clearButton);
            buttonsGroupBox.Controls.Add(startReloadButton);
            buttonsGroupBox.Location = new Point(10, 349);
            buttonsGroupBox.Name = "buttonsGroupBox";
            buttonsGroupBox.Size = new Size(525, 52);
            buttonsGroupBox.TabIndex = 3;
            buttonsGroupBox.TabStop = false;
            // 
            // clearButton
            // 
            clearButton.Location = new Point(384, 19);
            clearButton.Name = "clearButton";
            clearButton.Size = new Size(120, 23);
            clearButton.TabIndex = 1;
            clearButton.Text = "Clear";
            clearButton.UseVisualStyleBackColor = true;
            clearButton.Click += new EventHandler(ClearButton_Click);
            // 
            // startReloadButton
            // 
            startReloadButton.Enabled = false;
            startReloadButton.Location = new Point(110, 19);
            startReloadButton.Name = "startReloadButton";
            startReloadButton.Size = new Size(120, 23);
            startReloadButton.TabIndex = 0;
            startReloadButton.Text = "Start Reload";
            startReloadButton.UseVisualStyleBackColor = true;
            startReloadButton.Click += new EventHandler(StartReloadButton_Click);
            // 
            // reloadStateGroupBox
            // 
            reloadStateGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            reloadStateGroupBox.Controls.Add(statusTextBox);
            reloadStateGroupBox.Controls.Add(reloadActionLabel);
            reloadStateGroupBox.Controls.Add(reloadProgressBar);
            reloadStateGroupBox.Controls.Add(reloadProgressLabel);
            reloadStateGroupBox.Location = new Point(10, 265);
            reloadStateGroupBox.Name = "reloadStateGroupBox";
            reloadStateGroupBox.Size = new Size(525, 78);
            reloadStateGroupBox.TabIndex = 2;
            reloadStateGroupBox.TabStop = false;
            reloadStateGroupBox.Text = "State";
            // 
            // statusTextBox
            // 
            statusTextBox.BackColor = Color.Black;
            statusTextBox.ForeColor = Color.Lime;
            statusTextBox.Location = new Point(110, 48);
            statusTextBox.Name = "statusTextBox";
            statusTextBox.ReadOnly = true;
            statusTextBox.Size = new Size(394, 20);
            statusTextBox.TabIndex = 11;
            // 
            // reloadActionLabel
            // 
            reloadActionLabel.AutoSize = true;
            reloadActionLabel.Location = new Point(6, 51);
            reloadActionLabel.Name = "reloadActionLabel";
            reloadActionLabel.Size = new Size(37, 13);
            reloadActionLabel.TabIndex = 10;
            reloadActionLabel.Text = "Action";
            // 
            // reloadProgressBar
            // 
            reloadProgressBar.Location = new Point(110, 19);
            reloadProgressBar.Name = "reloadProgressBar";
            reloadProgressBar.Size = new Size(394, 23);
            reloadProgressBar.Style = ProgressBarStyle.Continuous;
            reloadProgressBar.TabIndex = 8;
            // 
            // reloadProgressLabel
            // 
            reloadProgressLabel.AutoSize = true;
            reloadProgressLabel.Location = new Point(6, 22);
            reloadProgressLabel.Name = "reloadProgressLabel";
            reloadProgressLabel.Size = new Size(48, 13);
            reloadProgressLabel.TabIndex = 9;
            reloadProgressLabel.Text = "Progress";
            // 
            // infoGroupBox
            // 
            infoGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            infoGroupBox.Controls.Add(infoGridView);
            infoGroupBox.Location = new Point(10, 119);
            infoGroupBox.Name = "infoGroupBox";
            infoGroupBox.Size = new Size(525, 140);
            infoGroupBox.TabIndex = 1;
            infoGroupBox.TabStop = false;
            infoGroupBox.Text = "Reload Information";
            // 
            // infoGridView
            // 
            infoGridView.AccessibleRole = AccessibleRole.None;
            infoGridView.AllowUserToAddRows = false;
            infoGridView.AllowUserToDeleteRows = false;
            infoGridView.AllowUserToResizeColumns = false;
            infoGridView.AllowUserToResizeRows = false;
            infoGridView.BackgroundColor = Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            infoGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            infoGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            infoGridView.Columns.AddRange(new DataGridViewColumn[] { ColumnFileInfo, ApplicationInfoColumn, fillColumn });
            infoGridView.GridColor = SystemColors.ButtonShadow;
            infoGridView.Location = new Point(10, 21);
            infoGridView.MultiSelect = false;
            infoGridView.Name = "infoGridView";
            infoGridView.ReadOnly = true;
            infoGridView.RowHeadersWidth = 100;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
            infoGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            infoGridView.ShowEditingIcon = false;
            infoGridView.Size = new Size(494, 111);
            infoGridView.TabIndex = 0;
            // 
            // reloadOptionsGroupBox
            // 
            reloadOptionsGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            reloadOptionsGroupBox.Controls.Add(baudLabel);
            reloadOptionsGroupBox.Controls.Add(baudRateSelectComboBox);
            reloadOptionsGroupBox.Controls.Add(baudRateLabel);
            reloadOptionsGroupBox.Controls.Add(comPortSelectComboBox);
            reloadOptionsGroupBox.Controls.Add(portLabel);
            reloadOptionsGroupBox.Controls.Add(searchFileButton);
            reloadOptionsGroupBox.Controls.Add(reloadFileInput);
            reloadOptionsGroupBox.Controls.Add(reloadFileLabel);
            reloadOptionsGroupBox.ImeMode = ImeMode.NoControl;
            reloadOptionsGroupBox.Location = new Point(10, 32);
            reloadOptionsGroupBox.Name = "reloadOptionsGroupBox";
            reloadOptionsGroupBox.Size = new Size(525, 81);
            reloadOptionsGroupBox.TabIndex = 0;
            reloadOptionsGroupBox.TabStop = false;
            reloadOptionsGroupBox.Text = "Options";
            // 
            // baudLabel
            // 
            baudLabel.AutoSize = true;
            baudLabel.Location = new Point(442, 54);
            baudLabel.Name = "baudLabel";
            baudLabel.Size = new Size(32, 13);
            baudLabel.TabIndex = 2;
            baudLabel.Text = "Baud";
            // 
            // baudRateSelectComboBox
            // 
            baudRateSelectComboBox.FormattingEnabled = true;
            baudRateSelectComboBox.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            baudRateSelectComboBox.Location = new Point(315, 51);
            baudRateSelectComboBox.Name = "baudRateSelectComboBox";
            baudRateSelectComboBox.Size = new Size(121, 21);
            baudRateSelectComboBox.TabIndex = 1;
            baudRateSelectComboBox.SelectedIndexChanged += new EventHandler(baudRateSelectComboBox_SelectedIndexChanged);
            // 
            // baudRateLabel
            // 
            baudRateLabel.AutoSize = true;
            baudRateLabel.Location = new Point(251, 54);
            baudRateLabel.Name = "baudRateLabel";
            baudRateLabel.Size = new Size(58, 13);
            baudRateLabel.TabIndex = 1;
            baudRateLabel.Text = "Baud Rate";
            // 
            // comPortSelectComboBox
            // 
            comPortSelectComboBox.FormattingEnabled = true;
            comPortSelectComboBox.Location = new Point(109, 51);
            comPortSelectComboBox.Name = "comPortSelectComboBox";
            comPortSelectComboBox.Size = new Size(121, 21);
            comPortSelectComboBox.TabIndex = 1;
            comPortSelectComboBox.SelectedIndexChanged += new EventHandler(ComPortSelectComboBox_SelectedIndexChanged);
            // 
            // portLabel
            // 
            portLabel.AutoSize = true;
            portLabel.Location = new Point(6, 54);
            portLabel.Name = "portLabel";
            portLabel.Size = new Size(26, 13);
            portLabel.TabIndex = 1;
            portLabel.Text = "Port";
            // 
            // searchFileButton
            // 
            searchFileButton.Location = new Point(442, 17);
            searchFileButton.Name = "searchFileButton";
            searchFileButton.Size = new Size(62, 23);
            searchFileButton.TabIndex = 0;
            searchFileButton.Text = "Browse...";
            searchFileButton.UseVisualStyleBackColor = true;
            searchFileButton.Click += new EventHandler(SearchFileButton_Click);
            // 
            // reloadFileInput
            // 
            reloadFileInput.Location = new Point(110, 19);
            reloadFileInput.Name = "reloadFileInput";
            reloadFileInput.ReadOnly = true;
            reloadFileInput.Size = new Size(326, 20);
            reloadFileInput.TabIndex = 0;
            reloadFileInput.MouseDoubleClick += new MouseEventHandler(ReloadFileInput_MouseDoubleClick);
            // 
            // reloadFileLabel
            // 
            reloadFileLabel.AutoSize = true;
            reloadFileLabel.Location = new Point(6, 22);
            reloadFileLabel.Name = "reloadFileLabel";
            reloadFileLabel.Size = new Size(68, 13);
            reloadFileLabel.TabIndex = 0;
            reloadFileLabel.Text = "Firmware File";
            // 
            // ColumnFileInfo
            // 
            ColumnFileInfo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnFileInfo.HeaderText = "File Info";
            ColumnFileInfo.Name = "ColumnFileInfo";
            ColumnFileInfo.ReadOnly = true;
            ColumnFileInfo.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnFileInfo.Width = 125;
            // 
            // ApplicationInfoColumn
            // 
            ApplicationInfoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ApplicationInfoColumn.HeaderText = "Application";
            ApplicationInfoColumn.Name = "ApplicationInfoColumn";
            ApplicationInfoColumn.ReadOnly = true;
            ApplicationInfoColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            ApplicationInfoColumn.Width = 125;
            // 
            // fillColumn
            // 
            fillColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            fillColumn.HeaderText = "";
            fillColumn.Name = "fillColumn";
            fillColumn.ReadOnly = true;
            fillColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            infoGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
            // 
            // FirmwareReloadCtrl
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoScrollMinSize = new Size(560, 300);
            Controls.Add(firmwareReloadGroupBox);
            Name = "FirmwareReloadCtrl";
            Size = new Size(565, 430);
            firmwareReloadGroupBox.ResumeLayout(false);
            buttonsGroupBox.ResumeLayout(false);
            reloadStateGroupBox.ResumeLayout(false);
            reloadStateGroupBox.PerformLayout();
            infoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(infoGridView)).EndInit();
            reloadOptionsGroupBox.ResumeLayout(false);
            reloadOptionsGroupBox.PerformLayout();
            ResumeLayout(false);

        }

        private Ixmerix.UIControlLibrary.LeGroupBox firmwareReloadGroupBox;
        private GroupBox reloadOptionsGroupBox;
        private Label reloadFileLabel;
        private TextBox reloadFileInput;
        private Button searchFileButton;
        private Label portLabel;
        private ComboBox comPortSelectComboBox;
        private ComboBox baudRateSelectComboBox;
        private Label baudRateLabel;
        private GroupBox infoGroupBox;
        private DataGridView infoGridView;
        private GroupBox reloadStateGroupBox;
        private TextBox statusTextBox;
        private Label reloadActionLabel;
        private ProgressBar reloadProgressBar;
        private Label reloadProgressLabel;
        private GroupBox buttonsGroupBox;
        private Button startReloadButton;
        private Button clearButton;
        private OpenFileDialog openReloadFileDialog;
        private string _reloadFileName = string.Empty;
        private string _reloadComPort = string.Empty;
        private Label baudLabel;
        private DataGridViewTextBoxColumn ColumnFileInfo;
        private DataGridViewTextBoxColumn ApplicationInfoColumn;
        private DataGridViewTextBoxColumn fillColumn;
    }
}
