using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Tool tip of a parameter status picture: shows the reason of a parameter state (for example
    /// the invalid value message) with a title and an icon, and stays until the mouse leaves.
    /// </summary>
    public class ParamStatusTip : ToolTip
    {
        public ParamStatusTip()
        {
            this.ShowAlways = true;
            this.AutoPopDelay = 30000;
            this.InitialDelay = 300;
            this.ReshowDelay = 100;
            this.ToolTipIcon = ToolTipIcon.Warning;
        }
    }
}
