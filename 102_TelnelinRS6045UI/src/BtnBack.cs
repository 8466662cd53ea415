/*
 * Button whose name is set to its fixed identifier and whose caption is looked up under that same
 * identifier in the shared resources for the given culture, sized to fit.
 */
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Windows.Forms.Design;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI
{
	/// <summary>
	/// Summary description for BtnBack.
	/// </summary>
	public class BtnBack : System.Windows.Forms.Button
	{
		public const string Ident = "BtnBack";

    public BtnBack(CultureInfo language)
		{
			this.Name = Ident;
			this.Text = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString(Ident, language);
      this.AutoSize = true;

		}
	}
}
