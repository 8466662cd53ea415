namespace Telnelin.RS6045UI.Properties {
    // Written for the resource names the callers use (the generated designer file was not part of the sources).
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telnelin.RS6045UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap DeleteBank32 {
            get {
                object obj = ResourceManager.GetObject("DeleteBank32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DeleteFP32 {
            get {
                object obj = ResourceManager.GetObject("DeleteFP32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DigInput {
            get {
                object obj = ResourceManager.GetObject("DigInput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DigOutput {
            get {
                object obj = ResourceManager.GetObject("DigOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap DisplayWithPictos {
            get {
                object obj = ResourceManager.GetObject("DisplayWithPictos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ImportRS4Config32 {
            get {
                object obj = ResourceManager.GetObject("ImportRS4Config32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PnDisplayWithPictos {
            get {
                object obj = ResourceManager.GetObject("PnDisplayWithPictos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap PnDisplayWithPictos_LedCutOff {
            get {
                object obj = ResourceManager.GetObject("PnDisplayWithPictos_LedCutOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RSL300_R {
            get {
                object obj = ResourceManager.GetObject("RSL300_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RSL400_R {
            get {
                object obj = ResourceManager.GetObject("RSL400_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ResetConfig32 {
            get {
                object obj = ResourceManager.GetObject("ResetConfig32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
