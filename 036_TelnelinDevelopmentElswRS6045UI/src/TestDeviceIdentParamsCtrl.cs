/*
 * Shows the device identity parameters held by an identity service as two plain-text dumps in a
 * WinForms user control: the main identity fields go in the left box, and the communication
 * settings and other device data go in the right. The lookup constructor resolves the service and
 * a culture switcher once and keeps them in fields. UpdateValues rebuilds both boxes from the
 * service's current data. It runs each time the control gets a parent and each time the Update
 * button is clicked. When no service was resolved, both boxes are left empty.
 */
using System;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.I18N;
using Alrotra.Telegrams.RS.Common;
using Telnelin.Common.Utils;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
    public partial class TestDeviceIdentParamsCtrl : UserControl
    {
        /// <summary>
        /// Only read in the lookup constructor; kept afterwards but not used again here.
        /// </summary>
        Lookup m_lookup = null;
        /// <summary>
        /// Resolved once at construction; when it is null, UpdateValues only clears the boxes and
        /// shows nothing.
        /// </summary>
        IDeviceIdentityService<IdentParamsRsl400> m_identityService = null;
        /// <summary>
        /// Read only by UpdateValues, which passes its Language to the local config time's
        /// ToString; set only when a lookup is given.
        /// </summary>
        CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Builds only the designer controls; with no lookup the service stays null, so the boxes
        /// remain empty.
        /// </summary>
        public TestDeviceIdentParamsCtrl() {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the text boxes exist before any refresh
        /// can happen.
        /// </summary>
        public TestDeviceIdentParamsCtrl(Lookup lookup)
            : this()
        {
            m_lookup = lookup;
            // A null lookup leaves both the service and the culture switcher null.
            if (m_lookup != null)
            {
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }

        /// <summary>
        /// Refreshes whenever the control is placed into a container; when it is removed (Parent
        /// null) the shown text is left as it was.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null) {
                UpdateValues();
            }
        }

        /// <summary>
        /// Clears both boxes before rebuilding, so stale text never survives when the service is
        /// missing. Each label is padded to a fixed width, and both boxes use Courier New, so the
        /// values line up in a column.
        /// </summary>
        void UpdateValues()
        {
            identityTextBox.Text = String.Empty;
            identityTextBox2.Text = String.Empty;
            if (m_identityService != null) {
                // A multiline TextBox breaks lines only on CR LF, so a bare newline would not
                // start a new line.
                string eol = "\r\n";
                // Every value is read fresh from DeviceIdentData.IdentParams. Some fields are
                // shown twice: ConfigTime as its internal value and again converted to local time,
                // and Signature raw and again through FormatTool. FwVersion shows its version
                // string followed by major.minor.build. For example, parts 1, 2 and 3 give "…
                // (1.2.3)".
                identityTextBox.Text = 
                    "ConBoxSnr           : " + m_identityService.DeviceIdentData.IdentParams.ConBoxSnr + eol +
                    "StatorSnr           : " + m_identityService.DeviceIdentData.IdentParams.StatorSnr + eol +
                    "DevFamily           : " + m_identityService.DeviceIdentData.IdentParams.DevFamily + eol +
                    "DevType             : " + m_identityService.DeviceIdentData.IdentParams.DevType + eol +
                    "ParVersion          : " + m_identityService.DeviceIdentData.IdentParams.ParVersion + eol +
                    "OemId               : " + m_identityService.DeviceIdentData.IdentParams.OemId + eol +
                    "ChecksumConfig      : " + m_identityService.DeviceIdentData.IdentParams.ChecksumConfig + eol +
                    "ChecksumMisc        : " + m_identityService.DeviceIdentData.IdentParams.ChecksumMisc + eol +
                    "ChechsumComm        : " + m_identityService.DeviceIdentData.IdentParams.ChecksumComm + eol +
                    "ChechsumPnComm      : " + m_identityService.DeviceIdentData.IdentParams.ChecksumPnComm + eol +
                    "ChechsumPnIm        : " + m_identityService.DeviceIdentData.IdentParams.ChecksumPnIm + eol +
                    "EthMac              : " + m_identityService.DeviceIdentData.IdentParams.EthMac + eol +
                    "PcMac               : " + m_identityService.DeviceIdentData.IdentParams.PcMac + eol +
                    "UsbMac              : " + m_identityService.DeviceIdentData.IdentParams.UsbMac + eol +
                    "ServiceName         : " + m_identityService.DeviceIdentData.IdentParams.ServiceName + eol +
                    "ServiceNameDev      : " + m_identityService.DeviceIdentData.IdentParams.ServiceNameDevice + eol +
                    "ConfigName          : " + m_identityService.DeviceIdentData.IdentParams.ConfigName + eol +
                    "ConfigTime          : " + m_identityService.DeviceIdentData.IdentParams.InternalConfigTime.ToString() + eol +
                    "(ConfigTime-String) : " + m_identityService.DeviceIdentData.IdentParams.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language) + eol + 
                    "ConfigTimeDisplay   : " + m_identityService.DeviceIdentData.IdentParams.ConfigTimeDisplay + eol +
                    "Signature           : " + m_identityService.DeviceIdentData.IdentParams.Signature + eol +
                    "(Signature-Format)  : " + FormatTool.FormatSignature(m_identityService.DeviceIdentData.IdentParams.Signature) + eol +
                    "RespPers            : " + m_identityService.DeviceIdentData.IdentParams.RespPers + eol +
                    "MachineId           : " + m_identityService.DeviceIdentData.IdentParams.MachineId + eol +
                    "SafetyExtraDistance : " + m_identityService.DeviceIdentData.IdentParams.SafetyExtraDistance.ToString() + eol +
                    "ConBoxType          : " + m_identityService.DeviceIdentData.IdentParams.ConBoxType + eol +
                    "ConBoxVersion       : " + m_identityService.DeviceIdentData.IdentParams.ConBoxVersion + eol +
                    "FwVersion           : " + m_identityService.DeviceIdentData.IdentParams.FwVersion.VersionString + " (" + m_identityService.DeviceIdentData.IdentParams.FwVersion.MajorVersion + "." + m_identityService.DeviceIdentData.IdentParams.FwVersion.MinorVersion + "." + m_identityService.DeviceIdentData.IdentParams.FwVersion.BuildVersion + ")" + eol +
                    "ComFwVersion        : " + m_identityService.DeviceIdentData.IdentParams.ComFwVersion + eol +
                    "FieldbCpuFwVersion  : " + m_identityService.DeviceIdentData.IdentParams.FieldbCpuFwVersion + eol +
                    "InterfCpuFwVersion  : " + m_identityService.DeviceIdentData.IdentParams.InterfCpuFwVersion + eol +
                    "HwVersion           : " + m_identityService.DeviceIdentData.IdentParams.HwVersion + eol +
                    "HwVariant           : " + m_identityService.DeviceIdentData.IdentParams.HwVariant + eol;

                // The right box groups the ComConfig values under TCP/IP, USB and Bluetooth
                // sub-headings, then adds the values that sit directly on DeviceIdentData under
                // the "Weitere Daten" heading. The last line has no trailing line break.
                identityTextBox2.Text =
                    "ComConfig" + eol +
                    "---------" + eol +
                    "DevName          : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName + eol +
                    "DevDescription   : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.DevDescription + eol +
                    "- TCP/IP -" + eol +
                    "DHCP             : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.DHCP.ToString() + eol +
                    "IpAdr            : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpAdr + eol +
                    "IpSubnetMask     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpSubnetMask + eol +
                    "IpGatewayAdr     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpGatewayAdr + eol +
                    "IpDnsAdr         : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.IpDnsAdr + eol +
                    "- USB -" + eol +
                    "DHCP             : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbDHCP.ToString() + eol +
                    "IpAdr            : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpAdr + eol +
                    "IpSubnetMask     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpSubnetMask + eol +
                    "IpGatewayAdr     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpGatewayAdr + eol +
                    "IpDnsAdr         : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.UsbIpDnsAdr + eol +
                    "- BlueTooth -" + eol +
                    "BtActive         : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.BtActive.ToString() + eol +
                    "BtVisibility     : " + m_identityService.DeviceIdentData.IdentParams.ComConfig.BtVisibility.ToString() + eol +
                    eol + "Weitere Daten" + eol + "-------------" + eol +
                    "IsOnline         : " + m_identityService.DeviceIdentData.IsOnline.ToString() + eol +
                    "FunctionPackage  : " + m_identityService.DeviceIdentData.FunctionPackage + eol +
                    "FieldPairs       : " + m_identityService.DeviceIdentData.FieldPairs + eol +
                    "Designation      : " + m_identityService.DeviceIdentData.Designation + eol +
                    "SignalOutput     : " + m_identityService.DeviceIdentData.InputOutputSpec + eol + 
                    "Range            : " + m_identityService.DeviceIdentData.Range;
            }
        }

        /// <summary>
        /// Re-reads the service on demand, so values that changed after the control was attached
        /// can be shown without re-parenting it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            UpdateValues();
        }
    }
}
