/*
 * Sets up log4net from a per-user copy of a configuration file. Initialize selects the repository.
 * Only when that repository is not yet configured does it build or reuse the copy in the user
 * app-data folder and configure the repository from it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using log4net.Repository;
using Telnelin.LogService;
using Telnelin.LogServiceImpl;

namespace Telnelin.LogServiceImpl
{
    public class LogService : AbstractLogService
    {
        #region ctor
        public LogService(string configSource, string logFileName)
        {
            Initialize(configSource, logFileName);
        }
        #endregion

        #region public methods
        public void Initialize(string configSource, string logFileName)
        {
            UpdateLoggerRepository();
            // A repository that is already configured is left untouched, so calling Initialize
            // again does not reconfigure it.
            if (!LoggerRepository.Configured)
            {
                //configure that repository
                FileInfo configFile = CreateConfigTarget(configSource, logFileName);
                XmlConfigurator.Configure(this.LoggerRepository, configFile);
            }
        }





        private FileInfo CreateConfigTarget(string configSourceFilePath, string logFileName)
        {
            String appDataFolder = Application.UserAppDataPath;
            FileInfo configSource = new FileInfo(configSourceFilePath);
            // The copy keeps the source's file name, so a source named log4net.config maps to
            // log4net.config inside UserAppDataPath.
            FileInfo configTarget = new FileInfo(Path.Combine(appDataFolder, configSource.Name));
            // The copy is written only when it is missing, and an existing copy is reused as is.
            // Later edits to the source file or a different logFileName have no effect while that
            // copy exists.
            if (!configTarget.Exists)
            {
                Log4NetConfigXml configXml = Log4NetConfigXml.Load(configSource.FullName);
                configXml.SetPath2FileAppender(Path.Combine(appDataFolder, logFileName));
                configXml.WriteTo(configTarget.FullName);
            }
            return configTarget;
        }
        #endregion
    }
}
