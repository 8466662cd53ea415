/*
 * Base user control for a test sequence run against an RS6045 transaction service taken from the
 * lookup. Start checks that the service exists and is connected and that a START line can be
 * written to the chosen log file. It then runs the virtual Sequence on a background thread, and
 * Cancel aborts that thread. Subclasses override Sequence and call IndicateSequenceStart,
 * MessageOutput and IndicateSequenceEnd to update the controls.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.TransactionService;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.Development.RS6045UI
{
    public partial class TestCommunicationSequenceTemplateCtrl : UserControl
    {
        protected Lookup m_lookup;
        protected IRS6045TransactionService m_transService;

        Thread m_sequThread;

        /// <summary>
        /// Reads the text box on each access, so it returns whatever path is shown at that moment.
        /// </summary>
        protected string LogFile { get { return m_tbLogFile.Text;  } }

        public TestCommunicationSequenceTemplateCtrl(Lookup lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            m_progressBar.Hide();
            m_lblMessage.Text = "";
            m_btnCancelSequence.Enabled = false;
            m_tbLogFile.Text = @"D:\Daten\Logging\test.txt";

           if (m_lookup != null)
           {
               // With a null lookup the service stays null, and Start then reports that it is not
               // initialized.
               m_transService = m_lookup.LookFor<IRS6045TransactionService>();
           }
        }

        private void m_btnStartSequence_Click(object sender, EventArgs e)
        {
            if (m_transService == null)
            {
                MessageBox.Show("ITransactionService ist nicht korrekt initialisiert !");
                return;
            }

            if (!m_transService.Connected)
            {
                MessageBox.Show("Es besteht keine aktive Verbindung.  Verbindung mit Gerät aufbauen!");
                return;
            }

            // Writing the START marker also tests the log path; on failure FileSupport has already
            // shown the error, so no thread is started.
            if (!FileSupport.LogInFile(m_tbLogFile.Text, "  ", "START"))
            {
                return;
            }

            m_sequThread = new Thread(this.Sequence);
            // A background thread does not keep the process running once the foreground threads
            // end.
            m_sequThread.IsBackground = true;
            m_sequThread.Start();

        }

        private void m_btnCancelSequence_Click(object sender, EventArgs e)
        {
            if (m_sequThread.IsAlive)
            {
                m_sequThread.Abort();
            }
        }

        /// <summary>
        /// Empty here; subclasses put the test steps in this method, which runs on the sequence
        /// thread.
        /// </summary>
        protected virtual void Sequence()
        {
        }

        protected void IndicateSequenceStart()
        {
            m_btnStartSequence.Enabled = false;
            m_btnCancelSequence.Enabled = true;
            m_btnFileDialog.Enabled = false;
 
            m_tbMessages.Text = "";

            m_progressBar.Show();
            m_lblMessage.Text = "In Arbeit ... !!!";
        }

        protected void IndicateSequenceEnd()
        {
            m_btnStartSequence.Enabled = true;
            m_btnCancelSequence.Enabled = false;
            m_btnFileDialog.Enabled = true;

            m_progressBar.Hide();
            m_lblMessage.Text = "Fertig !";
        }

        protected void MessageOutput(string text)
        {
            // Appends to the whole text, then moves the caret to the end so the newest line
            // scrolls into view.
            m_tbMessages.Text += text + Environment.NewLine;
            m_tbMessages.SelectionStart = m_tbMessages.Text.Length;
            m_tbMessages.ScrollToCaret();
        } 

        private void m_btnFileDialog_Click(object sender, EventArgs e)
        {
            // The current log file path from the text box is passed as the dialog's starting
            // directory.
            m_saveFileDialog.InitialDirectory = m_tbLogFile.Text;
            m_saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            m_saveFileDialog.FilterIndex = 1;

            if (m_saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
               m_tbLogFile.Text = m_saveFileDialog.FileName;
            }
        }

        private void m_btnOpenLogFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the path with the program the shell associates with it; any error is shown
                // in a message box.
                System.Diagnostics.Process.Start(m_tbLogFile.Text);
            } 
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
