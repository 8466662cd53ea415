/*
 * Event data that holds one property name, set in the constructor and not changeable from outside.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class ViewModelElementPropertyChangingEventArgs : EventArgs
    {
        public ViewModelElementPropertyChangingEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
