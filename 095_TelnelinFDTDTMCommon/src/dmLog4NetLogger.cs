/*
 * Adapts the DTM manager's IdmLogger calls to a log4net ILog, with one shared instance per process
 * reached through Instance. Assigning LogService fetches the general logger named "DtmManager" and
 * hands it to Logger, whose setter caches the level switches. LogMessage then picks the log4net
 * method from the manager's level and writes one message joined from its parts. Every logging call
 * returns true whether or not anything was written.
 */
using dtmMANAGERWrapper;
using static dtmMANAGERWrapper.dmLibConst;
using log4net;

using Telnelin.LogService;

namespace Telnelin.FDT.DTMCommon
{
    public class dmLog4NetLogger : IdmLogger
    {
        /// <summary>
        /// Is debug logging enabled?
        /// </summary>
        private bool isDebugEnabled;
        /// <summary>
        /// is the info logging enabled?
        /// </summary>
        private bool isInfoEnabled;
        /// <summary>
        /// is the warning logging enabled?
        /// </summary>
        private bool isWarnEnabled;
        /// <summary>
        /// is the error logging enabled?
        /// </summary>
        private bool isErrorEnabled;
        /// <summary>
        /// own log service
        /// </summary>
        private ILogService m_logService;
        /// <summary>
        /// own logger
        /// </summary>
        private ILog m_logger;

        /// <summary>
        /// set our own log service
        /// </summary>
        public ILogService LogService
        {
            get
            {
                return m_logService;
            }
            set
            {
                m_logService = value;
                if (m_logService != null)
                {
                    // Going through the Logger property keeps the cached level flags in step with
                    // the new logger.
                    Logger = m_logService.GetGeneralLogger("DtmManager");
                }
                else
                {
                    Logger = null;
                }
            }
        }

        /// <summary>
        /// set logger
        /// </summary>
        public ILog Logger
        {
            get
            {
                return m_logger;
            }
            set
            {
                // Flags are read once here, so later changes to the log4net level take effect only
                // when Logger is assigned again. Assigning null leaves the old flags in place, but
                // every write checks m_logger first.
                m_logger = value;
                if (m_logger != null)
                {
                    isDebugEnabled = m_logger.IsInfoEnabled;
                    isInfoEnabled = m_logger.IsInfoEnabled;
                    isWarnEnabled = m_logger.IsWarnEnabled;
                    isErrorEnabled = m_logger.IsErrorEnabled;
                }
            }
        }

        // Singleton
        private static dmLog4NetLogger m_instance;

        public static dmLog4NetLogger Instance
        {
            get
            {
                // Created lazily on first access; the private constructor leaves no other way to
                // get an instance.
                if (m_instance == null)
                {
                    m_instance = new dmLog4NetLogger();
                }
                return m_instance;
            }
        }


        /// <summary>
        /// Initializes the logger
        /// </summary>
        private dmLog4NetLogger() { }

        #region IdmLogger Member

        public bool Configure(string oConfigurationXML)
        {
            // The configuration XML is ignored and success is always reported.
            return true;
        }


        /// <summary>
        /// Logs a Message with the Log-Level DEBUG
        /// </summary>
        /// <param name="oMessage">the message (including source and eLevel) to be logged</param>
        public bool LogMessage(string oMessage)
        {
            // The single-argument form writes at debug level only.
            if (m_logger != null && isDebugEnabled) m_logger.Debug(oMessage);
            return true;
        }

        public bool LogMessage(LogLevel eLevel, string oSource, string oSourceContext, string oMessage,
            string oDetails)
        {
            // The message is built before the level check, even when nothing ends up written.
            var fullmsg = ConcateMessage(oSource, oSourceContext, oMessage, oDetails);
            switch (eLevel)
            {
                // Trace shares the debug path, since log4net's ILog has no trace method.
                case LogLevel.LOG_TRACE:
                case LogLevel.LOG_DEBUG:
                    if (m_logger != null && isDebugEnabled) m_logger.Debug(fullmsg);
                    break;
                case LogLevel.LOG_INFO:
                    if (m_logger != null && isInfoEnabled) m_logger.Info(fullmsg);
                    break;
                case LogLevel.LOG_WARN:
                    if (m_logger != null && isWarnEnabled) m_logger.Warn(fullmsg);
                    break;
                case LogLevel.LOG_ERROR:
                    if (m_logger != null && isErrorEnabled) m_logger.Error(fullmsg);
                    break;
                default:
                    // Any other level, including fatal or unknown values, is written as Fatal
                    // without consulting the cached flags.
                    if (m_logger != null) m_logger.Fatal(fullmsg);
                    break;
            }
            return true;
        }

        public bool LogMessage(LogCategory eCategory, LogLevel eLevel, string oSource, string oSourceContext, string oMessage, string oDetails)
        {
            // The category is dropped; only the level decides how the message is written.
            return LogMessage(eLevel, oSource, oSourceContext, oMessage, oDetails);
        }
        #endregion


        /// <summary>
        /// concate the description parts to  a single string
        /// </summary>
        /// <param name="oSource"></param>
        /// <param name="oSourceContext"></param>
        /// <param name="oMessage"></param>
        /// <param name="oDetails"></param>
        /// <returns></returns>
        private string ConcateMessage(string oSource, string oSourceContext, string oMessage, string oDetails)
        {
            // Null or empty parts are skipped, so no double spaces appear. For example, ("Src",
            // null, "done", "") gives "Src done", and four empty parts give an empty string.
            var messageParts = new System.Collections.Generic.List<string>();

            if (!string.IsNullOrEmpty(oSource))
            {
                messageParts.Add(oSource);
            }
            if (!string.IsNullOrEmpty(oSourceContext))
            {
                messageParts.Add(oSourceContext);
            }
            if (!string.IsNullOrEmpty(oMessage))
            {
                messageParts.Add(oMessage);
            }
            if (!string.IsNullOrEmpty(oDetails))
            {
                messageParts.Add(oDetails);
            }
            return string.Join(" ", messageParts.ToArray());
        }
    }
}
