/*
 * A wizard page that hosts one control supplied from outside inside a panel that fills the page.
 * InitializeView swaps whatever the panel held for the new control, and Issue supplies the page's
 * text from the resource service reached via the Site.
 */
using System.Windows.Forms;
using Ade.Fdt.Container;
using Ade.Fdt.Container.XmlWrapper;
using Ade.Components;

namespace ALROTRA.Wizard
{
    public class OpenCommUIControl : System.Windows.Forms.UserControl, ISelectControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel;

        public OpenCommUIControl(System.ComponentModel.ISite site)
        {
            this.Site = site;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // The designer gives the panel a fixed position and size; docking it here makes it
            // fill the whole page instead.
            panel.Dock = DockStyle.Fill;
        }

        internal void InitializeView(Control control)
        {
            control.Dock = DockStyle.Fill;
            control.Refresh();
            // Clearing first keeps at most one hosted control in the panel at any time.
            panel.Controls.Clear();
            panel.Controls.Add(control);
        }


        #region ISelectControl Members

        public string Issue
        {
            get
            {
                ICommonResourceService2 resourceService = this.Site.GetService(typeof(ICommonResourceService2)) as ICommonResourceService2;
                return resourceService.GetString("OpenCommUI.Issue@ALROTRA.WizardResourcesStrings");                   
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Location = new System.Drawing.Point(99, 73);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(316, 227);
            this.panel.TabIndex = 0;
            // 
            // OpenCommUIControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "OpenCommUIControl";
            this.Size = new System.Drawing.Size(506, 395);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
