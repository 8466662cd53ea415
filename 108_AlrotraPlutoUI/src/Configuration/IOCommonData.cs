using System.Linq;

namespace Alrotra.PlutoUI.Configuration
{
    /// <summary>
    /// Data about the device's input pins shared by the configuration and the process views.
    /// </summary>
    public static partial class IOCommonData
    {
        /// <summary>
        /// The number of input pins a field record input mode uses: the number its value names
        /// (e.g. "in2" -> 2); a mode without a number uses none.
        /// </summary>
        public static int FRInputModToPinCount(string frInputMod)
        {
            if (string.IsNullOrEmpty(frInputMod))
                return 0;
            string digits = new string(frInputMod.Where(char.IsDigit).ToArray());
            int count;
            return int.TryParse(digits, out count) ? count : 0;
        }
    }
}
