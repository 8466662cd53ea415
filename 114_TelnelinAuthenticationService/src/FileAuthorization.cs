using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using log4net;
using Telnelin.LogService;
using Telnelin.Services;

namespace Telnelin.AuthenticationService
{
    /// <summary>
    /// Decides the level a user may log in to from authorization files in the DTM's directory. A
    /// file grants its level only to the user and machine it was issued for, and only when its
    /// signature verifies against the issuer's public key that the DTM ships (<see cref="PublicKeyFile"/>,
    /// RSA key as .NET key XML). No key, no file, another user or machine, a tampered file: not
    /// valid. The subclass says which file grants which level (<see cref="DetectAuthorizationLevel"/>).
    /// </summary>
    /// <remarks>
    /// File format: &lt;Authorization kind="1" user="DOMAIN\name" machine="HOST"&gt;
    /// &lt;Signature&gt;base64 RSA-SHA256 signature of "kind|user|machine" (UTF-8)&lt;/Signature&gt;
    /// &lt;/Authorization&gt;.
    /// </remarks>
    public abstract class FileAuthorization<T> where T : struct
    {
        public const string PublicKeyFile = "Authorization.PublicKey.xml";

        private readonly string m_baseDir;
        private readonly ILog m_logger;
        private bool m_detected;
        private T m_authorizationLevel;

        protected FileAuthorization(string baseDir, Lookup lookup)
        {
            m_baseDir = baseDir ?? string.Empty;
            if (lookup != null)
            {
                var logService = lookup.LookFor<ILogService>();
                if (logService != null)
                    m_logger = logService.GetLogger(GetType().Name);
            }
        }

        /// <summary>The highest level the files grant this user (decided on first use).</summary>
        public T AuthorizationLevel
        {
            get
            {
                if (!m_detected)
                {
                    m_detected = true;
                    DetectAuthorizationLevel();
                }
                return m_authorizationLevel;
            }
            protected set
            {
                m_detected = true;
                m_authorizationLevel = value;
            }
        }

        /// <summary>Sets <see cref="AuthorizationLevel"/> from the files.</summary>
        protected abstract void DetectAuthorizationLevel();

        /// <summary>
        /// Whether the file <paramref name="fileName"/> in the DTM's directory is a valid authorization
        /// of the kind <paramref name="kind"/> for the current user on this machine.
        /// </summary>
        protected bool IsAuthorizationValid(string fileName, uint kind)
        {
            string path = Path.Combine(m_baseDir, fileName);
            string keyPath = Path.Combine(m_baseDir, PublicKeyFile);
            try
            {
                if (!File.Exists(path) || !File.Exists(keyPath))
                    return false;
                XElement root = XDocument.Load(path).Root;
                if (root == null || root.Name.LocalName != "Authorization")
                    return false;
                string fileKind = (string)root.Attribute("kind");
                string user = (string)root.Attribute("user");
                string machine = (string)root.Attribute("machine");
                string signature = (string)root.Element("Signature");
                if (fileKind != kind.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    || !string.Equals(user, CurrentUser, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(machine, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
                    || string.IsNullOrEmpty(signature))
                    return false;

                byte[] data = Encoding.UTF8.GetBytes(fileKind + "|" + user + "|" + machine);
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.PersistKeyInCsp = false;
                    rsa.FromXmlString(File.ReadAllText(keyPath));
                    if (!rsa.PublicOnly)
                        return false; // a shipped private key would let anyone sign
                    return rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(signature.Trim()));
                }
            }
            catch (Exception e)
            {
                if (m_logger != null)
                    m_logger.Warn("Authorization file " + path + " not valid", e);
                return false;
            }
        }

        private static string CurrentUser
        {
            get { return Environment.UserDomainName + "\\" + Environment.UserName; }
        }
    }
}
