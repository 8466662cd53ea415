/*
 * A dialog control derived from AutoContCtrlBase that shows a message label and a marquee-style
 * progress bar inside the base class's m_gbMessage group box, next to a cancel button. The
 * constructor builds these controls from resources and then localizes them, so callers set Message
 * and reach the cancel button through BtnCancel once the object exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// Autocontur progress dialog.
    /// </summary>
    public class AutoContProgress : AutoContCtrlBase
    {
        #region Components

        /// <summary>
        /// Message label.
        /// </summary>
        protected Label m_lblMessage;

        /// <summary>
        /// InfoProgressBar
        /// </summary>
        protected InfoProgressBar m_progressBar;

        #endregion

        /// <summary>
        /// Button cancel.
        /// </summary>
        private Button m_btnCancel;

        /// <summary>
        /// Reads and writes the label text directly, so it only works after InitializeComponent has
        /// created the label.
        /// </summary>
        public string Message
        {
            get
            {
                return m_lblMessage.Text;
            }
            set
            {
                m_lblMessage.Text = value;
            }
        }

        /// <summary>
        /// The InfoProgressBar is returned as a plain ProgressBar; it starts in Marquee style.
        /// </summary>
        public ProgressBar ProgressBar
        {
            get
            {
                return m_progressBar;
            }
        }

        public Button BtnCancel
        {
            get
            {
                return m_btnCancel;
            }
        }

        /// <summary>
        /// Progress ctor.
        /// </summary>
        public AutoContProgress(Lookup lookup)
            : base(lookup)
        {
            // Runs before ApplyLanguage so the controls it creates exist when the language is
            // applied to this control.
            InitializeComponent();

            // apply the now correct language
            m_cultureSwitcher.ApplyLanguage(this);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoContProgress));
            m_btnCancel = new System.Windows.Forms.Button();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_progressBar = new Telnelin.UIControlLibrary.Progress.InfoProgressBar();
            this.m_gbMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbMessage
            // 
            this.m_gbMessage.Controls.Add(this.m_lblMessage);
            this.m_gbMessage.Controls.Add(this.m_progressBar);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_lblMessage
            // 
            resources.ApplyResources(this.m_lblMessage, "m_lblMessage");
            this.m_lblMessage.Name = "m_lblMessage";
            // 
            // m_progressBar
            // 
            resources.ApplyResources(this.m_progressBar, "m_progressBar");
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_progressBar.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btnCancel);
            this.Name = "AutoContProgress";
            this.Controls.SetChildIndex(this.m_btnCancel, 0);
            this.Controls.SetChildIndex(this.m_gbMessage, 0);
            this.m_gbMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
