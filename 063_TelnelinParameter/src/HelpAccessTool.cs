/*
 * Builds help page IDs: a non-empty ID from the help access entry wins; otherwise the prefix and
 * item ID are joined, dots become dashes and ".htm" is added, so "HID_" and "A.B" give
 * "HID_A-B.htm".
 */
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
	public static class HelpAccessTool
	{
		public static string CreateHelpID(string prefix, string id)
		{
			return (prefix + id).Replace('.', '-') + ".htm";
		}

		public static string CreateHelpID(XmlHelpAccess helpAccess, string id)
		{
			return ((helpAccess == null) || string.IsNullOrEmpty(helpAccess.HelpID)) ? CreateHelpID("HID_", id) : helpAccess.HelpID;
		}

		public static string CreateQuickHelpID(XmlHelpAccess helpAccess, string id)
		{
			return ((helpAccess == null) || string.IsNullOrEmpty(helpAccess.QuickHelpID)) ? CreateHelpID("QHID_", id) : helpAccess.QuickHelpID;
		}
	}
}
