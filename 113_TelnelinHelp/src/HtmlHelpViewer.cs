using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Telnelin.Help
{
    /// <summary>
    /// Shows pages of the help. Where the runtime has a browser engine (Windows) the page shows in
    /// the browser; where it has none (Mono) the page shows as formatted text in a
    /// <see cref="HtmlPageView"/> that covers the browser. Either way DocumentCompleted follows
    /// each page, and a page the help lacks shows <see cref="DefaultDocument"/>.
    /// </summary>
    public class HtmlHelpViewer : WebBrowser, IHtmlHelpViewer
    {
        private static readonly bool s_noBrowserEngine = Type.GetType("Mono.Runtime") != null;

        private readonly HtmlPageView m_pageView;
        private Uri m_url;
        private string m_helpNamespace = string.Empty;

        public HtmlHelpViewer()
        {
            if (s_noBrowserEngine)
            {
                m_pageView = new HtmlPageView { Dock = DockStyle.Fill };
                m_pageView.LinkClicked += OnPageLinkClicked;
                Controls.Add(m_pageView);
            }
        }

        [DefaultValue("")]
        public string HelpNamespace
        {
            get { return m_helpNamespace; }
            set { m_helpNamespace = value ?? string.Empty; }
        }

        [DefaultValue(false)]
        public bool ExternalLinkage { get; set; }

        [Browsable(false)]
        public Dictionary<string, string> ReplaceDictionary { get; set; }

        /// <summary>The HTML shown when the page asked for is not in the help.</summary>
        [Localizable(true), DefaultValue(null)]
        public string DefaultDocument { get; set; }

        /// <summary>The full page that belongs to the quick help shown (null when none).</summary>
        [Browsable(false)]
        public string CurrentHelpId { get; private set; }

        /// <summary>The page shown. Setting a relative or empty address shows nothing.</summary>
        [Bindable(true), DefaultValue(null)]
        public new Uri Url
        {
            get { return s_noBrowserEngine ? m_url : base.Url; }
            set { ShowPage(value); }
        }

        public void ShowHelp(string quickHelpId, string helpId)
        {
            CurrentHelpId = helpId;
            string page = HelpTool.GetPagePath(m_helpNamespace, quickHelpId);
            ShowPage(page != null ? new Uri(page) : HelpTool.BuildUri(m_helpNamespace, quickHelpId));
        }

        /// <summary>Shows a quick help page that has no full page behind it.</summary>
        public void ShowHelp(string quickHelpId)
        {
            ShowHelp(quickHelpId, null);
        }

        private void ShowPage(Uri url)
        {
            m_url = url;
            if (url == null || !url.IsAbsoluteUri)
            {
                if (m_pageView != null)
                    m_pageView.ShowHtml(string.Empty, null);
                return;
            }
            string html = null;
            if (url.IsFile && File.Exists(url.LocalPath))
                html = File.ReadAllText(url.LocalPath);
            else if (url.IsFile)
                html = DefaultDocument ?? string.Empty;

            if (html != null)
                html = Replace(html);
            if (m_pageView != null)
            {
                m_pageView.ShowHtml(html ?? string.Empty, url);
                OnDocumentCompleted(new WebBrowserDocumentCompletedEventArgs(url));
            }
            else if (html != null && (ReplaceDictionary != null || !File.Exists(url.LocalPath)))
            {
                DocumentText = html;
            }
            else
            {
                base.Url = url;
            }
        }

        private string Replace(string html)
        {
            if (ReplaceDictionary == null)
                return html;
            foreach (KeyValuePair<string, string> pair in ReplaceDictionary)
            {
                if (!string.IsNullOrEmpty(pair.Key))
                    html = html.Replace(pair.Key, pair.Value ?? string.Empty);
            }
            return html;
        }

        private void OnPageLinkClicked(object sender, HtmlLinkEventArgs e)
        {
            if (e.Target == null || !e.Target.IsFile)
                return;
            if (ExternalLinkage)
                HelpWindow.ShowPage(FindForm(), e.Target);
            else
                ShowPage(e.Target);
        }
    }
}
