/*
 * Auto-sized label over a transparent background that carries an integer Group value, initially 0,
 * which this code only stores.
 */
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Configuration
{
    public class FRFollowerLabel : Label
    {

        #region construction
        public FRFollowerLabel()
        {
            Group = 0;
            AutoSize = true;

            // Same transparency setup as the header label.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            UpdateStyles();
            BackColor = System.Drawing.Color.Transparent;
        }
        #endregion construction

        #region properties
        public int Group { get; set; }
        #endregion properties

    }
}
