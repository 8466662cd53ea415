/*
 * Shows a read-only, unwrapped text dump of the objects given to the constructor, localized
 * through a CultureSwitcher found via the optional lookup.
 */
using Telnelin.Common.Diagnostic;
using Telnelin.I18N;
using Telnelin.Services;
using System.Linq;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public class DataDumpView : DtmAppContentBase
	{
		private Lookup m_lookup;

		private CultureSwitcher m_cultureSwitcher;

		private object[] _objects;

		private System.ComponentModel.IContainer components = null;

		private RichTextBox rtb_dump;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DataDumpView(Lookup lookup, params object[] parameter)
		{
			m_lookup = lookup;
			if (m_lookup != null)
			{
				m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
			}

			this.InitializeComponent();
			if (m_cultureSwitcher != null)
			{
				// Runs after InitializeComponent so the controls it localizes exist; it is skipped
				// when there is no lookup or no switcher.
				m_cultureSwitcher.ApplyLanguage(this);
			}

			_objects = parameter.ToArray();
			UpdateDump();
		}

		private void UpdateDump()
		{
			// Dumps are appended in argument order with no separator, and this runs only once,
			// from the constructor.
			foreach (var obj in _objects)
			{
				rtb_dump.AppendText(ObjectDumper.Dump(obj));
			}
		}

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

		private void InitializeComponent()
		{
			rtb_dump = new RichTextBox();
			SuspendLayout();
			// 
			// rtb_dump
			// 
			rtb_dump.BackColor = System.Drawing.SystemColors.Window;
			rtb_dump.Dock = DockStyle.Fill;
			rtb_dump.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			rtb_dump.Location = new System.Drawing.Point(10, 10);
			rtb_dump.Name = "rtb_dump";
			rtb_dump.ReadOnly = true;
			rtb_dump.Size = new System.Drawing.Size(425, 323);
			rtb_dump.TabIndex = 0;
			rtb_dump.Text = "";
			rtb_dump.WordWrap = false;
			// 
			// DataDumpView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(rtb_dump);
			Name = "DataDumpView";
			Padding = new Padding(10);
			Size = new System.Drawing.Size(445, 343);
			ResumeLayout(false);
		}
	}
}
