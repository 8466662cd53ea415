namespace Telnelin.AuthenticationService.Properties {
    using System;

    /// <summary>The names of the user levels (by eUserLevel name), per language.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Telnelin.AuthenticationService.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Name of the level Client.</summary>
        public static string Client {
            get { return ResourceManager.GetString("Client", resourceCulture); }
        }

        /// <summary>Name of the level public.</summary>
        public static string @public {
            get { return ResourceManager.GetString("public", resourceCulture); }
        }

        /// <summary>Name of the level Guest.</summary>
        public static string Guest {
            get { return ResourceManager.GetString("Guest", resourceCulture); }
        }

        /// <summary>Name of the level USER_USER.</summary>
        public static string USER_USER {
            get { return ResourceManager.GetString("USER_USER", resourceCulture); }
        }

        /// <summary>Name of the level UL_OPTIONEXPERTASGUEST.</summary>
        public static string UL_OPTIONEXPERTASGUEST {
            get { return ResourceManager.GetString("UL_OPTIONEXPERTASGUEST", resourceCulture); }
        }

        /// <summary>Name of the level Operator.</summary>
        public static string Operator {
            get { return ResourceManager.GetString("Operator", resourceCulture); }
        }

        /// <summary>Name of the level Installer.</summary>
        public static string Installer {
            get { return ResourceManager.GetString("Installer", resourceCulture); }
        }

        /// <summary>Name of the level Info.</summary>
        public static string Info {
            get { return ResourceManager.GetString("Info", resourceCulture); }
        }

        /// <summary>Name of the level Maintenance.</summary>
        public static string Maintenance {
            get { return ResourceManager.GetString("Maintenance", resourceCulture); }
        }

        /// <summary>Name of the level USERLEVEL_SETUP.</summary>
        public static string USERLEVEL_SETUP {
            get { return ResourceManager.GetString("USERLEVEL_SETUP", resourceCulture); }
        }

        /// <summary>Name of the level Commissioning.</summary>
        public static string Commissioning {
            get { return ResourceManager.GetString("Commissioning", resourceCulture); }
        }

        /// <summary>Name of the level Service.</summary>
        public static string Service {
            get { return ResourceManager.GetString("Service", resourceCulture); }
        }

        /// <summary>Name of the level service.</summary>
        public static string service {
            get { return ResourceManager.GetString("service", resourceCulture); }
        }

        /// <summary>Name of the level Expert.</summary>
        public static string Expert {
            get { return ResourceManager.GetString("Expert", resourceCulture); }
        }

        /// <summary>Name of the level Integrator.</summary>
        public static string Integrator {
            get { return ResourceManager.GetString("Integrator", resourceCulture); }
        }

        /// <summary>Name of the level PlutoWorkshop.</summary>
        public static string PlutoWorkshop {
            get { return ResourceManager.GetString("PlutoWorkshop", resourceCulture); }
        }

        /// <summary>Name of the level Constructor.</summary>
        public static string Constructor {
            get { return ResourceManager.GetString("Constructor", resourceCulture); }
        }

        /// <summary>Name of the level Administrator.</summary>
        public static string Administrator {
            get { return ResourceManager.GetString("Administrator", resourceCulture); }
        }

        /// <summary>Name of the level Admin_1.</summary>
        public static string Admin_1 {
            get { return ResourceManager.GetString("Admin_1", resourceCulture); }
        }
    }
}
