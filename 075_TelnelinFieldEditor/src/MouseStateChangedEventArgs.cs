/*
 * Carries the new mouse state to MouseStateChanged handlers, fixed once the object is constructed.
 */
using System;

namespace Telnelin.FieldEditor
{
    public class MouseStateChangedEventArgs:EventArgs
    {
        public readonly eMouseState MouseState;

        public MouseStateChangedEventArgs(eMouseState mouseState)
            :base()
        {
            this.MouseState = mouseState;
        }
    }   
}
