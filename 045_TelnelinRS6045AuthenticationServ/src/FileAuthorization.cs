/*
 * Sets AuthorizationLevel from which authorization file validates, checking the highest level
 * first. The first valid file wins. Service is the fallback when neither file validates.
 */
using Telnelin.AuthenticationService;
using Telnelin.Services;

namespace Telnelin.RS6045.AuthenticationService
{
    /// <summary>
    /// Determines the user's security level using authorization files in the version directory.
    /// </summary>
    public class FileAuthorization : FileAuthorization<eUserLevel>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the FileAuthorization class.
        /// </summary>
        /// <param name="baseDir">Application base directory.</param>
        /// <param name="lookup">Application lookup object.</param>
        public FileAuthorization(string baseDir, Lookup lookup)
            : base(baseDir, lookup)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Detects the current user's security level.
        /// </summary>
        protected override void DetectAuthorizationLevel()
        {
            // AuthAdm.dat

            if (IsAuthorizationValid("AuthAdm.dat", 1u))
            {
                // Returning here keeps a valid AuthAdm.dat from being overwritten by the lower
                // Constructor result.
                AuthorizationLevel = eUserLevel.Administrator;
                return;
            }

            // AuthService.dat

            if (IsAuthorizationValid("AuthService.dat", 0u))
            {
                AuthorizationLevel = eUserLevel.Constructor;
                return;
            }

            // Reached only when neither file check passes.
            AuthorizationLevel = eUserLevel.Service;
        }

        #endregion
    }
}
