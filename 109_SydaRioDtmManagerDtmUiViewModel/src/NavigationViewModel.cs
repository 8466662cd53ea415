/*
 * Holds the root nodes of the navigation tree and keeps a subscription on every node at all
 * depths, so an activation anywhere surfaces as one NavigationElementActivated event. The
 * subscriptions follow structural changes. Replacing the roots detaches the old tree before the
 * change and attaches the new one after it. Replacing a node's children does the same for that
 * subtree, through the node's own PropertyChanging and PropertyChanged. FindElementsByViewId
 * searches the whole tree depth-first for the nodes linked to a given view.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class NavigationViewModel : ViewModelElement
    {
        //
        // Events
        //
        public event EventHandler<NavigationElementActivatedEventArgs> NavigationElementActivated;

        //
        // Members
        //
        private ReadOnlyCollection<NavigationElementViewModel> _rootElements;

        //
        // Properties
        //
        public ReadOnlyCollection<NavigationElementViewModel> RootElements
        {
            get
            {
                return this._rootElements;
            }
        }

        //
        // Methods
        //
        public void SetRootElements(IList<NavigationElementViewModel> rootElements)
        {
            if (rootElements != null)
            {
                ReadOnlyCollection<NavigationElementViewModel> elements =
                    new ReadOnlyCollection<NavigationElementViewModel>(new List<NavigationElementViewModel>(rootElements));
                // The list is copied. OnPropertyChanging and OnPropertyChanged detach the old
                // roots and attach the new ones around this call.
                SetProperty(ref _rootElements, elements, PropertyNames.RootElements);
            }
            else
            {
                SetProperty(ref _rootElements, null, PropertyNames.RootElements);
            }
        }

        /// <summary>
        /// Results come in depth-first pre-order, root by root, with each parent before its
        /// children. An id held by several nodes returns all of them, and no roots gives an empty
        /// array.
        /// </summary>
        public NavigationElementViewModel[] FindElementsByViewId(String applicationViewId)
        {
            List<NavigationElementViewModel> result = new List<NavigationElementViewModel>();
            if (RootElements != null)
            {
                foreach (NavigationElementViewModel element in RootElements)
                {
                    NavigationElementViewModel[] tmpResults = FindElementsByViewId(element, applicationViewId);
                    result.AddRange(tmpResults);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Runs with the new roots stored, so OnRootElementsChanged wires the new tree.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            if (propertyName == PropertyNames.RootElements)
            {
                this.OnRootElementsChanged();
            }
        }

        /// <summary>
        /// Runs while the old roots are still stored, so their whole tree is unwired before it is
        /// replaced. Otherwise removed nodes would still raise NavigationElementActivated.
        /// </summary>
        protected override void OnPropertyChanging(string propertyName)
        {
            if (propertyName == PropertyNames.RootElements)
            {
                this.OnRootElementsChanging();
            }
        }

        private void ConnectEventHandlers(NavigationElementViewModel element)
        {
            // Subscribes this node, then recurses into its children. The node's PropertyChanging
            // and PropertyChanged subscriptions let this class follow later child-list
            // replacements.
            element.Activated += HandleElementActivated;
            element.PropertyChanging += this.HandlePropertyChanging;
            element.PropertyChanged += HandleElementPropertyChanged;

            // Connect to the child elements
            if (element.ChildItems != null)
            {
                foreach (NavigationElementViewModel childElement in element.ChildItems)
                {
                    this.ConnectEventHandlers(childElement);
                }
            }
        }

        /// <summary>
        /// Mirror of ConnectEventHandlers over the same subtree. It must see the subtree as it was
        /// connected, which is why it is called from the changing side.
        /// </summary>
        private void DisconnectEventHandlers(NavigationElementViewModel element)
        {
            element.Activated -= HandleElementActivated;
            element.PropertyChanged -= HandleElementPropertyChanged;
            element.PropertyChanging -= this.HandlePropertyChanging;

            if (element.ChildItems != null)
            {
                foreach (NavigationElementViewModel childElement in element.ChildItems)
                {
                    this.DisconnectEventHandlers(childElement);
                }
            }
        }

        private NavigationElementViewModel[] FindElementsByViewId(NavigationElementViewModel elementViewModel, String applicationId)
        {
            List<NavigationElementViewModel> result = new List<NavigationElementViewModel>();

            // Uses plain string equality, so nodes with a null view id match a null search id.
            if (elementViewModel.ApplicationViewId == applicationId)
            {
                result.Add(elementViewModel);
            }

            // Check children
            if (elementViewModel.ChildItems != null)
            {
                foreach (NavigationElementViewModel child in elementViewModel.ChildItems)
                {
                    // Recursion depth equals tree depth. Each level builds its own array and
                    // appends it to the parent's list, so results are merged bottom-up.
                    NavigationElementViewModel[] foundElements = this.FindElementsByViewId(child, applicationId);
                    result.AddRange(foundElements);
                }
            }

            return result.ToArray();
        }

        private void HandleElementActivated(object sender, NavigationElementActivatedEventArgs e)
        {
            // Relays the activated node carried in the args as a new event, with this navigation
            // view model as the sender.
            this.InvokeNavigationelementActivated(e.NavigationElement);
        }

        private void HandleElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == NavigationElementViewModel.PropertyNames.ChildItems)
            {
                // Cast without a check, since this handler is attached only to
                // NavigationElementViewModel nodes.
                NavigationElementViewModel navElement = (NavigationElementViewModel)sender;
                if (navElement.ChildItems != null)
                {
                    foreach (NavigationElementViewModel childNavElement in navElement.ChildItems)
                    {
                        // Only the new children are wired; the node itself stays connected from
                        // before.
                        this.ConnectEventHandlers(childNavElement);
                    }
                }
            }
        }

        private void HandlePropertyChanging(object sender, ViewModelElementPropertyChangingEventArgs args)
        {
            if (args.PropertyName == NavigationElementViewModel.PropertyNames.ChildItems)
            {
                // The node's old children are still stored at this point, so their subtrees are
                // detached before the list is swapped.
                NavigationElementViewModel navElement = (NavigationElementViewModel)sender;
                if (navElement.ChildItems != null)
                {
                    foreach (NavigationElementViewModel childNavElement in navElement.ChildItems)
                    {
                        this.DisconnectEventHandlers(childNavElement);
                    }
                }
            }
        }

        private void InvokeNavigationelementActivated(NavigationElementViewModel dtmUiNavigationElement)
        {
            // Copied to a local before the null check, so the event is raised from one consistent
            // snapshot of subscribers.
            EventHandler<NavigationElementActivatedEventArgs> temp = NavigationElementActivated;
            if (temp != null)
            {
                temp(this, new NavigationElementActivatedEventArgs(dtmUiNavigationElement));
            }
        }

        private void OnRootElementsChanged()
        {
            // A null root list leaves nothing to connect.
            if (this._rootElements != null)
            {
                // Binding to the nav elements
                foreach (NavigationElementViewModel element in this._rootElements)
                {
                    ConnectEventHandlers(element);
                }
            }
        }

        private void OnRootElementsChanging()
        {
            // A null root list means nothing was connected, so there is nothing to detach.
            if (this._rootElements != null)
            {
                // Binding to the nav elements
                foreach (NavigationElementViewModel element in this._rootElements)
                {
                    this.DisconnectEventHandlers(element);
                }
            }
        }

        //
        // Constants
        //
        public static class PropertyNames
        {
            public const string RootElements = "RootElements";
        }
    }
}
