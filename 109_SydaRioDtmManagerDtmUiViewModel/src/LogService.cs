using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents component capable to log messages.
    /// </summary>
    public class LogService : ILogService
    {
        /// <summary>
        /// Initializes the log service.
        /// </summary>
        /// <remarks>
        /// If log file or directory can't be created then then the trace  output is used.
        /// </remarks>
        /// <param name="logLevel">How detailed will be the logging.</param>
        /// <param name="logFileName">Log file name where to save log.</param>
        /// <param name="logDirectory">Log directory where to put log file.</param>
        public void Initialize(LogLevel logLevel, string logFileName, string logDirectory)
        {
            // Validate that logFileName doesn't have non-valid characters and has no path.
            if (!string.IsNullOrEmpty(logFileName))
            {
                try
                {
                    // Constructing FileInfo throws on illegal path characters, and that exception
                    // is rethrown as ArgumentException.
                    FileInfo fileInfo = new FileInfo(logFileName);
                    fileInfo.Refresh();
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(
                         "Invalid log file name", "logFileName", ex);
                }

                // Only a bare name is accepted; the folder is supplied separately through
                // logDirectory.
                if (logFileName.IndexOf(Path.DirectorySeparatorChar) != -1 ||
                    logFileName.IndexOf(Path.AltDirectorySeparatorChar) != -1)
                {
                    throw new ArgumentException(
                         "Log file name should not contains directory", "logFileName");
                }
            }
            else
            {
                throw new ArgumentException(
                     "Log file name must be specified.", "logFileName");
            }

            // Validate that logDirectory doesn't have non-valid characters
            if (!string.IsNullOrEmpty(logDirectory))
            {
                try
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(logDirectory);
                    directoryInfo.Refresh();
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(
                         "Invalid log directory", "logDirectory", ex);
                }
            }

            // The level is recorded before the file is prepared, so a failure to create the file
            // does not lose the level setting.
            _configuredLogLevel = logLevel;

            if (string.IsNullOrEmpty(logDirectory))
            {
                // When no directory is given, the log goes to a fixed subfolder of the user's
                // roaming application data.
                logDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "SydaRio\\DTMlogging");
            }

            // The .log extension is always appended; for example "dtm" becomes "dtm.log".
            string logFileNameWithExtension = string.Format(
                CultureInfo.InvariantCulture, "{0}.{1}", logFileName, "log");
            _logFileFullPath = Path.Combine(logDirectory, logFileNameWithExtension);

            // Create log file and clear it's content
            try
            {
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }

                // Each Initialize empties any existing file, so earlier sessions are not kept.
                File.WriteAllText(_logFileFullPath, string.Empty);
            }
            catch (UnauthorizedAccessException)
            {
                // Only access-denied errors are caught here; other IO errors still propagate out
                // of Initialize.
                Trace.WriteLine(
                    string.Format(
                    CultureInfo.InvariantCulture,
                    "Cannot create/clear log file '{0}'.",
                    _logFileFullPath));
            }

            // Initialization is marked done even when the file could not be created; later writes
            // then fall back to trace output.
            _initialized = true;
        }

        /// <summary>
        /// Initializes the log service.
        /// </summary>
        /// <remarks>
        /// If log file or directory can't be created then then the trace output is used.
        /// </remarks>
        /// <param name="logLevel">How detailed will be the logging.</param>
        /// <param name="logFileName">Log file name where to save log.</param>
        public void Initialize(LogLevel logLevel, string logFileName)
        {
            // An empty directory selects the default application-data folder.
            Initialize(logLevel, logFileName, string.Empty);
        }

        /// <summary>
        /// Logs message.
        /// </summary>
        /// <param name="logLevel">Importance of the message from logging point of view.</param>
        /// <param name="source">Source of log message.</param>
        /// <param name="message">Log message.</param>
        public void LogMessage(LogLevel logLevel, string source, string message)
        {
            if (!_initialized)
            {
                // Messages sent before Initialize are dropped silently.
                return;
            }

            // Log message only if it's required (this  listener level is bigger or equal than message level)
            if ((int)logLevel > (int)_configuredLogLevel)
            {
                return;
            }

            // Adding current time info to the message
            var currentDateTime = DateTime.Now;
            string infoMessage = string.Format(
                CultureInfo.InvariantCulture,
                "[{0}-{1}-{2} {3}:{4}:{5}.{6}]\r\nLevel: {7}, Source: {8}\r\n{9}\r\n",
                currentDateTime.Year,
                currentDateTime.Month,
                currentDateTime.Day,
                currentDateTime.Hour,
                currentDateTime.Minute,
                currentDateTime.Second,
                currentDateTime.Millisecond,
                logLevel,
                source,
                message);

            // Write message to log file.
            try
            {
                // The file is reopened for each message.
                File.AppendAllText(_logFileFullPath, infoMessage);
            }
            catch (UnauthorizedAccessException)
            {
                Trace.WriteLine(
                    string.Format(
                    CultureInfo.InvariantCulture,
                    "Cannot append content to log file '{0}'.",
                    _logFileFullPath));
                // On failure, the full formatted entry goes to trace output.
                Trace.WriteLine(infoMessage);
            }

            // Write message to Trace as well.
            Trace.WriteLine(message);
        }

        private LogLevel _configuredLogLevel;

        private bool _initialized;
        private string _logFileFullPath;
    }
}
