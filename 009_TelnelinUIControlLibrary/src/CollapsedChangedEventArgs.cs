/*
 * Event data carrying the new collapsed state raised by CollapseGroupBox.
 */
using System;

namespace Telnelin.UIControlLibrary
{
    public class CollapsedChangedEventArgs : EventArgs
    {
        public readonly bool Collapsed;
        public CollapsedChangedEventArgs(bool collapsed)
        {
            Collapsed = collapsed;
        }
    }
}
