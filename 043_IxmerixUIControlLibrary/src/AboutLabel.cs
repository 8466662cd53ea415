/*
 * Label with a fixed font, transparent background, white text, auto-size and no margin, used for
 * the About dialog captions.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public class AboutLabel : Label
	{
		public AboutLabel()
		{
			Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			UpdateStyles();
			this.BackColor = Color.Transparent;
			this.ForeColor = Color.White;
			AutoSize = true;
			UseCompatibleTextRendering = false;
			Margin = Padding.Empty;
		}
	}
}
