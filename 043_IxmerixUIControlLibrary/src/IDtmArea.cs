using System;
using System.ComponentModel;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Owner of the tabs (TabReiter) of a DTM view: it may veto a tab change and shows the
    /// content of the tab that was checked.
    /// </summary>
    public interface IDtmArea
    {
        void TabReiter_BeforeCheckChanged(object sender, CancelEventArgs e);
        void TabReiter_CheckedChanged(object sender, EventArgs e);
    }
}
