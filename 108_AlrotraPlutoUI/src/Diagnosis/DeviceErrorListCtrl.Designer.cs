namespace Alrotra.PlutoUI.Diagnosis
{
    partial class DeviceErrorListCtrl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceErrorListCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            m_gbDeviceErrorList = new Ixmerix.UIControlLibrary.LeGroupBox();
            m_gbLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            m_SelectDateTo = new System.Windows.Forms.ComboBox();
            m_lblFilterTimeSlot = new System.Windows.Forms.Label();
            m_lblHourCounter = new System.Windows.Forms.Label();
            m_tbHourCounter = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            m_panel = new System.Windows.Forms.Panel();
            m_errorListGrid = new Ixmerix.UIControlLibrary.LeDataGridView();
            this.colErrorTime = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colErrorCode = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colErrorRelation = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colErrorMessage = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.colErrorAction = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            m_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            m_dataTable = new System.Data.DataTable();
            m_message = new System.Windows.Forms.Label();
            m_lblDateTo = new System.Windows.Forms.Label();
            m_SelectDateFrom = new System.Windows.Forms.ComboBox();
            m_lblDateFrom = new System.Windows.Forms.Label();
            m_btFilterReset = new System.Windows.Forms.Button();
            m_btFilterOK = new System.Windows.Forms.Button();
            this.dataGridViewAutoFilterTextBoxColumn1 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn2 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn3 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn4 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            this.dataGridViewAutoFilterTextBoxColumn5 = new DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn();
            m_gbDeviceErrorList.SuspendLayout();
            m_gbLayout.SuspendLayout();
            m_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_errorListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_dataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gbDeviceErrorList
            // 
            resources.ApplyResources(m_gbDeviceErrorList, "m_gbDeviceErrorList");
            m_gbDeviceErrorList.Controls.Add(m_gbLayout);
            m_gbDeviceErrorList.Name = "m_gbDeviceErrorList";
            // 
            // m_gbLayout
            // 
            m_gbLayout.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(m_gbLayout, "m_gbLayout");
            m_gbLayout.Controls.Add(m_SelectDateTo, 4, 1);
            m_gbLayout.Controls.Add(m_lblFilterTimeSlot, 0, 1);
            m_gbLayout.Controls.Add(m_lblHourCounter, 0, 0);
            m_gbLayout.Controls.Add(m_tbHourCounter, 1, 0);
            m_gbLayout.Controls.Add(m_panel, 0, 2);
            m_gbLayout.Controls.Add(m_lblDateTo, 3, 1);
            m_gbLayout.Controls.Add(m_SelectDateFrom, 2, 1);
            m_gbLayout.Controls.Add(m_lblDateFrom, 1, 1);
            m_gbLayout.Controls.Add(m_btFilterReset, 6, 1);
            m_gbLayout.Controls.Add(m_btFilterOK, 5, 1);
            m_gbLayout.Name = "m_gbLayout";
            // 
            // m_SelectDateTo
            // 
            m_SelectDateTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_SelectDateTo.FormattingEnabled = true;
            resources.ApplyResources(m_SelectDateTo, "m_SelectDateTo");
            m_SelectDateTo.Name = "m_SelectDateTo";
            // 
            // m_lblFilterTimeSlot
            // 
            resources.ApplyResources(m_lblFilterTimeSlot, "m_lblFilterTimeSlot");
            m_lblFilterTimeSlot.Name = "m_lblFilterTimeSlot";
            // 
            // m_lblHourCounter
            // 
            resources.ApplyResources(m_lblHourCounter, "m_lblHourCounter");
            m_lblHourCounter.Name = "m_lblHourCounter";
            // 
            // m_tbHourCounter
            // 
            m_tbHourCounter.BackColor = System.Drawing.Color.FromArgb(210, 210, 210);
            m_gbLayout.SetColumnSpan(m_tbHourCounter, 4);
            resources.ApplyResources(m_tbHourCounter, "m_tbHourCounter");
            m_tbHourCounter.Name = "m_tbHourCounter";
            m_tbHourCounter.ReadOnly = true;
            // 
            // m_panel
            // 
            m_gbLayout.SetColumnSpan(m_panel, 8);
            m_panel.Controls.Add(m_errorListGrid);
            m_panel.Controls.Add(m_message);
            resources.ApplyResources(m_panel, "m_panel");
            m_panel.Name = "m_panel";
            // 
            // m_errorListGrid
            // 
            m_errorListGrid.AllowUserToAddRows = false;
            m_errorListGrid.AllowUserToDeleteRows = false;
            m_errorListGrid.AllowUserToResizeRows = false;
            m_errorListGrid.AutoGenerateColumns = false;
            m_errorListGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            m_errorListGrid.BackgroundColor = System.Drawing.Color.FromArgb(202, 205, 208);
            m_errorListGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(229, 230, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            m_errorListGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            m_errorListGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_errorListGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colErrorTime,
            this.colErrorCode,
            this.colErrorRelation,
            this.colErrorMessage,
            this.colErrorAction});
            m_errorListGrid.DataSource = m_bindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(202, 205, 208);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            m_errorListGrid.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(m_errorListGrid, "m_errorListGrid");
            m_errorListGrid.EnableHeadersVisualStyles = false;
            m_errorListGrid.MultiSelect = false;
            m_errorListGrid.Name = "m_errorListGrid";
            m_errorListGrid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            m_errorListGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            m_errorListGrid.RowHeadersVisible = false;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            m_errorListGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            m_errorListGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            m_errorListGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            m_errorListGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(m_errorListGrid_CellPainting);
            // 
            // colErrorTime
            // 
            this.colErrorTime.AutomaticSortingEnabled = false;
            this.colErrorTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colErrorTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.colErrorTime.FilteringEnabled = false;
            resources.ApplyResources(this.colErrorTime, "colErrorTime");
            this.colErrorTime.Name = "colErrorTime";
            this.colErrorTime.ReadOnly = true;
            this.colErrorTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colErrorTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colErrorCode
            // 
            this.colErrorCode.AutomaticSortingEnabled = false;
            this.colErrorCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colErrorCode, "colErrorCode");
            this.colErrorCode.Name = "colErrorCode";
            this.colErrorCode.ReadOnly = true;
            this.colErrorCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colErrorCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colErrorRelation
            // 
            this.colErrorRelation.AutomaticSortingEnabled = false;
            this.colErrorRelation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.colErrorRelation, "colErrorRelation");
            this.colErrorRelation.Name = "colErrorRelation";
            this.colErrorRelation.ReadOnly = true;
            this.colErrorRelation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colErrorRelation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colErrorMessage
            // 
            this.colErrorMessage.AutomaticSortingEnabled = false;
            this.colErrorMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colErrorMessage.FilteringEnabled = false;
            resources.ApplyResources(this.colErrorMessage, "colErrorMessage");
            this.colErrorMessage.Name = "colErrorMessage";
            this.colErrorMessage.ReadOnly = true;
            this.colErrorMessage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colErrorMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colErrorAction
            // 
            this.colErrorAction.AutomaticSortingEnabled = false;
            this.colErrorAction.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colErrorAction.FilteringEnabled = false;
            resources.ApplyResources(this.colErrorAction, "colErrorAction");
            this.colErrorAction.Name = "colErrorAction";
            this.colErrorAction.ReadOnly = true;
            this.colErrorAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colErrorAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_bindingSource
            // 
            m_bindingSource.DataSource = m_dataTable;
            // 
            // m_message
            // 
            resources.ApplyResources(m_message, "m_message");
            m_message.Name = "m_message";
            // 
            // m_lblDateTo
            // 
            resources.ApplyResources(m_lblDateTo, "m_lblDateTo");
            m_lblDateTo.Name = "m_lblDateTo";
            // 
            // m_SelectDateFrom
            // 
            m_SelectDateFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_SelectDateFrom.FormattingEnabled = true;
            resources.ApplyResources(m_SelectDateFrom, "m_SelectDateFrom");
            m_SelectDateFrom.Name = "m_SelectDateFrom";
            m_SelectDateFrom.SelectedIndexChanged += new System.EventHandler(m_SelectDateFrom_SelectedIndexChanged);
            // 
            // m_lblDateFrom
            // 
            resources.ApplyResources(m_lblDateFrom, "m_lblDateFrom");
            m_lblDateFrom.Name = "m_lblDateFrom";
            // 
            // m_btFilterReset
            // 
            resources.ApplyResources(m_btFilterReset, "m_btFilterReset");
            m_btFilterReset.Name = "m_btFilterReset";
            m_btFilterReset.UseVisualStyleBackColor = true;
            m_btFilterReset.Click += new System.EventHandler(m_btFilterReset_Click);
            // 
            // m_btFilterOK
            // 
            resources.ApplyResources(m_btFilterOK, "m_btFilterOK");
            m_btFilterOK.Name = "m_btFilterOK";
            m_btFilterOK.UseVisualStyleBackColor = true;
            m_btFilterOK.Click += new System.EventHandler(m_btFilterOK_Click);
            // 
            // dataGridViewAutoFilterTextBoxColumn1
            // 
            this.dataGridViewAutoFilterTextBoxColumn1.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewAutoFilterTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewAutoFilterTextBoxColumn1.FilteringEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn1, "dataGridViewAutoFilterTextBoxColumn1");
            this.dataGridViewAutoFilterTextBoxColumn1.Name = "dataGridViewAutoFilterTextBoxColumn1";
            this.dataGridViewAutoFilterTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn2
            // 
            this.dataGridViewAutoFilterTextBoxColumn2.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn2, "dataGridViewAutoFilterTextBoxColumn2");
            this.dataGridViewAutoFilterTextBoxColumn2.Name = "dataGridViewAutoFilterTextBoxColumn2";
            this.dataGridViewAutoFilterTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn3
            // 
            this.dataGridViewAutoFilterTextBoxColumn3.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn3, "dataGridViewAutoFilterTextBoxColumn3");
            this.dataGridViewAutoFilterTextBoxColumn3.Name = "dataGridViewAutoFilterTextBoxColumn3";
            this.dataGridViewAutoFilterTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn4
            // 
            this.dataGridViewAutoFilterTextBoxColumn4.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewAutoFilterTextBoxColumn4.FilteringEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn4, "dataGridViewAutoFilterTextBoxColumn4");
            this.dataGridViewAutoFilterTextBoxColumn4.Name = "dataGridViewAutoFilterTextBoxColumn4";
            this.dataGridViewAutoFilterTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewAutoFilterTextBoxColumn5
            // 
            this.dataGridViewAutoFilterTextBoxColumn5.AutomaticSortingEnabled = false;
            this.dataGridViewAutoFilterTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewAutoFilterTextBoxColumn5.FilteringEnabled = false;
            resources.ApplyResources(this.dataGridViewAutoFilterTextBoxColumn5, "dataGridViewAutoFilterTextBoxColumn5");
            this.dataGridViewAutoFilterTextBoxColumn5.Name = "dataGridViewAutoFilterTextBoxColumn5";
            this.dataGridViewAutoFilterTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoFilterTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DeviceErrorListCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(m_gbDeviceErrorList);
            this.Name = "DeviceErrorListCtrl";
            m_gbDeviceErrorList.ResumeLayout(false);
            m_gbLayout.ResumeLayout(false);
            m_gbLayout.PerformLayout();
            m_panel.ResumeLayout(false);
            m_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_errorListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_dataTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox m_gbDeviceErrorList;
        private Ixmerix.UIControlLibrary.LeDataGridView m_errorListGrid;
        private System.Windows.Forms.Label m_message;
        private BidirectionalMap<uint, string> timestampMap;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbLayout;
        private System.Windows.Forms.Panel m_panel;
        private System.Windows.Forms.Label m_lblHourCounter;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbHourCounter;
        private System.Windows.Forms.BindingSource m_bindingSource;
        private System.Data.DataTable m_dataTable;
        private System.Windows.Forms.Label m_lblFilterTimeSlot;
        private System.Windows.Forms.Label m_lblDateFrom;
        private System.Windows.Forms.Label m_lblDateTo;
        private System.Windows.Forms.ComboBox m_SelectDateFrom;
        private System.Windows.Forms.ComboBox m_SelectDateTo;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colErrorTime;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colErrorCode;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colErrorRelation;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colErrorMessage;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn colErrorAction;
        private System.Windows.Forms.Button m_btFilterOK;
        private System.Windows.Forms.Button m_btFilterReset;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn1;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn2;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn3;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn4;
        private DataGridViewAutoFilter.DataGridViewAutoFilterTextBoxColumn dataGridViewAutoFilterTextBoxColumn5;
    }
}
