/*
 * Text box that starts read-only, using the library's read-only background color.
 */
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public class ReadOnlyTextBox : TextBox
	{
		/// <summary>
		/// Konstruktor
		/// </summary>
		public ReadOnlyTextBox()
		{
			ReadOnly = true;
			BackColor = Konstanten.colorReadOnlyTextBox;
		}
	}
}
