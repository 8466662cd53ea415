using System.Collections.Generic;

namespace Telnelin.RS6045UI.Fields
{
    public partial class Constants
    {
        /// <summary>
        /// Text replacements the help service applies to the help pages of the "311S" device
        /// variant (RS6045View.SetReplaceDictionary). No source names the replacements, so the
        /// dictionary is empty: the help pages are shown unchanged.
        /// </summary>
        public static readonly Dictionary<string, string> ReplaceDictionary = new Dictionary<string, string>();
    }
}
