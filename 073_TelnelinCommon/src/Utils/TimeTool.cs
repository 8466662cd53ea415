using System;
using System.Globalization;

namespace Telnelin.Common.Utils
{
    /// <summary>
    /// Texts for the devices' operating-hour counters (seconds since the unit was first powered)
    /// and for file names stamped with a date.
    /// </summary>
    public static class TimeTool
    {
        /// <summary>
        /// Seconds as "hours:minutes:seconds" with unbounded hours, for example 3725 gives
        /// "1:02:05".
        /// </summary>
        public static string OperatingSecondsToString(long seconds)
        {
            long hours = seconds / 3600;
            long minutes = (seconds % 3600) / 60;
            long secs = seconds % 60;
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1:00}:{2:00}", hours, minutes, secs);
        }

        /// <summary>
        /// The operating-hour counter shown with its unit, for example 3725 gives "1:02:05 h".
        /// </summary>
        public static string OperatingHours_SecondsToString(long seconds)
        {
            return OperatingSecondsToString(seconds) + " h";
        }

        /// <summary>
        /// Real time of an operating-hour stamp, taking the device counter read at referenceRealTime
        /// as the reference: referenceRealTime - (referenceHourCounter - seconds).
        /// </summary>
        private static DateTime ReferenceOffset(long seconds, long referenceHourCounter, DateTime referenceRealTime)
        {
            return referenceRealTime.AddSeconds(seconds - referenceHourCounter);
        }

        /// <summary>
        /// The counter text followed by the real time it corresponds to, for example
        /// "1:02:05 h (03.04.2012 10:11:12)". Without a reference (MinValue) only the counter is
        /// shown.
        /// </summary>
        public static string OperatingHours_WithRealTimeReference(long seconds, long referenceHourCounter, DateTime referenceRealTime)
        {
            if (referenceRealTime == DateTime.MinValue)
                return OperatingHours_SecondsToString(seconds);

            return string.Format("{0} ({1})", OperatingHours_SecondsToString(seconds),
                DateTimeFormat_ReferenceOffset(seconds, referenceHourCounter, referenceRealTime, true));
        }

        /// <summary>
        /// The real time of the stamp in the current culture; withTime adds the long time.
        /// Without a reference (MinValue) the text is empty.
        /// </summary>
        public static string DateTimeFormat_ReferenceOffset(long seconds, long referenceHourCounter, DateTime referenceRealTime, bool withTime)
        {
            if (referenceRealTime == DateTime.MinValue)
                return string.Empty;

            DateTime realTime = ReferenceOffset(seconds, referenceHourCounter, referenceRealTime);
            return withTime ? realTime.ToShortDateString() + " " + realTime.ToLongTimeString() : realTime.ToShortDateString();
        }

        /// <summary>
        /// prefix + "yyyyMMdd_HHmmss" + suffix, for example "MC6040_20120403_101112.pdf".
        /// </summary>
        public static string SimpleDateTimeFormat(string prefix, string suffix, DateTime dateTime)
        {
            return prefix + dateTime.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + suffix;
        }
    }
}
