/*
 * Shows a device's identification, namely its device id, variant and software version, as three
 * read-only parameter fields in a group box. The constructor finds the diagnosis model service and
 * the culture switcher through the lookup, builds the designer layout, binds the fields and
 * applies the current language. While the page is active, it listens to the service's parameter
 * container. Activation also asks the container to fire all parameters, so the fields are filled
 * at once. Change notifications are marshalled to the UI thread and routed to the field whose
 * parameter id matches.
 */
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using Alrotra.MC6040;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alrotra.MC6040UI.Identification
{
    public class DeviceIdentData 
        : DtmAppContent
    {
        // Fields
        private Lookup m_Lookup;
        private IModelDataService m_DiagnosisService;
        private Telnelin.I18N.CultureSwitcher m_CultureSwitcher;
        private LeToolStrip m_ToolStripService;
        private EventClient m_EventClient;

        // Designer fields
        private System.ComponentModel.IContainer components = null;
        private LeGroupBox leGroupBox1;
        private GroupBoxLayout groupBoxLayout1;
        private TextParamCtrl m_tpDeviceId;
        private TextParamCtrl m_tpDeviceVariant;
        private TextParamCtrl m_tpSwVersion;

        // Constructor
        public DeviceIdentData(Lookup lookup) : base(lookup)
        {
            m_Lookup = lookup;
            if (m_Lookup != null)
            {
                // Without a lookup every service stays null, and binding and change tracking then
                // do nothing.
                m_DiagnosisService = ModelServiceSelector.LookFor(m_Lookup, "Diagnosis");
                m_CultureSwitcher = m_Lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
                m_ToolStripService = m_Lookup.LookFor<LeToolStrip>();
                m_EventClient = m_Lookup.LookFor<EventClient>();
            }   
         
            // The controls must exist before InitializeBinding sets their ids, and both steps must
            // finish before the language is applied to the complete control tree.
            InitializeComponent();
            InitializeBinding();

            // Apply language!
            if (m_CultureSwitcher != null)
                m_CultureSwitcher.ApplyLanguage(this);
        }

        private void InitializeBinding()
        {
            if (m_DiagnosisService == null)
            {
                return;
            }
            
            // Device id
            m_tpDeviceId.Id = Constants.ParamDevID;
            // Each field's Id is set before binding, so the service receives the control with its
            // id already assigned. ReadOnly is set afterwards so the user cannot edit
            // identification values.
            m_DiagnosisService.BindParamCtrl(m_tpDeviceId);
            m_tpDeviceId.EditCtrl.ReadOnly = true;
            
            // Device variant
            m_tpDeviceVariant.Id = Constants.ParamDevVariant;
            m_DiagnosisService.BindParamCtrl(m_tpDeviceVariant);
            m_tpDeviceVariant.EditCtrl.ReadOnly = true;
            
            // Software version
            m_tpSwVersion.Id = Constants.ParamSwVersion;
            m_DiagnosisService.BindParamCtrl(m_tpSwVersion);
            m_tpSwVersion.EditCtrl.ReadOnly = true;            
        }

        protected override void OnActiveStateChanged(EventArgs e)
        {
            base.OnActiveStateChanged(e);

            if (m_DiagnosisService == null)
            {
                return;
            }

            // Subscribing only while active, and detaching when inactive, keeps an inactive page
            // from handling updates. FireAllParametersChanged then replays the current values into
            // the fields.
            if (Active == true)
            {
                m_DiagnosisService.ParamContainer.ParameterValueChanged += Synch_ParamContainer_ParameterValueChanged;
                m_DiagnosisService.ParamContainer.FireAllParametersChanged();
            }
            else
            {
                m_DiagnosisService.ParamContainer.ParameterValueChanged -= Synch_ParamContainer_ParameterValueChanged;
            }
        }

        void Synch_ParamContainer_ParameterValueChanged(IParameter parameter)
        {
            // Parameter events may arrive on another thread, so Invoke runs the update on the
            // control's thread and waits until it finishes.
            if (InvokeRequired)
            {
                Invoke(new Action(() => 
                    { 
                        ParamContainer_ParameterValueChanged(parameter);
                    }));
            }
            else
            {
                ParamContainer_ParameterValueChanged(parameter);
            }
        }

        private void ParamContainer_ParameterValueChanged(IParameter parameter)
        {            
            // The ROM CRC parameter is matched here and ignored, so it never reaches a field.
            // Parameters that match none of the ids are ignored as well.
            if (parameter.ID.RawPath == Constants.ParamRomCrc) // No display of CRC value
            {

            }
            else if (parameter.ID.RawPath == Constants.ParamSwVersion)
            {
                m_tpSwVersion.EditCtrl.Text = parameter.Data.StringValue;
            }
            else if (parameter.ID.RawPath == Constants.ParamDevVariant)
            {
                m_tpDeviceVariant.EditCtrl.Text = parameter.Data.StringValue;
            }
            else if (parameter.ID.RawPath == Constants.ParamDevID)
            {
                m_tpDeviceId.EditCtrl.Text = parameter.Data.StringValue; 
            }           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box holds a layout with the three fields in rows 0 to 2 of
        /// column 0, and their texts, sizes and positions come from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceIdentData));
            this.leGroupBox1 = new LeGroupBox();
            this.groupBoxLayout1 = new GroupBoxLayout();
            this.m_tpDeviceId = new TextParamCtrl();
            this.m_tpDeviceVariant = new TextParamCtrl();
            this.m_tpSwVersion = new TextParamCtrl();
            this.leGroupBox1.SuspendLayout();
            this.groupBoxLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leGroupBox1
            // 
            resources.ApplyResources(this.leGroupBox1, "leGroupBox1");
            this.leGroupBox1.Controls.Add(this.groupBoxLayout1);
            this.leGroupBox1.Name = "leGroupBox1";
            // 
            // groupBoxLayout1
            // 
            resources.ApplyResources(this.groupBoxLayout1, "groupBoxLayout1");
            this.groupBoxLayout1.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxLayout1.Controls.Add(this.m_tpDeviceId, 0, 0);
            this.groupBoxLayout1.Controls.Add(this.m_tpDeviceVariant, 0, 1);
            this.groupBoxLayout1.Controls.Add(this.m_tpSwVersion, 0, 2);
            this.groupBoxLayout1.Name = "groupBoxLayout1";
            // 
            // m_tpDeviceId
            // 
            resources.ApplyResources(this.m_tpDeviceId, "m_tpDeviceId");
            this.m_tpDeviceId.BackColor = System.Drawing.Color.Transparent;
            this.m_tpDeviceId.BindHelpToControl = false;
            this.m_tpDeviceId.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpDeviceId.EditCtrl.Location")));
            this.m_tpDeviceId.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpDeviceId.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpDeviceId.EditCtrl.Size")));
            this.m_tpDeviceId.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpDeviceId.EditCtrl.TabIndex")));
            this.m_tpDeviceId.MaxByteCnt = 2147483647L;
            this.m_tpDeviceId.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpDeviceId.Name = "m_tpDeviceId";
            this.m_tpDeviceId.ParamCtrlEnabled = true;
            this.m_tpDeviceId.ParamStatusLeft = 250;
            // 
            // m_tpDeviceVariant
            // 
            resources.ApplyResources(this.m_tpDeviceVariant, "m_tpDeviceVariant");
            this.m_tpDeviceVariant.BackColor = System.Drawing.Color.Transparent;
            this.m_tpDeviceVariant.BindHelpToControl = false;
            this.m_tpDeviceVariant.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpDeviceVariant.EditCtrl.Location")));
            this.m_tpDeviceVariant.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpDeviceVariant.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpDeviceVariant.EditCtrl.Size")));
            this.m_tpDeviceVariant.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpDeviceVariant.EditCtrl.TabIndex")));
            this.m_tpDeviceVariant.MaxByteCnt = 2147483647L;
            this.m_tpDeviceVariant.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpDeviceVariant.Name = "m_tpDeviceVariant";
            this.m_tpDeviceVariant.ParamCtrlEnabled = true;
            this.m_tpDeviceVariant.ParamStatusLeft = 250;
            // 
            // m_tpSwVersion
            // 
            resources.ApplyResources(this.m_tpSwVersion, "m_tpSwVersion");
            this.m_tpSwVersion.BackColor = System.Drawing.Color.Transparent;
            this.m_tpSwVersion.BindHelpToControl = false;
            this.m_tpSwVersion.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpSwVersion.EditCtrl.Location")));
            this.m_tpSwVersion.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpSwVersion.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpSwVersion.EditCtrl.Size")));
            this.m_tpSwVersion.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpSwVersion.EditCtrl.TabIndex")));
            this.m_tpSwVersion.MaxByteCnt = 2147483647L;
            this.m_tpSwVersion.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpSwVersion.Name = "m_tpSwVersion";
            this.m_tpSwVersion.ParamCtrlEnabled = true;
            this.m_tpSwVersion.ParamStatusLeft = 250;
            // 
            // DeviceIdentData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leGroupBox1);
            this.Name = "DeviceIdentData";
            this.leGroupBox1.ResumeLayout(false);
            this.leGroupBox1.PerformLayout();
            this.groupBoxLayout1.ResumeLayout(false);
            this.groupBoxLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
