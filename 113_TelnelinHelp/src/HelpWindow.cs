/*
 * Keeps one help window per process. ShowPage builds the window on first use or after it was
 * disposed, points its viewer at the page, shows it only if hidden (owned when an owner is given)
 * and activates it. The title follows the viewer's document title and falls back to "Help".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telnelin.Help
{
    /// <summary>The window of the full help: one per process, brought to front and reused.</summary>
    internal class HelpWindow : Form
    {
        private static HelpWindow s_window;
        private readonly HtmlHelpViewer m_viewer;

        private HelpWindow()
        {
            Text = "Help";
            Size = new Size(720, 560);
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = true;
            m_viewer = new HtmlHelpViewer { Dock = DockStyle.Fill, ExternalLinkage = false };
            m_viewer.DocumentTitleChanged += (s, e) => Text = string.IsNullOrEmpty(m_viewer.DocumentTitle) ? "Help" : m_viewer.DocumentTitle;
            Controls.Add(m_viewer);
        }

        public static void ShowPage(IWin32Window owner, Uri page)
        {
            if (s_window == null || s_window.IsDisposed)
            {
                s_window = new HelpWindow();
                // Clearing the static field on close makes the next ShowPage build a fresh window
                // instead of reusing a closed one.
                s_window.FormClosed += (s, e) => s_window = null;
            }
            s_window.m_viewer.Url = page;
            if (!s_window.Visible)
            {
                if (owner != null)
                    s_window.Show(owner);
                else
                    s_window.Show();
            }
            s_window.Activate();
        }
    }
}
