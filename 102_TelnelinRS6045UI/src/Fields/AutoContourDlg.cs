/*
 * A fixed-size dialog stacks two pages and shows one at a time. Every showing starts on the
 * options page, given the selected field record's id. Start swaps to the progress page and
 * subscribes to the request's MeasureContourReceived. The first contour received closes the dialog
 * with OK on its UI thread, while Cancel closes it without setting a result. Any way of closing
 * unsubscribes.
 */
using System;
using System.Windows.Forms;
using Telnelin.RS6045;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// Automatic contour dialog that FieldControl opens: the options page (AutoContOptions) first;
    /// Start shows AutoContProgress,
    /// which waits for a measured contour of the device; when one arrives the dialog closes with
    /// OK. Turning the measured contour into a field is not written (see README).
    /// </summary>
    public class AutoContourDlg : Form
    {
        private readonly RS6045Editor m_sFEditor;
        private readonly CyclicMeasureContourRequest m_meaContRequest;
        private readonly AutoContOptions m_options;
        private readonly AutoContProgress m_progress;

        public AutoContourDlg(Lookup lookup, RS6045Editor sFEditor, CyclicMeasureContourRequest meaContRequest)
        {
            m_sFEditor = sFEditor;
            m_meaContRequest = meaContRequest;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 480;
            Height = 360;

            m_options = new AutoContOptions { Lookup = lookup, Dock = DockStyle.Fill };
            // The lambda uses m_progress, which is assigned on the next line; this works because
            // the lambda runs only on a click after construction.
            m_options.BtnStart.Click += (s, e) => { m_options.Visible = false; m_progress.Visible = true; Subscribe(true); };
            m_progress = new AutoContProgress(lookup) { Dock = DockStyle.Fill, Visible = false };
            m_progress.BtnCancel.Click += (s, e) => Close();
            Controls.Add(m_options);
            Controls.Add(m_progress);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The pages are reset on each showing, so reopening the dialog starts again on the
            // options page.
            m_options.Visible = true;
            m_progress.Visible = false;
            m_options.OnShown(m_sFEditor.FieldCollection.SelRecordIdent.Id);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Subscribe(false);
            base.OnFormClosed(e);
        }

        private void Subscribe(bool on)
        {
            if (m_meaContRequest == null)
                return;
            // Removing the handler first keeps at most one subscription, even when Start is
            // pressed twice.
            m_meaContRequest.MeasureContourReceived -= OnMeasureContourReceived;
            if (on)
                m_meaContRequest.MeasureContourReceived += OnMeasureContourReceived;
        }

        private void OnMeasureContourReceived(Telnelin.RS6045.FieldEditor.DispMeaVal[] values)
        {
            // A contour that arrives after disposal is ignored.
            if (IsDisposed)
                return;
            // BeginInvoke queues the close onto the dialog's UI thread instead of closing inside
            // the event call. The received values are not used.
            BeginInvoke(() =>
            {
                DialogResult = DialogResult.OK;
                Close();
            });
        }
    }
}
