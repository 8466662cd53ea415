using System;

namespace Telnelin.AuthenticationService
{
    /// <summary>
    /// Maps the user the FDT frame logged in (CdmUserInfo: level name, OEM-service and administrator
    /// flags) onto the level scale. The frame has checked the user; the flags raise the level, never
    /// lower it.
    /// </summary>
    public static class UserLevelWrapper
    {
        /// <param name="frameUserLevel">The frame's level name: Observer, Operator, Maintenance,
        /// PlanningEngineer (anything else: no log-in).</param>
        public static eUserLevel Convert(string frameUserLevel, bool isOEMService, bool isAdministrator)
        {
            eUserLevel level;
            switch ((frameUserLevel ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "observer": level = eUserLevel.Guest; break;
                case "operator": level = eUserLevel.Operator; break;
                case "maintenance": level = eUserLevel.Maintenance; break;
                case "planningengineer": level = eUserLevel.Expert; break;
                case "administrator": level = eUserLevel.Administrator; break;
                default: level = eUserLevel.Client; break;
            }
            if (isOEMService && level < eUserLevel.Service)
                level = eUserLevel.Service;
            if (isAdministrator && level < eUserLevel.Administrator)
                level = eUserLevel.Administrator;
            return level;
        }
    }
}
