/*
 * Wraps log4net so that loggers come from one named repository, "Telnelin" unless another name is
 * given, and can have an optional name prefix. UpdateLoggerRepository finds or creates that
 * repository and caches it in LoggerRepository. The GetLogger methods pass only RepositoryName to
 * LogManager and never read that cached property.
 */
using System;
using System.Linq;
using log4net;
using log4net.Repository;

namespace Telnelin.LogService
{
    public class AbstractLogService : ILogService
    {
        private const string BaseRepository = "Telnelin";

        public AbstractLogService() : this(BaseRepository)
        {
        }


        private string m_loggerBaseName = string.Empty;

        public AbstractLogService(string repositoryName)
        {
            this.RepositoryName = repositoryName;
        }

        public string RepositoryName { get; private set; }

        public ILoggerRepository LoggerRepository { get; private set; }

        public string LoggerBaseName
        {
            get { return m_loggerBaseName; }
            set
            {
                // A null value is stored as empty, which GetLogger treats as having no prefix.
                m_loggerBaseName = string.IsNullOrEmpty(value) ? string.Empty : value;
            }
        }


        protected void UpdateLoggerRepository()
        {
            // Once a repository is cached, later calls reuse it without searching again.
            if (LoggerRepository == null)
            {
                ILoggerRepository logRepository = null;
                var allRepositories = LogManager.GetAllRepositories();
                if (allRepositories != null)
                {
                    foreach (var item in allRepositories)
                    {
                        // The name match is exact and case-sensitive, and the first match wins.
                        if (item.Name.Equals(this.RepositoryName))
                        {
                            logRepository = item;
                            break;
                        }
                    }
                }

                if (logRepository == null)
                {
                    logRepository = LogManager.CreateRepository(this.RepositoryName);
                }

                this.LoggerRepository = logRepository;
            }
        }

        public ILog GetLogger(string name)
        {

            if (string.IsNullOrEmpty(this.m_loggerBaseName))
            {
                return LogManager.GetLogger(this.RepositoryName, name);
            }

            // With base "App" and name "Db", the logger name is "App.Db".
            return LogManager.GetLogger(this.RepositoryName, string.Join(".", this.m_loggerBaseName, name));
        }


        /// <summary>
        /// LoggerBaseName is ignored here, so "Db" stays "Db".
        /// </summary>
        public ILog GetGeneralLogger(string name)
        {
            return LogManager.GetLogger(this.RepositoryName, name);
        }
    }
}
