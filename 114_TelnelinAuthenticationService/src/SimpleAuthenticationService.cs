using System;
using System.Globalization;

namespace Telnelin.AuthenticationService
{
    /// <summary>
    /// The level a DTM got from the frame's log-in (see <see cref="UserLevelWrapper"/>): fixed for
    /// the session, as the frame checked it; nothing here raises it.
    /// </summary>
    public class SimpleAuthenticationService<T> : IAuthenticationService<T>, IAuthenticationService
        where T : struct, IConvertible
    {
        private readonly T m_userLevel;
        private readonly CultureInfo m_language;

        public SimpleAuthenticationService(T userLevel, CultureInfo language)
        {
            m_userLevel = userLevel;
            m_language = language;
        }

        public T UserLevel
        {
            get { return m_userLevel; }
        }

        public string UserLevelTxt
        {
            get { return Properties.Resources.ResourceManager.GetString(m_userLevel.ToString(), m_language); }
        }

        /// <summary>The level on the common scale (for a <typeparamref name="T"/> that is another scale, by number).</summary>
        eUserLevel IAuthenticationService.UserLevel
        {
            get
            {
                object level = m_userLevel;
                return level is eUserLevel ? (eUserLevel)level : (eUserLevel)Convert.ToUInt32(level, CultureInfo.InvariantCulture);
            }
        }
    }
}
