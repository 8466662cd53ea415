/*
 * Writes a device summary PDF on a background thread while a non-modal progress dialog shows how
 * far it has got, then saves the file and opens it. Create, or the constructor directly, sets up
 * the BackgroundWorker handlers, shows the dialog over the parent and starts the worker with the
 * data adapter as its argument, so the caller needs only this one call. DoWork fills the document
 * section by section from the adapter's parameter container and histories, reporting progress
 * after each section. It then writes the PDF bytes to the target file and asks the shell to open
 * it. RunWorkerCompleted closes the dialog and shows any error that escaped DoWork.
 */
using Telnelin.I18N;
using Telnelin.UIControlLibrary.Progress;
using iTextSharp.text;
using Alrotra.MC6040;
using Ixmerix.UIControlLibrary.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace Alrotra.MC6040UI
{
    public class DeviceSummaryCreator
    {
        private BackgroundWorker    m_Worker;
        private ProgressDlg         m_ProgressDlg;
        private string              m_Filename;
        private CultureSwitcher     m_CultureSwitcher;

        public static void Create(Control parent, MC6040DataAdapter dataAdapter, string filename, CultureSwitcher cultureSwitcher)
        {
            // The created object is not returned, because it runs on its own through the worker's
            // events.
            new DeviceSummaryCreator(parent, dataAdapter, filename, cultureSwitcher);
        }

        public DeviceSummaryCreator(Control parent, MC6040DataAdapter dataAdapter, string filename, CultureSwitcher cultureSwitcher)
        {
            m_Filename = filename;
            m_CultureSwitcher = cultureSwitcher;

            // Worker init
            m_Worker = new BackgroundWorker();
            // Without this, ReportProgress in DoWork would throw InvalidOperationException.
            m_Worker.WorkerReportsProgress = true;
            m_Worker.ProgressChanged += new ProgressChangedEventHandler(m_Worker_ProgressChanged);
            m_Worker.DoWork += new DoWorkEventHandler(m_Worker_DoWork);
            m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_Worker_RunWorkerCompleted);

            // Create process dialog
            m_ProgressDlg = new ProgressDlg(cultureSwitcher);
           
            m_ProgressDlg.ProgressBar.Style = ProgressBarStyle.Continuous;
            m_ProgressDlg.Text = Properties.Resources.ResourceManager.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language);
            m_ProgressDlg.Hinweis.Text = Properties.Resources.ResourceManager.GetString("Txt_CreateDeviceSummary", m_CultureSwitcher.Language);
            // Cancel stays disabled because the worker is not set up for cancellation and DoWork
            // never checks for it.
            m_ProgressDlg.BtnCancel.Enabled = false;
            m_ProgressDlg.ProgressBar.Minimum = 0;
            // The progress values reported below run from 16 to 99, which lies inside this 0 to
            // 100 range.
            m_ProgressDlg.ProgressBar.Maximum = 100;
            m_ProgressDlg.ProgressBar.Value = 0;
            m_ProgressDlg.Show(parent);

            // Start the thread
            m_Worker.RunWorkerAsync(dataAdapter);            
        }

        private void m_Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The dialog closes whether or not the document was written. A failure in DoWork
            // arrives here as e.Error and is shown to the user.
            m_ProgressDlg.Close();
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Properties.Resources.ResourceManager.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls directly; progress goes through
        /// ReportProgress, which raises ProgressChanged on the thread that started the worker.
        /// </summary>
        private void m_Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Get argument
                var dataAdapter = (e.Argument as MC6040DataAdapter);

                // Create document
                string title = Properties.Resources.ResourceManager.GetString("Txt_DeviceSummary", m_CultureSwitcher.Language);
                string footerLeft = string.Empty;
                // Passing true requests an encrypted document from the base class, and the footer
                // text is left empty.
                DeviceSummary document = new DeviceSummary(title, footerLeft, true);

                // Open document
                document.Open();
                document.AddTitle(title + ": " + footerLeft);
                // The Windows account name of the current user is stored as the author in the
                // document metadata.
                document.AddAuthor(WindowsIdentity.GetCurrent().Name);
                // The progress steps 16, 33, 50, 66, 83 and 99 split the work into roughly six
                // equal parts: the parameter sections, the three history tables and the final
                // save.
                m_Worker.ReportProgress(16);

                // Sensor data
                document.AddHeadline1(Properties.Resources.ResourceManager.GetString("Txt_SensorData", m_CultureSwitcher.Language));
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamDevID, false);
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamDevVariant, false);
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamSwVersion, false);

                // Runtime data
                m_Worker.ReportProgress(33);
                document.AddHeadline1(Properties.Resources.ResourceManager.GetString("Txt_RuntimeData", m_CultureSwitcher.Language));
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamOpMode, false);
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamOpHours, false);
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamVoltage, false);
                document.AddParameter(dataAdapter.ParameterContainer, Constants.ParamTemperature, false);

                // Device loggers
                document.NewPage();
                document.AddHeadline1(Properties.Resources.ResourceManager.GetString("Txt_DeviceLoggers", m_CultureSwitcher.Language));
                m_Worker.ReportProgress(50);

                // ErrorHistory
                document.AddHeadline2(Properties.Resources.ResourceManager.GetString("Txt_ErrorHistory", m_CultureSwitcher.Language));
                var errorTable = new EventTable(m_CultureSwitcher.Language);
                errorTable.Synchronize(dataAdapter.ErrorHistory);
                DataView view = errorTable.DefaultView;
                // Each history table is passed through its default view sorted ascending by the
                // SEC column, so its rows appear in that order in the PDF.
                view.Sort = "[SEC] ASC";
                document.AddDataTable(errorTable, view);
                m_Worker.ReportProgress(66);

                // EventHistory
                document.AddHeadline2(Properties.Resources.ResourceManager.GetString("Txt_EventHistory", m_CultureSwitcher.Language));
                var evTable = new EventTable(m_CultureSwitcher.Language);
                evTable.Synchronize(dataAdapter.EventHistory);
                view = evTable.DefaultView;
                view.Sort = "[SEC] ASC";
                document.AddDataTable(evTable, view);
                m_Worker.ReportProgress(83);

                // OpModeHistory
                document.AddHeadline2(Properties.Resources.ResourceManager.GetString("Txt_OpModeHistory", m_CultureSwitcher.Language));
                var opModeTable = new OpModeTable(m_CultureSwitcher.Language);
                opModeTable.Synchronize(dataAdapter.OpModeHistory);
                view = opModeTable.DefaultView;
                view.Sort = "[SEC] ASC";
                document.AddDataTable(opModeTable, view);

                // Close document
                document.Close();
                m_Worker.ReportProgress(99);

                // Save file and close progress dialog. Start report by using standard editor
                FileStream fs = new FileStream(m_Filename, FileMode.Create);
                fs.Write(document.PdfDataStream.ToArray(), 0, document.PdfDataStream.ToArray().Length);
                fs.Close();
                // Opens the saved PDF with the program the shell associates with the file. The
                // summary is written by then, so a missing viewer is no failure of it.
                try
                {
                    Process.Start(m_Filename);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, so BackgroundWorker hands them to
                // RunWorkerCompleted as e.Error.
                throw;
            }           
        }

        private void m_Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Runs on the thread that started the worker. A value outside the bar's range
                // would throw; that exception is ignored here, and the bar keeps its previous
                // value.
                m_ProgressDlg.ProgressBar.Value = e.ProgressPercentage;
            }
            catch (Exception)
            {
            }
        }
    }
}
