/*
 * Contract for a control that sets up its display, fills it from an operating parameter response,
 * and resets it.
 */
using System.Windows.Forms;
using Alrotra.Telegrams.RS.Pluto;

namespace Alrotra.PlutoUI.Process
{
    public interface IProcessInfoBaseCtrl
    {
        void InitDisplay();
        void ShowInfoData(TeleOperatingParameterRes data);
        void ResetDisplay();
    }
}
