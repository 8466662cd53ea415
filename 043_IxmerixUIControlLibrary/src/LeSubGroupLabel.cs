using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// The heading of a sub-group inside a LeGroupBox (a bold label); the printed configuration
    /// writes its text as a spaced line.
    /// </summary>
    public class LeSubGroupLabel : Label
    {
        public LeSubGroupLabel()
        {
            AutoSize = true;
            Font = new System.Drawing.Font(Konstanten.basisFont, System.Drawing.FontStyle.Bold);
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
