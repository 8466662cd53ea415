/*
 * Top-level view model that ties the navigation tree, application area, action area and status
 * area together by event wiring. When Navigation, ApplicationArea or ActionArea is replaced, the
 * changing hook detaches handlers from the old object and the changed hook attaches them to the
 * new one. The application-area wiring reaches down to each view and to each action control inside
 * a view. Through this wiring, activating a navigation element can switch the current view, and a
 * view's State change is pushed into the matching navigation elements, their ancestors and the
 * status area. Control clicks are re-raised as ActionControlClicked, and help requests go to the
 * help provider.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;

    public class DtmUiViewModel : ViewModelElement
    {
        //
        // Events
        //
        public event EventHandler<ActionControlClickedEventArgs> ActionControlClicked;

        //
        // Members
        //
        private ActionAreaViewModel _actionArea;

        /// <summary>
        /// While assigned, this area, each of its views and each action control in those views are
        /// subscribed; the subscriptions move whenever the property is replaced.
        /// </summary>
        private ApplicationAreaViewModel _applicationArea;

        /// <summary>
        /// When true, activating a navigation element sets ApplicationArea.CurrentViewId to that
        /// element's view id. When false, navigation leaves the current view alone.
        /// </summary>
        private bool _autoNavigate;

        /// <summary>
        /// Switching this on re-applies every view's state to the navigation tree at once. While it
        /// is on, each view State change updates the matching navigation elements.
        /// </summary>
        private bool _autoSetNavigationElementStates;

        /// <summary>
        /// While true, the status area shows the highest state of all views. It is recomputed on
        /// every view State change and when this flag is set.
        /// </summary>
        private bool _autoSetStatusAreaState;

        /// <summary>
        /// Created in the constructor and given this instance, so it can ask ApplicationArea for
        /// the current view's help context id.
        /// </summary>
        private OnlineHelpProvider _helpProvider;

        private ILogService _logService;

        private IdentificationAreaViewModel _identificationArea;

        private NavigationViewModel _navigation;

        private bool _privateDialogEnabled;

        private StatusAreaViewModel _statusArea;

        //
        // Properties
        //
        public ActionAreaViewModel ActionArea
        {
            get
            {
                return this._actionArea;
            }

            set
            {
                SetProperty(ref _actionArea, value, PropertyNames.ActionArea);
            }
        }

        public ApplicationAreaViewModel ApplicationArea
        {
            get
            {
                return this._applicationArea;
            }

            set
            {
                SetProperty(ref _applicationArea, value, PropertyNames.ApplicationArea);
            }
        }

        public bool AutoNavigate
        {
            get
            {
                return this._autoNavigate;
            }

            set
            {
                SetProperty(ref _autoNavigate, value, PropertyNames.AutoNavigate);
            }
        }

        public bool AutoSetNavigationElementStates
        {
            get
            {
                return this._autoSetNavigationElementStates;
            }

            set
            {
                SetProperty(ref _autoSetNavigationElementStates, value, PropertyNames.AutoSetNavigationElementStates);
            }
        }

        public bool AutoSetStatusAreaState
        {
            get
            {
                return this._autoSetStatusAreaState;
            }

            set
            {
                SetProperty(ref _autoSetStatusAreaState, value, PropertyNames.AutoSetStatusAreaState);
            }
        }

        public OnlineHelpProvider HelpProvider
        {
            get
            {
                return this._helpProvider;
            }

            // Only the constructor assigns the provider.
            private set
            {
                SetProperty(backingField: ref _helpProvider, newValue: value, propertyName: PropertyNames.HelpProvider);
            }
        }

        public IdentificationAreaViewModel IdentificationArea
        {
            get
            {
                return this._identificationArea;
            }

            set
            {
                SetProperty(backingField: ref _identificationArea, newValue: value, propertyName: PropertyNames.IdentificationArea);
            }
        }

        public ILogService LogService
        {
            get
            {
                return this._logService;
            }

            set
            {
                SetProperty(ref _logService, value, PropertyNames.LogService);
            }
        }

        public NavigationViewModel Navigation
        {
            get
            {
                return this._navigation;
            }

            set
            {
                SetProperty(ref _navigation, value, PropertyNames.Navigation);
            }
        }

        public bool PrivateDialogEnabled
        {
            get
            {
                return this._privateDialogEnabled;
            }

            set
            {
                SetProperty(ref _privateDialogEnabled, value, PropertyNames.PrivateDialogEnabled);
            }
        }

        public StatusAreaViewModel StatusArea
        {
            get
            {
                return this._statusArea;
            }

            set
            {
                SetProperty(ref _statusArea, value, PropertyNames.StatusArea);
            }
        }

        public DtmUiViewModel()
        {
            this.HelpProvider = new OnlineHelpProvider();
            // Initialize is called right after creation, so RequestHelp has a view model to query.
            // HelpActivated from ActionArea is forwarded to this provider.
            this.HelpProvider.Initialize(this);
        }

        /// <summary>
        /// Relies on running after the field holds the new value, so the attach calls reach the new
        /// object; this pairs with OnPropertyChanging, which detaches from the old one. Changing an
        /// Auto flag re-runs its binding, and that binding does nothing when the flag was set to
        /// false.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            if (propertyName == PropertyNames.Navigation)
            {
                this.ConnectNavigationEvents(connect: true);
            }

            if (propertyName == PropertyNames.ApplicationArea)
            {
                ConnectApplicationAreaEvents(connect: true);
            }

            // A null ActionArea has nothing to attach to. The same check in OnPropertyChanging
            // keeps attach and detach balanced.
            if (propertyName == PropertyNames.ActionArea && this.ActionArea != null)
            {
                this.ActionArea.HelpActivated += HandleActionAreaHelpActivated;
            }

            if (propertyName == PropertyNames.AutoSetNavigationElementStates)
            {
                ExecuteNavigationElementStateBinding();
            }

            if (propertyName == PropertyNames.AutoSetStatusAreaState)
            {
                ExecuteStatusAreaParameterStateBinding();
            }
        }

        /// <summary>
        /// Relies on running while the field still holds the old value, so the detach calls reach
        /// the object being replaced. Without this step, the old object's events would keep calling
        /// into this view model.
        /// </summary>
        protected override void OnPropertyChanging(string propertyName)
        {
            if (propertyName == PropertyNames.Navigation)
            {
                this.ConnectNavigationEvents(connect: false);
            }

            if (propertyName == PropertyNames.ApplicationArea)
            {
                this.ConnectApplicationAreaEvents(connect: false);
            }

            if (propertyName == PropertyNames.ActionArea && this.ActionArea != null)
            {
                this.ActionArea.HelpActivated -= HandleActionAreaHelpActivated;
            }
        }

        private void ConnectApplicationAreaEvents(bool connect)
        {
            if (this.ApplicationArea != null)
            {
                if (connect)
                {
                    this.ApplicationArea.PropertyChanged += this.HandleApplicationAreaPropertyChanged;
                    this.ApplicationArea.PropertyChanging += this.HandleApplicationAreaPropertyChanging;
                }
                else
                {
                    this.ApplicationArea.PropertyChanged -= this.HandleApplicationAreaPropertyChanged;
                    this.ApplicationArea.PropertyChanging -= this.HandleApplicationAreaPropertyChanging;
                }

                // Views and their controls are wired together with the area, so replacing the area
                // also moves the per-view and per-control handlers.
                this.ConnectApplicationViewsEventHandlers(connect);
            }
        }

        private void ConnectApplicationViewControlsEventHandlers(System.Collections.Generic.IEnumerable<ControlViewModel> controls, bool connect)
        {
            if (controls == null)
            {
                return;
            }

            foreach (ControlViewModel control in controls)
            {
                // Only controls that implement IActionControl are wired. Their Clicked events are
                // funneled into ActionControlClicked.
                IActionControl actionControl = control as IActionControl;
                if (actionControl != null)
                {
                    if (connect)
                    {
                        actionControl.Clicked += this.HandleActionControlClicked;
                    }
                    else
                    {
                        actionControl.Clicked -= this.HandleActionControlClicked;
                    }
                }
            }
        }

        private void ConnectApplicationViewsEventHandlers(Boolean connect)
        {
            // ApplicationArea is not null-checked here. Both callers reach this method only
            // through a non-null area, while ApplicationViews may still be null, in which case
            // nothing is wired.
            if (this.ApplicationArea.ApplicationViews != null)
            {
                foreach (ApplicationViewBaseViewModel applicationView in this.ApplicationArea.ApplicationViews)
                {
                    if (connect)
                    {
                        // On connect, each view's current state is pushed to the navigation tree
                        // at once, so the tree is correct before any later State change.
                        this.ExecuteNavigationElementStateBinding(applicationView);
                        applicationView.PropertyChanged += this.HandleApplicationViewPropertyChanged;
                        applicationView.PropertyChanging += this.HandleApplicationViewPropertyChanging;
                    }
                    else
                    {
                        applicationView.PropertyChanged -= this.HandleApplicationViewPropertyChanged;
                        applicationView.PropertyChanging -= this.HandleApplicationViewPropertyChanging;
                    }

                    // Only ApplicationViewViewModel exposes Controls; other view types have no
                    // action controls to wire.
                    ApplicationViewViewModel tmpView = applicationView as ApplicationViewViewModel;
                    if (tmpView != null)
                    {
                        this.ConnectApplicationViewControlsEventHandlers(tmpView.Controls, connect);
                    }
                }
            }
        }

        private void ConnectNavigationEvents(Boolean connect)
        {
            if (this.Navigation != null)
            {
                if (connect)
                {
                    // Navigation raises this event for an element at any depth of its tree, so one
                    // subscription covers every level.
                    this.Navigation.NavigationElementActivated += this.ExecuteCurrentViewBinding;
                }
                else
                {
                    this.Navigation.NavigationElementActivated -= this.ExecuteCurrentViewBinding;
                }
            }
        }

        private void ExecuteCurrentViewBinding(object sender, NavigationElementActivatedEventArgs e)
        {
            // A null element or a missing application area is ignored. An id that matches no view
            // still becomes CurrentViewId, and FindCurrentView then returns null.
            if (this.AutoNavigate && e.NavigationElement != null && this.ApplicationArea != null)
            {
                this.ApplicationArea.CurrentViewId = e.NavigationElement.ApplicationViewId;
            }
        }

        /// <summary>
        /// Copies the view's State to every navigation element whose ApplicationViewId equals the
        /// view's id. It then walks up each element's ancestors and sets each one to the highest
        /// state among its direct children.
        /// </summary>
        private void ExecuteNavigationElementStateBinding(ApplicationViewBaseViewModel applicationView)
        {
            if (this.AutoSetNavigationElementStates && applicationView != null && this.Navigation != null)
            {
                // Get all navigation elements that refer to the application view and set the state accordingly
                foreach (NavigationElementViewModel navElement in this.Navigation.FindElementsByViewId(applicationView.ApplicationViewId))
                {
                    // Set state of navigation element 
                    navElement.State = applicationView.State;

                    // Refresh states of parent navigation elements (all levels)
                    for (NavigationElementViewModel parentElem = navElement.Parent as NavigationElementViewModel; parentElem != null; parentElem = parentElem.Parent as NavigationElementViewModel)
                    {
                        // Get new state of parent nav element
                        ParameterState newState = ParameterState.Normal;
                        // Each parent is recomputed from all of its children, not only from the
                        // element just set, so a lowered state can also lower the parent. Example:
                        // a parent with children in Normal and in a higher state shows the higher
                        // one; once that child returns to Normal, the parent drops back to Normal.
                        foreach (NavigationElementViewModel childNavElement in parentElem.ChildItems)
                        {
                            if (childNavElement.State > newState)
                            {
                                newState = childNavElement.State;
                            }
                        }

                        // Set new state of parent nav element
                        parentElem.State = newState;
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies the view states to the whole tree. Does nothing while ApplicationViews is
        /// null.
        /// </summary>
        private void ExecuteNavigationElementStateBinding()
        {
            // Applies the state of every view in turn. It is called when
            // AutoSetNavigationElementStates changes.
            if (this.AutoSetNavigationElementStates && this.ApplicationArea != null && this.ApplicationArea.ApplicationViews != null && this.Navigation != null)
            {
                foreach (ApplicationViewBaseViewModel applicationView in this.ApplicationArea.ApplicationViews)
                {
                    this.ExecuteNavigationElementStateBinding(applicationView);
                }
            }
        }

        private void ExecuteStatusAreaParameterStateBinding()
        {
            if (this.AutoSetStatusAreaState && this.ApplicationArea != null && this.StatusArea != null)
            {
                // Starts at Normal and keeps the highest view state by enum order. With no views
                // set, the status area is reset to Normal.
                ParameterState newState = ParameterState.Normal;

                if (this.ApplicationArea.ApplicationViews != null)
                {
                    foreach (ApplicationViewBaseViewModel applicationView in this.ApplicationArea.ApplicationViews)
                    {
                        if (applicationView.State > newState)
                        {
                            newState = applicationView.State;
                        }
                    }
                }

                this.StatusArea.ParameterState = newState;
            }
        }

        private void HandleActionAreaHelpActivated(object sender, EventArgs e)
        {
            // HelpProvider is assigned only in the constructor, so it is set whenever this handler
            // runs.
            this.HelpProvider.RequestHelp();
        }

        private void HandleActionControlClicked(object sender, ActionControlClickedEventArgs e)
        {
            // Re-raised with this view model as the sender; only the event args reach subscribers,
            // not the original control.
            this.InvokeActionControlClicked(e);
        }

        private void HandleApplicationAreaPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The area's whole views list changed. The new views get their handlers here, after
            // HandleApplicationAreaPropertyChanging removed them from the old list.
            if (e.PropertyName == ApplicationAreaViewModel.PropertyNames.ApplicationViews)
            {
                this.ConnectApplicationViewsEventHandlers(connect: true);
            }
        }

        private void HandleApplicationAreaPropertyChanging(object sender, ViewModelElementPropertyChangingEventArgs e)
        {
            if (e.PropertyName == ApplicationAreaViewModel.PropertyNames.ApplicationViews)
            {
                this.ConnectApplicationViewsEventHandlers(connect: false);
            }
        }

        private void HandleApplicationViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            ApplicationViewBaseViewModel applicationView = sender as ApplicationViewBaseViewModel;
            if (applicationView != null)
            {
                // A view State change updates both its navigation elements and the status area.
                // Each update does nothing when its Auto flag is off.
                if (e.PropertyName == ApplicationViewBaseViewModel.PropertyNames.State)
                {
                    this.ExecuteNavigationElementStateBinding(applicationView);
                    this.ExecuteStatusAreaParameterStateBinding();
                }

                // ApplicationView
                ApplicationViewViewModel tmpView = sender as ApplicationViewViewModel;
                // A new Controls list on a view gets its action controls wired. The old list was
                // unwired in HandleApplicationViewPropertyChanging.
                if (tmpView != null && e.PropertyName == ApplicationViewViewModel.PropertyNames.Controls)
                {
                    this.ConnectApplicationViewControlsEventHandlers(tmpView.Controls, connect: true);
                }
            }
        }

        private void HandleApplicationViewPropertyChanging(object sender, ViewModelElementPropertyChangingEventArgs e)
        {
            // ApplicationView
            ApplicationViewViewModel tmpView = sender as ApplicationViewViewModel;
            if (tmpView != null && e.PropertyName == ApplicationViewViewModel.PropertyNames.Controls)
            {
                this.ConnectApplicationViewControlsEventHandlers(tmpView.Controls, connect: false);
            }
        }

        private void InvokeActionControlClicked(ActionControlClickedEventArgs e)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot leave a null invocation.
            EventHandler<ActionControlClickedEventArgs> temp = ActionControlClicked;
            if (temp != null)
            {
                temp(this, e);
            }
        }

        /// <summary>
        /// Names compared in OnPropertyChanged and OnPropertyChanging to pick the wiring step for
        /// each property.
        /// </summary>
        public static class PropertyNames
        {
            //
            // Constants
            public const string ActionArea = "ActionArea";

            public const string ApplicationArea = "ApplicationArea";

            public const string AutoNavigate = "AutoNavigate";

            public const string AutoSetNavigationElementStates = "AutoSetNavigationElementStates";

            public const string AutoSetStatusAreaState = "AutoSetStatusAreaState";

            public const string HelpProvider = "HelpProvider";

            public const string IdentificationArea = "IdentificationArea";

            public const string LogService = "LogService";

            public const string Navigation = "Navigation";

            public const string PrivateDialogEnabled = "PrivateDialogEnabled";

            public const string StatusArea = "StatusArea";
        }
    }
}
