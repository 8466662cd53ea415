using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	public class DeviceNameLabel : Label
	{
		/// <summary>
		/// Pixels of inner padding above and to the left of the text, applied in the constructor.
		/// </summary>
		public const int TopPadding = 8;

		public const int LeftPadding = 6;

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Switching AutoSize off and on forces the label to re-measure for the new text.
				AutoSize = false;
				AutoSize = true;
			}
		}

		public DeviceNameLabel(string text)
			: this()
		{
			base.Text = text;
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DeviceNameLabel()
			: base()
		{
			// Legt den Font für das Control fest
			Font = new Font(Konstanten.basisFont.FontFamily, Konstanten.basisFont.Size * 1f, FontStyle.Bold);
			// Must precede setting BackColor to Transparent, which requires this style.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			UpdateStyles();

			// Legt die Hintergrund und Text farbe der Überschrift für die Parametergruppen fest
			// Legt die Länge des Links und oben Rands der Überschrift fest
			BackColor = Color.Transparent;
			ForeColor = Konstanten.colorText;
			Margin = Padding.Empty;
			Padding = new Padding(LeftPadding, TopPadding, 0, 0);
			// Setzt die Überschrift für die Parametergruppen an den Anfang
			Dock = DockStyle.Left;
		}

	}
}
