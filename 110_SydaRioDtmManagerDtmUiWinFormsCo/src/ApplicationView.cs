using System;
using System.ComponentModel;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Base of the application views: the area that shows one application view view model. It
    /// holds the UI manager whose templates create the parameter controls, and the tooltips those
    /// controls show.
    /// </summary>
    public class ApplicationView : UserControl, IApplicationView, IWinFormsUiArea, IDtmUiArea<ApplicationViewBaseViewModel>
    {
        private IContainer _components;
        private ToolTip _toolTip;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationView"/> class.
        /// </summary>
        public ApplicationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the UI manager, or null before <see cref="SetUiManager"/>.
        /// </summary>
        [Browsable(false)]
        public UiManager UiManager { get; private set; }

        /// <summary>
        /// Gets the view model element shown.
        /// </summary>
        [Browsable(false)]
        public ApplicationViewBaseViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Shows <paramref name="viewModelElement"/>: the view takes its id as name.
        /// </summary>
        /// <exception cref="ArgumentNullException">Raised when <paramref name="viewModelElement"/> is NULL.</exception>
        public void AttachViewModelElement(ApplicationViewBaseViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;
            Name = viewModelElement.ApplicationViewId ?? string.Empty;
        }

        /// <summary>
        /// Releases the view model element; the tooltips of its controls go with it.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                _toolTip.RemoveAll();
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Sets the UI manager.
        /// </summary>
        public void SetUiManager(UiManager uiManager)
        {
            UiManager = uiManager;
        }

        /// <summary>
        /// Drops the UI manager.
        /// </summary>
        public void ReleaseUiManager()
        {
            UiManager = null;
        }

        /// <summary>
        /// Shows <paramref name="caption"/> as tooltip of <paramref name="control"/>; null or empty
        /// removes it.
        /// </summary>
        public void SetTooltip(Control control, string caption)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            _toolTip.SetToolTip(control, string.IsNullOrEmpty(caption) ? null : caption);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _components = new Container();
            _toolTip = new ToolTip(_components);
            _toolTip.ShowAlways = true;
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
