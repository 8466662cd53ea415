// Stands in for the RS6045 user-management crypt library (UmCrypt) that the authentication service
// of 045 wraps: it encrypts a user level/password hash with the device key so that only the device
// can read the credential (RS6045AuthenticationService.EncryptUlPwd). Neither the library nor its
// key is available here, and no key is made: EncryptData clears the data, so EncryptUlPwd yields an
// empty credential, which the device refuses.
using System;

namespace Telnelin.RS6045.AuthenticationService
{
    public class UmCryptWrapper
    {
        private readonly string m_baseDir;

        /// <param name="baseDir">Application base directory, where the library would be installed.</param>
        public UmCryptWrapper(string baseDir)
        {
            m_baseDir = baseDir;
        }

        /// <summary>
        /// Encrypts <paramref name="data"/> in place; without the library the data is cleared (null).
        /// </summary>
        public void EncryptData(ref byte[] data)
        {
            data = null;
        }
    }
}
