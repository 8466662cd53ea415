using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Alrotra.FDT.CR1xxDTM;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using Xunit;

namespace CR1xx.Tests
{
    public class CR1xxViewTests
    {
        /// <summary>
        /// As examples/FdtFrame opens function 1 (on the frame's UI thread): the view class found by the
        /// ProgId the DTM names and initialised through the DTM (RegisterActiveXControl hands it the DTM's lookup). Without the
        /// lookup OnInitialize stops at its first service and the view stays an empty control.
        /// </summary>
        [Fact]
        public void The_view_of_function_1_shows_its_tabs_and_the_device_in_its_head()
        {
            string[] tabs = null;
            FrameChain.ConfirmVersionDialogs();
            FrameChain.OnUiThread(() =>
            {
                var dtm = new CdmDTMCore();
                ((UCOMIPersistStreamInit)dtm).InitNew();
                Assert.True(((IDtm)dtm).Environment("cr110", null));
                ((IDtm)dtm).InitNew("CR110");
                ((IDtm)dtm).Config("<FDT><UserInfo userLevel=\"Operator\"/></FDT>");
                ((IDtm)dtm).SetLanguage(1033);

                string call = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"1\"/></FDT>";
                string progId = ((IDtmActiveXInformation)dtm).GetActiveXProgId(call);
                Type viewType = typeof(Alrotra.FDT.CR1xxUI.CR1xxView).Assembly.GetTypes().Single(t =>
                    Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute), false) is ProgIdAttribute a && a.Value == progId);

                using (var form = new Form())
                {
                    var view = (Control)Activator.CreateInstance(viewType);
                    form.Controls.Add(view);
                    ((IDtmActiveXControl)view).Init(Guid.NewGuid().ToString("D"), call, (IDtm)dtm);
                    tabs = Descendants(view).OfType<Ixmerix.UIControlLibrary.TabReiter>().Select(t => t.Text.Trim()).ToArray();
                    Assert.Contains(Descendants(view), c => c.Text == "CR110");
                    ((IDtmActiveXControl)view).PrepareToRelease();
                }
            });

            Assert.Equal(new[] { "Identification", "Configuration", "Diagnosis", "Maintenance" }, tabs, StringComparer.OrdinalIgnoreCase);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control c in Descendants(child)) yield return c;
            }
        }
    }
}
