/*
 * Application view that hosts several child views as tabs and reports the worst child State as its
 * own. SetApplicationViews swaps the set of children: it detaches from the old children's
 * PropertyChanged, stores a read-only copy, attaches to the new children and recomputes State.
 * After that, any State change in a child triggers the same recomputation. Help context and tag
 * lookups are answered from the children.
 */
using System.Collections.Generic;
using System.Linq;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class TabbedApplicationViewViewModel : ApplicationViewBaseViewModel
    {
        private string _activeViewId;
        /// <summary>
        /// Null until SetApplicationViews runs; it is held read-only so the tabs change only
        /// through that method.
        /// </summary>
        private System.Collections.ObjectModel.ReadOnlyCollection<ApplicationViewBaseViewModel> _applicationViews;

        public string ActiveViewId
        {
            get { return _activeViewId; }
            set { SetProperty(ref _activeViewId, value, PropertyNames.ActiveViewId); }
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<ApplicationViewBaseViewModel> ApplicationViews
        {
            get { return _applicationViews; }
        }

        /// <summary>
        /// Returns the help id of the first child whose ApplicationViewId equals ActiveViewId, or
        /// an empty string when no child matches or there are no children.
        /// </summary>
        public override string HelpContextId
        {
            get
            {
                string helpContextId = string.Empty;
                if (ApplicationViews != null)
                {
                    foreach (ApplicationViewBaseViewModel v in ApplicationViews)
                    {
                        if (v != null && v.ApplicationViewId == ActiveViewId)
                        {
                            helpContextId = v.HelpContextId;
                            break;
                        }
                    }
                }
                return helpContextId;
            }
        }

        /// <summary>
        /// Concatenates the matches of every non-null child in child order; with no children the
        /// result is an empty array.
        /// </summary>
        public override ControlViewModel[] FindControlsByTag(string tag)
        {
            List<ControlViewModel> controls = new List<ControlViewModel>();
            if (_applicationViews != null)
            {
                foreach (ApplicationViewBaseViewModel applicationView in _applicationViews)
                {
                    if (applicationView == null)
                    {
                        continue;
                    }
                    ControlViewModel[] viewControls = applicationView.FindControlsByTag(tag);
                    controls.AddRange(viewControls);
                }
            }
            return controls.ToArray();
        }

        /// <summary>
        /// Unsubscribing has to use the old collection before it is replaced, or the old children
        /// would keep calling this view.
        /// </summary>
        public void SetApplicationViews(IList<ApplicationViewBaseViewModel> applicationViews)
        {
            if (_applicationViews != null)
            {
                foreach (ApplicationViewBaseViewModel view in _applicationViews)
                {
                    if (view != null)
                    {
                        view.PropertyChanged -= ApplicationViewPropertyChanged;
                    }
                }
            }

            if (applicationViews != null)
            {
                // Copies the caller's list, so later edits to that list do not change the tabs or
                // their subscriptions.
                System.Collections.ObjectModel.ReadOnlyCollection<ApplicationViewBaseViewModel> value =
                    new System.Collections.ObjectModel.ReadOnlyCollection<ApplicationViewBaseViewModel>(
                        new List<ApplicationViewBaseViewModel>(applicationViews));
                SetProperty(ref _applicationViews, value, PropertyNames.ApplicationViews);

                foreach (ApplicationViewBaseViewModel view in _applicationViews)
                {
                    if (view != null)
                    {
                        view.PropertyChanged += ApplicationViewPropertyChanged;
                    }
                }
            }
            else
            {
                SetProperty(ref _applicationViews, null, PropertyNames.ApplicationViews);
            }

            // Recomputed even when the list is null, which resets State to Normal.
            State = GetViewState();
        }

        private void ApplicationViewPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only child State changes matter; the property name is compared as a literal string.
            if (e.PropertyName == "State")
            {
                ParameterState viewState = GetViewState();
                if (viewState != State)
                {
                    State = viewState;
                }
            }
        }

        /// <summary>
        /// Takes the child state with the largest numeric value and skips nulls. For example,
        /// children in Normal, Modified and Invalid give Invalid, and no children give Normal.
        /// </summary>
        private ParameterState GetViewState()
        {
            ParameterState state = ParameterState.Normal;
            if (_applicationViews != null)
            {
                foreach (ApplicationViewBaseViewModel view in _applicationViews)
                {
                    if (view != null)
                    {
                        if ((int)view.State > (int)state)
                        {
                            state = view.State;
                        }
                    }
                }
            }
            return state;
        }

        public static class PropertyNames
        {
            public const string ActiveViewId = "ActiveViewId";
            public const string ApplicationViews = "ApplicationViews";
        }
    }
}
