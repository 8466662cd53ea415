//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx (laid out as the designer output).
//------------------------------------------------------------------------------

namespace Telnelin.UIControlLibrary.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("Telnelin.UIControlLibrary.Properties.Resources", typeof(Resources).Assembly);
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

        public static string BtnAccept
        {
            get { return ResourceManager.GetString("BtnAccept", resourceCulture); }
        }

        public static string BtnCancel
        {
            get { return ResourceManager.GetString("BtnCancel", resourceCulture); }
        }

        public static string BtnConfirm
        {
            get { return ResourceManager.GetString("BtnConfirm", resourceCulture); }
        }

        public static string ChangeUserLevelCaption
        {
            get { return ResourceManager.GetString("ChangeUserLevelCaption", resourceCulture); }
        }

        public static string LblPassword
        {
            get { return ResourceManager.GetString("LblPassword", resourceCulture); }
        }

        public static string LblUserLevel
        {
            get { return ResourceManager.GetString("LblUserLevel", resourceCulture); }
        }

        public static string MsgAuthNoConnection
        {
            get { return ResourceManager.GetString("MsgAuthNoConnection", resourceCulture); }
        }

        public static string MsgAuthOffline
        {
            get { return ResourceManager.GetString("MsgAuthOffline", resourceCulture); }
        }

        public static string MsgConfirmParameter
        {
            get { return ResourceManager.GetString("MsgConfirmParameter", resourceCulture); }
        }

        public static string MsgExportFailed
        {
            get { return ResourceManager.GetString("MsgExportFailed", resourceCulture); }
        }

        public static string MsgImportFailed
        {
            get { return ResourceManager.GetString("MsgImportFailed", resourceCulture); }
        }

        public static string MsgSafeParamCaption
        {
            get { return ResourceManager.GetString("MsgSafeParamCaption", resourceCulture); }
        }

        public static string MsgSafeParamDisplayError
        {
            get { return ResourceManager.GetString("MsgSafeParamDisplayError", resourceCulture); }
        }

        public static string MsgSafeParamInputError
        {
            get { return ResourceManager.GetString("MsgSafeParamInputError", resourceCulture); }
        }

        public static string MsgToggleRenderModeException
        {
            get { return ResourceManager.GetString("MsgToggleRenderModeException", resourceCulture); }
        }

        public static string ProgressDlgCaption
        {
            get { return ResourceManager.GetString("ProgressDlgCaption", resourceCulture); }
        }

        public static string ToolExport2File
        {
            get { return ResourceManager.GetString("ToolExport2File", resourceCulture); }
        }

        public static string ToolImportFromFile
        {
            get { return ResourceManager.GetString("ToolImportFromFile", resourceCulture); }
        }

        public static string Comp
        {
            get { return ResourceManager.GetString("Comp", resourceCulture); }
        }

        public static string CompConfig
        {
            get { return ResourceManager.GetString("CompConfig", resourceCulture); }
        }

        public static string SafetyMsg_WriteAccessOnDevice
        {
            get { return ResourceManager.GetString("SafetyMsg_WriteAccessOnDevice", resourceCulture); }
        }

        public static string SafetyMsg_Title
        {
            get { return ResourceManager.GetString("SafetyMsg_Title", resourceCulture); }
        }

        public static string MsgChangeResult_WrongPassword
        {
            get { return ResourceManager.GetString("MsgChangeResult_WrongPassword", resourceCulture); }
        }

        public static string MsgChangeResult_Error
        {
            get { return ResourceManager.GetString("MsgChangeResult_Error", resourceCulture); }
        }

        public static string MsgMaxUserLevelChanged
        {
            get { return ResourceManager.GetString("MsgMaxUserLevelChanged", resourceCulture); }
        }

        public static string ColConfigTime
        {
            get { return ResourceManager.GetString("ColConfigTime", resourceCulture); }
        }

        public static string CompSelectorTipTextDownload
        {
            get { return ResourceManager.GetString("CompSelectorTipTextDownload", resourceCulture); }
        }

        public static string CompSelectorTipTextUpload
        {
            get { return ResourceManager.GetString("CompSelectorTipTextUpload", resourceCulture); }
        }

        public static string CompSelectorTipTextUploadOnConnect
        {
            get { return ResourceManager.GetString("CompSelectorTipTextUploadOnConnect", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap Error32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Error32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap ImportFromFile32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ImportFromFile32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap TreeViewCollapse
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TreeViewCollapse", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap TreeViewExpand
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TreeViewExpand", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap SaveComm2Disk32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SaveComm2Disk32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap SaveConfig2Disk32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SaveConfig2Disk32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap SaveMisc2Disk32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SaveMisc2Disk32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap SavePnComm2Disk32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SavePnComm2Disk32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap SavePnIm2Disk32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SavePnIm2Disk32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap OnlineParameterDownload32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OnlineParameterDownload32", resourceCulture); }
        }

        public static global::System.Drawing.Bitmap OnlineParameterUpload32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("OnlineParameterUpload32", resourceCulture); }
        }
    }
}
