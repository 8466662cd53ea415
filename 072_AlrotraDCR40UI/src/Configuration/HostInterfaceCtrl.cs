/*
 * Shows the host interface page, binding five serial-port selectors and two protocol controls to
 * named device parameters through the ParameterControlService inherited from ConfigBaseCtrl. The
 * base constructor runs first, so the service exists before InitializeComponent creates the
 * controls and the two group initializers bind them. While attached to a parent the page listens
 * for save and value-change events from the event client.
 */
using Ixmerix.UIControlLibrary;
using System;
using Les = Telnelin.Services;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class HostInterfaceCtrl : ConfigBaseCtrl
    {

        #region Construction and Termination
        /// <summary>
        /// Binding must follow InitializeComponent, since the parameter controls are null until it
        /// creates them.
        /// </summary>
        public HostInterfaceCtrl(Les.Lookup lookup) : base(lookup)
        {
            InitializeComponent();

            InitializeSerialSettingsGroupBox();
            InitializePacketProtocolSettingsGroupBox();
        }
        #endregion //Construction and Termination


        #region Protected Methods
        /// <summary>
        /// Handlers are attached and modified states reset before base.OnParentChanged adds the
        /// toolbar items.
        /// </summary>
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
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }
        #endregion //Protected Methods

        #region Private Methods

        private void InitializeSerialSettingsGroupBox()
        {
            // Replaces the group title set in the designer with the resource text.
            serialSettingsGroupBox.Text = Properties.Resources.serialSettings;
            ParameterControlService.InitParameterControl(baudRateCtrl, "communications.rs232.baud_rate", "Baud");
            ParameterControlService.InitParameterControl(dataBitsCtrl, "communications.rs232.data_bits");
            ParameterControlService.InitParameterControl(parityCtrl, "communications.rs232.parity");
            ParameterControlService.InitParameterControl(stopBitsCtrl, "communications.rs232.stop_bits");
            ParameterControlService.InitParameterControl(flowControlCtrl, "communications.rs232.flow_control");

        }
        private void InitializePacketProtocolSettingsGroupBox()
        {
            packetProtocolGroupBox.Text = Properties.Resources.packetProtocolSettings;

            // The third argument, given here as ms and above as Baud, is passed only for these two
            // parameters.
            ParameterControlService.InitParameterControl(
                packetReceiveTimeoutCtrl, 
                "protocol.timing.packet_receive_timeout", 
                "ms");

            ParameterControlService.InitParameterControl(protocolModeCtrl, "communications.communication_protocol.protocol_mode");
        }

        #endregion //Private Methods
    }
}
