/*
 * Configuration panel whose event wiring follows its place in the form. When it gets a parent, it
 * subscribes to the after-save and parameter-changed events and resets all modified states; when
 * it loses its parent, it unsubscribes.
 */
using System;
using System.Windows.Forms;
using Telnelin.Services;
using System.ComponentModel;

namespace Alrotra.DCR40UI.Configuration
{
	public class DecodeCtrl : ConfigBaseCtrl
	{
		private IContainer components;
		public DecodeCtrl(Lookup lookup) : base(lookup)
		{
			InitializeComponent();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			if (Parent != null)
			{
				EventClient.OnAfterSave += OnAfterSave;
				EventClient.OnParameterValueChanged += OnParmeterValueChanged;
				ParameterControlService.ResetAllModifiedStates();
			}
			else
			{
				// Removing both handlers on detach means a panel taken out of the form stops
				// reacting to later events.
				EventClient.OnAfterSave -= OnAfterSave;
				EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
			}
			base.OnParentChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScroll = true;
			base.Name = "DecodeCtrl";
			base.Size = new System.Drawing.Size(700, 472);
			ResumeLayout(false);
		}
	}
}
