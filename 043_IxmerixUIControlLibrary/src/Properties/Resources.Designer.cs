//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx (laid out as the designer output).
//------------------------------------------------------------------------------

namespace Ixmerix.UIControlLibrary.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Ixmerix.UIControlLibrary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string English
        {
            get { return ResourceManager.GetString("English", resourceCulture); }
        }

        public static string German
        {
            get { return ResourceManager.GetString("German", resourceCulture); }
        }

        public static string French
        {
            get { return ResourceManager.GetString("French", resourceCulture); }
        }

        public static string Italian
        {
            get { return ResourceManager.GetString("Italian", resourceCulture); }
        }

        public static string Spanish
        {
            get { return ResourceManager.GetString("Spanish", resourceCulture); }
        }

        public static string Portuguese
        {
            get { return ResourceManager.GetString("Portuguese", resourceCulture); }
        }

        public static string Korean
        {
            get { return ResourceManager.GetString("Korean", resourceCulture); }
        }

        public static string SimplifiedChinese
        {
            get { return ResourceManager.GetString("SimplifiedChinese", resourceCulture); }
        }

        public static string Turkish
        {
            get { return ResourceManager.GetString("Turkish", resourceCulture); }
        }

        public static string Txt_Error
        {
            get { return ResourceManager.GetString("Txt_Error", resourceCulture); }
        }

        public static string Txt_Attention
        {
            get { return ResourceManager.GetString("Txt_Attention", resourceCulture); }
        }

        public static string EmptyItem
        {
            get { return ResourceManager.GetString("EmptyItem", resourceCulture); }
        }

        public static string MsgInvalidParamValue
        {
            get { return ResourceManager.GetString("MsgInvalidParamValue", resourceCulture); }
        }

        public static string ConnectionState
        {
            get { return ResourceManager.GetString("ConnectionState", resourceCulture); }
        }

        public static string CommunicationState
        {
            get { return ResourceManager.GetString("CommunicationState", resourceCulture); }
        }

        public static string DataSource
        {
            get { return ResourceManager.GetString("DataSource", resourceCulture); }
        }

        public static string InstanceDataSet
        {
            get { return ResourceManager.GetString("InstanceDataSet", resourceCulture); }
        }

        public static string SumParamState
        {
            get { return ResourceManager.GetString("SumParamState", resourceCulture); }
        }

        public static string DirectMode
        {
            get { return ResourceManager.GetString("DirectMode", resourceCulture); }
        }

        public static string User
        {
            get { return ResourceManager.GetString("User", resourceCulture); }
        }

        public static string UserLevel
        {
            get { return ResourceManager.GetString("UserLevel", resourceCulture); }
        }

        public static string Message
        {
            get { return ResourceManager.GetString("Message", resourceCulture); }
        }

        public static string Connecting
        {
            get { return ResourceManager.GetString("Connecting", resourceCulture); }
        }

        public static string Connected
        {
            get { return ResourceManager.GetString("Connected", resourceCulture); }
        }

        public static string Disconnecting
        {
            get { return ResourceManager.GetString("Disconnecting", resourceCulture); }
        }

        public static string Disconnected
        {
            get { return ResourceManager.GetString("Disconnected", resourceCulture); }
        }

        public static string ConnectionDisturbed
        {
            get { return ResourceManager.GetString("ConnectionDisturbed", resourceCulture); }
        }

        public static string None
        {
            get { return ResourceManager.GetString("None", resourceCulture); }
        }

        public static string DataSet
        {
            get { return ResourceManager.GetString("DataSet", resourceCulture); }
        }

        public static string DataSetLocked
        {
            get { return ResourceManager.GetString("DataSetLocked", resourceCulture); }
        }

        public static string Device
        {
            get { return ResourceManager.GetString("Device", resourceCulture); }
        }

        public static string DeviceLocked
        {
            get { return ResourceManager.GetString("DeviceLocked", resourceCulture); }
        }

        public static string DeviceAndDataSet
        {
            get { return ResourceManager.GetString("DeviceAndDataSet", resourceCulture); }
        }

        public static string DeviceAndDataSetLocked
        {
            get { return ResourceManager.GetString("DeviceAndDataSetLocked", resourceCulture); }
        }

        public static string Modified
        {
            get { return ResourceManager.GetString("Modified", resourceCulture); }
        }

        public static string Inactive
        {
            get { return ResourceManager.GetString("Inactive", resourceCulture); }
        }

        public static string Active
        {
            get { return ResourceManager.GetString("Active", resourceCulture); }
        }

        public static string Normal
        {
            get { return ResourceManager.GetString("Normal", resourceCulture); }
        }

        public static string Refreshing
        {
            get { return ResourceManager.GetString("Refreshing", resourceCulture); }
        }

        public static string Invalid
        {
            get { return ResourceManager.GetString("Invalid", resourceCulture); }
        }

        public static string Insecure
        {
            get { return ResourceManager.GetString("Insecure", resourceCulture); }
        }

        public static string Unavailable
        {
            get { return ResourceManager.GetString("Unavailable", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap About32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("About32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap AllArea32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AllArea32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap BgTopRight
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BgTopRight", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ChevronBlack
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ChevronBlack", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ChevronRed
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ChevronRed", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DE
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DE", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DataLogger
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DataLogger", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DataLoggerRec
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DataLoggerRec", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DescriptionArea32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DescriptionArea32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DetectDevice32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DetectDevice32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DevicePlaceHolder
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DevicePlaceHolder", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap DeviceServiceFile32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DeviceServiceFile32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap EN
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EN", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ES
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ES", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap FR
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FR", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap FirmwareFileToDevice32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FirmwareFileToDevice32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap FolderClosed16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("FolderClosed16", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap GraphicFolder16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("GraphicFolder16", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Hilfe32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Hilfe32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap IT
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IT", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap IdentArea32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IdentArea32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ImportFirmwareFile32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportFirmwareFile32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ImportFromFile32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportFromFile32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap InvalidValue
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("InvalidValue", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap KO
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("KO", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap LanguageChanged32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LanguageChanged32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Locked
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Locked", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap LogoForPrintDocument
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogoForPrintDocument", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap LogoGross
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogoGross", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap LogoSmall
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LogoSmall", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap NavArea32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NavArea32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap NewFile32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NewFile32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap NodeChecked
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NodeChecked", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap NodeUnchecked
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NodeUnchecked", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap PT
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PT", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamDiffFromDefault24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamDiffFromDefault24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamDynamicValue24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamDynamicValue24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamInsecureValue24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamInsecureValue24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamInvalidModified24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamInvalidModified24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamUnconfirmed24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamUnconfirmed24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamUnconfirmedModified24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamUnconfirmedModified24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ParamValidModified24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ParamValidModified24", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Print32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Print32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Redo32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Redo32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Refresh32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Refresh32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ResetDevice32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ResetDevice32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ResizeHandle
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ResizeHandle", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Save2Disk32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Save2Disk32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap StatusArea32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("StatusArea32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap TR
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TR", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ToolStripBG
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolStripBG", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Undo32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Undo32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap UserControl32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("UserControl32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ValueChangesByUser
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ValueChangesByUser", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ZH
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZH", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap loading_grey_16x16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("loading_grey_16x16", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap loading_ixmerixRed_16x16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("loading_ixmerixRed_16x16", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoCommunicationProblems
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoCommunicationProblems", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoConnected
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoConnected", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoConnecting
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoConnecting", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoDataSetUnequalDevice
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoDataSetUnequalDevice", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoDatabase
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoDatabase", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoDevice
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoDevice", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoDeviceFailure
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoDeviceFailure", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoDisconnected
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoDisconnected", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoDisconnecting
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoDisconnecting", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoInsecureValue
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoInsecureValue", resourceCulture); }
        }

        public static global::System.Drawing.Icon IcoSynchronized
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("IcoSynchronized", resourceCulture); }
        }
    
        // Tool images 040 (RS6045View) shows; blank placeholders.
        public static global::System.Drawing.Bitmap AlignDevice32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("AlignDevice32", resourceCulture); }
        }
        public static global::System.Drawing.Bitmap SaveFp32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SaveFp32", resourceCulture); }
        }
        public static global::System.Drawing.Bitmap LoadFp32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("LoadFp32", resourceCulture); }
        }
        public static global::System.Drawing.Bitmap CheckValues
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("CheckValues", resourceCulture); }
        }
    }
}
