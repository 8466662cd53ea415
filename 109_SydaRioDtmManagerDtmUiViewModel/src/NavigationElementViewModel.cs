/*
 * One node of the navigation tree. It names the application view it leads to, holds its child
 * nodes and carries a ParameterState that DtmUiViewModel writes, either from the linked view or
 * from the node's children. Activate raises Activated with the node itself, and
 * NavigationViewModel relays that upward as NavigationElementActivated. Child nodes are replaced
 * as a whole through SetChildItems.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class NavigationElementViewModel : ViewModelElement
    {
        //
        // Events
        //
        public event EventHandler<NavigationElementActivatedEventArgs> Activated;

        //
        // Members
        //
        private String _applicationViewId;

        /// <summary>
        /// Null for a leaf or before SetChildItems is called. The tree walkers check for null
        /// before iterating.
        /// </summary>
        private ReadOnlyCollection<NavigationElementViewModel> _childItems;

        private string _label;

        /// <summary>
        /// Not derived here. It is set from outside, to the linked view's state or, for a parent,
        /// to the highest child state.
        /// </summary>
        private ParameterState _state;

        //
        // Properties
        //
        public String ApplicationViewId
        {
            get
            {
                return this._applicationViewId;
            }

            set
            {
                SetProperty(ref _applicationViewId, value, PropertyNames.ApplicationViewId);
            }
        }

        public ReadOnlyCollection<NavigationElementViewModel> ChildItems
        {
            get
            {
                return this._childItems;
            }
        }

        public String Label
        {
            get
            {
                return this._label;
            }

            set
            {
                SetProperty(ref _label, value, PropertyNames.Label);
            }
        }

        public ParameterState State
        {
            get
            {
                return this._state;
            }

            set
            {
                SetProperty(ref _state, value, PropertyNames.State);
            }
        }

        /// <summary>
        /// Has an effect only if something subscribed to Activated; NavigationViewModel subscribes
        /// to every node in its tree.
        /// </summary>
        public void Activate()
        {
            InvokeActivated(this);
        }

        public void SetChildItems(IList<NavigationElementViewModel> childItems)
        {
            if (childItems != null)
            {
                // The list is copied, so the caller can change it without affecting the tree.
                // NavigationViewModel unhooks the old children and hooks the new ones around this
                // property change.
                ReadOnlyCollection<NavigationElementViewModel> elements =
                    new ReadOnlyCollection<NavigationElementViewModel>(new List<NavigationElementViewModel>(childItems));
                SetProperty(ref _childItems, elements, PropertyNames.ChildItems);
            }
            else
            {
                SetProperty(ref _childItems, null, PropertyNames.ChildItems);
            }
        }

        private void InvokeActivated(NavigationElementViewModel navigationElement)
        {
            EventHandler<NavigationElementActivatedEventArgs> temp = Activated;
            if (temp != null)
            {
                // The sender is this node, and the args carry the node passed in, which Activate
                // also sets to this node.
                temp(this, new NavigationElementActivatedEventArgs(navigationElement));
            }
        }

        public static class PropertyNames
        {
            //
            // Constants
            //
            public const string ApplicationViewId = "ApplicationViewId";

            public const string ChildItems = "ChildItems";

            public const string Label = "Label";

            public const string State = "State";
        }
    }
}
