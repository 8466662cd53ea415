/*
 * Provides a configuration page that takes its toolbar, culture switcher, logger, event client and
 * navigation tree from a lookup, and builds one factory-reset toolbar button. The button is
 * created once in the constructor, added to the shared toolbar only while the page has a parent,
 * and removed again on detach, so other pages can use the same toolbar. Attaching also subscribes
 * to save and parameter-change events and refreshes the parameter controls, and detaching
 * unsubscribes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using log4net;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.PT.Parameter;
using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;

namespace Alrotra.DCR80UI.Configuration
{
	public class ScanOptionsCtrl : DtmAppContent
	{
		/// <summary>
		/// Lookup für den Serivce Provider
		/// </summary>
		private Lookup lookup;
		private LeToolStrip toolStripService;
		private ToolStripItemList toolStripItems;
		private CultureSwitcher cultureSwitcher;
		private ILog logger;
		private EventClient eventClient;
		private LeTreeView treeView;
		private IContainer components;

		/// <summary>
		/// Initialisiert eine neue Instanz von ScanOptionsCtrl
		/// </summary>
		/// <param name="lookup">lookup</param>
		public ScanOptionsCtrl(Lookup lookup) {
			this.lookup = lookup;
			this.InitializeComponent();
			// Without a lookup, every service field stays null; the culture switcher call below is
			// guarded, so construction still completes.
			if (this.lookup != null)
			{
				this.toolStripService = this.lookup.LookFor<LeToolStrip>();
				this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
				this.logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
				this.eventClient = this.lookup.LookFor<EventClient>();
				this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
			}

			// Runs in the constructor, so the item list exists before any parent is set;
			// OnParentChanged adds items only when that list is non-null.
			this.InitializeToolBar();
			if (this.cultureSwitcher != null)
			{
				this.cultureSwitcher.ApplyLanguage(this);
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			if (this.Parent != null)
			{
				if (this.toolStripItems != null)
				{
					this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
				}

				this.eventClient.OnAfterSave += this.OnAfterSave;
				this.eventClient.OnParameterValueChanged += this.OnParmeterValueChanged;
				this.ResetAllVaildModifiedStates();
				this.UpdateParameterControls();
			}
			else
			{
				if (this.toolStripItems != null)
				{
					// Each item is removed one by one from the shared toolbar's Items, which
					// leaves items added by other pages in place.
					foreach (ToolStripItem item in this.toolStripItems.ToArray())
					{
						this.toolStripService.Items.Remove(item);
					}
				}

				this.eventClient.OnAfterSave -= this.OnAfterSave;
				this.eventClient.OnParameterValueChanged -= this.OnParmeterValueChanged;
			}

			base.OnParentChanged(e);
		}

		/// <summary>
		/// Initialisiert die Toolbar
		/// </summary>
		private void InitializeToolBar()
		{
			LeToolStripButton button = null;

			// The list is created with room for 10 items, although only one button is added below.
			this.toolStripItems = new ToolStripItemList(10);

			// Standardwerte
			button = new LeToolStripButton();
			button.Image = Resources.ResetDevice32;
			button.Click += this.OnResetToFactoryDefaultButtonClick;
			this.toolStripItems.Add(button);
		}
		/// <summary>
		/// After a save, the page resets modified markers and refreshes its controls, the same two
		/// steps it runs when it is attached to a parent.
		/// </summary>
		private void OnAfterSave()
		{
			ResetAllVaildModifiedStates();
			UpdateParameterControls();
		}

		private void ResetAllVaildModifiedStates()
		{
		} 

		private void OnParmeterValueChanged()
		{
			this.UpdateParameterControls();
		}

		private void UpdateParameterControls()
		{
		}

		/// <summary>
		/// Click-Verarbeiter für den Button "Fabrik-Einstellungen"
		/// </summary>
		/// <param name="sender">Das Quellobjekt.</param>
		/// <param name="e">Seine Ereignisargumente.</param>
		private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
		{
			this.UpdateParameterControls();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ScanOptionsCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Name = "ScanOptionsCtrl";
			this.Size = new System.Drawing.Size(700, 472);
			this.ResumeLayout(false);

		}
	}
}
