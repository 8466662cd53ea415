/*
 * Provides a page with one button that sends a reader-information command through a transaction
 * service taken from the Lookup, then appends the answer text to a read-only log box. The service
 * is looked up once in the constructor, and the button is enabled only when the service was found
 * and reports a connection at the time the page's parent changes.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.DCR40.TransactionService;
using Alrotra.Com.DCR40;

namespace Alrotra.DCR40UI.Debug
{
    /// <summary>
    /// The "Debug Window" page (017's InitializeSubNavDebug, which nothing calls): one button reads
    /// the reader information (052's ReaderInfoRequest) and shows the answer as it came. The page
    /// was missing; written in its plainest working form.
    /// </summary>
    public class DebugCtrl : DtmAppContent
    {
        private readonly Lookup _lookup;
        private readonly IDCR40TransactionService _transactionService;

        private Button but_readerInfo;
        private TextBox tb_output;

        public DebugCtrl(Lookup lookup)
        {
            _lookup = lookup;
            if (lookup != null)
            {
                // A null lookup leaves the service null, and OnParentChanged then keeps the button
                // disabled.
                _transactionService = lookup.LookFor<IDCR40TransactionService>();
            }
            InitializeComponent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Connected is read only here, on each parent change, so the button state reflects the
            // connection at the moment the page was attached or detached.
            but_readerInfo.Enabled = _transactionService != null && _transactionService.Connected;
        }

        private void but_readerInfo_Click(object sender, EventArgs e)
        {
            // SyncCommand waits for the answer, so it runs beside the UI thread.
            Thread thread = new Thread(() =>
            {
                ResponseData response = _transactionService.SyncCommand(Commands.ReaderInfoRequest, _lookup);
                // A null response is logged as "No answer." so every click leaves a line in the
                // output.
                string text = response != null ? response.Data : "No answer.";
                // The text box belongs to the UI thread, so the append is posted there with
                // BeginInvoke, which does not wait for it to run.
                BeginInvoke(new Action(() => tb_output.AppendText(Commands.ReaderInfoRequest + ": " + text + Environment.NewLine)));
            });
            // A background thread does not keep the process alive if the application exits while a
            // command is still waiting.
            thread.IsBackground = true;
            thread.Start();
        }

        private void InitializeComponent()
        {
            but_readerInfo = new Button();
            tb_output = new TextBox();
            SuspendLayout();

            but_readerInfo.Location = new Point(10, 10);
            but_readerInfo.Size = new Size(150, 23);
            but_readerInfo.Name = "but_readerInfo";
            but_readerInfo.Text = "Reader Information";
            but_readerInfo.Click += but_readerInfo_Click;

            tb_output.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tb_output.Location = new Point(10, 40);
            tb_output.Size = new Size(680, 420);
            tb_output.Multiline = true;
            tb_output.ReadOnly = true;
            tb_output.ScrollBars = ScrollBars.Vertical;
            tb_output.Name = "tb_output";

            Controls.Add(but_readerInfo);
            Controls.Add(tb_output);
            Name = "DebugCtrl";
            Size = new Size(700, 472);
            ResumeLayout(false);
        }
    }
}
