/*
 * Host interface settings page built on ConfigBaseCtrl. It binds the serial-line and handshake
 * editor controls to their "host_interface.*" parameter keys through the inherited
 * ParameterControlService. While parented, it forwards save and value-change events to the base
 * handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;

namespace Alrotra.DCR80UI.Configuration
{
    public partial class HostInterfaceCtrl : ConfigBaseCtrl
    {
        public HostInterfaceCtrl(Telnelin.Services.Lookup lookup)
            : base(lookup)
        {
            // The designer controls must exist before the Initialize*GroupBox calls bind them to
            // parameters.
            InitializeComponent();

            InitializeSerialSettingsGroupBox();
            InitializeHandshakeSettingsGroupBox();
        }

        /// <summary>
        /// Subscriptions are made before base.OnParentChanged adds the toolbar items. Modified
        /// states are reset each time the page is attached.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                EventClient.OnAfterSave += new Action(OnAfterSave);
                EventClient.OnParameterValueChanged += new Action(OnParmeterValueChanged);

                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= new Action(OnAfterSave);
                EventClient.OnParameterValueChanged -= new Action(OnParmeterValueChanged);
            }

            base.OnParentChanged(e);
        }

        private void InitializeSerialSettingsGroupBox()
        {
            serialSettingsGroupBox.Text = Alrotra.DCR80UI.Properties.Resources.serialSettings;

            // The baud-rate and acknowledgement time-limit bindings pass an extra string argument
            // ("Baud", "ms") that the other bindings omit.
            ParameterControlService.InitParameterControl(baudRateCtrl, "host_interface.baud_rate", "Baud");
            ParameterControlService.InitParameterControl(dataBitsCtrl, "host_interface.data_bits");
            ParameterControlService.InitParameterControl(parityCtrl, "host_interface.parity");
            ParameterControlService.InitParameterControl(stopBitsCtrl, "host_interface.stop_bits");
            ParameterControlService.InitParameterControl(flowControlCtrl, "host_interface.flow_control");
        }

        private void InitializeHandshakeSettingsGroupBox()
        {
            handshakeGroupBox.Text = Alrotra.DCR80UI.Properties.Resources.handshakeSettings;
            ParameterControlService.InitParameterControl(acknowledgementCtrl, "host_interface.acknowledgement");
            ParameterControlService.InitParameterControl(ackTimeLimitCtrl, "host_interface.ack_time_limit", "ms");
        }
    }
}
