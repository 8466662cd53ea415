namespace Telnelin.Help
{
    /// <summary>
    /// Builds the page names of the help from a topic id, by the same rule as
    /// Telnelin.Parameter.HelpAccessTool: "HID_" (full page) or "QHID_" (quick help) before the id,
    /// dots turned into dashes, ".htm" after it. "Ident-DeviceData" gives "HID_Ident-DeviceData.htm".
    /// </summary>
    public static class HelpID
    {
        public const string HtmlPrefix = "HID_";
        public const string QuickHtmlPrefix = "QHID_";
        public const string HtmlExtension = ".htm";

        public static string CreateHtmlID(string id)
        {
            return Create(HtmlPrefix, id);
        }

        public static string CreateQuickHtmlID(string id)
        {
            return Create(QuickHtmlPrefix, id);
        }

        private static string Create(string prefix, string id)
        {
            return (prefix + id).Replace('.', '-') + HtmlExtension;
        }
    }
}
