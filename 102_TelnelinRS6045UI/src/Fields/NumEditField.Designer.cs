// Same class as 108's (Pluto UI) first-commit NumEditField.Designer.cs (FieldControl's NumEditField2 is this dialog); copied into RS6045UI's namespace.
using Telnelin.Geometric;
namespace Telnelin.RS6045UI.Fields
{
    partial class NumEditField
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Telnelin.RS6045UI.Fields.NumEditField));
            this.m_dgvFieldPoints = new System.Windows.Forms.DataGridView();
            this.XKoor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.YKoor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_lblXSoll = new System.Windows.Forms.Label();
            this.m_lblUnitXSoll = new System.Windows.Forms.Label();
            this.m_txtXSoll = new System.Windows.Forms.TextBox();
            this.m_lblSollPosition = new System.Windows.Forms.Label();
            this.m_lblUnitYSoll = new System.Windows.Forms.Label();
            this.m_txtYSoll = new System.Windows.Forms.TextBox();
            this.m_lblYSoll = new System.Windows.Forms.Label();
            this.m_lblDivider1 = new System.Windows.Forms.Label();
            this.m_lblIstPosition = new System.Windows.Forms.Label();
            this.m_lblUnitYIst = new System.Windows.Forms.Label();
            this.m_txtYIst = new System.Windows.Forms.TextBox();
            this.m_lblYIst = new System.Windows.Forms.Label();
            this.m_lblUnitXIst = new System.Windows.Forms.Label();
            this.m_txtXIst = new System.Windows.Forms.TextBox();
            this.m_lblXIst = new System.Windows.Forms.Label();
            this.m_lblDivider2 = new System.Windows.Forms.Label();
            this.m_btnRemove = new System.Windows.Forms.Button();
            this.m_btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFieldPoints)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvFieldPoints
            // 
            this.m_dgvFieldPoints.AllowUserToAddRows = false;
            this.m_dgvFieldPoints.AllowUserToDeleteRows = false;
            this.m_dgvFieldPoints.AllowUserToResizeColumns = false;
            this.m_dgvFieldPoints.AllowUserToResizeRows = false;
            this.m_dgvFieldPoints.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvFieldPoints.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.m_dgvFieldPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvFieldPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvFieldPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.XKoor,
            this.YKoor});
            this.m_dgvFieldPoints.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_dgvFieldPoints.EnableHeadersVisualStyles = false;
            resources.ApplyResources(this.m_dgvFieldPoints, "m_dgvFieldPoints");
            this.m_dgvFieldPoints.MultiSelect = false;
            this.m_dgvFieldPoints.Name = "m_dgvFieldPoints";
            this.m_dgvFieldPoints.RowHeadersVisible = false;
            this.m_dgvFieldPoints.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvFieldPoints.SelectionChanged += new System.EventHandler(this.DGV_SelectionChanged);
            // 
            // XKoor
            // 
            resources.ApplyResources(this.XKoor, "XKoor");
            this.XKoor.Name = "XKoor";
            // 
            // YKoor
            // 
            resources.ApplyResources(this.YKoor, "YKoor");
            this.YKoor.Name = "YKoor";
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.Click += new System.EventHandler(this.Schliessen_Click);
            // 
            // m_lblXSoll
            // 
            resources.ApplyResources(this.m_lblXSoll, "m_lblXSoll");
            this.m_lblXSoll.Name = "m_lblXSoll";
            // 
            // m_lblUnitXSoll
            // 
            resources.ApplyResources(this.m_lblUnitXSoll, "m_lblUnitXSoll");
            this.m_lblUnitXSoll.Name = "m_lblUnitXSoll";
            // 
            // m_txtXSoll
            // 
            resources.ApplyResources(this.m_txtXSoll, "m_txtXSoll");
            this.m_txtXSoll.Name = "m_txtXSoll";
            this.m_txtXSoll.TextChanged += new System.EventHandler(this.XSoll_TextChanged);
            // 
            // m_lblSollPosition
            // 
            resources.ApplyResources(this.m_lblSollPosition, "m_lblSollPosition");
            this.m_lblSollPosition.Name = "m_lblSollPosition";
            // 
            // m_lblUnitYSoll
            // 
            resources.ApplyResources(this.m_lblUnitYSoll, "m_lblUnitYSoll");
            this.m_lblUnitYSoll.Name = "m_lblUnitYSoll";
            // 
            // m_txtYSoll
            // 
            resources.ApplyResources(this.m_txtYSoll, "m_txtYSoll");
            this.m_txtYSoll.Name = "m_txtYSoll";
            this.m_txtYSoll.TextChanged += new System.EventHandler(this.YSoll_TextChanged);
            // 
            // m_lblYSoll
            // 
            resources.ApplyResources(this.m_lblYSoll, "m_lblYSoll");
            this.m_lblYSoll.Name = "m_lblYSoll";
            // 
            // m_lblDivider1
            // 
            this.m_lblDivider1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_lblDivider1, "m_lblDivider1");
            this.m_lblDivider1.Name = "m_lblDivider1";
            // 
            // m_lblIstPosition
            // 
            resources.ApplyResources(this.m_lblIstPosition, "m_lblIstPosition");
            this.m_lblIstPosition.Name = "m_lblIstPosition";
            // 
            // m_lblUnitYIst
            // 
            resources.ApplyResources(this.m_lblUnitYIst, "m_lblUnitYIst");
            this.m_lblUnitYIst.Name = "m_lblUnitYIst";
            // 
            // m_txtYIst
            // 
            this.m_txtYIst.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.m_txtYIst, "m_txtYIst");
            this.m_txtYIst.Name = "m_txtYIst";
            this.m_txtYIst.ReadOnly = true;
            // 
            // m_lblYIst
            // 
            resources.ApplyResources(this.m_lblYIst, "m_lblYIst");
            this.m_lblYIst.Name = "m_lblYIst";
            // 
            // m_lblUnitXIst
            // 
            resources.ApplyResources(this.m_lblUnitXIst, "m_lblUnitXIst");
            this.m_lblUnitXIst.Name = "m_lblUnitXIst";
            // 
            // m_txtXIst
            // 
            this.m_txtXIst.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.m_txtXIst, "m_txtXIst");
            this.m_txtXIst.Name = "m_txtXIst";
            this.m_txtXIst.ReadOnly = true;
            // 
            // m_lblXIst
            // 
            resources.ApplyResources(this.m_lblXIst, "m_lblXIst");
            this.m_lblXIst.Name = "m_lblXIst";
            // 
            // m_lblDivider2
            // 
            this.m_lblDivider2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_lblDivider2, "m_lblDivider2");
            this.m_lblDivider2.Name = "m_lblDivider2";
            // 
            // m_btnRemove
            // 
            resources.ApplyResources(this.m_btnRemove, "m_btnRemove");
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.UseVisualStyleBackColor = true;
            this.m_btnRemove.Click += new System.EventHandler(this.Remove_Click);
            // 
            // m_btnAdd
            // 
            resources.ApplyResources(this.m_btnAdd, "m_btnAdd");
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // NumEditField
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnAdd);
            this.Controls.Add(this.m_btnRemove);
            this.Controls.Add(this.m_lblDivider2);
            this.Controls.Add(this.m_lblUnitYIst);
            this.Controls.Add(this.m_txtYIst);
            this.Controls.Add(this.m_lblYIst);
            this.Controls.Add(this.m_lblUnitXIst);
            this.Controls.Add(this.m_txtXIst);
            this.Controls.Add(this.m_lblXIst);
            this.Controls.Add(this.m_lblIstPosition);
            this.Controls.Add(this.m_lblDivider1);
            this.Controls.Add(this.m_lblUnitYSoll);
            this.Controls.Add(this.m_txtYSoll);
            this.Controls.Add(this.m_lblYSoll);
            this.Controls.Add(this.m_lblUnitXSoll);
            this.Controls.Add(this.m_txtXSoll);
            this.Controls.Add(this.m_lblXSoll);
            this.Controls.Add(this.m_lblSollPosition);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_dgvFieldPoints);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumEditField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFieldPoints)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
