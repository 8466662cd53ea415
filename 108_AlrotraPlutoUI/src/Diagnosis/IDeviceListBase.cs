/*
 * Device list contract: reload data, export a PDF file, supply two button texts.
 */
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Diagnosis
{
    public interface IDeviceListBase
    {
        void RequestData();
        void CreatePdf(string fileName);

        string TextRefreshList { get; }
        string TextPrintList { get; }
    }
}
