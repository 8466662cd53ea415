using System.Windows.Forms;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// The text box that holds the value of an <see cref="FdtTextControl"/>.
    /// </summary>
    public class FdtTextBox : TextBox
    {
    }
}
