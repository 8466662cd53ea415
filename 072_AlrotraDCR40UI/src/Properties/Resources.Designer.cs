namespace Alrotra.DCR40UI.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Le.DCR40UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string aztecSettings
        {
            get
            {
                return ResourceManager.GetString("aztecSettings", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap blank
        {
            get
            {
                object obj = ResourceManager.GetObject("blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap camera
        {
            get
            {
                object obj = ResourceManager.GetObject("camera", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap camera_jpg20
        {
            get
            {
                object obj = ResourceManager.GetObject("camera_jpg20", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap camera_jpg50
        {
            get
            {
                object obj = ResourceManager.GetObject("camera_jpg50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap camera_jpg70
        {
            get
            {
                object obj = ResourceManager.GetObject("camera_jpg70", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap camera_raw
        {
            get
            {
                object obj = ResourceManager.GetObject("camera_raw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap camera1
        {
            get
            {
                object obj = ResourceManager.GetObject("camera1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap cancel32
        {
            get
            {
                object obj = ResourceManager.GetObject("cancel32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string codabarSettings
        {
            get
            {
                return ResourceManager.GetString("codabarSettings", resourceCulture);
            }
        }

        internal static string code128Settings
        {
            get
            {
                return ResourceManager.GetString("code128Settings", resourceCulture);
            }
        }

        internal static string code32Settings
        {
            get
            {
                return ResourceManager.GetString("code32Settings", resourceCulture);
            }
        }

        internal static string code39Settings
        {
            get
            {
                return ResourceManager.GetString("code39Settings", resourceCulture);
            }
        }

        internal static string code93Settings
        {
            get
            {
                return ResourceManager.GetString("code93Settings", resourceCulture);
            }
        }

        internal static string codeGs1DataBarExtraSettings
        {
            get
            {
                return ResourceManager.GetString("codeGs1DataBarExtraSettings", resourceCulture);
            }
        }

        internal static string codeGs1DataBarSettings
        {
            get
            {
                return ResourceManager.GetString("codeGs1DataBarSettings", resourceCulture);
            }
        }

        internal static string codeGs1DataBarStackedSettings
        {
            get
            {
                return ResourceManager.GetString("codeGs1DataBarStackedSettings", resourceCulture);
            }
        }

        internal static string codeInt2o5Settings
        {
            get
            {
                return ResourceManager.GetString("codeInt2o5Settings", resourceCulture);
            }
        }

        internal static string codeMsiPlesseySettings
        {
            get
            {
                return ResourceManager.GetString("codeMsiPlesseySettings", resourceCulture);
            }
        }

        internal static string codeUpcEanExtraSettings
        {
            get
            {
                return ResourceManager.GetString("codeUpcEanExtraSettings", resourceCulture);
            }
        }

        internal static string codeUpcEanSettings
        {
            get
            {
                return ResourceManager.GetString("codeUpcEanSettings", resourceCulture);
            }
        }

        internal static string common_decode_properties
        {
            get
            {
                return ResourceManager.GetString("common_decode_properties", resourceCulture);
            }
        }

        internal static string dataMatrixSettings
        {
            get
            {
                return ResourceManager.GetString("dataMatrixSettings", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap DCR40
        {
            get
            {
                object obj = ResourceManager.GetObject("DCR40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DCR40_large
        {
            get
            {
                object obj = ResourceManager.GetObject("DCR40_large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DCR50
        {
            get
            {
                object obj = ResourceManager.GetObject("DCR50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DCR50_large
        {
            get
            {
                object obj = ResourceManager.GetObject("DCR50_large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DCR55
        {
            get
            {
                object obj = ResourceManager.GetObject("DCR55", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DCR55_large
        {
            get
            {
                object obj = ResourceManager.GetObject("DCR55_large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Decode_CommonProperties
        {
            get
            {
                return ResourceManager.GetString("Decode_CommonProperties", resourceCulture);
            }
        }

        internal static string decodeOutputOptions
        {
            get
            {
                return ResourceManager.GetString("decodeOutputOptions", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap eraser
        {
            get
            {
                object obj = ResourceManager.GetObject("eraser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string generalOptions
        {
            get
            {
                return ResourceManager.GetString("generalOptions", resourceCulture);
            }
        }

        internal static string highDensityField
        {
            get
            {
                return ResourceManager.GetString("highDensityField", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap HorizontalReadingField_DCR40
        {
            get
            {
                object obj = ResourceManager.GetObject("HorizontalReadingField_DCR40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HorizontalReadingField_DCR50
        {
            get
            {
                object obj = ResourceManager.GetObject("HorizontalReadingField_DCR50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap HorizontalReadingField_DCR55
        {
            get
            {
                object obj = ResourceManager.GetObject("HorizontalReadingField_DCR55", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string MsgImageUploadCaption
        {
            get
            {
                return ResourceManager.GetString("MsgImageUploadCaption", resourceCulture);
            }
        }

        internal static string MsgImageUploadFinish
        {
            get
            {
                return ResourceManager.GetString("MsgImageUploadFinish", resourceCulture);
            }
        }

        internal static string MsgImageUploadInProgress
        {
            get
            {
                return ResourceManager.GetString("MsgImageUploadInProgress", resourceCulture);
            }
        }

        internal static string MsgImageUploadPrepare
        {
            get
            {
                return ResourceManager.GetString("MsgImageUploadPrepare", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap noImage
        {
            get
            {
                object obj = ResourceManager.GetObject("noImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OnlineParameterDownload32
        {
            get
            {
                object obj = ResourceManager.GetObject("OnlineParameterDownload32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OnlineParameterUpload32
        {
            get
            {
                object obj = ResourceManager.GetObject("OnlineParameterUpload32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string outputSettings
        {
            get
            {
                return ResourceManager.GetString("outputSettings", resourceCulture);
            }
        }

        internal static string overview_1D_Codes
        {
            get
            {
                return ResourceManager.GetString("overview_1D_Codes", resourceCulture);
            }
        }

        internal static string overview_2D_Codes
        {
            get
            {
                return ResourceManager.GetString("overview_2D_Codes", resourceCulture);
            }
        }

        internal static string overview_stacked_Codes
        {
            get
            {
                return ResourceManager.GetString("overview_stacked_Codes", resourceCulture);
            }
        }

        internal static string packetProtocolSettings
        {
            get
            {
                return ResourceManager.GetString("packetProtocolSettings", resourceCulture);
            }
        }

        internal static string properties_1D_Codes
        {
            get
            {
                return ResourceManager.GetString("properties_1D_Codes", resourceCulture);
            }
        }

        internal static string properties_2D_Codes
        {
            get
            {
                return ResourceManager.GetString("properties_2D_Codes", resourceCulture);
            }
        }

        internal static string qrCodeSettings
        {
            get
            {
                return ResourceManager.GetString("qrCodeSettings", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Refresh32
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string reset_to_factory_defaults
        {
            get
            {
                return ResourceManager.GetString("reset_to_factory_defaults", resourceCulture);
            }
        }

        internal static string roiField
        {
            get
            {
                return ResourceManager.GetString("roiField", resourceCulture);
            }
        }

        internal static string roiSettings
        {
            get
            {
                return ResourceManager.GetString("roiSettings", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap rotateLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("rotateLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap rotateRight
        {
            get
            {
                object obj = ResourceManager.GetObject("rotateRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string scanOptions
        {
            get
            {
                return ResourceManager.GetString("scanOptions", resourceCulture);
            }
        }

        internal static string serialSettings
        {
            get
            {
                return ResourceManager.GetString("serialSettings", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap settings
        {
            get
            {
                object obj = ResourceManager.GetObject("settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap settings1
        {
            get
            {
                object obj = ResourceManager.GetObject("settings1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TerminalCtrl_Clear_Terminal
        {
            get
            {
                return ResourceManager.GetString("TerminalCtrl_Clear_Terminal", resourceCulture);
            }
        }

        internal static string TerminalCtrl_PrintTerminal
        {
            get
            {
                return ResourceManager.GetString("TerminalCtrl_PrintTerminal", resourceCulture);
            }
        }

        internal static string TerminalCtrl_SaveToFile
        {
            get
            {
                return ResourceManager.GetString("TerminalCtrl_SaveToFile", resourceCulture);
            }
        }

        internal static string TerminalCtrl_Terminal_Options
        {
            get
            {
                return ResourceManager.GetString("TerminalCtrl_Terminal_Options", resourceCulture);
            }
        }

        internal static string TestDataLabel1
        {
            get
            {
                return ResourceManager.GetString("TestDataLabel1", resourceCulture);
            }
        }

        internal static string TestDataLabel2
        {
            get
            {
                return ResourceManager.GetString("TestDataLabel2", resourceCulture);
            }
        }

        internal static string TestDataLabel3
        {
            get
            {
                return ResourceManager.GetString("TestDataLabel3", resourceCulture);
            }
        }

        internal static string TestDataUnit1
        {
            get
            {
                return ResourceManager.GetString("TestDataUnit1", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap VerticalReadingField_DCR40
        {
            get
            {
                object obj = ResourceManager.GetObject("VerticalReadingField_DCR40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VerticalReadingField_DCR50
        {
            get
            {
                object obj = ResourceManager.GetObject("VerticalReadingField_DCR50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VerticalReadingField_DCR55
        {
            get
            {
                object obj = ResourceManager.GetObject("VerticalReadingField_DCR55", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string wideAngleField
        {
            get
            {
                return ResourceManager.GetString("wideAngleField", resourceCulture);
            }
        }
    }
}
