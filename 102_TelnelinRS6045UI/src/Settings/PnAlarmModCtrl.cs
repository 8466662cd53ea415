/*
 * Builds a group box of check boxes, one for each available parameter in the
 * "PnC:1.PnAlarmModASet:1" set of the PnComm model service. A box starts checked when its
 * parameter is active and holds "active". Ticking a box writes "active" or "inactive" back, but
 * only for active parameters. While the control has a parent, it listens to the event client. A
 * changed parameter marks its box Modified, and after a save all boxes go back to Available if the
 * service is no longer dirty.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.RS6045.Properties;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.RS.Common;

using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.IpControl;

#endregion

namespace Telnelin.RS6045UI.Settings
{
	public class PnAlarmModCtrl : DtmAppContent
	{
    #region Construction
        private Lookup m_lookup;
        private IModelDataService m_pnCommService;
        private CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Filled by InitializeBinding in parameter order; Parameter_ValueChanged and
        /// ResetAllModifedParamStates search it by Id.
        /// </summary>
        private List<CheckParamCtrl> m_checkParamCtrlList = new List<CheckParamCtrl>();
        private EventClient m_eventClient = null;

		public PnAlarmModCtrl(Lookup lookup)
			: base( lookup )
		{

			m_lookup = lookup;
			if ( m_lookup != null )
			{
				// Services stay null when lookup is null, and InitializeBinding then builds no
				// check boxes.
				m_pnCommService = ModelServiceSelector.LookFor(m_lookup, "PnComm");
				m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
				m_eventClient = m_lookup.LookFor<EventClient>();
			}


			InitializeComponent();

            // Must follow InitializeComponent, because it clears and fills m_alarmGBLayout, which
            // is created there.
            InitializeBinding();

			if ( m_cultureSwitcher != null )
			{
				m_cultureSwitcher.ApplyLanguage( this );
			}
		}
    #endregion

    #region OnParentChanged
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged( e );

			if ( Parent != null )
			{
				if ( m_parentAppPanel != null )
				{
					// Hides the host panel's action area on every attach, when the base class has
					// supplied that panel.
					m_parentAppPanel.ActionArea.Hide();
				}

        // Marks are cleared before subscribing, so the control starts clean each time it is shown.
        ResetAllModifedParamStates();
				if (m_eventClient != null)
				{
					// Handlers are added on attach and removed on detach, so the event client
					// calls no handlers here while the control is detached.
					m_eventClient.PnComm_ParameterValueChanged += Parameter_ValueChanged;
					m_eventClient.OnAfterSave += ResetAllModifedParamStates;
				}
			}
			else
			{
				if (m_eventClient != null)
				{
					m_eventClient.PnComm_ParameterValueChanged -= Parameter_ValueChanged;
					m_eventClient.OnAfterSave -= ResetAllModifedParamStates;
				}
			}
		}

    #endregion

    #region OnScroll

		protected override Point ScrollToControl( Control activeControl )
		{
			// Returning the current position keeps the scroll offset unchanged when a child
			// control receives focus.
			return DisplayRectangle.Location;
		}

    #endregion

        private void InitializeBinding()
        {
          if (m_pnCommService == null)
            return;

          // A missing service or set returns early and leaves the group box empty.
          IParameterSet set = m_pnCommService.GetParameterSetById("PnC:1.PnAlarmModASet:1");

          if (set == null)
            return;

          // Clearing both collections first makes a repeated call rebuild the boxes rather than
          // add duplicates.
          m_checkParamCtrlList.Clear();
          m_alarmGBLayout.Controls.Clear();
          IEnumerable<IParameter> parameterList = set.AscParameterList();
          if (parameterList == null)
            return;

          foreach (IParameter param in parameterList)
          {
            if (param.IsAvailable())
            {
              CheckParamCtrl chkCtrl = new CheckParamCtrl();
              chkCtrl.AutoSize = true;
              chkCtrl.Margin = new Padding(0, 0, 3, 3);
              // The instance-only path is the key later used to fetch the parameter again and to
              // match change events.
              chkCtrl.Id = param.ID.ToInstanceOnlyPath();
              chkCtrl.CheckBox.Text = param.Name;
              // The initial state is set before the handler is attached, so loading does not write
              // a value back.
              UpdateChkEventX(param, chkCtrl);
              chkCtrl.CheckBox.CheckedChanged += new EventHandler(EventX_CheckedChanged);
              m_checkParamCtrlList.Add(chkCtrl);
            }
          }

          foreach (CheckParamCtrl chkCtrl in m_checkParamCtrlList)
          {
            m_alarmGBLayout.Controls.Add(chkCtrl);
          }
        }

        public void UpdateChkEventX(IParameter param, CheckParamCtrl chkCtrl)
        {
          // The match is exact and case-sensitive: an inactive parameter, or the value "Active",
          // leaves the box unchecked.
          if (param != null && param.Active && param.Data.StringValue.Equals("active"))
            chkCtrl.CheckBox.Checked = true;
          else
            chkCtrl.CheckBox.Checked = false;
        }

        private void EventX_CheckedChanged(object sender, EventArgs e)
        {
          // check instance value (button <=> check of instance  
          CheckParamCtrl paramCtrl = null;
          IParameter param = null;
          CheckBox box = sender as CheckBox;
          if (box != null)
          {
            paramCtrl = (box.Parent as CheckParamCtrl);
          }
          if (paramCtrl != null)
          {
            // The parameter is fetched fresh by Id rather than cached on the control.
            param = m_pnCommService.GetParameterById(paramCtrl.Id);
          }
          if (param == null)
            return;

          // For an inactive parameter the box still toggles, but no value is written.
          if (param.Active)
          {
            if (paramCtrl.CheckBox.Checked)
              param.Data.StringValue = "active";
            else
              param.Data.StringValue = "inactive";
          }
        }

		#region Parameter_ValueChanged
		protected virtual void Parameter_ValueChanged(IParameter param)
      {
        if (param == null)
          return;
        
        string changedPath = param.ID.ToInstanceOnlyPath();
        foreach (CheckParamCtrl chkParamCtrl in m_checkParamCtrlList)
        {
          if (changedPath.Equals(chkParamCtrl.Id))
          {
            chkParamCtrl.ParamStatus.State = eParamState.Modified;
            // Only the first box whose Id matches is marked.
            break;
          }   
        }
      }
		#endregion

		private void m_alarmGBLayout_MouseEnter(object sender, EventArgs e)
		{
			Focus();
		}

		#region ResetAllModifedParamStates
		protected virtual void ResetAllModifedParamStates()
		{
			// While the service is dirty, Modified marks stay in place so that unsaved edits
			// remain visible.
			if ( !m_pnCommService.IsDirty )
			{
				foreach ( CheckParamCtrl chkParamCtrl in m_checkParamCtrlList )
				{
					chkParamCtrl.ParamStatus.State = eParamState.Available;
				}
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code

		private IContainer components;
		private AppContentLayout m_dtmAppContentLayout1;
		private LeGroupBox m_GroupBox1;
		private GroupBoxLayout m_alarmGBLayout;

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PnAlarmModCtrl));
			m_dtmAppContentLayout1 = new AppContentLayout();
			m_GroupBox1 = new LeGroupBox();
			m_alarmGBLayout = new GroupBoxLayout();
			m_dtmAppContentLayout1.SuspendLayout();
			m_GroupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// m_dtmAppContentLayout1
			// 
			resources.ApplyResources(m_dtmAppContentLayout1, "m_dtmAppContentLayout1");
			m_dtmAppContentLayout1.BackColor = Color.Transparent;
			m_dtmAppContentLayout1.Controls.Add(m_GroupBox1, 0, 0);
			m_dtmAppContentLayout1.Name = "m_dtmAppContentLayout1";
			// 
			// m_GroupBox1
			// 
			resources.ApplyResources(m_GroupBox1, "m_GroupBox1");
			m_GroupBox1.Controls.Add(m_alarmGBLayout);
			m_GroupBox1.Name = "m_GroupBox1";
			// 
			// m_alarmGBLayout
			// 
			resources.ApplyResources(m_alarmGBLayout, "m_alarmGBLayout");
			m_alarmGBLayout.BackColor = Color.Transparent;
			m_alarmGBLayout.Name = "m_alarmGBLayout";
			m_alarmGBLayout.MouseEnter += new EventHandler(m_alarmGBLayout_MouseEnter);
			// 
			// PnAlarmModCtrl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(m_dtmAppContentLayout1);
			Name = "PnAlarmModCtrl";
			m_dtmAppContentLayout1.ResumeLayout(false);
			m_dtmAppContentLayout1.PerformLayout();
			m_GroupBox1.ResumeLayout(false);
			m_GroupBox1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}

}
