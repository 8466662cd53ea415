namespace Telnelin.UIControlLibrary.Dialog
{
    partial class ComponentSelector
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComponentSelector));
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_lvComponents = new System.Windows.Forms.ListView();
            this.colComponent = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.m_lblTip = new System.Windows.Forms.Label();
            this.m_picBox = new System.Windows.Forms.PictureBox();
            this.m_layout = new System.Windows.Forms.TableLayoutPanel();
            this.m_layoutDescription = new System.Windows.Forms.TableLayoutPanel();
            this.m_layoutButtons = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBox)).BeginInit();
            this.m_layout.SuspendLayout();
            this.m_layoutDescription.SuspendLayout();
            this.m_layoutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // m_lvComponents
            // 
            resources.ApplyResources(this.m_lvComponents, "m_lvComponents");
            this.m_lvComponents.CheckBoxes = true;
            this.m_lvComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colComponent,
            this.colDescription});
            this.m_lvComponents.FullRowSelect = true;
            this.m_lvComponents.GridLines = true;
            this.m_lvComponents.MultiSelect = false;
            this.m_lvComponents.Name = "m_lvComponents";
            this.m_lvComponents.UseCompatibleStateImageBehavior = false;
            this.m_lvComponents.View = System.Windows.Forms.View.Details;
            // 
            // colComponent
            // 
            resources.ApplyResources(this.colComponent, "colComponent");
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // m_lblTip
            // 
            resources.ApplyResources(this.m_lblTip, "m_lblTip");
            this.m_lblTip.MinimumSize = new System.Drawing.Size(0, 49);
            this.m_lblTip.Name = "m_lblTip";
            // 
            // m_picBox
            // 
            resources.ApplyResources(this.m_picBox, "m_picBox");
            this.m_picBox.Name = "m_picBox";
            this.m_picBox.TabStop = false;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.Controls.Add(this.m_layoutDescription, 0, 0);
            this.m_layout.Controls.Add(this.m_layoutButtons, 0, 2);
            this.m_layout.Controls.Add(this.m_lvComponents, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // m_layoutDescription
            // 
            resources.ApplyResources(this.m_layoutDescription, "m_layoutDescription");
            this.m_layoutDescription.Controls.Add(this.m_picBox, 0, 0);
            this.m_layoutDescription.Controls.Add(this.m_lblTip, 1, 0);
            this.m_layoutDescription.Name = "m_layoutDescription";
            // 
            // m_layoutButtons
            // 
            resources.ApplyResources(this.m_layoutButtons, "m_layoutButtons");
            this.m_layoutButtons.Controls.Add(this.m_btnCancel, 1, 0);
            this.m_layoutButtons.Controls.Add(this.m_btnOk, 0, 0);
            this.m_layoutButtons.Name = "m_layoutButtons";
            // 
            // ComponentSelector
            // 
            this.AcceptButton = this.m_btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.Controls.Add(this.m_layout);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComponentSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.m_picBox)).EndInit();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.m_layoutDescription.ResumeLayout(false);
            this.m_layoutDescription.PerformLayout();
            this.m_layoutButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.ListView m_lvComponents;
        private System.Windows.Forms.ColumnHeader colComponent;
        private System.Windows.Forms.Label m_lblTip;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.PictureBox m_picBox;
        private System.Windows.Forms.TableLayoutPanel m_layout;
        private System.Windows.Forms.TableLayoutPanel m_layoutDescription;
        private System.Windows.Forms.TableLayoutPanel m_layoutButtons;
    }
}
