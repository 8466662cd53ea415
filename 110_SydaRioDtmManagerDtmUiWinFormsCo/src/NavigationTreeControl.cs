/*
 * Shows a NavigationViewModel as a tree of NavigationTreeNode items and keeps the selection in
 * sync in both directions. AttachViewModelElement builds one node per root element, using node
 * templates from the UI manager when one is set, so SetUiManager has to come first for templates
 * to apply. Selecting a node calls Activate on its element. An element's Activated event, hooked
 * on every element reachable when the tree is built, selects the matching node while AfterSelect
 * handling is switched off. When RootElements changes, the handlers are unhooked from the old
 * roots on PropertyChanging, and the tree is rebuilt and rehooked on PropertyChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SydaRio.DtmManager.DtmUi.ViewModel;
using SydaRio.DtmManager.DtmUi.Resources.Icons;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Tree view control for browsing the naviation tree.
    /// </summary>
    public class NavigationTreeControl : TreeView, IDtmUiArea<NavigationViewModel>, IWinFormsUiArea
    {
        #region Constants
        /// <summary>
        /// Constant for the image key of the invalid image.
        /// </summary>
        public const string ImageKeyInvalid = "Invalid";

        /// <summary>
        /// Constant for the image key of the modified image.
        /// </summary>
        public const string ImageKeyModified = "Modified";

        /// <summary>
        /// Constant for the image key of the normal image.
        /// </summary>
        public const string ImageKeyNormal = "Normal";

        /// <summary>
        /// Constant for the image key of the refreshing image.
        /// </summary>
        public const string ImageKeyRefreshing = "Refreshing";

        /// <summary>
        /// Constant for the image key of the unavailable image.
        /// </summary>
        public const string ImageKeyUnavailable = "Unavailable";
        #endregion

        #region Fields
        /// <summary>
        /// Optional. While it is null, CreateTreeNode falls back to default nodes, activation
        /// errors are not logged, and help requests are left to the parent control.
        /// </summary>
        private UiManager _uiManager;
        /// <summary>
        /// Cleared only while HandleNavigationItemActivated sets SelectedNode, so that a
        /// programmatic selection does not call Activate again.
        /// </summary>
        private bool _handleSelectionEvent = true;
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationTreeControl"/> class.
        /// </summary>
        public NavigationTreeControl()
        {
            InitializeComponent();

            ConfigureImageList();

            AfterSelect += new TreeViewEventHandler(HandleAfterSelect);
            HelpRequested += new HelpEventHandler(HandleHelpRequested);
        }
        
        #region Properties
        /// <summary>
        /// Gets the viewmodel element.
        /// </summary>
        public NavigationViewModel ViewModelElement { get; private set; }
        #endregion 

        #region IDtmUiArea"NavigationViewModel" Members
        /// <summary>
        /// Releases the view model element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                // Must run while ViewModelElement is still set, because it walks the current
                // RootElements to remove the Activated handlers.
                ConnectNavigationItemEventHandlers(false);

                ViewModelElement.PropertyChanged -= HandlePropertyChanged;
                ViewModelElement.PropertyChanging -= HandlePropertyChanging;

                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Attaches the view model element.
        /// </summary>
        /// <param name="viewModelElement">The view model element.</param>
        public void AttachViewModelElement(NavigationViewModel viewModelElement)
        {
            // Releasing first means that attaching the same element twice still leaves one
            // subscription per event.
            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;

            // RefreshTree and the subscriptions below dereference the element, so the argument
            // must not be null.
            RefreshTree();

            ConnectNavigationItemEventHandlers(true);

            ViewModelElement.PropertyChanged += HandlePropertyChanged;
            ViewModelElement.PropertyChanging += HandlePropertyChanging;
        }
        #endregion

        #region IWinFormsUiArea Members
        /// <summary>
        /// Releases the UI manager.
        /// </summary>
        public void ReleaseUiManager()
        {
            _uiManager = null;
        }

        /// <summary>
        /// Sets the UI manager.
        /// </summary>
        /// <param name="uiManager">The UI manager.</param>
        public void SetUiManager(UiManager uiManager)
        {
            _uiManager = uiManager;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Handles the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual bool HandlePropertyChanged(string propertyName) { return false; }
        #endregion

        #region Auxilliaries
        /// <summary>
        /// Depth-first search by reference. A child that is not a NavigationTreeNode becomes null
        /// here, so that child and its whole subtree are skipped.
        /// </summary>
        private static NavigationTreeNode FindItemByViewModel(NavigationTreeNode node, NavigationElementViewModel viewModel)
        {
            if (node == null)
                return null;

            if (node.ViewModelElement == viewModel)
                return node;

            foreach (object item in node.Nodes)
            {
                NavigationTreeNode navigationTreeNode = FindItemByViewModel (item as NavigationTreeNode, viewModel);
                
                if (navigationTreeNode != null)
                    return navigationTreeNode;
            }

            return null;
        }

        private void ConfigureImageList()
        {
            if (ImageList == null)
            {
                ImageList = new ImageList();
                ImageList.ColorDepth = ColorDepth.Depth32Bit;
                ImageList.ImageSize = new Size(16, 16);

                // All pixels of a new Bitmap share one color, so making the color of pixel (0,0)
                // transparent gives the Normal key an empty 16x16 image instead of no image.
                Bitmap transparentBitmap = new Bitmap (16, 16); 
                transparentBitmap.MakeTransparent (transparentBitmap.GetPixel(0, 0));

                // These keys are the ImageKey values that NavigationTreeNode assigns for each
                // ParameterState.
                ImageList.Images.Add(ImageKeyNormal, transparentBitmap);
                ImageList.Images.Add(ImageKeyUnavailable, StatusIcons.InsecureValue);
                ImageList.Images.Add(ImageKeyInvalid, StatusIcons.InvalidValue);
                ImageList.Images.Add(ImageKeyModified, StatusIcons.ValueIsChangedByUser);
                ImageList.Images.Add(ImageKeyRefreshing, StatusIcons.DynamicValue);
            }
        }

        private void ConnectNavigationItemEventHandlers(bool connect)
        {
            if (ViewModelElement.RootElements != null)
            {
                foreach (NavigationElementViewModel rootElement in ViewModelElement.RootElements)
                {
                    ConnectNavigationItemEventHandlers(rootElement, connect);
                }
            }
        }

        /// <summary>
        /// Walks the element and all its descendants through ChildItems. Removal works with a new
        /// delegate because delegates to the same method and target compare equal.
        /// </summary>
        private void ConnectNavigationItemEventHandlers(NavigationElementViewModel viewModel, bool connect)
        {
            if (connect)
                viewModel.Activated += new EventHandler<NavigationElementActivatedEventArgs>(HandleNavigationItemActivated);
            else
                viewModel.Activated -= new EventHandler<NavigationElementActivatedEventArgs>(HandleNavigationItemActivated);

            if (viewModel.ChildItems != null)
            {
                foreach (NavigationElementViewModel childViewModel in viewModel.ChildItems)
                {
                    ConnectNavigationItemEventHandlers(childViewModel, connect);
                }
            }
        }

        private NavigationTreeNode CreateTreeNode(NavigationElementViewModel rootElement)
        {
            NavigationTreeNode result = null;

            // Uses a node from the UI manager's template when one is available. A null manager, a
            // null template or a null result falls back to a plain NavigationTreeNode attached to
            // the element.
            if (_uiManager != null)
            {
                IWinFormsNavigationTreeNodeTemplate navigationTreeNodeTemplate = _uiManager.GetNavigationTreeNodeTemplate();

                if (navigationTreeNodeTemplate != null)
                {
                    result = navigationTreeNodeTemplate.CreateNavigationTreeNode(rootElement);
                }
            }

            if (result == null)
            {
                result = new NavigationTreeNode();
                result.AttachViewModelElement(rootElement);
            }

            return result;
        }

        private NavigationTreeNode FindItemByViewModel(NavigationElementViewModel viewModel)
        {            
            // Searches each root subtree in turn and returns the first match, or null when the
            // element has no node.
            foreach (object item in Nodes)
            {
                NavigationTreeNode navigationTreeNode = FindItemByViewModel(item as NavigationTreeNode, viewModel);

                if (navigationTreeNode != null)
                    return navigationTreeNode;
            }

            return null;
        }
        #endregion

        #region Event Handlers
        private void HandleAfterSelect(object sender, TreeViewEventArgs args)
        {
            if (!_handleSelectionEvent)
                return;

            // Nodes that do not implement the interface, or that hold no element, are ignored.
            IDtmUiArea<NavigationElementViewModel> treeNode = args.Node as IDtmUiArea<NavigationElementViewModel>;

            if (treeNode == null)
                return;

            var viewModel = treeNode.ViewModelElement;

            if (viewModel == null)
                return;

            try
            {
                // Exceptions from Activate do not leave the handler. They are logged as errors
                // only when a UI manager with a log service is set.
                viewModel.Activate();
            }
            catch (Exception ex)
            {
                if (_uiManager != null && _uiManager.LogService != null)
                    _uiManager.LogService.LogMessage(LogLevel.Error, "NavigationTreeControl.HandleAfterSelect()", ex.ToString());
            }
        }

        private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (_uiManager != null)
            {
                _uiManager.HelpProvider.RequestHelp();
                // Handled is set only when help went through the UI manager; otherwise WinForms
                // passes the request on to the parent control.
                hlpevent.Handled = true;
            }
        }

        private void HandleNavigationItemActivated(object sender, NavigationElementActivatedEventArgs e)
        {
            NavigationTreeNode item = FindItemByViewModel(e.NavigationElement);

            // Nothing happens when the element has no node or when its node is already selected.
            if (item != null && item != SelectedNode)
            {
                try
                {
                    // Setting SelectedNode raises AfterSelect. With the flag cleared,
                    // HandleAfterSelect returns early and does not call Activate on the element
                    // that just raised Activated; the finally block restores the flag even if the
                    // selection throws.
                    _handleSelectionEvent = false;
                    SelectedNode = item;
                }
                finally
                {
                    _handleSelectionEvent = true;
                }
            }
        }

        private void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // When a derived class returns true from the virtual overload, it takes over the
            // notification and the default RootElements handling below is skipped.
            if (HandlePropertyChanged(args.PropertyName))
                return;

            if (args.PropertyName == "RootElements")
            {
                // Pairs with HandlePropertyChanging, which unhooked the old roots while
                // RootElements still returned them.
                RefreshTree();
                ConnectNavigationItemEventHandlers(true);
            }
        }

        private void HandlePropertyChanging(object sender, ViewModelElementPropertyChangingEventArgs args)
        {
            if (args.PropertyName == "RootElements")
            {
                // Runs before the value changes, which is the last point at which RootElements
                // still returns the old elements whose handlers must be removed.
                ConnectNavigationItemEventHandlers(false);
            }
        }
        #endregion

        /// <summary>
        /// Makes the tree borderless. Setting HideSelection to false keeps the selected node
        /// highlighted when focus moves elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            BorderStyle = BorderStyle.None;
            HideSelection = false;
            
            ResumeLayout(false);
        }

        private void RefreshTree()
        {
            // The old nodes and all their descendants drop their view-model subscriptions before
            // they are removed, so discarded nodes stop reacting to changes.
            NavigationTreeNode.ReleaseNodeTree(Nodes);
            Nodes.Clear();

            if (ViewModelElement.RootElements != null)
            {
                foreach (NavigationElementViewModel rootElement in ViewModelElement.RootElements)
                {
                    NavigationTreeNode node = CreateTreeNode(rootElement);
                    Nodes.Add(node);
                }
            }

            // With exactly one root, its children are shown at once. With zero roots or with two
            // or more, every node stays collapsed.
            if (Nodes.Count == 1)
            {
                Nodes[0].Expand();
            }
        }
    }
}
