using System.Linq;
using System.Windows.Forms;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.FDT.CommunicationHandler;
using Telnelin.FDT.StdCommUI;
using Telnelin.I18N;
using Telnelin.Services;
using Xunit;
using TestSupport;

namespace Comm.Tests
{
    public class ChildListTests
    {
        /// <summary>
        /// The communication DTM's child grid (081's DTMList2) shows a child as one row with an
        /// interface picker, its port, and the actions its interface offers (Scan and Settings for a serial child),
        /// one cell per column.
        /// </summary>
        [Fact]
        public void ChildRow_ShowsInterfacePortAndActions()
        {
            UiThread.Run(() =>
            {
                TestLogService log = new TestLogService();
                Lookup lookup = Lookups.Fixed(log, new CultureSwitcher(), new ConnectionList(Lookups.Fixed(log)));
                LeStdBusInfoXml busInfo = new LeStdBusInfoXml { ComConfig = new LeStdComConfig(), TypeIdentification = new TypeIdentification { DevFamily = "CR50" } };
                busInfo.ComConfig.SelectedInterface = LeStdComConfig.eInterfaceList.Serial;
                busInfo.ComConfig.Interfaces.Add(new SerialInterface { PortName = "/tmp/comm/host", BaudRate = 9600 });

                using (Form form = new Form())
                {
                    DTMList2 list = new DTMList2(lookup);
                    // As DTMBaseView does: the rows are added at Init, before the frame shows the view.
                    list.AddRow("dtm", new Telnelin.FDT.Xml.DTMParameter.FDT(), busInfo, "CR50", true);
                    form.Controls.Add(list);
                    form.Show();
                    Application.DoEvents();

                    DataGridViewRow row = Assert.Single(list.Rows.Cast<DataGridViewRow>());
                    Assert.Equal(list.Columns.Count, row.Cells.Count);
                    Assert.Equal("CR50", row.Cells["ColDtmName"].Value);
                    Assert.IsType<DataGridViewComboBoxCell>(row.Cells["ColInterface"]);
                    Assert.Equal("/tmp/comm/host", row.Cells["ColConnectString"].Value);
                    DataGridViewDropDownButtonCell actions = Assert.IsType<DataGridViewDropDownButtonCell>(row.Cells["ColActions"]);
                    Assert.Contains(actions.ContextAction.Items.Cast<ToolStripItem>(), item => DtmAdapterHelper.ActionCommand.Scan.Equals(item.Tag));
                    Assert.Contains(actions.ContextAction.Items.Cast<ToolStripItem>(), item => DtmAdapterHelper.ActionCommand.Settings.Equals(item.Tag));
                }
            });
        }
    }
}
