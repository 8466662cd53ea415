/*
 * Checks that an authorization file naming the current user and machine still yields only the
 * Service level while its signature does not verify. A test-only subclass maps the admin file to
 * Administrator and everything else to Service. The test writes that file into a fresh temporary
 * directory and builds the authorization twice, first with no public key file and then with a
 * newly generated RSA public key beside it. Both runs must give Service, and the directory is
 * removed afterwards.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Telnelin.AuthenticationService;
using Xunit;

namespace UiSupport.Tests
{
    public class AuthenticationTests
    {
        /// <summary>Same rule as 045's FileAuthorization: the admin file grants Administrator, else Service.</summary>
        private class AdminFileAuthorization : FileAuthorization<eUserLevel>
        {
            public AdminFileAuthorization(string baseDir) : base(baseDir, null) { }

            protected override void DetectAuthorizationLevel()
            {
                // The test's file carries kind="1" and this user and machine, matching this call,
                // so the signature is the only thing left to fail.
                AuthorizationLevel = IsAuthorizationValid("AuthAdm.dat", 1u) ? eUserLevel.Administrator : eUserLevel.Service;
            }
        }

        [Fact]
        public void AuthorizationFileWithoutValidSignatureGrantsNothing()
        {
            // The GUID in "N" form makes the directory unique, so no key file from an earlier run
            // can be present.
            string dir = Path.Combine(Path.GetTempPath(), "auth-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The user attribute is written as DOMAIN\name, built from the running account.
                string user = Environment.UserDomainName + "\\" + Environment.UserName;
                File.WriteAllText(Path.Combine(dir, "AuthAdm.dat"),
                    "<Authorization kind=\"1\" user=\"" + user + "\" machine=\"" + Environment.MachineName + "\">"
                    + "<Signature>" + Convert.ToBase64String(new byte[128]) + "</Signature></Authorization>");
                // No issuer key shipped: refused.
                Assert.Equal(eUserLevel.Service, new AdminFileAuthorization(dir).AuthorizationLevel);

                // ToXmlString(false) exports only the public half of a new 1024-bit key, and no
                // signature in the file was made with it.
                using (var rsa = new RSACryptoServiceProvider(1024))
                    File.WriteAllText(Path.Combine(dir, AdminFileAuthorization.PublicKeyFile), rsa.ToXmlString(false));
                // Key shipped, signature forged: refused.
                Assert.Equal(eUserLevel.Service, new AdminFileAuthorization(dir).AuthorizationLevel);
            }
            finally
            {
                // The recursive delete removes both written files even when an assertion has
                // thrown.
                Directory.Delete(dir, true);
            }
        }
    }
}
