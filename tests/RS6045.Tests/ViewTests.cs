using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;
using static RS6045.Tests.GatewayRun;

namespace RS6045.Tests
{
    public class ViewTests
    {
        /// <summary>
        /// As examples/FdtFrame opens a function: the RS6045 DTM started as the frame starts it, the
        /// view class found by the ProgId the DTM names for function 2 and initialised with the call;
        /// its OnInitialize builds the seven tabs and checks Identification (it builds nothing when a
        /// service it looks up, e.g. the field access profile, is missing).
        /// </summary>
        [Fact]
        public void The_view_of_function_2_shows_its_seven_tabs_on_Identification()
        {
            string[] tabs = null;
            string checkedTab = null;
            Exception error = null;
            GatewayRun.OnUiThread(() =>
            {
                try
                {
                    var dtm = new Telnelin.FDT.RS6045DTM.CdmDTMCore();
                    ((UCOMIPersistStreamInit)dtm).InitNew();
                    Assert.True(((IDtm)dtm).Environment("rs6045", null));
                    ((IDtm)dtm).InitNew("RSL 400");
                    ((IDtm)dtm).Config("<FDT/>");
                    ((IDtm)dtm).SetLanguage(1033);

                    string call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"2\"/></FDT>";
                    string progId = ((IDtmActiveXInformation)dtm).GetActiveXProgId(call);
                    Type viewType = typeof(Telnelin.FDT.RS6045UI.RS6045View).Assembly.GetTypes().Single(t =>
                        Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute), false) is ProgIdAttribute a && a.Value == progId);

                    using (var form = new Form())
                    {
                        var view = (Control)Activator.CreateInstance(viewType);
                        form.Controls.Add(view);
                        ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), call, dtm);
                        var found = Descendants(view).OfType<Ixmerix.UIControlLibrary.TabReiter>().ToArray();
                        tabs = found.Select(t => t.Text).ToArray();
                        checkedTab = found.Where(t => t.Checked).Select(t => t.Text).FirstOrDefault();
                        ((IDtmActiveXControl)view).PrepareToRelease();
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            Assert.Null(error);

            Assert.Equal(new[] { "Identification", "Process", "Configuration", "Diagnosis", "Settings", "Service", "Development" },
                tabs.Select(t => t.Trim()).ToArray(), StringComparer.OrdinalIgnoreCase);
            Assert.Equal("Identification", checkedTab, StringComparer.OrdinalIgnoreCase);
        }
    }
}
