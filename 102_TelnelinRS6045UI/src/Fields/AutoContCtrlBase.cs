/*
 * Provides a user control with one group box, anchored to top, left and right, whose caption is
 * read and written through GroupBoxText. It exposes the group box, a service lookup and a culture
 * switcher as protected members for derived controls. The lookup constructor first runs the
 * parameterless one so the components exist, then resolves the culture switcher. With a null
 * lookup both fields stay null.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.I18N;
namespace Telnelin.RS6045UI.Fields
{
    public partial class AutoContCtrlBase : UserControl
    {
        protected Lookup m_lookup;
        /// <summary>
        /// Resolved from m_lookup in the lookup constructor. It stays null when the control is
        /// built with the parameterless constructor or a null lookup.
        /// </summary>
        protected CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Der angezeigt Text in der GroupBox.
        /// </summary>
        public string GroupBoxText
        {
            get
            {
                return m_gbMessage.Text;
            }
            set
            {
                m_gbMessage.Text = value;
            }
        }

        public AutoContCtrlBase(Lookup lookup)
            :this()
        {
            m_lookup = lookup;
            if(null != m_lookup)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }
        /// <summary>
        /// Creates a new AutoContCtrlBase.
        /// </summary>
        public AutoContCtrlBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cleans up any resources being used.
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
            this.m_gbMessage = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // m_gbMessage
            // 
            this.m_gbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gbMessage.Location = new System.Drawing.Point(8, 8);
            this.m_gbMessage.Name = "m_gbMessage";
            this.m_gbMessage.Size = new System.Drawing.Size(419, 114);
            this.m_gbMessage.TabIndex = 0;
            this.m_gbMessage.TabStop = false;
            // 
            // AutoContCtrlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbMessage);
            this.Name = "AutoContCtrlBase";
            this.Size = new System.Drawing.Size(435, 160);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        protected GroupBox m_gbMessage;
    }
}
