/*
 * Holds who is connecting: user name, machine name and connect time, in a form XmlSerializer maps
 * to a compact ConnDat element with Ti, Us and Pc children. Initialize fills these from the
 * running process, IsInitialized checks that all three are set, and GetSummary formats them for
 * display.
 */
using System;
using System.Globalization;
using System.Security.Principal;
using System.Xml;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.GW
{
    [XmlRoot("ConnDat")]
    public class GWTeleConnectData
    {
        #region Constructor

        public GWTeleConnectData()
        {
            PC = string.Empty;
        }

        #endregion

        #region Initialize

        public void Initialize()
        {
            // These are local time ticks, and Time rebuilds a DateTime from them, so the result
            // has an Unspecified Kind.
            InternalTime = DateTime.Now.Ticks;
            User = WindowsIdentity.GetCurrent().Name;
            PC = Environment.MachineName;
        }

        #endregion

        #region Info

        public string GetSummary()
        {
            return GetSummary(CultureInfo.CurrentUICulture);
        }

        public string GetSummary(IFormatProvider formatProvider)
        {
            return string.Format(formatProvider,
                                 "User: {0}, Station: {1}, Connect Time: {2:g}",
                                 User,
                                 PC,
                                 Time);
        }

        public bool IsInitialized()
        {
            // A freshly constructed instance fails this check, because InternalTime is 0 and User
            // is null.
            return InternalTime != 0 && !string.IsNullOrEmpty(User) && !string.IsNullOrEmpty(PC);
        }

        #endregion

        #region Properties

        [XmlElement("Ti", DataType = "long")]
        public long InternalTime;
        [XmlIgnore]
        public DateTime Time
        {
            get { return new DateTime(InternalTime); }
        }

        [XmlElement("Us", DataType = "string")]
        public string User;

        [XmlElement("Pc", DataType = "string")]
        public string PC;

        #endregion
    }
}
