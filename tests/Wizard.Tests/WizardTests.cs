/*
 * Drives the DTM catalogue filter and the wizard form end to end. Frame builds an AdeFrame that
 * searches only the test's base directory, with optional ProgId patterns. DtmCatalogSupport lists
 * communication DTMs when passed true, or the device DTMs for given bus categories when passed
 * false. The form tests show the form, pump its messages and press Next. Meanwhile MessageBoxes
 * closes every message box and records its text, so modal dialogs cannot block the test thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALROTRA.Wizard;
using Ade.Fdt.Container;
using AdeWizardHost;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>048's catalogue filter and pages, joined by examples/AdeWizardHost as it runs them.</summary>
    public class WizardTests
    {
        private static AdeFrame Frame(params string[] filters)
        {
            // The lists depend on which DTM assemblies are present in the test output directory.
            return new AdeFrame(new[] { AppDomain.CurrentDomain.BaseDirectory }, filters);
        }

        [Fact]
        public void TheDeviceListOfTheCommunicationDtmsBusCategoryHoldsCR50AndRS6045AndAProgIdPatternNarrowsIt()
        {
            var catalog = new DtmCatalogSupport(Frame());
            // The unfiltered catalogue must hold exactly one communication DTM.
            IDtmProxy comm = Assert.Single(catalog.getDtmList(true, null));
            Assert.Equal("Telnelin.FDT.StdCommDTM", comm.ProgId);
            // Device DTMs are filtered by the communication DTM's bus categories, and the
            // communication DTM itself must not appear among them.
            List<string> devices = catalog.getDtmList(false, comm.BusCategories).Select(d => d.ProgId).ToList();
            Assert.Contains("Ixmerix.FDT.CR50DTM", devices);
            Assert.Contains("Telnelin.FDT.RS6045DTM", devices);
            Assert.DoesNotContain(comm.ProgId, devices);

            // The patterns hold for both lists, case-insensitively.
            var filtered = new DtmCatalogSupport(Frame("telnelin.*"));
            // A lower-case prefix pattern keeps the communication DTM and one device while
            // dropping the other device, showing the match ignores case.
            Assert.Equal(comm.ProgId, Assert.Single(filtered.getDtmList(true, null)).ProgId);
            Assert.Equal("Telnelin.FDT.RS6045DTM", Assert.Single(filtered.getDtmList(false, comm.BusCategories)).ProgId);
        }

        [Fact]
        public void NextWithNoRowChosenShowsThePagesMessageAndStaysOnThePage()
        {
            using (var form = new WizardForm(Frame()))
            using (var boxes = new MessageBoxes())
            {
                form.Show();
                // Pending messages are processed here so the first page and its grid are filled
                // before they are read.
                Application.DoEvents();
                // The page's texts come from 048's resource set through the host's resource service.
                Assert.Equal("Select communication DTM", form.CommPage.Issue);
                form.CommPage.CommDtmDataGridView.ClearSelection();

                // PerformClick runs the handler at once, and the modal box it opens is closed by
                // the MessageBoxes timer.
                form.NextButton.PerformClick();

                Assert.Contains(boxes.Texts, t => t.Contains("No DTM is selected."));
                // Index 0 is the first page, so the refusal kept the wizard where it was.
                Assert.Equal(0, form.PageIndex);
            }
        }

        [Fact]
        public void ChoosingARowOnEachPageAndNextShowsTheCommunicationDtmsWizardView()
        {
            using (var form = new WizardForm(Frame()))
            using (var boxes = new MessageBoxes())
            {
                form.Show();
                Application.DoEvents();
                // The communication page's selection is left as shown, so this Next is expected to
                // succeed.
                form.NextButton.PerformClick();
                DataGridView devices = form.DevicePage.DeviceDtmDataGridView;
                devices.ClearSelection();
                // Column 4 holds the row's IDtmProxy, and Single fails unless exactly one row
                // matches.
                devices.Rows.Cast<DataGridViewRow>().Single(r => ((IDtmProxy)r.Cells[4].Value).ProgId == "Ixmerix.FDT.CR50DTM").Selected = true;

                form.NextButton.PerformClick();

                // Index 2 is the third page, reached only when both choices were accepted.
                Assert.Equal(2, form.PageIndex);
                // The DTM's view must be the only child of the page's first control.
                Control view = form.CommUIPage.Controls[0].Controls.Cast<Control>().Single();
                Assert.Equal("Telnelin.FDT.StdCommUI.DTMWizardView", view.GetType().FullName);
                form.Close();
            }
        }
    }

    /// <summary>Answers the message boxes the wizard (and the DTMs) open on this thread and keeps their texts.</summary>
    internal sealed class MessageBoxes : IDisposable
    {
        private readonly List<string> m_texts = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through its message loop, so it still fires
        /// while a modal box is pumping messages.
        /// </summary>
        private readonly Timer m_timer = new Timer { Interval = 200 };

        public MessageBoxes()
        {
            m_timer.Tick += (s, e) =>
            {
                // ToArray copies the matches first, because closing a box changes OpenForms during
                // the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The box's text is read through reflection from its private string fields and
                    // joined with " | ", which is why tests check it with Contains.
                    m_texts.Add(string.Join(" | ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))));
                    // Setting DialogResult on a modal form closes it and lets the blocked call
                    // return.
                    box.DialogResult = DialogResult.OK;
                }
            };
            m_timer.Start();
        }

        /// <summary>
        /// A copy is returned, so callers never see later additions.
        /// </summary>
        public string[] Texts { get { return m_texts.ToArray(); } }

        public void Dispose() { m_timer.Dispose(); }
    }
}
