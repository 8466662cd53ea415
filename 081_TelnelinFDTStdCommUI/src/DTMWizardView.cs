// The communication DTM's hidden function 9 (application id "Ixmerix.FDT.WizardView") registers this
// view: 090 describes it as DTMBaseView's functionality in a different, larger layout, shown by a
// frame's wizard. This class is that: DTMBaseView under its own ProgId, in a larger size.
using System.Drawing;
using System.Runtime.InteropServices;

namespace Telnelin.FDT.StdCommUI
{
    [ComVisible(true)]
    [Guid(MyGuid)]
    [ProgId(MyProgId)]
    public class DTMWizardView : DTMBaseView
    {
        private const string MyGuid = "0b8e6c55-2f1d-4a4e-9c57-5d0f0b6a7e21";
        private const string MyProgId = "Telnelin.FDT.StdCommUI.DTMWizardView";

        public DTMWizardView()
            : base(MyProgId)
        {
            this.Name = "DTMWizardView";
            this.Size = new Size(1100, 700);
        }
    }
}
