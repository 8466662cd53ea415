using System.Drawing;
using System.Windows.Forms;

namespace Alrotra.DCR40UI.Diagnosis
{
	/// <summary>
	/// Appends text to a RichTextBox in a colour of its own; the box's selection colour is set
	/// back afterwards, so later plain appends keep the previous colour.
	/// </summary>
	public static class RichTextBoxExtensions
	{
		public static void AppendText(this RichTextBox box, string text, Color color)
		{
			box.SelectionStart = box.TextLength;
			box.SelectionLength = 0;
			Color previous = box.SelectionColor;
			box.SelectionColor = color;
			box.AppendText(text);
			box.SelectionColor = previous;
		}
	}
}
