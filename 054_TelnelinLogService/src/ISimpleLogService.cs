using log4net;

namespace Telnelin.LogService
{
    /// <summary>
    /// For callers that need just one logger chosen by the implementation.
    /// </summary>
    public interface ISimpleLogService
    {
        /// <summary>
        /// 获取记录器
        /// </summary>
        /// <returns></returns>
        ILog GetLogger();
    }
}
