namespace Alrotra.PlutoUI.Fields
{
    partial class SFEditorInfoCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SFEditorInfoCtrl));
            this.m_lblXPos = new System.Windows.Forms.Label();
            this.m_lblYPos = new System.Windows.Forms.Label();
            this.m_lblAngle = new System.Windows.Forms.Label();
            this.m_lblRadius = new System.Windows.Forms.Label();
            this.m_txtXPos = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblTip = new System.Windows.Forms.Label();
            this.m_lblUnitX = new System.Windows.Forms.Label();
            this.m_txtYPos = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtAngle = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtRadius = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblUnitY = new System.Windows.Forms.Label();
            this.m_lblUnitAngle = new System.Windows.Forms.Label();
            this.m_lblUnitRadius = new System.Windows.Forms.Label();
            this.m_lblTip2 = new System.Windows.Forms.Label();
            this.m_lblUnitYg = new System.Windows.Forms.Label();
            this.m_txtYgPos = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblUnitXg = new System.Windows.Forms.Label();
            this.m_txtXgPos = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblXgPos = new System.Windows.Forms.Label();
            this.m_lblYgPos = new System.Windows.Forms.Label();
            this.m_globalPanel = new System.Windows.Forms.Panel();
            this.m_globalPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblXPos
            // 
            resources.ApplyResources(this.m_lblXPos, "m_lblXPos");
            this.m_lblXPos.Name = "m_lblXPos";
            // 
            // m_lblYPos
            // 
            resources.ApplyResources(this.m_lblYPos, "m_lblYPos");
            this.m_lblYPos.Name = "m_lblYPos";
            // 
            // m_lblAngle
            // 
            resources.ApplyResources(this.m_lblAngle, "m_lblAngle");
            this.m_lblAngle.Name = "m_lblAngle";
            // 
            // m_lblRadius
            // 
            resources.ApplyResources(this.m_lblRadius, "m_lblRadius");
            this.m_lblRadius.Name = "m_lblRadius";
            // 
            // m_txtXPos
            // 
            resources.ApplyResources(this.m_txtXPos, "m_txtXPos");
            this.m_txtXPos.Name = "m_txtXPos";
            this.m_txtXPos.ReadOnly = true;
            // 
            // m_lblTip
            // 
            resources.ApplyResources(this.m_lblTip, "m_lblTip");
            this.m_lblTip.Name = "m_lblTip";
            // 
            // m_lblUnitX
            // 
            resources.ApplyResources(this.m_lblUnitX, "m_lblUnitX");
            this.m_lblUnitX.Name = "m_lblUnitX";
            // 
            // m_txtYPos
            // 
            resources.ApplyResources(this.m_txtYPos, "m_txtYPos");
            this.m_txtYPos.Name = "m_txtYPos";
            this.m_txtYPos.ReadOnly = true;
            // 
            // m_txtAngle
            // 
            resources.ApplyResources(this.m_txtAngle, "m_txtAngle");
            this.m_txtAngle.Name = "m_txtAngle";
            this.m_txtAngle.ReadOnly = true;
            // 
            // m_txtRadius
            // 
            resources.ApplyResources(this.m_txtRadius, "m_txtRadius");
            this.m_txtRadius.Name = "m_txtRadius";
            this.m_txtRadius.ReadOnly = true;
            // 
            // m_lblUnitY
            // 
            resources.ApplyResources(this.m_lblUnitY, "m_lblUnitY");
            this.m_lblUnitY.Name = "m_lblUnitY";
            // 
            // m_lblUnitAngle
            // 
            resources.ApplyResources(this.m_lblUnitAngle, "m_lblUnitAngle");
            this.m_lblUnitAngle.Name = "m_lblUnitAngle";
            // 
            // m_lblUnitRadius
            // 
            resources.ApplyResources(this.m_lblUnitRadius, "m_lblUnitRadius");
            this.m_lblUnitRadius.Name = "m_lblUnitRadius";
            // 
            // m_lblTip2
            // 
            resources.ApplyResources(this.m_lblTip2, "m_lblTip2");
            this.m_lblTip2.Name = "m_lblTip2";
            // 
            // m_lblUnitYg
            // 
            resources.ApplyResources(this.m_lblUnitYg, "m_lblUnitYg");
            this.m_lblUnitYg.Name = "m_lblUnitYg";
            // 
            // m_txtYgPos
            // 
            resources.ApplyResources(this.m_txtYgPos, "m_txtYgPos");
            this.m_txtYgPos.Name = "m_txtYgPos";
            this.m_txtYgPos.ReadOnly = true;
            // 
            // m_lblUnitXg
            // 
            resources.ApplyResources(this.m_lblUnitXg, "m_lblUnitXg");
            this.m_lblUnitXg.Name = "m_lblUnitXg";
            // 
            // m_txtXgPos
            // 
            resources.ApplyResources(this.m_txtXgPos, "m_txtXgPos");
            this.m_txtXgPos.Name = "m_txtXgPos";
            this.m_txtXgPos.ReadOnly = true;
            // 
            // m_lblXgPos
            // 
            resources.ApplyResources(this.m_lblXgPos, "m_lblXgPos");
            this.m_lblXgPos.Name = "m_lblXgPos";
            // 
            // m_lblYgPos
            // 
            resources.ApplyResources(this.m_lblYgPos, "m_lblYgPos");
            this.m_lblYgPos.Name = "m_lblYgPos";
            // 
            // m_globalPanel
            // 
            this.m_globalPanel.Controls.Add(this.m_lblYgPos);
            this.m_globalPanel.Controls.Add(this.m_txtYgPos);
            this.m_globalPanel.Controls.Add(this.m_lblUnitYg);
            this.m_globalPanel.Controls.Add(this.m_lblUnitXg);
            this.m_globalPanel.Controls.Add(this.m_txtXgPos);
            this.m_globalPanel.Controls.Add(this.m_lblXgPos);
            this.m_globalPanel.Controls.Add(this.m_lblTip2);
            resources.ApplyResources(this.m_globalPanel, "m_globalPanel");
            this.m_globalPanel.Name = "m_globalPanel";
            // 
            // SFEditorInfoCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_globalPanel);
            this.Controls.Add(this.m_lblUnitRadius);
            this.Controls.Add(this.m_lblUnitAngle);
            this.Controls.Add(this.m_lblUnitY);
            this.Controls.Add(this.m_txtRadius);
            this.Controls.Add(this.m_txtAngle);
            this.Controls.Add(this.m_txtYPos);
            this.Controls.Add(this.m_lblUnitX);
            this.Controls.Add(this.m_lblTip);
            this.Controls.Add(this.m_txtXPos);
            this.Controls.Add(this.m_lblRadius);
            this.Controls.Add(this.m_lblXPos);
            this.Controls.Add(this.m_lblAngle);
            this.Controls.Add(this.m_lblYPos);
            this.Name = "SFEditorInfoCtrl";
            this.m_globalPanel.ResumeLayout(false);
            this.m_globalPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_lblXPos;
        private System.Windows.Forms.Label m_lblRadius;
        private System.Windows.Forms.Label m_lblAngle;
        private System.Windows.Forms.Label m_lblYPos;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtXPos;
        private System.Windows.Forms.Label m_lblTip;
        private System.Windows.Forms.Label m_lblUnitX;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtYPos;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtAngle;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtRadius;
        private System.Windows.Forms.Label m_lblUnitY;
        private System.Windows.Forms.Label m_lblUnitAngle;
        private System.Windows.Forms.Label m_lblUnitRadius;
        
        private System.Windows.Forms.Label m_lblTip2;
        private System.Windows.Forms.Label m_lblUnitYg;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtYgPos;
        private System.Windows.Forms.Label m_lblUnitXg;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtXgPos;
        private System.Windows.Forms.Label m_lblXgPos;
        private System.Windows.Forms.Label m_lblYgPos;
        private System.Windows.Forms.Panel m_globalPanel;
    }
}
