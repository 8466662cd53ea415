/*
 * A modal Yes/No form. The constructor is private, so the form is only reachable through Show,
 * which disposes it after ShowDialog and returns the result. All texts come from resources in the
 * given culture. Enter answers Yes and Esc answers No. Closing through the title bar returns
 * Cancel, which is neither Yes nor No.
 */
using System.Globalization;
using System.Windows.Forms;
using Telnelin.RS6045UI.ConfigurationFromRS4;

namespace Telnelin.RS6045UI.Fields.ImportExportFields
{
    /// <summary>
    /// Preview of a field pair import for FieldPairsImporter: shows the
    /// HTML summary it built and asks whether to import; Yes continues, No ends the import.
    /// </summary>
    public class ImportPreview : Form
    {
        private ImportPreview(string htmlContent, CultureInfo language)
        {
            Text = Properties.Resources.ResourceManager.GetString("ImportPreviewCaption", language);
            StartPosition = FormStartPosition.CenterParent;
            Width = 640;
            Height = 480;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
            // The content goes through AppendTaggedText rather than being assigned to Text.
            RichTextBoxExt.AppendTaggedText(box, htmlContent);
            // Right-to-left flow puts No at the right edge and Yes to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button no = new Button { AutoSize = true, Text = Properties.Resources.ResourceManager.GetString("ImportPreviewNo", language), DialogResult = DialogResult.No };
            Button yes = new Button { AutoSize = true, Text = Properties.Resources.ResourceManager.GetString("ImportPreviewYes", language), DialogResult = DialogResult.Yes };
            buttons.Controls.Add(no);
            buttons.Controls.Add(yes);
            Controls.Add(box);
            // Because the bottom panel is added after the fill box, it is docked first, and the
            // box fills only the space above it.
            Controls.Add(buttons);
            AcceptButton = yes;
            CancelButton = no;
        }

        public static DialogResult Show(IWin32Window owner, string htmlContent, CultureInfo language)
        {
            using (ImportPreview preview = new ImportPreview(htmlContent, language))
            {
                return preview.ShowDialog(owner);
            }
        }
    }
}
