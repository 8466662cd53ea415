namespace Telnelin.AuthenticationService
{
    /// <summary>
    /// The one ordered scale of user levels that every DTM compares against (&lt;, &gt;=, caps). Each
    /// device family names the levels it uses; names that the callers use for the same level share
    /// its value. The RS6045 views compare the raw number with the device codes
    /// (USER_USER = 5, USER_MAINTENANCE = 10, USER_SERVICE = 20), and the RS6045 service sends the
    /// number to the device, so those levels carry exactly these values.
    /// </summary>
    public enum eUserLevel : uint
    {
        /// <summary>No log-in (the level a connected device starts at; no password).</summary>
        Client = 0,
        /// <summary>Pluto's name of the no-log-in level.</summary>
        @public = Client,

        /// <summary>Lowest logged-in level: the views' default when no authentication service is found.</summary>
        Guest = 5,
        /// <summary>RS6045 device code of the user level (twin of Guest as the views' default).</summary>
        USER_USER = Guest,
        /// <summary>Pluto's default of the simulate-mode view where 102's twin takes USER_USER.</summary>
        UL_OPTIONEXPERTASGUEST = Guest,

        /// <summary>The FDT frame's operator (CR1xx caps every log-in here).</summary>
        Operator = 6,
        Installer = 7,
        /// <summary>From here up a level change asks the views to update what depends on the level.</summary>
        Info = 8,

        /// <summary>RS6045 device code USER_MAINTENANCE.</summary>
        Maintenance = 10,
        /// <summary>The level the RS6045 single password is set for.</summary>
        USERLEVEL_SETUP = Maintenance,

        Commissioning = 15,

        /// <summary>RS6045 device code USER_SERVICE; the level without file authorization.</summary>
        Service = 20,
        /// <summary>Pluto's name of the service level (the level that 102's simulate-mode check names Service).</summary>
        service = Service,

        /// <summary>Pluto: above Service (a missing authentication service leaves Service, which is refused).</summary>
        Expert = 25,
        Integrator = 30,
        /// <summary>Pluto caps every log-in here.</summary>
        PlutoWorkshop = 40,

        /// <summary>Needs the service authorization file.</summary>
        Constructor = 50,
        /// <summary>Needs the administrator authorization file; no log-in time-out.</summary>
        Administrator = 60,
        /// <summary>Pluto's name of the administrator level.</summary>
        Admin_1 = Administrator
    }
}
