/*
 * Stacks two full-size panels in a fixed dialog. The progress panel shows until the first contour
 * measurement arrives, then only the accept panel shows. The dialog subscribes to the request's
 * MeasureContourReceived when shown and unsubscribes when closed, so the request reaches the form
 * only while it is open. The received values are not read here; their arrival only switches the
 * panels. Cancel on the progress panel closes the form.
 */
using System;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Alrotra.PlutoUI.Fields
{
    /// <summary>
    /// Automatic contour dialog: waits for a measured contour of the device (AutoContProgress),
    /// then asks to accept it (AcceptContour). Plain form: turning the accepted contour into a
    /// field is not written (see README).
    /// </summary>
    public class AutoContourDlg : Form
    {
        private readonly Lookup m_lookup;
        private readonly RS6045Editor m_sFEditor;
        private readonly Alrotra.Pluto.CyclicMeasureContourRequest m_meaContRequest;
        private readonly AutoContProgress m_progress;
        private readonly AcceptContour m_accept;

        public AutoContourDlg(Lookup lookup, RS6045Editor sFEditor, Alrotra.Pluto.CyclicMeasureContourRequest meaContRequest)
        {
            m_lookup = lookup;
            m_sFEditor = sFEditor;
            m_meaContRequest = meaContRequest;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Width = 420;
            Height = 220;

            // Both panels fill the client area, so visibility alone decides which one is seen.
            m_progress = new AutoContProgress(lookup) { Dock = DockStyle.Fill };
            m_progress.BtnCancel.Click += (s, e) => Close();
            m_accept = new AcceptContour(lookup) { Dock = DockStyle.Fill, Visible = false };
            Controls.Add(m_progress);
            Controls.Add(m_accept);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_progress.Visible = true;
            m_accept.Visible = false;
            // Paired with the unsubscribe in OnFormClosed. With a null request no event ever
            // comes, and the dialog stays on the progress panel until cancelled.
            if (m_meaContRequest != null)
                m_meaContRequest.MeasureContourReceived += OnMeasureContourReceived;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (m_meaContRequest != null)
                m_meaContRequest.MeasureContourReceived -= OnMeasureContourReceived;
            base.OnFormClosed(e);
        }

        private void OnMeasureContourReceived(Telnelin.RS6045.FieldEditor.DispMeaVal[] values)
        {
            // A disposed form is skipped because BeginInvoke needs a live window. BeginInvoke runs
            // the panel swap on the form's UI thread, whatever thread raises the event.
            if (IsDisposed)
                return;
            BeginInvoke(() =>
            {
                m_progress.Visible = false;
                m_accept.Visible = true;
            });
        }
    }
}
