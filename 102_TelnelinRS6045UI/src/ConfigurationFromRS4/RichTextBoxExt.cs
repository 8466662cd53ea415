using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telnelin.RS6045UI.ConfigurationFromRS4
{
    /// <summary>
    /// AppendTaggedText as SummaryForm calls it for a message that starts with "&lt;html&gt;":
    /// the text between the tags is appended; &lt;br&gt;, &lt;/p&gt;
    /// and &lt;/li&gt; end a line, text inside &lt;b&gt;...&lt;/b&gt; is bold, other tags are dropped.
    /// </summary>
    public static class RichTextBoxExt
    {
        public static void AppendTaggedText(RichTextBox box, string taggedText)
        {
            Font regular = box.Font;
            bool bold = false;
            foreach (Match part in Regex.Matches(taggedText, @"<[^>]*>|[^<]+"))
            {
                string token = part.Value;
                if (!token.StartsWith("<"))
                {
                    box.SelectionStart = box.TextLength;
                    box.SelectionLength = 0;
                    box.SelectionFont = bold ? new Font(regular, FontStyle.Bold) : regular;
                    box.AppendText(System.Net.WebUtility.HtmlDecode(token));
                    continue;
                }
                string tag = token.Trim('<', '>', '/', ' ').Split(' ')[0].ToLowerInvariant();
                if (tag == "b" || tag == "strong")
                {
                    bold = !token.StartsWith("</");
                }
                else if (tag == "br" || (token.StartsWith("</") && (tag == "p" || tag == "li" || tag == "h1" || tag == "h2" || tag == "h3")))
                {
                    box.AppendText("\n");
                }
            }
            box.SelectionFont = regular;
        }
    }
}
