/*
 * Button whose name is fixed to its identifier, captioned with the resource string for that
 * identifier in the given culture, and auto-sized to that caption.
 */
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Windows.Forms.Design;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI
{
	//------------------------------------------------------------------------------
	/// <summary>BtnNext</summary>
  //------------------------------------------------------------------------------
  public class BtnNext : System.Windows.Forms.Button
	{
		public const string Ident = "BtnNext";

		//------------------------------------------------------------------------------
    public BtnNext(CultureInfo language)
		{
			this.Name = Ident;
			// The identifier doubles as the resource key, so changing Ident changes which caption
			// string is looked up.
			this.Text = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString(Ident, language);
      this.AutoSize = true;
		}
	}
}
