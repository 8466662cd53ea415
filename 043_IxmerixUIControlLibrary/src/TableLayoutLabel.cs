using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// A label for a TableLayoutPanel cell (used in 102): with AutoSize it keeps the width it is
    /// given and wraps its text, growing only in height.
    /// </summary>
    public class TableLayoutLabel : Label
    {
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (AutoSize && Width > 0)
            {
                return base.GetPreferredSize(new Size(Width, 0));
            }
            return base.GetPreferredSize(proposedSize);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            if (AutoSize && Width > 0)
            {
                MaximumSize = new Size(Width, 0);
            }
        }
    }
}
