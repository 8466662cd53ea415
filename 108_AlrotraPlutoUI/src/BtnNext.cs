using System.Globalization;

namespace Alrotra.PlutoUI
{
    /// <summary>
    /// Assistant button that leads to the next configuration page (same shape as 102's).
    /// </summary>
    public class BtnNext : System.Windows.Forms.Button
    {
        /// <summary>Control name and resource key of the caption.</summary>
        public const string Ident = "BtnNext";

        public BtnNext(CultureInfo language)
        {
            this.Name = Ident;
            this.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString(Ident, language);
            this.AutoSize = true;
        }
    }

    /// <summary>
    /// Assistant button that leads back to the previous configuration page.
    /// </summary>
    public class BtnBack : System.Windows.Forms.Button
    {
        /// <summary>Control name and resource key of the caption.</summary>
        public const string Ident = "BtnBack";

        public BtnBack(CultureInfo language)
        {
            this.Name = Ident;
            this.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString(Ident, language);
            this.AutoSize = true;
        }
    }
}
