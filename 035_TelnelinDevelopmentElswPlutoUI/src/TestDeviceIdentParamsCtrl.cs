/*
 * Displays the identity data of one device in a WinForms test panel. The constructor takes a
 * Lookup and resolves from it a device identity service and a culture switcher. When the control
 * gets a parent, or the Update button is clicked, UpdateValues clears both text boxes and fills
 * them again from the service's current DeviceIdentData. The left box lists the identity
 * parameters. The right box lists the communication configuration and further device data. Without
 * a service, both boxes stay empty.
 */
using Telnelin.Common.Utils;
using Telnelin.Compress;
using Telnelin.I18N;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.Services;
using Alrotra.Telegrams.RS.Common.Ident;
using Ixmerix.UIControlLibrary;
using System;
using System.Windows.Forms;


namespace Telnelin.DevelopmentElsw.PlutoUI
{
    //
    // Test zum Abfragen von DeviceIdentParams
    //
    public partial class TestDeviceIdentParamsCtrl : UserControl
    {
        /// <summary>
        /// Only the Lookup constructor sets this; with the parameterless constructor it and both
        /// fields below stay null.
        /// </summary>
        private Lookup m_lookup = null;
        /// <summary>
        /// Every value shown comes from this service; while it is null, UpdateValues leaves both
        /// text boxes empty.
        /// </summary>
        private IDeviceIdentityService<IdentParamsRsl200> m_identityService;
        /// <summary>
        /// Its Language is used to format the config time after it has been converted to local
        /// time.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;




        /// <summary>
        /// Builds only the designer layout and resolves no services, so the panel shows nothing
        /// until the Lookup constructor is used.
        /// </summary>
        public TestDeviceIdentParamsCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() first, so the designer controls exist before the services are resolved.
        /// </summary>
        public TestDeviceIdentParamsCtrl( Lookup lookup )
            : this()
        {
            m_lookup = lookup;
            // A null lookup leaves both service fields null, which UpdateValues treats as nothing
            // to show.
            if (m_lookup != null)
            {
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }



        #region Overides

        /// <summary>
        /// The refresh also runs when the control is attached again to a new parent; removal sets
        /// Parent to null and is skipped.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                UpdateValues();
            }
        }

        #endregion



        #region Private Methods

        /// <summary>
        /// Reads m_identityService.DeviceIdentData.IdentParams again for every line, so each line
        /// shows the value current at the moment it is read.
        /// </summary>
        private void UpdateValues()
        {
            // Clearing first means that, without a service, the boxes end up empty instead of
            // keeping text from an earlier call.
            identityTextBox.Text = string.Empty;
            identityTextBox2.Text = string.Empty;

            if (m_identityService != null)
            {
                // A multiline WinForms TextBox breaks lines only on "\r\n", so a bare "\n" would
                // not start a new line.
                string newLine = "\r\n";


                // Labels are padded to one width so the values line up in the Courier New font set
                // by the designer. The config time appears three ways: the raw InternalConfigTime,
                // ConfigTime converted to local time and formatted with the culture switcher's
                // Language, and ConfigTimeDisplay as the service supplies it. The Signature is
                // shown raw and again through FormatTool.FormatSignature, so the two can be
                // compared.
                string identityText = "DevFamily           : " + m_identityService.DeviceIdentData.IdentParams.DevFamily + newLine
                                    + "DevType             : " + m_identityService.DeviceIdentData.IdentParams.DevType + newLine
                                    + "ParVersion          : " + m_identityService.DeviceIdentData.IdentParams.ParVersion + newLine
                                    + "OemId               : " + m_identityService.DeviceIdentData.IdentParams.OemId + newLine
                                    + "ChecksumConfig      : " + m_identityService.DeviceIdentData.IdentParams.ChecksumConfig + newLine
                                    + "ChecksumMisc        : " + m_identityService.DeviceIdentData.IdentParams.ChecksumMisc + newLine
                                    + "ChechsumComm        : " + m_identityService.DeviceIdentData.IdentParams.ChecksumComm + newLine
                                    + "ChechsumPnComm      : " + m_identityService.DeviceIdentData.IdentParams.ChecksumPnComm + newLine
                                    + "ChechsumPnIm        : " + m_identityService.DeviceIdentData.IdentParams.ChecksumPnIm + newLine
                                    + "EthMac              : " + m_identityService.DeviceIdentData.IdentParams.EthMac + newLine
                                    + "PcMac               : " + m_identityService.DeviceIdentData.IdentParams.PcMac + newLine
                                    + "UsbMac              : " + m_identityService.DeviceIdentData.IdentParams.UsbMac + newLine
                                    + "ServiceName         : " + m_identityService.DeviceIdentData.IdentParams.ServiceName + newLine
                                    + "ServiceNameDev      : " + m_identityService.DeviceIdentData.IdentParams.ServiceNameDevice + newLine
                                    + "ConfigName          : " + m_identityService.DeviceIdentData.IdentParams.ConfigName + newLine
                                    + "ConfigTime          : " + m_identityService.DeviceIdentData.IdentParams.InternalConfigTime.ToString() + newLine
                                    + "(ConfigTime-String) : " + m_identityService.DeviceIdentData.IdentParams.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language) + newLine
                                    + "ConfigTimeDisplay   : " + m_identityService.DeviceIdentData.IdentParams.ConfigTimeDisplay + newLine
                                    + "Signature           : " + m_identityService.DeviceIdentData.IdentParams.Signature + newLine
                                    + "(Signature-Format)  : " + FormatTool.FormatSignature(m_identityService.DeviceIdentData.IdentParams.Signature) + newLine
                                    + "RespPers            : " + m_identityService.DeviceIdentData.IdentParams.RespPers + newLine
                                    + "MachineId           : " + m_identityService.DeviceIdentData.IdentParams.MachineId + newLine
                                    + "ComFwVersion        : " + m_identityService.DeviceIdentData.IdentParams.ComFwVersion + newLine
                                    + "HwVersion           : " + m_identityService.DeviceIdentData.IdentParams.HwVersion + newLine
                                    + "HwVariant           : " + m_identityService.DeviceIdentData.IdentParams.HwVariant + newLine;
                // The left box takes all identity parameters at once, one "label : value" line
                // each.
                identityTextBox.Text = identityText;

                // The right box groups ComConfig under TCP/IP, USB and Bluetooth headings. After a
                // blank line, the "Weitere Daten" section reads fields of DeviceIdentData itself
                // rather than IdentParams. The final Range line has no trailing newline.
                identityTextBox2.Text = "ComConfig" + newLine +
                                        "---------" + newLine +
                                        "DevName          : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName + newLine +
                                        "DevDescription   : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.DevDescription + newLine +
                                        "- TCP/IP -" + newLine +
                                        "DHCP             : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.DHCP.ToString() + newLine +
                                        "IpAdr            : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpAdr + newLine +
                                        "IpSubnetMask     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpSubnetMask + newLine +
                                        "IpGatewayAdr     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpGatewayAdr + newLine +
                                        "IpDnsAdr         : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpDnsAdr + newLine +
                                        "- USB -" + newLine +
                                        "DHCP             : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbDHCP.ToString() + newLine +
                                        "IpAdr            : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpAdr + newLine +
                                        "IpSubnetMask     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpSubnetMask + newLine +
                                        "IpGatewayAdr     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpGatewayAdr + newLine +
                                        "IpDnsAdr         : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpDnsAdr + newLine +
                                        "- BlueTooth -" + newLine +
                                        "BtActive         : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.BtActive.ToString() + newLine +
                                        "BtVisibility     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.BtVisibility.ToString() + newLine +


                                        // CIdentData
                                        newLine +
                                        "Weitere Daten" + newLine +
                                        "-------------" + newLine +
                                        "IsOnline         : " + m_identityService.DeviceIdentData.IsOnline.ToString() + newLine +
                                        "FunctionPackage  : " + m_identityService.DeviceIdentData.FunctionPackage + newLine +
                                        "FieldPairs       : " + m_identityService.DeviceIdentData.FieldPairs + newLine +
                                        "Designation      : " + m_identityService.DeviceIdentData.Designation + newLine +
                                        "SignalOutput     : " + m_identityService.DeviceIdentData.InputOutputSpec + newLine +
                                        "Range            : " + m_identityService.DeviceIdentData.Range;
            }

        }

        #endregion


        #region Event Handlers

        /// <summary>
        /// Lets the user re-read the service on demand, through the same path the control uses when
        /// it is attached to a parent.
        /// </summary>
        private void button1_Click( object sender, EventArgs e )
        {
            UpdateValues();
        }

        #endregion

    }
}
