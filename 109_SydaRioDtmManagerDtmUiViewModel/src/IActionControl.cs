/*
 * Contract for a control that raises Clicked with action-control event arguments.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public interface IActionControl
    {
        event EventHandler<ActionControlClickedEventArgs> Clicked;
    }
}
