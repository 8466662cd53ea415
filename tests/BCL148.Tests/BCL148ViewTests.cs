using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Alrotra.BCL148UI.Configuration;
using Alrotra.FDT.BCL148DTM;
using Alrotra.FDT.BCL148UI;
using Alrotra.PT.Parameter;
using Interop.dtmMANAGERSatellite_01;
using Ixmerix.UIControlLibrary;
using Jigfdt.Fdt100;
using Xunit;

namespace BCL148.Tests
{
    public class BCL148ViewTests
    {
        [Fact]
        public void AfterAnUploadTheViewShowsTheReadValuesInItsPages()
        {
            var dtm = new CdmDTMCore();
            dtm.InitNew();
            Assert.True(dtm.Environment("bcl148", null));
            Assert.True(dtm.InitNew(BCL148DtmTests.DeviceType));
            dtm.Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");

            // The frame opens function 1 in the view; the view hosts a page on its lookup, as its tree does.
            var view = new BCL148View();
            Assert.True(((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"),
                "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>", dtm));
            var page = new SystemCtrl(view.GetLookup());
            page.Parent = new Panel();
            var startCode = (SelectParamCtrl)page.Controls.Find("startCodeCharacterCtrl", true).Single();
            Assert.Equal(0, startCode.EditCtrl.SelectedIndex);

            // The upload writes what the device sent into the data service, then the DTM tells the view.
            var service = view.GetLookup().LookFor<ParameterDataService>();
            service.TempData.AssignData(new byte[] { 1 }, 0, (int)service.GetParameterById("system.start_code_char").Address);
            ((IUpdateUI)view).UpdateUI(UpdateReason.UploadFinished, null);

            var watch = Stopwatch.StartNew();
            while (startCode.EditCtrl.SelectedIndex != 1 && watch.Elapsed < TimeSpan.FromSeconds(10))
                Application.DoEvents();
            Assert.Equal(1, startCode.EditCtrl.SelectedIndex);
        }
    }
}
