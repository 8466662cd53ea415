/*
 * Shows summary text in a read-only box inside a modal dialog and, when asked, keeps the dialog
 * open until the reader scrolls to the end. The constructor loads the text and decides whether the
 * close button starts enabled. The scrolled-to-bottom event enables it later, and the closing
 * handler refuses to close while it stays disabled. Callers go through the static Show, because
 * the constructor is protected.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI.ConfigurationFromRS4 {
    public partial class SummaryForm : Form {
        private readonly CultureSwitcher _cultureSwitcher = new CultureSwitcher();
        private readonly bool _mustRead;

        protected SummaryForm(string message, bool mustRead, CultureInfo cultureInfo)
        {
            _mustRead = mustRead;
            _cultureSwitcher.Language = cultureInfo;
            InitializeComponent();
            _cultureSwitcher.ApplyLanguage(this);

            rtb_summary.ScrolledToBottom += Rtb_summary_ScrolledToBottom;
            if (message.StartsWith("<html>", StringComparison.InvariantCulture)) {
                RichTextBoxExt.AppendTaggedText(rtb_summary, message);
            } else {
                rtb_summary.AppendText(message);
            }
            rtb_summary.Select(0, 0);  // Don't select the whole text after beeing scrolled back to the top.
            // When the text already sits at its maximum scroll, the dialog can close at once;
            // otherwise it waits for ScrolledToBottom.
            if (_mustRead) {
                label1.Visible = true;
                pb_close.Enabled = rtb_summary.IsAtMaxScroll();
            } else {
                label1.Visible = false;
                pb_close.Enabled = true;
            }
        }

        private void Rtb_summary_ScrolledToBottom(object sender, EventArgs e) {
            pb_close.Enabled = true;
        }

        public static void Show(IWin32Window owner, string summary, bool mustRead, CultureInfo cultureInfo) {
            new SummaryForm(summary, mustRead, cultureInfo).ShowDialog(owner);
        }

        private void SummaryForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Cancelling here also blocks the title-bar close box while reading is still required.
            e.Cancel = !pb_close.Enabled;
        }
    }
}
