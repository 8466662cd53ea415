using log4net;

namespace Telnelin.LogService
{
    /// <summary>
    /// Hands out loggers from a named repository, optionally under a shared name prefix.
    /// </summary>
    public interface ILogService
    {

        /// <summary>
        /// 存储库名称
        /// </summary>
        string RepositoryName { get; }

        /// <summary>
        /// logger 
        /// </summary>
        string LoggerBaseName { get; set; }

        /// <summary>
        /// 获取记录器
        /// </summary>
        /// <param name="name">记录器名称</param>
        /// <returns></returns>
        ILog GetLogger(string name);

        /// <summary>
        /// 获取通用的记录器
        /// </summary>
        /// <param name="name">记录器名称</param>
        /// <returns></returns>
        ILog GetGeneralLogger(string name);

    }
}
