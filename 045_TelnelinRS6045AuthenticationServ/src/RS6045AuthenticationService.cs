/*
 * Tracks the current user level and runs the user-level change handshake with the device over the
 * RS6045 transaction service. When disconnected, the requested level is applied at once. When
 * connected, the level is sent, the device replies with challenge data, and the MD5 of the
 * level/password hash followed by that challenge is returned; the device then answers with success
 * or failure. Each reply must carry the stored invoke id, and FinishULChange clears the pending
 * state and fires the caller's one-shot callback. Setting UserLevel raises UserLevelChanged and
 * restarts a one-hour timer that drops connected intermediate levels back to Client.
 */
using Telnelin.AuthenticationService;
using Telnelin.Common.Crypt;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Telnelin.TransactionService;
using log4net;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Telnelin.RS6045.AuthenticationService
{
    public delegate void UserLevelChanged(UserLevelChangedEventArgs e);

    public class RS6045AuthenticationService : IAuthenticationService, IAuthenticationService<eUserLevel>
    {
        /// <summary>
        /// System.Timers.Timer takes milliseconds: 60 * 60 * 1000 = 3,600,000 ms.
        /// </summary>
        private const Int64 MaxLoginTime = 60 * 60 * 1000; /*1 h*/
        private System.Timers.Timer m_timer;

        public System.Timers.Timer Timer
        {
            get
            {
                // Created lazily on first access. With AutoReset false it fires at most once per
                // Start.
                if (m_timer == null)
                {
                    m_timer = new System.Timers.Timer(MaxLoginTime);
                    m_timer.Elapsed += MaxLoginTime_Elapsed;
                    m_timer.AutoReset = false;
                }

                return m_timer;
            }
        }
        protected MD5 m_md5Hasher;
        protected Lookup m_uiLookup;
        protected Lookup m_blLookup;
        protected IRS6045TransactionService m_transService;
        protected ILog m_logger;
        /// <summary>
        /// Id of the transaction currently awaited. OnULChangeRequestCB rejects replies with any
        /// other id, and FinishULChange empties it.
        /// </summary>
        protected String m_invokeId;
        protected UmCryptWrapper m_umCryptWrapper;
        protected FileAuthorization m_fileAuthorization;
        /// <summary>
        /// MD5 of the requested level and password, held from the activation request until the
        /// challenge reply arrives.
        /// </summary>
        protected Byte[] m_ULPWDHash;
        /// <summary>
        /// Called once and then cleared by PerformULChangeFinishedCB.
        /// </summary>
        protected FinishedULChangeCB m_ulChangeFinishedCB;

        /*UserLevel if any authentication case */
        protected eUserLevel m_userLevel = eUserLevel.Client;

        /*requested eUserLevel by user*/
        protected eUserLevel m_requestedLevel = eUserLevel.Client;
        private readonly String m_BaseDir;

        public event UserLevelChanged UserLevelChanged;

        public MD5 MD5Hasher
        {
            get 
            {
                if (m_md5Hasher == null)
                {
                    // Created on first use and reused for every hash this service computes.
                    m_md5Hasher = MD5.Create();
                }

                return m_md5Hasher; 
            }
          
        }

        public virtual eUserLevel UserLevel
        {
            get
            {
                return m_userLevel;
            }
            protected set
            {
                
                m_userLevel = value;
                // UserLevelChanged fires on every set, even when the value is unchanged. The timer
                // is then restarted only while connected at a level other than Client or
                // Administrator, so going offline or switching to Administrator leaves it stopped.
                FireUserLevelChanged(new UserLevelChangedEventArgs(m_userLevel, UserLevelTxt));

                Timer.Stop();
                if (m_transService != null && m_transService.Connected && UserLevel != eUserLevel.Client  && UserLevel != eUserLevel.Administrator)
                {
                    Timer.Start();
                }
            }
        }

        public virtual String UserLevelTxt
        {
            get 
            {
                System.Globalization.CultureInfo language = null;

                // A fresh CultureSwitcher lookup is done on each read. Without one, language stays
                // null and ResourceManager.GetString falls back to the current UI culture.
                if (m_blLookup != null)
                {
                    var cultureSwitcher = m_blLookup.LookFor<CultureSwitcher>();
                    if (cultureSwitcher != null)
	                {
                        language = cultureSwitcher.Language;
	                }
                }

                return Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(m_userLevel.ToString(), language); 
            }
        }
        protected UmCryptWrapper UmCryptWrapper
        {
            get
            {
                if (m_umCryptWrapper == null)
                {
                    m_umCryptWrapper = new UmCryptWrapper(m_BaseDir);
                }

                return m_umCryptWrapper;
            }
        }

        public virtual eUserLevel FileAuthorizationLevel
        {
            get
            {
                // Created on first read with the base directory and lookup, then kept; later reads
                // return its stored AuthorizationLevel.
                if (m_fileAuthorization == null)
                {
                    m_fileAuthorization = new FileAuthorization(m_BaseDir, m_blLookup);
                }

                return m_fileAuthorization.AuthorizationLevel;
            }
        }

        public RS6045AuthenticationService(String baseDir, Lookup blLookup, eUserLevel userLevel)
            : this(baseDir, blLookup)
        {
            // Set through the property, so the timer rule applies using the transaction service
            // resolved by the chained constructor. No handler can be attached yet when the event
            // fires here.
            UserLevel = userLevel;
        }

        public RS6045AuthenticationService(String baseDir, Lookup blLookup)
        {
            m_BaseDir = baseDir;
            m_blLookup = blLookup;
            if (m_blLookup != null)
            {
                m_transService = m_blLookup.LookFor<IRS6045TransactionService>();

                var logService = m_blLookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().Name);
                }
            }
        }

        private void MaxLoginTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            Timer.Stop();
            // Skips the downgrade if the connection has dropped or the level is at or below Client
            // or at or above Administrator, any of which can occur after the timer started.
            if (m_transService.Connected == false || this.UserLevel <= eUserLevel.Client || this.UserLevel >= eUserLevel.Administrator)
            {
                return;
            }

            // Requests Client with an empty password and no callback, so when connected it goes
            // through the device handshake and reports to no one.
            UserLevelChangeRequest(eUserLevel.Client, String.Empty, null);
        }

        public void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // Stopped first. On connect the level resets to Client, which also keeps the timer
            // stopped; on disconnect the level is kept.
            Timer.Stop();
            if (e.Connected == true)
            {
                UserLevel = eUserLevel.Client;
            }
        }

        protected virtual void FireUserLevelChanged(UserLevelChangedEventArgs e)
        {
            if (UserLevelChanged != null)
            {
                UserLevelChanged(e);
            }
        }

        public virtual void UserLevelChangeRequest(eUserLevel requestedLevel, String passwort, Lookup uiLookup, FinishedULChangeCB ulChangeFinishedCB)
        {
            // The UI lookup is stored before delegating to the overload without it.
            m_uiLookup = uiLookup;
            UserLevelChangeRequest(requestedLevel, passwort, ulChangeFinishedCB);
        }

        public virtual void UserLevelChangeRequest(eUserLevel requestedLevel, string password, FinishedULChangeCB ulChangeFinishedCB)
        {
            m_requestedLevel = requestedLevel;
            m_ulChangeFinishedCB = ulChangeFinishedCB;

            if (m_logger != null)
            {
                m_logger.Info(String.Format("UserLevelChangeRequest (Current: {0}, Requested: {1})", m_userLevel, m_requestedLevel));
            }

            // Without a transaction service or connection, the level is applied locally with no
            // password check, and Finished is reported before this method returns.
            if (m_transService == null || m_transService.Connected == false)
            {
                UserLevel = requestedLevel;
                FinishULChange(eULChangeResult.Finished);
                return;
            }

            // Kept for AuthenticateRequest, which combines it with the device's challenge.
            m_ULPWDHash = ComputeUlPwdHash((UInt32)requestedLevel, password);

            // Each request gets a new id, so a reply to an earlier, abandoned request fails the id
            // check.
            m_invokeId = Guid.NewGuid().ToString("D");
            // The level is sent as four bytes in BitConverter's platform byte order.
            m_transService.TransactionRequest(m_invokeId,
                                              BitConverter.GetBytes((UInt32)requestedLevel),
                                              null, 
                                              OnULChangeRequestCB, 
                                              eEmbGWTeleType.eUlActivReq,
                                              eEmbGWAddress.eParameter);
        }

        protected virtual void OnULChangeRequestCB(ITransactionCommand command)
        {
            // An exception, missing data or a stale invoke id all end the change as
            // GeneralFailure.
            if (command.Exception != null ||
                command.RecvData == null ||
                command.InvokeId != m_invokeId)
            {
                FinishULChange(eULChangeResult.GeneralFailure); /*general failure*/
                return;
            }

            switch (command.DataLookup.GetGWType())
            {
                case eEmbGWTeleType.eUlRandomRsp:
                    // Sends the challenge response, whose reply re-enters this callback.
                    AuthenticateRequest(command.RecvData);
                    break;

                case eEmbGWTeleType.eUlSuccessRsp:
                    // Set before finishing, so UserLevelChanged and the timer restart happen
                    // before the caller's callback runs.
                    UserLevel = m_requestedLevel;
                    
                    // Levels at or above Info report AuthUpdateRequired, which the dialog shows as
                    // a warning after closing.
                    if (UserLevel >= eUserLevel.Info)
                    {
                        FinishULChange(eULChangeResult.AuthUpdateRequired);
                    }
                    else
                    {
                        FinishULChange(eULChangeResult.Finished);
                    }
                    break;

                case eEmbGWTeleType.eUlFailureRsp:
                    FinishULChange(eULChangeResult.WrongPassword); /*wrong password*/
                    break;

                default:
                    FinishULChange(eULChangeResult.UnExpectedFailure); /*unexpected failure*/
                    break;
            }

        }

        protected Byte[] ComputeHash(Byte[] data1, Byte[] data2)
        {
            // Hashes data1 followed by data2. For a level and an n-character password that is 4 +
            // 2n bytes in, 16 bytes of MD5 out.
            Byte[] combinedData = new Byte[data1.Length + data2.Length]; // allocate destination array
            Buffer.BlockCopy(data1, 0, combinedData, 0, data1.Length);
            Buffer.BlockCopy(data2, 0, combinedData, data1.Length, data2.Length);

            return MD5Hasher.ComputeHash(combinedData);
        }

        public Byte[] ComputeUlPwdHash(UInt32 userLevel, String password)
        {
            var userLevelData = BitConverter.GetBytes(userLevel);
            // Encoding.Unicode is UTF-16 little-endian, two bytes per UTF-16 code unit; for
            // example, "ab" becomes four bytes.
            var pwdData = Encoding.Unicode.GetBytes(password);
            var clearData = ComputeHash(userLevelData, pwdData);

            return clearData;
        }

        public String EncryptUlPwd(eUserLevel userLevel, String password)
        {
            String encodedPassword = String.Empty;

            var clearData = ComputeUlPwdHash((UInt32)userLevel, password);
            // EncryptData takes the array by ref and may replace it. A null or empty result yields
            // an empty string rather than Base64.
            UmCryptWrapper.EncryptData(ref clearData);

            if (clearData != null && clearData.Length > 0)
            {
                encodedPassword = Convert.ToBase64String(clearData);                                    
            }

            return encodedPassword;
        }

        protected virtual void AuthenticateRequest(Byte[] challengeData)
        {
            // Challenge response: MD5 of the stored level/password hash followed by the challenge
            // bytes.
            var data = ComputeHash(m_ULPWDHash, challengeData);

            m_invokeId = Guid.NewGuid().ToString("D");
            m_transService.TransactionRequest(m_invokeId,
                                              data,
                                              null, 
                                              OnULChangeRequestCB, 
                                              eEmbGWTeleType.eUlResponse,
                                              eEmbGWAddress.eParameter);
        }

        protected virtual void FinishULChange(eULChangeResult result)
        {
            // Pending state is cleared before the callback, so a new request started from inside
            // the callback begins clean.
            m_invokeId = string.Empty;
            m_requestedLevel = eUserLevel.Client;
            m_ULPWDHash = null;
            PerformULChangeFinishedCB(result);
        }

        protected virtual void PerformULChangeFinishedCB(eULChangeResult result)
        {
            if (m_ulChangeFinishedCB != null)
            {              
                m_ulChangeFinishedCB(result);
                // Nulled after the call, so each request delivers at most one result.
                m_ulChangeFinishedCB = null;
            }
        }

    }
}
