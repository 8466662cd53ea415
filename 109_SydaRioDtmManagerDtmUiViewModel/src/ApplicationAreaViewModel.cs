/*
 * Holds the application views shown in the application area and the id of the selected one,
 * exposing both as change-notifying properties. The views list is replaced as a whole through
 * SetApplicationViews, which copies the caller's list into a read-only wrapper. The selected view
 * is found by matching CurrentViewId against each view's ApplicationViewId. Tag lookups fan out to
 * every view and merge the results.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public class ApplicationAreaViewModel : ViewModelElement
    {
        //
        // Members
        private ReadOnlyCollection<ApplicationViewBaseViewModel> _applicationViews;

        /// <summary>
        /// Compared by string equality against each view's ApplicationViewId in FindCurrentView. An
        /// id that matches no view makes that method return null.
        /// </summary>
        private string _currentViewId;

        private bool _enableIconTooltip;

        private int _cacheSize = 5;

        //
        // Properties
        //
        public ReadOnlyCollection<ApplicationViewBaseViewModel> ApplicationViews
        {
            get
            {
                return this._applicationViews;
            }
        }

        public string CurrentViewId
        {
            get
            {
                return this._currentViewId;
            }

            set
            {
                SetProperty(ref _currentViewId, value, PropertyNames.CurrentViewId);
            }
        }

        public bool EnableIconTooltip
        {
            get
            {
                return this._enableIconTooltip;
            }

            set
            {
                SetProperty(ref _enableIconTooltip, value, PropertyNames.EnableIconTooltip);
            }
        }

        public int CacheSize
        {
            get { return _cacheSize; }
            set { SetProperty(ref _cacheSize, value, PropertyNames.CacheSize); }
        }

        //
        // Methods
        //
        public ControlViewModel[] FindControlsByTag(String tag)
        {
            List<ControlViewModel> result = new List<ControlViewModel>();

            // With no views set, an empty array is returned rather than null, so callers can
            // iterate the result directly.
            if (this._applicationViews == null)
            {
                return result.ToArray();
            }

            foreach (ApplicationViewBaseViewModel appView in this._applicationViews)
            {
                ControlViewModel[] tmpControls = appView.FindControlsByTag(tag);
                // A view may return null; such views are skipped, so the merged array holds only
                // real matches, in view order.
                if (tmpControls != null)
                {
                    result.AddRange(tmpControls);
                }
            }

            return result.ToArray();
        }

        public ApplicationViewBaseViewModel FindCurrentView()
        {
            if (ApplicationViews != null)
            {
                foreach (ApplicationViewBaseViewModel view in ApplicationViews)
                {
                    // The first view whose id equals CurrentViewId wins. If several views share
                    // that id, the later ones are never returned.
                    if (view.ApplicationViewId == CurrentViewId)
                    {
                        return view;
                    }
                }
            }

            return null;
        }

        public void SetApplicationViews(IList<ApplicationViewBaseViewModel> applicationViews)
        {
            if (applicationViews != null)
            {
                // The input list is copied before wrapping, so later edits to the caller's list do
                // not show through ApplicationViews.
                ReadOnlyCollection<ApplicationViewBaseViewModel> views = new ReadOnlyCollection<ApplicationViewBaseViewModel>(new List<ApplicationViewBaseViewModel>(applicationViews));
                SetProperty(ref _applicationViews, views, PropertyNames.ApplicationViews);
            }
            else
            {
                SetProperty(ref _applicationViews, null, PropertyNames.ApplicationViews);
            }
        }

        /// <summary>
        /// Property names passed to SetProperty and compared by listeners; DtmUiViewModel watches
        /// ApplicationViews so it can move its handlers to the new views.
        /// </summary>
        public static class PropertyNames
        {
            public const String ApplicationViews = "ApplicationViews";

            public const String CurrentViewId = "CurrentViewId";

            public const String EnableIconTooltip = "EnableIconTooltip";

            public const String CacheSize = "CacheSize";
        }
    }
}
