using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Application view that shows each of its child views on a tab page. The selected page and
    /// the view model's ActiveViewId follow each other.
    /// </summary>
    public class TabbedApplicationView : ApplicationView, IDtmUiArea<TabbedApplicationViewViewModel>
    {
        private TabControl _tabControl;
        private readonly List<ApplicationView> _childViews = new List<ApplicationView>();

        /// <summary>
        /// Set while the pages are built or selected from the view model, so the selection is not
        /// written back.
        /// </summary>
        private bool _updatingSelection;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedApplicationView"/> class.
        /// </summary>
        public TabbedApplicationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the view model element shown.
        /// </summary>
        [Browsable(false)]
        public new TabbedApplicationViewViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Shows <paramref name="viewModelElement"/>: one tab page per child view, each created by
        /// the UI manager.
        /// </summary>
        /// <exception cref="ArgumentNullException">Raised when <paramref name="viewModelElement"/> is NULL.</exception>
        public void AttachViewModelElement(TabbedApplicationViewViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            ReleaseViewModelElement();
            base.AttachViewModelElement(viewModelElement);
            ViewModelElement = viewModelElement;

            CreatePages();
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        /// <summary>
        /// Releases the view model element and the child views.
        /// </summary>
        public new void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ClearPages();
                ViewModelElement = null;
            }

            base.ReleaseViewModelElement();
        }

        private void CreatePages()
        {
            if (ViewModelElement.ApplicationViews == null || UiManager == null)
            {
                return;
            }

            _updatingSelection = true;
            try
            {
                foreach (ApplicationViewBaseViewModel childViewModel in ViewModelElement.ApplicationViews)
                {
                    if (childViewModel == null)
                    {
                        continue;
                    }

                    ApplicationView childView = UiManager.CreateApplicationView(childViewModel);
                    if (childView == null)
                    {
                        continue;
                    }

                    childView.Dock = DockStyle.Fill;
                    TabPage page = new TabPage(childViewModel.Label ?? string.Empty);
                    page.Name = childViewModel.ApplicationViewId ?? string.Empty;
                    page.Controls.Add(childView);
                    _tabControl.TabPages.Add(page);
                    _childViews.Add(childView);
                }
            }
            finally
            {
                _updatingSelection = false;
            }

            SelectActiveView();
        }

        private void ClearPages()
        {
            foreach (ApplicationView childView in _childViews)
            {
                ((IDtmUiArea)childView).ReleaseViewModelElement();
                childView.ReleaseUiManager();
            }

            _childViews.Clear();

            foreach (TabPage page in _tabControl.TabPages)
            {
                page.Dispose();
            }

            _tabControl.TabPages.Clear();
        }

        /// <summary>
        /// Selects the page of ActiveViewId; with no such page the selection stays.
        /// </summary>
        private void SelectActiveView()
        {
            string activeViewId = ViewModelElement.ActiveViewId;
            if (string.IsNullOrEmpty(activeViewId) || !_tabControl.TabPages.ContainsKey(activeViewId))
            {
                return;
            }

            _updatingSelection = true;
            try
            {
                _tabControl.SelectedTab = _tabControl.TabPages[activeViewId];
            }
            finally
            {
                _updatingSelection = false;
            }
        }

        private void HandleSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updatingSelection || ViewModelElement == null || _tabControl.SelectedTab == null)
            {
                return;
            }

            ViewModelElement.ActiveViewId = _tabControl.SelectedTab.Name;
        }

        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool all = string.IsNullOrEmpty(e.PropertyName);

            if (all || e.PropertyName == TabbedApplicationViewViewModel.PropertyNames.ApplicationViews)
            {
                ClearPages();
                CreatePages();
            }
            else if (e.PropertyName == TabbedApplicationViewViewModel.PropertyNames.ActiveViewId)
            {
                SelectActiveView();
            }
        }

        private void InitializeComponent()
        {
            _tabControl = new TabControl();
            SuspendLayout();
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.Name = "_tabControl";
            _tabControl.SelectedIndexChanged += HandleSelectedIndexChanged;
            Controls.Add(_tabControl);
            Name = "TabbedApplicationView";
            ResumeLayout(false);
        }
    }
}
