// Ixmerix.ELC.AuthenticationService: the authentication service that 105's DtmAuthenticationService
// derives from and 082's CR1xxView opens its dialog for. It holds what
// its callers use (constructors with the base directory, the DTM's lookup and the level; the virtual
// FireUserLevelChanged and PerformULChangeFinishedCB; m_uiLookup and m_ulChangeFinishedCB), like
// 045's RS6045AuthenticationService. The CR1xx has no device log-in: the level is the one
// the frame's log-in granted (CdmDTMCoreImpl._Config caps it at Operator); a change request may go
// down to a lower level and back, never above the granted one.
using System;
using System.Globalization;
using Telnelin.AuthenticationService;
using Telnelin.I18N;
using Telnelin.Services;

namespace Ixmerix.ELC.AuthenticationService
{
    public delegate void UserLevelChanged(UserLevelChangedEventArgs e);

    public class ELCAuthenticationService : IAuthenticationService, IAuthenticationService<eUserLevel>
    {
        protected Lookup m_uiLookup;
        protected Lookup m_blLookup;
        protected FinishedULChangeCB m_ulChangeFinishedCB;
        protected eUserLevel m_userLevel = eUserLevel.Client;
        private readonly eUserLevel m_grantedLevel = eUserLevel.Client;
        private readonly string m_baseDir;

        public event UserLevelChanged UserLevelChanged;

        public ELCAuthenticationService(string baseDir, Lookup blLookup, eUserLevel userLevel)
            : this(baseDir, blLookup)
        {
            m_grantedLevel = userLevel;
            UserLevel = userLevel;
        }

        public ELCAuthenticationService(string baseDir, Lookup blLookup)
        {
            m_baseDir = baseDir;
            m_blLookup = blLookup;
        }

        public virtual eUserLevel UserLevel
        {
            get { return m_userLevel; }
            protected set
            {
                m_userLevel = value;
                FireUserLevelChanged(new UserLevelChangedEventArgs(m_userLevel, UserLevelTxt));
            }
        }

        /// <summary>The highest level a change request may ask for: the frame's log-in.</summary>
        public eUserLevel GrantedLevel
        {
            get { return m_grantedLevel; }
        }

        public virtual string UserLevelTxt
        {
            get
            {
                CultureInfo language = null;
                var cultureSwitcher = m_blLookup == null ? null : m_blLookup.LookFor<CultureSwitcher>();
                if (cultureSwitcher != null)
                    language = cultureSwitcher.Language;
                return Telnelin.AuthenticationService.Properties.Resources.ResourceManager.GetString(m_userLevel.ToString(), language);
            }
        }

        protected virtual void FireUserLevelChanged(UserLevelChangedEventArgs e)
        {
            if (UserLevelChanged != null)
                UserLevelChanged(e);
        }

        public virtual void UserLevelChangeRequest(eUserLevel requestedLevel, string password, Lookup uiLookup, FinishedULChangeCB ulChangeFinishedCB)
        {
            m_uiLookup = uiLookup;
            m_ulChangeFinishedCB = ulChangeFinishedCB;
            if (requestedLevel > m_grantedLevel)
            {
                PerformULChangeFinishedCB(eULChangeResult.WrongPassword);
                return;
            }
            UserLevel = requestedLevel;
            PerformULChangeFinishedCB(eULChangeResult.Finished);
        }

        protected virtual void PerformULChangeFinishedCB(eULChangeResult result)
        {
            if (m_ulChangeFinishedCB != null)
            {
                m_ulChangeFinishedCB(result);
                m_ulChangeFinishedCB = null;
            }
        }
    }
}
