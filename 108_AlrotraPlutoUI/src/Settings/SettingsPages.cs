using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.PlutoUI.Process;

namespace Alrotra.PlutoUI.Settings
{
    // Pages PlutoView opens by type (ControlTag) whose files the first commit lacks: written in plain
    // form from that caller only (the constructor ControlTag calls); they show an empty page.
    public class ChangePwdCtrl : UserControl
    {
        public ChangePwdCtrl(Lookup lookup)
        {
            Name = "ChangePwdCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class SinglePwdCtrl : UserControl
    {
        public SinglePwdCtrl(Lookup lookup)
        {
            Name = "SinglePwdCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class OpticsCoverCtrl : UserControl
    {
        public OpticsCoverCtrl(Lookup lookup)
        {
            Name = "OpticsCoverCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class DeviceCommunicationCtrl : UserControl
    {
        public DeviceCommunicationCtrl(Lookup lookup)
        {
            Name = "DeviceCommunicationCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class DeviceCommunicationLanCtrl : UserControl
    {
        public DeviceCommunicationLanCtrl(Lookup lookup)
        {
            Name = "DeviceCommunicationLanCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class DeviceCommunicationUsbCtrl : UserControl
    {
        public DeviceCommunicationUsbCtrl(Lookup lookup)
        {
            Name = "DeviceCommunicationUsbCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class DeviceCommunicationBtCtrl : UserControl
    {
        public DeviceCommunicationBtCtrl(Lookup lookup)
        {
            Name = "DeviceCommunicationBtCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class MiscTraceModCtrl : UserControl
    {
        public MiscTraceModCtrl(Lookup lookup)
        {
            Name = "MiscTraceModCtrl";
            Dock = DockStyle.Fill;
        }
    }

    public class MiscUdpModCtrl : UserControl
    {
        public MiscUdpModCtrl(Lookup lookup, UdpViewerSettingsData settings)
        {
            Name = "MiscUdpModCtrl";
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>Tool strip button of the settings tab (PlutoView sets its text and image).</summary>
    public class SettingsFactoryResetItem : Ixmerix.UIControlLibrary.LeToolStripButton
    {
        public SettingsFactoryResetItem(Lookup lookup)
        {
        }
    }
}
