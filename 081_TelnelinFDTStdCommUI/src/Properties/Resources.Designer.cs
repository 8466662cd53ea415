// Strongly typed access to Properties/Resources.resx (texts of the view and the child list, toolbar
// and action images, the DTM icon), as the callers in this folder use it.
namespace Telnelin.FDT.StdCommUI.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Telnelin.FDT.StdCommUI.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string IdentPanelDeviceName
        {
            get { return ResourceManager.GetString("IdentPanelDeviceName", resourceCulture); }
        }

        internal static string IdentPanelDeviceDesc
        {
            get { return ResourceManager.GetString("IdentPanelDeviceDesc", resourceCulture); }
        }

        internal static string IdentPanelSpecText
        {
            get { return ResourceManager.GetString("IdentPanelSpecText", resourceCulture); }
        }

        internal static string DTMList
        {
            get { return ResourceManager.GetString("DTMList", resourceCulture); }
        }

        internal static string ScanDeviceTip
        {
            get { return ResourceManager.GetString("ScanDeviceTip", resourceCulture); }
        }

        internal static string InterfaceSettings
        {
            get { return ResourceManager.GetString("InterfaceSettings", resourceCulture); }
        }

        internal static string Close
        {
            get { return ResourceManager.GetString("Close", resourceCulture); }
        }

        internal static string DtmName
        {
            get { return ResourceManager.GetString("DtmName", resourceCulture); }
        }

        internal static string Interface
        {
            get { return ResourceManager.GetString("Interface", resourceCulture); }
        }

        internal static string DeviceName
        {
            get { return ResourceManager.GetString("DeviceName", resourceCulture); }
        }

        internal static string DeviceScan
        {
            get { return ResourceManager.GetString("DeviceScan", resourceCulture); }
        }

        internal static string DevFamily
        {
            get { return ResourceManager.GetString("DevFamily", resourceCulture); }
        }

        internal static string DevType
        {
            get { return ResourceManager.GetString("DevType", resourceCulture); }
        }

        internal static string Address
        {
            get { return ResourceManager.GetString("Address", resourceCulture); }
        }

        internal static string Description
        {
            get { return ResourceManager.GetString("Description", resourceCulture); }
        }

        internal static string IdentificationArea
        {
            get { return ResourceManager.GetString("IdentificationArea", resourceCulture); }
        }

        internal static string DescriptionArea
        {
            get { return ResourceManager.GetString("DescriptionArea", resourceCulture); }
        }

        internal static string StatusArea
        {
            get { return ResourceManager.GetString("StatusArea", resourceCulture); }
        }

        internal static string AllAreas
        {
            get { return ResourceManager.GetString("AllAreas", resourceCulture); }
        }

        internal static string Help
        {
            get { return ResourceManager.GetString("Help", resourceCulture); }
        }

        internal static string About
        {
            get { return ResourceManager.GetString("About", resourceCulture); }
        }

        internal static string PortNotAvailable
        {
            get { return ResourceManager.GetString("PortNotAvailable", resourceCulture); }
        }

        internal static System.Drawing.Bitmap IdentArea32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IdentArea32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap DescriptionArea32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DescriptionArea32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap StatusArea32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StatusArea32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap AllArea32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AllArea32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap scan32B
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan32B", resourceCulture); }
        }

        internal static System.Drawing.Bitmap IfSettings
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IfSettings", resourceCulture); }
        }

        internal static System.Drawing.Bitmap IfSettings16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("IfSettings16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Search16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Search16", resourceCulture); }
        }

        internal static System.Drawing.Bitmap scan16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("scan16", resourceCulture); }
        }

        internal static System.Drawing.Icon LeCommInterface
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("LeCommInterface", resourceCulture); }
        }
    }
}
