using System;
using log4net;

namespace Telnelin.LogService
{
    /// <summary>
    /// Lets callers get a logger with no argument, by a name, or by the type it belongs to.
    /// </summary>
    public interface ILogService2
    {
        /// <summary>
        /// 获取记录器
        /// </summary>
        /// <returns></returns>
        ILog GetLogger();

        /// <summary>
        /// 获取记录器
        /// </summary>
        /// <param name="name">记录器名称</param>
        /// <returns></returns>
        ILog GetLogger(string name);

        /// <summary>
        /// 获取记录器
        /// </summary>
        /// <param name="type">记录器将附属的类型</param>
        /// <returns></returns>
        ILog GetLogger(Type type);
    }
}
