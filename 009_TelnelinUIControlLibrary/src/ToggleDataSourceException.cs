using System;

namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Thrown by a text render control whose display has not shown the toggled data source in
    /// time (its rendering has stopped following the values).
    /// </summary>
    public class ToggleDataSourceException : Exception
    {
        public ToggleDataSourceException()
        {
        }

        public ToggleDataSourceException(string message)
            : base(message)
        {
        }
    }
}
