/*
 * Shows a message label and a marquee progress bar inside the inherited group box m_gbMessage,
 * plus a cancel button, and exposes all three as properties for callers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;

namespace Alrotra.PlutoUI.Fields
{
	public class AutoContProgress : AutoContCtrlBase
	{
		#region Variables

		protected Label m_lblMessage;
		protected InfoProgressBar m_progressBar;
		private Button m_btnCancel;

		#endregion

		#region Properties

		public String Message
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

		#endregion

		#region Constructor

		public AutoContProgress(Lookup lookup)
			: base(lookup)
		{
			InitializeComponent();

			m_cultureSwitcher.ApplyLanguage(this);
		}

		#endregion

		#region InitializeComponent

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoContProgress));

			this.m_btnCancel = new Button();
			this.m_lblMessage = new Label();
			this.m_progressBar = new InfoProgressBar();

			m_gbMessage.SuspendLayout();
			this.SuspendLayout();

			m_gbMessage.Controls.Add(m_lblMessage);
			m_gbMessage.Controls.Add(m_progressBar);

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
			this.m_progressBar.Style = ProgressBarStyle.Marquee;
			this.m_progressBar.TextColor = SystemColors.ControlText;
			// 
			// AutoContProgress
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_btnCancel);
			this.Name = "AutoContProgress";

			this.Controls.SetChildIndex(this.m_btnCancel, 0);
			this.Controls.SetChildIndex(this.m_gbMessage, 0);

			m_gbMessage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
