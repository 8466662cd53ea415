using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public static class ControlListExtension
	{
		/// <summary>
		/// To set all control in the list enable or disable.
		/// </summary>
		/// <param name="controls">The control list.</param>
		/// <param name="enable">If do enable or disable</param>
		public static void EnableControl(this IList<Control> controls, bool enable)
		{
			// A null list or a null entry throws; entries before a null one are already changed.
			foreach (var control in controls)
			{
				control.Enabled = enable;
			}
		}
	}
}
