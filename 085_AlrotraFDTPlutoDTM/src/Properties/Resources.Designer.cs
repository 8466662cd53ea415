namespace Alrotra.FDT.PlutoDTM.Properties {
    // Written for the resource names the callers use (the generated designer file was not part of the sources).
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alrotra.FDT.PlutoDTM.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string MachineIdAskDlgCaption {
            get {
                return ResourceManager.GetString("MachineIdAskDlgCaption", resourceCulture);
            }
        }

        internal static string MachineIdAskDlgExplanation {
            get {
                return ResourceManager.GetString("MachineIdAskDlgExplanation", resourceCulture);
            }
        }

        internal static string MsgConnectError {
            get {
                return ResourceManager.GetString("MsgConnectError", resourceCulture);
            }
        }

        internal static string MsgConnectErrorCaption {
            get {
                return ResourceManager.GetString("MsgConnectErrorCaption", resourceCulture);
            }
        }

        internal static string MsgDisconnectError {
            get {
                return ResourceManager.GetString("MsgDisconnectError", resourceCulture);
            }
        }

        internal static string MsgDisconnectErrorCaption {
            get {
                return ResourceManager.GetString("MsgDisconnectErrorCaption", resourceCulture);
            }
        }

        internal static string MsgDownloadCaption {
            get {
                return ResourceManager.GetString("MsgDownloadCaption", resourceCulture);
            }
        }

        internal static string MsgDownloadComConfigDisconnect {
            get {
                return ResourceManager.GetString("MsgDownloadComConfigDisconnect", resourceCulture);
            }
        }

        internal static string MsgDownloadComConfigErr {
            get {
                return ResourceManager.GetString("MsgDownloadComConfigErr", resourceCulture);
            }
        }

        internal static string MsgDownloadCommonError {
            get {
                return ResourceManager.GetString("MsgDownloadCommonError", resourceCulture);
            }
        }

        internal static string MsgDownloadError {
            get {
                return ResourceManager.GetString("MsgDownloadError", resourceCulture);
            }
        }

        internal static string MsgDownloadInAction {
            get {
                return ResourceManager.GetString("MsgDownloadInAction", resourceCulture);
            }
        }

        internal static string MsgDownloadMiscConfigErr {
            get {
                return ResourceManager.GetString("MsgDownloadMiscConfigErr", resourceCulture);
            }
        }

        internal static string MsgDownloadNoAuthorisation {
            get {
                return ResourceManager.GetString("MsgDownloadNoAuthorisation", resourceCulture);
            }
        }

        internal static string MsgDownloadSafetyConfigErr {
            get {
                return ResourceManager.GetString("MsgDownloadSafetyConfigErr", resourceCulture);
            }
        }

        internal static string MsgDownloadSafetySuccess {
            get {
                return ResourceManager.GetString("MsgDownloadSafetySuccess", resourceCulture);
            }
        }

        internal static string MsgDownloadUINotOpened {
            get {
                return ResourceManager.GetString("MsgDownloadUINotOpened", resourceCulture);
            }
        }

        internal static string MsgErrorCaption {
            get {
                return ResourceManager.GetString("MsgErrorCaption", resourceCulture);
            }
        }

        internal static string MsgInvalidDevName {
            get {
                return ResourceManager.GetString("MsgInvalidDevName", resourceCulture);
            }
        }

        internal static string MsgInvalidLANTarget {
            get {
                return ResourceManager.GetString("MsgInvalidLANTarget", resourceCulture);
            }
        }

        internal static string MsgLoadError {
            get {
                return ResourceManager.GetString("MsgLoadError", resourceCulture);
            }
        }

        internal static string MsgMachineIdInvalidErrorEngineer {
            get {
                return ResourceManager.GetString("MsgMachineIdInvalidErrorEngineer", resourceCulture);
            }
        }

        internal static string MsgMachineIdInvalidErrorExpert {
            get {
                return ResourceManager.GetString("MsgMachineIdInvalidErrorExpert", resourceCulture);
            }
        }

        internal static string MsgMigrateUsb {
            get {
                return ResourceManager.GetString("MsgMigrateUsb", resourceCulture);
            }
        }

        internal static string MsgMigrateUsbCaption {
            get {
                return ResourceManager.GetString("MsgMigrateUsbCaption", resourceCulture);
            }
        }

        internal static string MsgParamUnconfirmedDL {
            get {
                return ResourceManager.GetString("MsgParamUnconfirmedDL", resourceCulture);
            }
        }

        internal static string MsgSessionError {
            get {
                return ResourceManager.GetString("MsgSessionError", resourceCulture);
            }
        }

        internal static string MsgSessionErrorUnknown {
            get {
                return ResourceManager.GetString("MsgSessionErrorUnknown", resourceCulture);
            }
        }

        internal static string MsgTransactionError {
            get {
                return ResourceManager.GetString("MsgTransactionError", resourceCulture);
            }
        }

        internal static string MsgTransactionErrorCaption {
            get {
                return ResourceManager.GetString("MsgTransactionErrorCaption", resourceCulture);
            }
        }

        internal static string SafetyMsg_DownloadSafetyConfig {
            get {
                return ResourceManager.GetString("SafetyMsg_DownloadSafetyConfig", resourceCulture);
            }
        }

        internal static string SafetyMsg_Title {
            get {
                return ResourceManager.GetString("SafetyMsg_Title", resourceCulture);
            }
        }

        internal static string ToolIdentifyDevice {
            get {
                return ResourceManager.GetString("ToolIdentifyDevice", resourceCulture);
            }
        }

        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
