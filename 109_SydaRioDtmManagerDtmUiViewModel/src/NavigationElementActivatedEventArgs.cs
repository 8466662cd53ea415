/*
 * Carries the navigation element that was activated. The element is set once in the constructor
 * and read by NavigationViewModel and DtmUiViewModel handlers.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    public class NavigationElementActivatedEventArgs : EventArgs
    {
        public NavigationElementActivatedEventArgs(NavigationElementViewModel navigationElement)
        {
            NavigationElement = navigationElement;
        }

        public NavigationElementViewModel NavigationElement { get; private set; }
    }
}
