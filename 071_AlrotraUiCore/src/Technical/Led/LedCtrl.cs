namespace Alrotra.Ui.Technical.Led
{
    /// <summary>
    /// LED indicator (Off, On, Blinking) of the technical controls. The control is the RS6045
    /// view's LedCtrl (102/src/Process/LedCtrl.cs, compiled into this library); this is its name
    /// in Alrotra.Ui.Technical, so both names stand for the one implementation.
    /// </summary>
    public class LedCtrl : Telnelin.RS6045UI.Process.LedCtrl
    {
    }
}
