using Telnelin.Parameter;

namespace Telnelin.RS6045UI.Settings
{
    /// <summary>
    /// ParameterPath.ToInstanceOnlyPath() as PnAlarmModCtrl calls it: the path tool's
    /// PathTool.ToInstanceOnlyPath of the same path, as text.
    /// </summary>
    internal static class ParameterPathExtensions
    {
        public static string ToInstanceOnlyPath(this ParameterPath path)
        {
            return PathTool.ToInstanceOnlyPath(path).ToString();
        }
    }
}
