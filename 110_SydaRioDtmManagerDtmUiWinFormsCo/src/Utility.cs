using System.Drawing;
using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Helpers shared by the controls.
    /// </summary>
    internal static class Utility
    {
        /// <summary>
        /// Measures <paramref name="text"/> as <paramref name="button"/> draws it: with GDI+ when
        /// the button uses compatible text rendering, else with GDI.
        /// </summary>
        public static Size MeasureButtonBaseString(ButtonBase button, string text)
        {
            string measured = text ?? string.Empty;

            if (button.UseCompatibleTextRendering)
            {
                using (Bitmap bitmap = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    return Size.Ceiling(graphics.MeasureString(measured, button.Font));
                }
            }

            return TextRenderer.MeasureText(measured, button.Font);
        }
    }
}
