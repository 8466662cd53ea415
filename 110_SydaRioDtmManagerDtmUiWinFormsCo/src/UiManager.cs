using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Ties the Windows Forms areas to a <see cref="DtmUiViewModel"/>: it gives them its help
    /// provider and log service, and the templates that create the control for each view model.
    /// The controls of this library are registered from the start; a DTM may register its own.
    /// </summary>
    public class UiManager
    {
        private readonly Dictionary<Type, IWinFormsControlTemplate> _controlTemplates =
            new Dictionary<Type, IWinFormsControlTemplate>();

        private IWinFormsNavigationTreeNodeTemplate _navigationTreeNodeTemplate;

        /// <summary>
        /// Initializes a new instance of the <see cref="UiManager"/> class for
        /// <paramref name="viewModel"/>.
        /// </summary>
        /// <exception cref="ArgumentNullException">Raised when <paramref name="viewModel"/> is NULL.</exception>
        public UiManager(DtmUiViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            ViewModel = viewModel;

            RegisterControlTemplate(typeof(TextControlViewModel), new ControlTemplate<FdtTextControl, TextControlViewModel>());
            RegisterControlTemplate(typeof(IpAddressControlViewModel), new ControlTemplate<FdtIpAddressControl, IpAddressControlViewModel>());
            RegisterControlTemplate(typeof(OptionControlViewModel), new ControlTemplate<FdtOptionControl, OptionControlViewModel>());
            RegisterControlTemplate(typeof(BitEnumeratedControlViewModel), new ControlTemplate<FdtBitEnumeratedControl, BitEnumeratedControlViewModel>());
        }

        /// <summary>
        /// Gets the view model of the whole user interface.
        /// </summary>
        public DtmUiViewModel ViewModel { get; private set; }

        /// <summary>
        /// Gets the online help provider of the view model.
        /// </summary>
        public OnlineHelpProvider HelpProvider
        {
            get { return ViewModel.HelpProvider; }
        }

        /// <summary>
        /// Gets the log service of the view model, null when it has none.
        /// </summary>
        public ILogService LogService
        {
            get { return ViewModel.LogService; }
        }

        /// <summary>
        /// Returns the template registered for the type of <paramref name="controlViewModel"/> or,
        /// failing that, for its nearest base type; null when there is none.
        /// </summary>
        public IWinFormsControlTemplate GetControlTemplate(ControlViewModel controlViewModel)
        {
            if (controlViewModel == null)
            {
                throw new ArgumentNullException("controlViewModel");
            }

            for (Type type = controlViewModel.GetType(); type != null; type = type.BaseType)
            {
                IWinFormsControlTemplate template;
                if (_controlTemplates.TryGetValue(type, out template))
                {
                    return template;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the registered navigation tree node template, null when there is none.
        /// </summary>
        public IWinFormsNavigationTreeNodeTemplate GetNavigationTreeNodeTemplate()
        {
            return _navigationTreeNodeTemplate;
        }

        /// <summary>
        /// Registers <paramref name="template"/> for view models of <paramref name="viewModelType"/>
        /// and its subtypes, replacing the one registered before.
        /// </summary>
        public void RegisterControlTemplate(Type viewModelType, IWinFormsControlTemplate template)
        {
            if (viewModelType == null)
            {
                throw new ArgumentNullException("viewModelType");
            }

            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            _controlTemplates[viewModelType] = template;
        }

        /// <summary>
        /// Registers the template that creates the navigation tree nodes; null restores the plain
        /// nodes.
        /// </summary>
        public void RegisterNavigationTreeNodeTemplate(IWinFormsNavigationTreeNodeTemplate template)
        {
            _navigationTreeNodeTemplate = template;
        }

        /// <summary>
        /// Creates the application view for <paramref name="applicationViewViewModel"/>, with this
        /// manager set and the view model attached; null for a view model of no known kind.
        /// </summary>
        public ApplicationView CreateApplicationView(ApplicationViewBaseViewModel applicationViewViewModel)
        {
            if (applicationViewViewModel == null)
            {
                throw new ArgumentNullException("applicationViewViewModel");
            }

            GenericApplicationViewViewModel genericViewModel = applicationViewViewModel as GenericApplicationViewViewModel;
            if (genericViewModel != null)
            {
                GenericApplicationView view = new GenericApplicationView();
                view.SetUiManager(this);
                view.AttachViewModelElement(genericViewModel);
                return view;
            }

            GenericTabbedApplicationViewViewModel tabbedViewModel = applicationViewViewModel as GenericTabbedApplicationViewViewModel;
            if (tabbedViewModel != null)
            {
                GenericTabbedApplicationView view = new GenericTabbedApplicationView();
                view.SetUiManager(this);
                view.AttachViewModelElement(tabbedViewModel);
                return view;
            }

            return null;
        }

        /// <summary>
        /// Creates a <typeparamref name="TControl"/> for view models of type
        /// <typeparamref name="TViewModel"/>.
        /// </summary>
        private sealed class ControlTemplate<TControl, TViewModel> : IWinFormsControlTemplate
            where TControl : Control, IDtmUiArea<TViewModel>, IFdtUiControl, new()
            where TViewModel : ControlViewModel
        {
            public Control CreateControl(ControlViewModel controlViewModel, IApplicationView applicationView)
            {
                TViewModel viewModel = controlViewModel as TViewModel;
                if (viewModel == null)
                {
                    throw new ArgumentException("The view model does not fit the template.", "controlViewModel");
                }

                TControl control = new TControl();

                // The view is set first: controls hand it to their parts while they attach.
                if (applicationView != null)
                {
                    control.SetApplicationView(applicationView);
                }

                control.AttachViewModelElement(viewModel);
                return control;
            }
        }
    }
}
