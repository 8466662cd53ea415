/*
 * Mirrors a device's live diagnosis parameters onto a graphical device control and a few read-only
 * text fields. The constructor pulls services from the Lookup, subscribes to connection changes,
 * binds the five text parameter controls to the model service selected as "Diagnosis", and applies
 * the current language. While the panel is Active, it listens for parameter value changes and for
 * the adapter's data-exchange flag, marshals each event to the UI thread, and sends each parameter
 * by its raw path to the matching indicator or text box. Deactivation removes both handlers. The
 * power indicator follows the transaction service connection, connection events and the adapter's
 * exchanging-data flag, and the operating-mode text shows "-" whenever the panel is unpowered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alrotra.MC6040;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.TransactionService;
using Telnelin.Parameter;
using Telnelin.ModelDataService;
using Telnelin.I18N;
using Telnelin.Help;
using Telnelin.LogService;
using log4net;
using Alrotra.Serial.TransactionService;

namespace Alrotra.MC6040UI.Diagnosis
{
    public class VirtualDevice : DtmAppContent
    {
        private ISerialTransactionService m_TransactionService;
        private Lookup m_Lookup;
        private ILog m_Logger;
        private EventClient m_EventClient;
        /// <summary>
        /// Model service selected by the name "Diagnosis"; when it is null, InitializeBinding skips
        /// all binding, but OnActiveStateChanged reads its ParamContainer directly.
        /// </summary>
        private IModelDataService m_DiagnosisService;
        private MC6040DataAdapter m_Mc6040Adapter;

        /// <summary>
        /// Supplies the language used for the mode and message texts; a null value only skips
        /// ApplyLanguage in the constructor.
        /// </summary>
        private CultureSwitcher m_CultureSwitcher;

        //  Konstruktoren
        // ================================================================
        public VirtualDevice(Lookup lookup)
            : base(lookup)
        {
            // With a null lookup no service is resolved and every field stays null; the controls
            // are still created, and InitializeBinding returns early.
            if (lookup != null)
            {
                m_Lookup = lookup;

                m_TransactionService = m_Lookup.LookFor<ISerialTransactionService>();
                m_Logger = m_Lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                m_EventClient = m_Lookup.LookFor<EventClient>();
                m_DiagnosisService = ModelServiceSelector.LookFor(m_Lookup, "Diagnosis");
                m_Mc6040Adapter = m_Lookup.LookFor<MC6040DataAdapter>();
                // This subscription is not tied to the Active state, so connection changes reach
                // the power indicator even while the panel is inactive.
                m_EventClient.ConnectionStateChanged += OnConnectionStateChanged;
                m_CultureSwitcher = m_Lookup.LookFor<CultureSwitcher>();
            }

            // Must run before InitializeBinding, which sets Id and Unit on the parameter controls
            // created here.
            InitializeComponent();

            this.Dock = System.Windows.Forms.DockStyle.Fill;

            InitializeBinding();
            // Runs last so that the language is applied to controls that already exist and are
            // bound.
            if (m_CultureSwitcher != null)
                m_CultureSwitcher.ApplyLanguage(this);
        }

        /// <summary>
        /// Called when the data exchange state of the adapter changed.
        /// </summary>
        private void m_Mc6040Adapter_ExchangingDataChanged()
        {
            // The adapter's event may arrive on another thread, so it goes through
            // SyncUpdatePowerState; an adapter that is exchanging data counts as powered.
            SyncUpdatePowerState(m_Mc6040Adapter.IsExchangingData());
        }

        /// <summary>
        /// Initializes the binding.
        /// </summary>
        private void InitializeBinding()
        {
            if (m_DiagnosisService == null)
                return;

            // For each control, the Id is set before BindParamCtrl so that the binding knows which
            // parameter to attach, and the edit box is then made read-only because the panel only
            // displays values.
            m_tpcOpMode.Id = MC6040.Constants.ParamOpMode;
            m_DiagnosisService.BindParamCtrl(m_tpcOpMode);
            m_tpcOpMode.EditCtrl.ReadOnly = true;
            
            m_tpcOpHours.Id = MC6040.Constants.ParamOpHours;
            m_DiagnosisService.BindParamCtrl(m_tpcOpHours);
            m_tpcOpHours.EditCtrl.ReadOnly = true;

            m_tpcVoltage.Id = MC6040.Constants.ParamVoltage;
            m_DiagnosisService.BindParamCtrl(m_tpcVoltage);
            m_tpcVoltage.EditCtrl.ReadOnly = true;
            // The unit labels are fixed strings and are not switched with the language.
            m_tpcVoltage.Unit.Text = "V";
            
            m_tpcTemperature.Id = MC6040.Constants.ParamTemperature;
            m_DiagnosisService.BindParamCtrl(m_tpcTemperature);
            m_tpcTemperature.EditCtrl.ReadOnly = true;
            m_tpcTemperature.Unit.Text = "°C";

            m_tpcMutTimer.Id = MC6040.Constants.ParamMutTimer;
            m_DiagnosisService.BindParamCtrl(m_tpcMutTimer);
            m_tpcMutTimer.EditCtrl.ReadOnly = true;
        }

        //  kommunikation
        // ================================================================
        protected override void OnActiveStateChanged(EventArgs e)
        {
            base.OnActiveStateChanged(e);

            // Refreshes the power state from the live connection on every activation change,
            // before any handlers are attached.
            UpdatePowerState(m_TransactionService.Connected);

            if (Active)
            {
                // Handlers are attached only while Active, so a hidden panel does no UI work; they
                // must be attached before FireAllParametersChanged so that the replay of every
                // current value reaches the handler and fills all fields at once.
                m_Mc6040Adapter.ExchangingDataChanged += m_Mc6040Adapter_ExchangingDataChanged;
                m_DiagnosisService.ParamContainer.ParameterValueChanged += Synch_ParamContainer_ParameterValueChanged;
                m_DiagnosisService.ParamContainer.FireAllParametersChanged();
            }
            else
            {
                // Mirrors the subscriptions above; removing a handler that was never added does
                // nothing for a C# event.
                m_Mc6040Adapter.ExchangingDataChanged -= m_Mc6040Adapter_ExchangingDataChanged;
                m_DiagnosisService.ParamContainer.ParameterValueChanged -= Synch_ParamContainer_ParameterValueChanged;
            }
        }

        /// <summary>
        /// Called when [parameter value changed].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void Synch_ParamContainer_ParameterValueChanged(IParameter parameter)
        {
            // Invoke blocks the calling thread until the UI thread has applied the value, so
            // values are applied in the order they were raised.
            if (this.InvokeRequired)
                this.Invoke(new Action(() => ParamContainer_ParameterValueChanged(parameter)));
            else
                ParamContainer_ParameterValueChanged(parameter);
        }
        
        /// <summary>
        /// Called when [parameter value changed].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        private void ParamContainer_ParameterValueChanged(IParameter parameter)
        {
            // <-> sensor ///////////////////////////////////////////////////
            if (parameter.ID.RawPath == Constants.ParamReadyForReset)
            {
                // Flags are derived as LongData.Value > 0: a value of 1 gives true, while 0 or any
                // negative value gives false. Every boolean branch below uses the same rule.
                virtualDeviceCtrl1.Ready = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // reset
            else if (parameter.ID.RawPath == Constants.ParamReset)
            {
                virtualDeviceCtrl1.Reset = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // muting enable
            else if (parameter.ID.RawPath == Constants.ParamMutingEnable)
            {
                virtualDeviceCtrl1.MutingEnable = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // bws ossd 
            else if (parameter.ID.RawPath == Constants.ParamBwsOssd)
            {
                virtualDeviceCtrl1.BwsOssd = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // sensor 1
            else if (parameter.ID.RawPath == Constants.ParamSensor1)
            {
                virtualDeviceCtrl1.Sensor1 = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // dip switch master
            else if (parameter.ID.RawPath == Constants.ParamDipSwMaster)
            {
                // Stores the master value, then rebuilds the mode text from both switch values,
                // each cast to byte. If only the master changed, the slave value from its last
                // event is used, which is 0 before any event.
                virtualDeviceCtrl1.Dip1 = (int)parameter.Data.GetLookup().LookFor<LongData>().Value;

                // While no data is being exchanged, the switch values are not shown as a mode, and
                // "-" is displayed instead.
                if (m_Mc6040Adapter.IsExchangingData())
                    m_tbOpMode.Text = MC6040DataTool.MapModeToString((byte)virtualDeviceCtrl1.Dip1, (byte)virtualDeviceCtrl1.Dip2, m_CultureSwitcher.Language);
                else
                    m_tbOpMode.Text = "-";
            }
            // dip switch slave
            else if (parameter.ID.RawPath == Constants.ParamDipSwSlave)
            {
                // The same step for the slave switch, so that the mode text reflects whichever of
                // the two changed last.
                virtualDeviceCtrl1.Dip2 = (int)parameter.Data.GetLookup().LookFor<LongData>().Value;

                if(m_Mc6040Adapter.IsExchangingData())
                    m_tbOpMode.Text = MC6040DataTool.MapModeToString((byte)virtualDeviceCtrl1.Dip1, (byte)virtualDeviceCtrl1.Dip2, m_CultureSwitcher.Language);
                else
                    m_tbOpMode.Text = "-";
            }
            // -> actuator //////////////////////////////////////////////////
            else if (parameter.ID.RawPath == Constants.ParamDisplay)
            {
                // The graphical control receives the raw display string, while the message box
                // shows the localized text mapped from that code, or "-" when the mapping returns
                // null.
                virtualDeviceCtrl1.Display = parameter.Data.StringValue;

                m_tbMessage.Text = MC6040DataTool.GetMessageBySafeCode(parameter.Data.StringValue, m_CultureSwitcher.Language) ?? "-";
            }
            // ms1
            else if (parameter.ID.RawPath == Constants.ParamMS1)
            {
                virtualDeviceCtrl1.Ms1 = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // ms2
            else if (parameter.ID.RawPath == Constants.ParamMS2)
            {
                virtualDeviceCtrl1.Ms2 = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // ms3
            else if (parameter.ID.RawPath == Constants.ParamMS3)
            {
                virtualDeviceCtrl1.Ms3 = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // ms4
            else if (parameter.ID.RawPath == Constants.ParamMS4)
            {
                virtualDeviceCtrl1.Ms4 = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // ossd
            else if (parameter.ID.RawPath == Constants.ParamOssd)
            {
                virtualDeviceCtrl1.Ossd = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // wa
            else if (parameter.ID.RawPath == Constants.ParamWa)
            {
                virtualDeviceCtrl1.Wa = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // error
            else if (parameter.ID.RawPath == Constants.ParamError)
            {
                virtualDeviceCtrl1.Error = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // muting
            else if (parameter.ID.RawPath == Constants.ParamMuting)
            {
                virtualDeviceCtrl1.Muting = (parameter.Data.GetLookup().LookFor<LongData>().Value > 0);
            }
            // op hours
            else if (parameter.ID.RawPath == Constants.ParamOpHours)
            {   
                // The numeric readouts copy StringValue straight into the bound edit box, so the
                // text matches the latest event even before the binding refreshes.
                m_tpcOpHours.EditCtrl.Text = parameter.Data.StringValue;
            }
            // voltage
            else if (parameter.ID.RawPath == Constants.ParamVoltage)
            {
                m_tpcVoltage.EditCtrl.Text = parameter.Data.StringValue;
            }
            // temperature
            else if (parameter.ID.RawPath == Constants.ParamTemperature)
            {
                m_tpcTemperature.EditCtrl.Text = parameter.Data.StringValue;
            }
            // mut timer
            else if (parameter.ID.RawPath == Constants.ParamMutTimer)
            {
                m_tpcMutTimer.EditCtrl.Text = parameter.Data.StringValue;
            }
            // mut timer abs
            else if (parameter.ID.RawPath == Constants.ParamMutTimerAbs)
            {               
            }
            // op mode
            else if (parameter.ID.RawPath == Constants.ParamOpMode)
            {
                // This field shows the device's own mode parameter, separate from m_tbOpMode,
                // which is computed from the DIP switch values.
                m_tpcOpMode.EditCtrl.Text = parameter.Data.StringValue;
            }
        }

        /// <summary>
        /// Called when [connection state changed].
        /// </summary>
        /// <param name="e">The <see cref="ConnectionStateChangedEventArgs"/> instance containing the event data.</param>
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Calls UpdatePowerState directly, without the InvokeRequired check that
            // SyncUpdatePowerState performs.
            UpdatePowerState(e.Connected);
        }

        /// <summary>
        /// Sync update power state.
        /// </summary>
        /// <param name="powered">if set to <c>true</c> [powered].</param>
        private void SyncUpdatePowerState(bool powered)
        {
            // The Invoke variant of UpdatePowerState, used for adapter events that may not come
            // from the UI thread.
            if (this.InvokeRequired)
                this.Invoke(new Action(() => UpdatePowerState(powered)));
            else
                UpdatePowerState(powered);
        }

        /// <summary>
        /// Updates the state of the power.
        /// </summary>
        /// <param name="powered">if set to <c>true</c> [powered].</param>
        private void UpdatePowerState(bool powered)
        {
            virtualDeviceCtrl1.Power = powered;

            if (!powered)
            {
                // Clears only the mode text on power loss; restoring power does not refill it, and
                // it is written again only on the next DIP switch change.
                m_tbOpMode.Text = "-";
            }
        }

        /// <summary>
        /// Raises the <see cref="E:Parent.Changed"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            // Hides the parent app panel's action area each time the panel is attached, and only
            // when that app panel is known.
            if (this.Parent != null)
            {
                // hide App Content's action area
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base class runs its own
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VirtualDevice));
            this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_tbMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.virtualDeviceCtrl1 = new Alrotra.MC6040UI.Diagnosis.VirtualDeviceCtrl();
            this.label2 = new System.Windows.Forms.Label();
            this.m_tbOpMode = new System.Windows.Forms.TextBox();
            this.m_tpcOpMode = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_tpcTemperature = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_tpcMutTimer = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_tpcVoltage = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.m_tpcOpHours = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.leGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // leGroupBox1
            // 
            this.leGroupBox1.Controls.Add(this.m_tbMessage);
            this.leGroupBox1.Controls.Add(this.label1);
            this.leGroupBox1.Controls.Add(this.virtualDeviceCtrl1);
            this.leGroupBox1.Controls.Add(this.label2);
            this.leGroupBox1.Controls.Add(this.m_tbOpMode);
            this.leGroupBox1.Controls.Add(this.m_tpcOpMode);
            this.leGroupBox1.Controls.Add(this.m_tpcTemperature);
            this.leGroupBox1.Controls.Add(this.m_tpcMutTimer);
            this.leGroupBox1.Controls.Add(this.m_tpcVoltage);
            this.leGroupBox1.Controls.Add(this.m_tpcOpHours);
            resources.ApplyResources(this.leGroupBox1, "leGroupBox1");
            this.leGroupBox1.Name = "leGroupBox1";
            // 
            // m_tbMessage
            // 
            resources.ApplyResources(this.m_tbMessage, "m_tbMessage");
            this.m_tbMessage.Name = "m_tbMessage";
            this.m_tbMessage.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // virtualDeviceCtrl1
            // 
            resources.ApplyResources(this.virtualDeviceCtrl1, "virtualDeviceCtrl1");
            this.virtualDeviceCtrl1.BwsOssd = false;
            this.virtualDeviceCtrl1.Dip1 = 0;
            this.virtualDeviceCtrl1.Dip2 = 0;
            this.virtualDeviceCtrl1.Error = false;
            this.virtualDeviceCtrl1.Ms1 = false;
            this.virtualDeviceCtrl1.Ms2 = false;
            this.virtualDeviceCtrl1.Ms3 = false;
            this.virtualDeviceCtrl1.Ms4 = false;
            this.virtualDeviceCtrl1.Muting = false;
            this.virtualDeviceCtrl1.MutingEnable = false;
            this.virtualDeviceCtrl1.Name = "virtualDeviceCtrl1";
            this.virtualDeviceCtrl1.Ossd = false;
            this.virtualDeviceCtrl1.Power = false;
            this.virtualDeviceCtrl1.Ready = false;
            this.virtualDeviceCtrl1.Reset = false;
            this.virtualDeviceCtrl1.Sensor1 = false;
            this.virtualDeviceCtrl1.Wa = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_tbOpMode
            // 
            resources.ApplyResources(this.m_tbOpMode, "m_tbOpMode");
            this.m_tbOpMode.Name = "m_tbOpMode";
            this.m_tbOpMode.ReadOnly = true;
            // 
            // m_tpcOpMode
            // 
            resources.ApplyResources(this.m_tpcOpMode, "m_tpcOpMode");
            this.m_tpcOpMode.BackColor = System.Drawing.Color.Transparent;
            this.m_tpcOpMode.BindHelpToControl = false;
            this.m_tpcOpMode.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpcOpMode.EditCtrl.Location")));
            this.m_tpcOpMode.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpcOpMode.EditCtrl.ReadOnly = true;
            this.m_tpcOpMode.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpcOpMode.EditCtrl.Size")));
            this.m_tpcOpMode.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpcOpMode.EditCtrl.TabIndex")));
            this.m_tpcOpMode.MaxByteCnt = ((long)(2147483647));
            this.m_tpcOpMode.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpcOpMode.Name = "m_tpcOpMode";
            this.m_tpcOpMode.ParamCtrlEnabled = true;
            this.m_tpcOpMode.ParamStatusLeft = 170;
            // 
            // m_tpcTemperature
            // 
            resources.ApplyResources(this.m_tpcTemperature, "m_tpcTemperature");
            this.m_tpcTemperature.BackColor = System.Drawing.Color.Transparent;
            this.m_tpcTemperature.BindHelpToControl = false;
            this.m_tpcTemperature.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpcTemperature.EditCtrl.Location")));
            this.m_tpcTemperature.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpcTemperature.EditCtrl.ReadOnly = true;
            this.m_tpcTemperature.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpcTemperature.EditCtrl.Size")));
            this.m_tpcTemperature.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpcTemperature.EditCtrl.TabIndex")));
            this.m_tpcTemperature.MaxByteCnt = ((long)(2147483647));
            this.m_tpcTemperature.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpcTemperature.Name = "m_tpcTemperature";
            this.m_tpcTemperature.ParamCtrlEnabled = true;
            this.m_tpcTemperature.ParamStatusLeft = 170;
            // 
            // m_tpcMutTimer
            // 
            resources.ApplyResources(this.m_tpcMutTimer, "m_tpcMutTimer");
            this.m_tpcMutTimer.BackColor = System.Drawing.Color.Transparent;
            this.m_tpcMutTimer.BindHelpToControl = false;
            this.m_tpcMutTimer.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpcMutTimer.EditCtrl.Location")));
            this.m_tpcMutTimer.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpcMutTimer.EditCtrl.ReadOnly = true;
            this.m_tpcMutTimer.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpcMutTimer.EditCtrl.Size")));
            this.m_tpcMutTimer.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpcMutTimer.EditCtrl.TabIndex")));
            this.m_tpcMutTimer.MaxByteCnt = ((long)(2147483647));
            this.m_tpcMutTimer.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpcMutTimer.Name = "m_tpcMutTimer";
            this.m_tpcMutTimer.ParamCtrlEnabled = true;
            this.m_tpcMutTimer.ParamStatusLeft = 170;
            // 
            // m_tpcVoltage
            // 
            resources.ApplyResources(this.m_tpcVoltage, "m_tpcVoltage");
            this.m_tpcVoltage.BackColor = System.Drawing.Color.Transparent;
            this.m_tpcVoltage.BindHelpToControl = false;
            this.m_tpcVoltage.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpcVoltage.EditCtrl.Location")));
            this.m_tpcVoltage.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpcVoltage.EditCtrl.ReadOnly = true;
            this.m_tpcVoltage.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpcVoltage.EditCtrl.Size")));
            this.m_tpcVoltage.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpcVoltage.EditCtrl.TabIndex")));
            this.m_tpcVoltage.MaxByteCnt = ((long)(2147483647));
            this.m_tpcVoltage.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpcVoltage.Name = "m_tpcVoltage";
            this.m_tpcVoltage.ParamCtrlEnabled = true;
            this.m_tpcVoltage.ParamStatusLeft = 170;
            // 
            // m_tpcOpHours
            // 
            resources.ApplyResources(this.m_tpcOpHours, "m_tpcOpHours");
            this.m_tpcOpHours.BackColor = System.Drawing.Color.Transparent;
            this.m_tpcOpHours.BindHelpToControl = false;
            this.m_tpcOpHours.EditCtrl.Location = ((System.Drawing.Point)(resources.GetObject("m_tpcOpHours.EditCtrl.Location")));
            this.m_tpcOpHours.EditCtrl.Name = "m_txtEditCtrl";
            this.m_tpcOpHours.EditCtrl.ReadOnly = true;
            this.m_tpcOpHours.EditCtrl.Size = ((System.Drawing.Size)(resources.GetObject("m_tpcOpHours.EditCtrl.Size")));
            this.m_tpcOpHours.EditCtrl.TabIndex = ((int)(resources.GetObject("m_tpcOpHours.EditCtrl.TabIndex")));
            this.m_tpcOpHours.MaxByteCnt = ((long)(2147483647));
            this.m_tpcOpHours.MinimumSize = new System.Drawing.Size(0, 24);
            this.m_tpcOpHours.Name = "m_tpcOpHours";
            this.m_tpcOpHours.ParamCtrlEnabled = true;
            this.m_tpcOpHours.ParamStatusLeft = 170;
            // 
            // VirtualDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leGroupBox1);
            this.Name = "VirtualDevice";
            this.leGroupBox1.ResumeLayout(false);
            this.leGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
        /// <summary>
        /// Graphical device view that receives every boolean indicator, both DIP switch values, the
        /// display code and the power state.
        /// </summary>
        private VirtualDeviceCtrl virtualDeviceCtrl1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the mode text computed from the two DIP switch values, or "-" while unpowered or
        /// not exchanging data.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbOpMode;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_tpcOpHours;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_tpcTemperature;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_tpcVoltage;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_tpcMutTimer;
        private Ixmerix.UIControlLibrary.TextParamCtrl m_tpcOpMode;
        /// <summary>
        /// Shows the localized message for the current display code, or "-" when the code has no
        /// mapping.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbMessage;
        private System.Windows.Forms.Label label2;
    }
}
