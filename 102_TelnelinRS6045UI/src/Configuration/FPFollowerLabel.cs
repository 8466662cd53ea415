/*
 * A transparent, auto-sized label that carries a Group number, which FPFollowerPanel uses to find
 * a row by its group.
 */
using System.Windows.Forms;

namespace Telnelin.RS6045UI.Configuration
{
    public class FPFollowerLabel : Label
    {
        //-------------------------------------------------------------------
        #region public attributes

        public int Group { get; set; }

        #endregion
        //-------------------------------------------------------------------
        #region construction and destruction

        public FPFollowerLabel()
        {
            // Group starts at 0, the same value the panel's header label keeps.
            Group = 0;
            AutoSize = true;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            BackColor = System.Drawing.Color.Transparent;
        }

        #endregion
    } // class FPFollowerLabel
} // namespace Telnelin.RS6045UI.Configuration
