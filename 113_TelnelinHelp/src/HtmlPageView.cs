/*
 * Turns an HTML string into formatted rich text without a browser engine. ShowHtml tokenizes the
 * markup with a regex and builds plain text in one pass, recording runs that carry bold, italic,
 * heading and link state. It then assigns the text and styles each run by selecting it. Link
 * ranges go into m_links, so OnMouseUp can map a plain left click to a character index and raise
 * LinkClicked with the resolved address. NewLine, Attribute and Resolve serve the first pass, and
 * every ShowHtml call resets the control and m_links.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telnelin.Help
{
    public class HtmlLinkEventArgs : EventArgs
    {
        public HtmlLinkEventArgs(Uri target)
        {
            Target = target;
        }

        public Uri Target { get; private set; }
    }

    /// <summary>
    /// Shows an HTML page as formatted text where no browser engine runs: headings, paragraphs,
    /// line breaks, lists, tables (cells split by tabs), bold, italic, images by their alt text and
    /// links, which raise <see cref="LinkClicked"/> with the address resolved against the page.
    /// </summary>
    public class HtmlPageView : RichTextBox
    {
        /// <summary>
        /// Alternatives in order: a comment, which is skipped; a start or end tag, with group 1 the
        /// slash, group 2 the name and group 3 the rest up to '&gt;'; or a run of text in group 4.
        /// Singleline lets comments span lines.
        /// </summary>
        private static readonly Regex s_token = new Regex(@"<!--.*?-->|<(/?)([A-Za-z][A-Za-z0-9]*)([^>]*)>|([^<]+)", RegexOptions.Singleline);
        /// <summary>
        /// Name and value of one attribute; the value may be double-quoted, single-quoted or bare,
        /// and Attribute strips the quotes.
        /// </summary>
        private static readonly Regex s_attribute = new Regex(@"([A-Za-z\-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)");
        /// <summary>
        /// Tags that break the line: ShowHtml ensures one line break after tr, dt and dd and a
        /// blank line after the others.
        /// </summary>
        private static readonly HashSet<string> s_blocks = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "p", "div", "h1", "h2", "h3", "h4", "h5", "h6", "ul", "ol", "table", "tr", "blockquote", "pre", "dl", "dt", "dd", "hr"
        };
        /// <summary>
        /// Content between these tags is dropped; the depth of open ones is counted in ShowHtml.
        /// </summary>
        private static readonly HashSet<string> s_hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "head", "script", "style", "title", "object"
        };

        /// <summary>
        /// Character ranges of linked runs in the final text, filled by ShowHtml and searched by
        /// OnMouseUp.
        /// </summary>
        private readonly List<KeyValuePair<CharacterRange, Uri>> m_links = new List<KeyValuePair<CharacterRange, Uri>>();

        public HtmlPageView()
        {
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
            BackColor = SystemColors.Window;
            DetectUrls = false;
            WordWrap = true;
        }

        /// <summary>
        /// Hides RichTextBox.LinkClicked, so handlers subscribed through this type receive the
        /// resolved Uri rather than link text.
        /// </summary>
        public new event EventHandler<HtmlLinkEventArgs> LinkClicked;

        public void ShowHtml(string html, Uri baseUri)
        {
            m_links.Clear();
            Clear();
            var runs = new List<Run>();
            var text = new StringBuilder();
            // Nesting counters: bold and italic allow nested tags, hidden counts open hidden
            // elements, and heading holds the level of the open h tag, 0 when none.
            int bold = 0, italic = 0, hidden = 0, heading = 0;
            // Stack of link targets, so an inner anchor's end restores the outer one; a null entry
            // marks an anchor without a usable href.
            var hrefs = new Stack<Uri>();
            bool pre = false;
            foreach (Match m in s_token.Matches(html ?? string.Empty))
            {
                if (m.Groups[4].Success)
                {
                    if (hidden > 0)
                        continue;
                    string chunk = WebUtility.HtmlDecode(m.Groups[4].Value);
                    if (!pre)
                    {
                        // Outside pre, whitespace collapses to one space, and a leading space is
                        // dropped after a line start, space or tab, so "a  <b> b</b>" yields "a
                        // b".
                        chunk = Regex.Replace(chunk, @"\s+", " ");
                        if (text.Length == 0 || text[text.Length - 1] == '\n' || text[text.Length - 1] == ' ' || text[text.Length - 1] == '\t')
                            chunk = chunk.TrimStart(' ');
                    }
                    // Only non-empty text makes a run, so runs never have zero length.
                    if (chunk.Length == 0)
                        continue;
                    // Headings count as bold; offsets are positions in the builder before the
                    // final trim.
                    runs.Add(new Run(text.Length, chunk.Length, bold > 0 || heading > 0, italic > 0, heading,
                        hrefs.Count > 0 ? hrefs.Peek() : null));
                    text.Append(chunk);
                    continue;
                }
                if (!m.Groups[2].Success)
                    continue;
                bool closing = m.Groups[1].Value == "/";
                string tag = m.Groups[2].Value.ToLowerInvariant();
                string attributes = m.Groups[3].Value;
                if (s_hidden.Contains(tag))
                {
                    // A self-closing hidden tag such as <object/> leaves the depth unchanged, and
                    // a stray end tag cannot push it below zero.
                    if (!attributes.TrimEnd().EndsWith("/"))
                        hidden = Math.Max(0, hidden + (closing ? -1 : 1));
                    continue;
                }
                if (hidden > 0)
                    continue;
                // A td or th that does not start a line gets a tab before it, so the cells of a
                // row come out tab separated.
                if ((tag == "td" || tag == "th") && !closing && text.Length > 0 && text[text.Length - 1] != '\n')
                    text.Append('\t');
                switch (tag)
                {
                    // th is counted as bold too, so header cells come out bold.
                    case "b": case "strong": case "th": bold = Math.Max(0, bold + (closing ? -1 : 1)); break;
                    case "i": case "em": italic = Math.Max(0, italic + (closing ? -1 : 1)); break;
                    // pre is a plain flag, so the first </pre> switches whitespace collapsing back
                    // on.
                    case "pre": pre = !closing; break;
                    case "br": text.Append('\n'); break;
                    case "li":
                        // Each item starts on a fresh line with a bullet; the end tag adds
                        // nothing, since the next item or block breaks the line.
                        if (!closing)
                        {
                            NewLine(text, 1);
                            text.Append("\u2022 ");
                        }
                        break;
                    // Images appear only as their decoded alt text in brackets; without alt they
                    // leave no text.
                    case "img":
                        string alt = Attribute(attributes, "alt");
                        if (!closing && !string.IsNullOrEmpty(alt))
                            text.Append("[" + WebUtility.HtmlDecode(alt) + "]");
                        break;
                    case "a":
                        if (closing)
                        {
                            if (hrefs.Count > 0)
                                hrefs.Pop();
                        }
                        else
                        {
                            // The pushed target may be null for a fragment or unresolvable href;
                            // text inside then gets no link style.
                            hrefs.Push(Resolve(baseUri, Attribute(attributes, "href")));
                        }
                        break;
                }
                // h1 to h6 set the level on their start tag and clear it on their end tag; 'h3'
                // gives 3.
                if (tag.Length == 2 && tag[0] == 'h' && char.IsDigit(tag[1]))
                    heading = closing ? 0 : tag[1] - '0';
                // Block tags break on both start and end; NewLine counts breaks already present,
                // so the two do not add up.
                if (s_blocks.Contains(tag))
                    NewLine(text, tag == "tr" || tag == "dt" || tag == "dd" ? 1 : 2);
            }

            // Assigning base.Text replaces the content with plain text, which is styled afterwards
            // by selection; trimming the end can leave runs reaching past TextLength.
            base.Text = text.ToString().Trim('\n', ' ');
            foreach (Run run in runs)
            {
                // Runs that start past the trimmed end are skipped, and those that straddle it are
                // shortened.
                if (run.Start >= TextLength)
                    continue;
                int length = Math.Min(run.Length, TextLength - run.Start);
                // Plain runs keep the control's default font and need no selection.
                if (!run.Bold && !run.Italic && run.Heading == 0 && run.Link == null)
                    continue;
                Select(run.Start, length);
                FontStyle style = (run.Bold ? FontStyle.Bold : FontStyle.Regular) | (run.Italic ? FontStyle.Italic : FontStyle.Regular);
                float size = Font.Size;
                // Example: with a 9 pt font, h1 becomes 14.4 pt, h2 12.15 pt and h3 to h6 10.35
                // pt.
                if (run.Heading == 1) size *= 1.6f;
                else if (run.Heading == 2) size *= 1.35f;
                else if (run.Heading >= 3) size *= 1.15f;
                if (run.Link != null)
                {
                    style |= FontStyle.Underline;
                    SelectionColor = Color.Blue;
                    // A link split over bold and plain text yields several adjacent ranges with
                    // the same Uri.
                    m_links.Add(new KeyValuePair<CharacterRange, Uri>(new CharacterRange(run.Start, length), run.Link));
                }
                SelectionFont = new Font(Font.FontFamily, size, style);
            }
            // Clears the selection, so no styled text stays highlighted after styling.
            Select(0, 0);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Ignores other buttons and mouse-ups that ended a text selection, so selecting link
            // text does not follow the link.
            if (mevent.Button != MouseButtons.Left || SelectionLength > 0)
                return;
            // Index of the character nearest the click; the first range containing it wins.
            int index = GetCharIndexFromPosition(mevent.Location);
            foreach (KeyValuePair<CharacterRange, Uri> link in m_links)
            {
                if (index >= link.Key.First && index < link.Key.First + link.Key.Length)
                {
                    EventHandler<HtmlLinkEventArgs> handler = LinkClicked;
                    if (handler != null)
                        handler(this, new HtmlLinkEventArgs(link.Value));
                    return;
                }
            }
        }

        /// <summary>
        /// Ensures the text ends with at least count newlines: it counts the trailing ones, drops
        /// trailing spaces and appends the rest. Empty text gets none, so no breaks lead a
        /// document. Example: "abc\n" with count 2 becomes "abc\n\n".
        /// </summary>
        private static void NewLine(StringBuilder text, int count)
        {
            int have = 0;
            for (int i = text.Length - 1; i >= 0 && text[i] == '\n'; i--)
                have++;
            while (text.Length > 0 && text[text.Length - 1] == ' ')
                text.Length--;
            for (; have < count && text.Length > 0; have++)
                text.Append('\n');
        }

        /// <summary>
        /// Returns the first attribute of that name, compared case-insensitively and with quotes
        /// trimmed, or null when it is absent; the value is not decoded here.
        /// </summary>
        private static string Attribute(string attributes, string name)
        {
            foreach (Match m in s_attribute.Matches(attributes))
            {
                if (string.Equals(m.Groups[1].Value, name, StringComparison.OrdinalIgnoreCase))
                    return m.Groups[2].Value.Trim('"', '\'');
            }
            return null;
        }

        private static Uri Resolve(Uri baseUri, string href)
        {
            if (string.IsNullOrEmpty(href) || href.StartsWith("#"))
                return null;
            Uri target;
            if (baseUri != null && baseUri.IsAbsoluteUri && Uri.TryCreate(baseUri, WebUtility.HtmlDecode(href), out target))
                return target;
            return Uri.TryCreate(href, UriKind.Absolute, out target) ? target : null;
        }

        /// <summary>
        /// One stretch of text in one formatting state: start and length in the builder, style
        /// flags, heading level 0 to 6, and link target or null.
        /// </summary>
        private struct Run
        {
            public Run(int start, int length, bool bold, bool italic, int heading, Uri link)
            {
                Start = start;
                Length = length;
                Bold = bold;
                Italic = italic;
                Heading = heading;
                Link = link;
            }

            public readonly int Start;
            public readonly int Length;
            public readonly bool Bold;
            public readonly bool Italic;
            public readonly int Heading;
            public readonly Uri Link;
        }
    }
}
