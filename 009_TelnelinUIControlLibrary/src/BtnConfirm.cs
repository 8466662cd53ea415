/*
 * Defines the confirm button: AutoSize on, Text taken from the resource "BtnConfirm" for the given
 * culture.
 */
using Telnelin.UIControlLibrary.Properties;
using System.Windows.Forms;

namespace Telnelin.UIControlLibrary
{
    public class BtnConfirm : Button
    {
        public BtnConfirm(System.Globalization.CultureInfo language)
        {
            Name = "btnConfirm";
            Text = Resources.ResourceManager.GetString("BtnConfirm", language);
            AutoSize = true;
        }
    }
}
