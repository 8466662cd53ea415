/*
 * Lists the input events a canvas raises: the WinForms mouse and key events, plus a mouse state
 * change that carries the new eMouseState.
 */
using System;

namespace Telnelin.FieldEditor
{
    public interface ICanvasEvents
    {
        event System.Windows.Forms.MouseEventHandler MouseClick;
        event System.Windows.Forms.MouseEventHandler MouseMove;
        event System.Windows.Forms.MouseEventHandler MouseDown;
        event System.Windows.Forms.MouseEventHandler MouseUp;
        event System.Windows.Forms.KeyPressEventHandler KeyPress;
        event System.Windows.Forms.KeyEventHandler KeyDown;

        event EventHandler<MouseStateChangedEventArgs> MouseStateChanged;
    }
}
