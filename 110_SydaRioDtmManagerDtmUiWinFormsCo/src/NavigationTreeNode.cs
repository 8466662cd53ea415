/*
 * Mirrors one NavigationElementViewModel as a tree node: its Label becomes the Text, its State
 * picks an image key from the NavigationTreeControl constants, and its ChildItems become child
 * nodes. Attaching runs a full update and then listens to PropertyChanged for updates to single
 * properties. Each new child is attached in turn, so attaching one element builds the whole
 * subtree below it. ReleaseNodeTree undoes the subscriptions for a whole subtree.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// The view part of the navigation element.
    /// </summary>
    [Serializable]
    public class NavigationTreeNode : TreeNode, IDtmUiArea<NavigationElementViewModel>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationTreeNode"/> class.
        /// </summary>
        public NavigationTreeNode()
            : base()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationTreeNode"/> class.
        /// </summary>
        /// <param name="serializationInfo">The serialization info.</param>
        /// <param name="streamingContext">The streaming context.</param>
        protected NavigationTreeNode(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base (serializationInfo, streamingContext)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the viewmodel element.
        /// </summary>
        public NavigationElementViewModel ViewModelElement { get; private set; }
        #endregion

        #region IDtmUiArea<NavigationElementViewModel> Members
        // ------------------------------------------------------------

        /// <summary>
        /// Releases the viewmodel element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // Removes only the handler this node added. Child nodes keep their subscriptions
            // unless ReleaseNodeTree is used.
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Attaches the viewmodel element.
        /// </summary>
        /// <param name="viewModelElement">The viewmodel element.</param>
        public void AttachViewModelElement(NavigationElementViewModel viewModelElement)
        {
            if (viewModelElement == null)
                throw new ArgumentNullException(nameof(viewModelElement));
         
            // Release prior viewmodel element.
            ReleaseViewModelElement();

            // Attach new viewmodel element.
            ViewModelElement = viewModelElement;
            // A null name means every property, so the text, the icons and the full child subtree
            // are set before change notifications are listened to.
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        // ------------------------------------------------------------
        #endregion

        #region Methods
        // ------------------------------------------------------------

        /// <summary>
        /// Creates a child node.
        /// </summary>
        /// <returns>
        /// The created child node.
        /// </returns>
        protected virtual NavigationTreeNode CreateChildNode()
        {
            // Creates a node of this instance's runtime type through its public parameterless
            // constructor, so derived node types get children of their own type. A derived type
            // needs such a constructor unless it overrides this method.
            return this.GetType().GetConstructor(Type.EmptyTypes).Invoke(null) as NavigationTreeNode;
        }

        // ------------------------------------------------------------
        #endregion

        #region Event Handlers
        // ------------------------------------------------------------

        private void HandleViewModelElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        // ------------------------------------------------------------
        #endregion

        private void UpdateProperty(string propertyName)
        {
            // A null or empty name refreshes everything. For example, "State" only resets the icon
            // keys, while "ChildItems" rebuilds the children.
            bool all = string.IsNullOrEmpty(propertyName);
            
            if (all || propertyName == "Label")
            {
                Text = ViewModelElement.Label;
            }

            if (all || propertyName == "State")
            {
                switch (ViewModelElement.State)
                {
                    case ParameterState.Unavailable:
                        ImageKey = NavigationTreeControl.ImageKeyUnavailable;
                        break;

                    case ParameterState.Invalid:
                        ImageKey = NavigationTreeControl.ImageKeyInvalid;
                        break;

                    case ParameterState.Modified:
                        ImageKey = NavigationTreeControl.ImageKeyModified;
                        break;

                    case ParameterState.Refreshing:
                        ImageKey = NavigationTreeControl.ImageKeyRefreshing;
                        break;

                    default:
                        // Normal, and any other state value not listed above, uses the transparent
                        // image.
                        ImageKey = NavigationTreeControl.ImageKeyNormal;
                        break;
                }

                // The selected image uses the same key, so the icon does not change when the node
                // is selected.
                SelectedImageKey = ImageKey;
            }

            if (all || propertyName == "ChildItems")
            {
                // The child nodes are rebuilt from scratch. The old child nodes release their view
                // model subscriptions, together with their descendants, before they are cleared.
                ReleaseNodeTree(Nodes);
                Nodes.Clear();

                if (ViewModelElement != null && ViewModelElement.ChildItems != null)
                {
                    foreach (NavigationElementViewModel childViewModel in ViewModelElement.ChildItems)
                    {
                        // A null result from an overriding CreateChildNode skips that child. Each
                        // child that is created builds its own children in turn when it is
                        // attached.
                        NavigationTreeNode result = CreateChildNode();

                        if (result != null)
                        {
                            result.AttachViewModelElement(childViewModel);
                            Nodes.Add(result);
                        }
                    }
                }
            }
        }

        internal static void ReleaseNodeTree(TreeNodeCollection nodes)
        {
            // Depth-first, releasing descendants before their parent. Nodes that are not
            // NavigationTreeNode are still walked; only their own release is skipped.
            foreach (TreeNode node in nodes)
            {
                ReleaseNodeTree(node.Nodes);
                (node as NavigationTreeNode)?.ReleaseViewModelElement();
            }
        }
    }
}
