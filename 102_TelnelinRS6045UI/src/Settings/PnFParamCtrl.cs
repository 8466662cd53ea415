/*
 * A settings page that shows one numeric parameter in a group box and flags it as modified when
 * the PnComm model reports a change to its value. The constructor resolves its services from the
 * lookup, builds the widgets, binds them and then applies the current language. On attaching to a
 * parent, it hides the parent's action area, clears the modified flag and subscribes to the
 * value-change and after-save events. On detaching, it unsubscribes from both.
 */
using System;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Settings {
	public partial class PnFParamCtrl: Telnelin.UIControlLibrary.DtmAppContent {
		private Telnelin.Services.Lookup m_lookup;
		private Telnelin.ModelDataService.IModelDataService m_pnCommService;
		private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
		private Alrotra.RS.Common.EventClient m_eventClient;
		private System.ComponentModel.IContainer components;
		private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
		private Ixmerix.UIControlLibrary.LeGroupBox m_gbFAddress;
		private Ixmerix.UIControlLibrary.GroupBoxLayout m_FAddressLayout;
		private Ixmerix.UIControlLibrary.NumericParamCtrl m_numFAddress;

		public PnFParamCtrl(Telnelin.Services.Lookup lookup): base(lookup) {
			m_lookup = lookup;
			if (m_lookup != null) {
				m_pnCommService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "PnComm");
				m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
				m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
			}
			// Binding and language switching both work on the widgets created here, so this call
			// must come first.
			InitializeComponent();
			InitializeBinding();
			if (m_cultureSwitcher != null) {
				m_cultureSwitcher.ApplyLanguage(this);
			}
		}

		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			if (this.Parent != null) {
				if (m_parentAppPanel != null) {
					m_parentAppPanel.ActionArea.Hide();	// Inside the page of device parameters, do not show the "Cancel" and "Save" buttons.
				}
				// Clears any modified flag left over from an earlier display before listening for
				// new changes.
				ResetAllModifedParamStates();
				if (m_eventClient != null) {
					m_eventClient.PnComm_ParameterValueChanged += this.Parameter_ValueChanged; //订阅参数值变更事件
					m_eventClient.OnAfterSave += this.ResetAllModifedParamStates; //订阅保存事件
				}
			} else {
				// Removing the handlers on detach stops the event client from calling into a
				// control that is no longer shown.
				if (m_eventClient != null) {
					m_eventClient.PnComm_ParameterValueChanged -= this.Parameter_ValueChanged; //取消订阅参数值变更事件
					m_eventClient.OnAfterSave -= this.ResetAllModifedParamStates; //取消订阅保存事件
				}
			}
		}

		protected virtual void Parameter_ValueChanged(Telnelin.Parameter.IParameter param) {
			if (param == null) {
				return;
			}
			// Event IDs are reduced to their instance-only path so they can be compared with the
			// widget Id; only an exact match sets the flag.
			var path = Telnelin.Parameter.PathTool.ToInstanceOnlyPath(param.ID);
			if (path.Equals(m_numFAddress.Id)) {
				m_numFAddress.ParamStatus.Modified = true;
			} 
		}

		/// <summary>
		/// Reset status of all widgets to remove modified state.
		/// </summary>
		protected virtual void ResetAllModifedParamStates() {
			// While the service still holds unsaved changes, the flag stays set; it clears only
			// once the model is clean.
			if (!m_pnCommService.IsDirty) {
				m_numFAddress.ParamStatus.Modified = false;
			}
		}

		#region comp desiger
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(PnFParamCtrl));
			this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
			this.m_gbFAddress = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.m_FAddressLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
			this.m_numFAddress = new Ixmerix.UIControlLibrary.NumericParamCtrl();
			this.m_layout.SuspendLayout();
			this.m_gbFAddress.SuspendLayout();
			this.m_FAddressLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numFAddress.EditCtrl)).BeginInit();
			this.SuspendLayout();
			// 
			// m_layout
			// 
			resources.ApplyResources(this.m_layout, "m_layout");
			this.m_layout.BackColor = System.Drawing.Color.Transparent;
			this.m_layout.Controls.Add(this.m_gbFAddress, 0, 0);
			this.m_layout.Name = "m_layout";
			// 
			// m_gbFAddress
			// 
			resources.ApplyResources(this.m_gbFAddress, "m_gbFAddress");
			this.m_gbFAddress.Controls.Add(this.m_FAddressLayout);
			this.m_gbFAddress.Name = "m_gbFAddress";
			// 
			// m_FAddressLayout
			// 
			resources.ApplyResources(this.m_FAddressLayout, "m_FAddressLayout");
			this.m_FAddressLayout.BackColor = System.Drawing.Color.Transparent;
			this.m_FAddressLayout.Controls.Add(this.m_numFAddress, 0, 0);
			this.m_FAddressLayout.Name = "m_FAddressLayout";
			// 
			// m_numFAddress
			// 
			resources.ApplyResources(this.m_numFAddress, "m_numFAddress");
			this.m_numFAddress.BackColor = System.Drawing.Color.Transparent;
			this.m_numFAddress.BindHelpToControl = true;
			this.m_numFAddress.EditCtrl.AccessibleDescription = resources.GetString("m_numFAddress.EditCtrl.AccessibleDescription");
			this.m_numFAddress.EditCtrl.AccessibleName = resources.GetString("m_numFAddress.EditCtrl.AccessibleName");
			this.m_numFAddress.EditCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_numFAddress.EditCtrl.Anchor")));
			this.m_numFAddress.EditCtrl.AutoSize = ((bool)(resources.GetObject("m_numFAddress.EditCtrl.AutoSize")));
			this.m_numFAddress.EditCtrl.BackColor = System.Drawing.Color.White;
			this.m_numFAddress.EditCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_numFAddress.EditCtrl.Dock")));
			this.m_numFAddress.EditCtrl.Font = ((System.Drawing.Font)(resources.GetObject("m_numFAddress.EditCtrl.Font")));
			this.m_numFAddress.EditCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_numFAddress.EditCtrl.ImeMode")));
			this.m_numFAddress.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_numFAddress.EditCtrl.Location")));
			this.m_numFAddress.EditCtrl.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("m_numFAddress.EditCtrl.Margin")));
			this.m_numFAddress.EditCtrl.MaximumSize = ((System.Drawing.Size)(resources.GetObject("m_numFAddress.EditCtrl.MaximumSize")));
			this.m_numFAddress.EditCtrl.Name = "m_numEditCtrl";
			this.m_numFAddress.EditCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_numFAddress.EditCtrl.RightToLeft")));
			this.m_numFAddress.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_numFAddress.EditCtrl.Size")));
			this.m_numFAddress.EditCtrl.TabIndex = ((int)(resources.GetObject("m_numFAddress.EditCtrl.TabIndex")));
			this.m_numFAddress.EditCtrl.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_numFAddress.EditCtrl.TextAlign")));
			this.m_numFAddress.EditCtrl.ThousandsSeparator = ((bool)(resources.GetObject("m_numFAddress.EditCtrl.ThousandsSeparator")));
			this.m_numFAddress.EditCtrl.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_numFAddress.EditCtrl.UpDownAlign")));
			this.m_numFAddress.Name = "m_numFAddress";
			this.m_numFAddress.ParamCtrlEnabled = true;
			this.m_numFAddress.ParamStatusLeft = 250;
			// 
			// PnFParamCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_layout);
			this.Name = "PnFParamCtrl";
			this.m_layout.ResumeLayout(false);
			this.m_layout.PerformLayout();
			this.m_gbFAddress.ResumeLayout(false);
			this.m_gbFAddress.PerformLayout();
			this.m_FAddressLayout.ResumeLayout(false);
			this.m_FAddressLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numFAddress.EditCtrl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
