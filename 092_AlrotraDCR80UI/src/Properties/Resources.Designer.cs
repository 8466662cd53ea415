namespace Alrotra.DCR80UI.Properties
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
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Alrotra.DCR80UI.Properties.Resources", typeof(Resources).Assembly);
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

        internal static System.Drawing.Bitmap eraser
        {
            get
            {
                object obj = ResourceManager.GetObject("eraser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string handshakeSettings
        {
            get
            {
                return ResourceManager.GetString("handshakeSettings", resourceCulture);
            }
        }

        internal static string highDensityField
        {
            get
            {
                return ResourceManager.GetString("highDensityField", resourceCulture);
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

        internal static string ToolTipClearTerminal
        {
            get
            {
                return ResourceManager.GetString("ToolTipClearTerminal", resourceCulture);
            }
        }

        internal static string ToolTipPrintTerminal
        {
            get
            {
                return ResourceManager.GetString("ToolTipPrintTerminal", resourceCulture);
            }
        }

        internal static string ToolTipSaveToFile
        {
            get
            {
                return ResourceManager.GetString("ToolTipSaveToFile", resourceCulture);
            }
        }

        internal static string ToolTipTerminalOptions
        {
            get
            {
                return ResourceManager.GetString("ToolTipTerminalOptions", resourceCulture);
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
