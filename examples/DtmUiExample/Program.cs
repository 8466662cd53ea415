/*
 * Builds a DTM UI view model in code and shows it in a WinForms window made partly of the
 * library's controls and partly of plain ones. CreateViewModel wires the controls into one
 * application view, the view into the application area and navigation tree, and adds the action
 * and status areas. ExampleForm creates the library controls from that model and adds its own
 * buttons and status line. Each button click is sent back into the view model as
 * StandardButtonActivated, and any property change of a control refreshes the status line. Status
 * and Apply both re-read the controls of the current view each time rather than keeping copies of
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;
using SydaRio.DtmManager.DtmUi.WinFormsControls;

namespace DtmUiExample
{
    /// <summary>
    /// Builds a DtmUiViewModel with four parameter controls (a validated text, an IP address, an
    /// option and a bit enumeration) and an Apply button, and shows it with the library's
    /// controls. An out-of-range port turns its state icon to Invalid; the icon's tooltip and the
    /// status line show the validator's error.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm(CreateViewModel()));
        }

        private static DtmUiViewModel CreateViewModel()
        {
            // Five characters fit the largest port, 65535; the validator below keeps the value
            // between 1 and 65535, so 0 and 65536 are refused.
            TextControlViewModel port = new TextControlViewModel { Label = "Port", Tag = "port", StringLength = 5 };
            port.Validator = new ValidatorNumericRangeUnsigned(1, 65535);
            port.ApplyValueFromString("8080");

            IpAddressControlViewModel address = new IpAddressControlViewModel { Label = "IP address", Tag = "address", NewRow = false, Column = 1 };
            address.Value = IPAddress.Loopback;

            OptionControlViewModel mode = new OptionControlViewModel { Label = "Address mode", Tag = "mode" };
            mode.SetChoices(new List<ChoiceViewModel>
            {
                new ChoiceViewModel { Caption = "DHCP", Tag = "dhcp" },
                new ChoiceViewModel { Caption = "Static", Tag = "static" }
            });
            // The string matches the Tag of the second choice, "static", not its Caption "Static".
            mode.ApplyValueFromString("static");

            BitEnumeratedControlViewModel events = new BitEnumeratedControlViewModel { Label = "Reported events", Tag = "events", NewRow = false, Column = 1 };
            events.SetBitEnumerators(new List<BitEnumeratorViewModel>
            {
                new BitEnumeratorViewModel { Label = "Errors", Value = 1 },
                new BitEnumeratorViewModel { Label = "Warnings", Value = 2 },
                new BitEnumeratorViewModel { Label = "Information", Value = 4 }
            });
            // "3" is 1 + 2, so Errors and Warnings start set and Information clear; the bit values
            // are powers of two, so every sum names one combination.
            events.ApplyValueFromString("3");

            GenericApplicationViewViewModel view = new GenericApplicationViewViewModel
            {
                ApplicationViewId = "network",
                Label = "Network",
                LayoutManager = LayoutManager.DoubleColumnLayout,
                VerticalDivider = true
            };
            // This list is also what ExampleForm walks for the status line and for Apply, reaching
            // it again through FindCurrentView.
            view.SetControls(new List<ControlViewModel> { port, address, mode, events });

            ApplicationAreaViewModel area = new ApplicationAreaViewModel();
            area.SetApplicationViews(new List<ApplicationViewBaseViewModel> { view });
            // ExampleForm casts the result of FindCurrentView to ApplicationViewViewModel, so the
            // current view must be one that holds Controls.
            area.CurrentViewId = view.ApplicationViewId;

            // Only the child element names a view; the device element carries no ApplicationViewId
            // and only groups it in the tree.
            NavigationElementViewModel networkElement = new NavigationElementViewModel { Label = "Network", ApplicationViewId = view.ApplicationViewId };
            NavigationElementViewModel deviceElement = new NavigationElementViewModel { Label = "Example device" };
            deviceElement.SetChildItems(new List<NavigationElementViewModel> { networkElement });
            NavigationViewModel navigation = new NavigationViewModel();
            navigation.SetRootElements(new List<NavigationElementViewModel> { deviceElement });

            ActionAreaViewModel actionArea = new ActionAreaViewModel();
            // The form creates one button for each entry, so Apply is the only button shown.
            actionArea.SetStandardButtons(new List<ActionAreaStandardButtonViewModel>
            {
                new ActionAreaStandardButtonViewModel { ButtonId = StandardActionButtonId.Apply, Text = "Apply" }
            });

            DtmUiViewModel viewModel = new DtmUiViewModel
            {
                IdentificationArea = new IdentificationAreaViewModel
                {
                    DeviceName = "Example device",
                    DeviceType = "Network interface",
                    DtmSpecificLine = "DTM UI library example"
                },
                Navigation = navigation,
                ApplicationArea = area,
                ActionArea = actionArea,
                StatusArea = new StatusAreaViewModel()
            };
            viewModel.AutoNavigate = true;
            viewModel.AutoSetNavigationElementStates = true;
            viewModel.AutoSetStatusAreaState = true;
            return viewModel;
        }
    }

    /// <summary>
    /// The frame of the example: identification on top, navigation left, the current application
    /// view in the middle, the action buttons and a status line at the bottom.
    /// </summary>
    internal sealed class ExampleForm : Form
    {
        private readonly DtmUiViewModel _viewModel;
        private readonly Label _statusLabel = new Label();

        public ExampleForm(DtmUiViewModel viewModel)
        {
            _viewModel = viewModel;
            // One UiManager serves both the application view and the navigation tree created from
            // it below.
            UiManager uiManager = new UiManager(viewModel);

            Text = "DTM UI example";
            ClientSize = new Size(1000, 360);

            // The application view is built once, from the view that is current at construction.
            ApplicationView applicationView = uiManager.CreateApplicationView(viewModel.ApplicationArea.FindCurrentView());
            applicationView.Dock = DockStyle.Fill;

            NavigationTreeControl navigation = new NavigationTreeControl { Dock = DockStyle.Left, Width = 150 };
            navigation.SetUiManager(uiManager);
            navigation.AttachViewModelElement(viewModel.Navigation);

            IdentificationArea identification = new IdentificationArea { Dock = DockStyle.Top };
            identification.AttachViewModelElement(viewModel.IdentificationArea);

            Panel actions = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(8, 6, 8, 6) };
            _statusLabel.Dock = DockStyle.Fill;
            _statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            actions.Controls.Add(_statusLabel);
            foreach (ActionAreaStandardButtonViewModel buttonViewModel in viewModel.ActionArea.StandardButtons)
            {
                // Each Click handler captures its own copy, so every button raises the id of its
                // own entry.
                ActionAreaStandardButtonViewModel current = buttonViewModel;
                // Text and Enabled are copied once, when the button is created.
                Button button = new Button { Text = current.Text, Enabled = current.Enabled, Dock = DockStyle.Right };
                // A click only asks the view model to raise StandardButtonActivated; the form
                // reacts to it in HandleStandardButtonActivated.
                button.Click += (sender, e) => viewModel.ActionArea.InvokeStandardButtonActivated(current.ButtonId);
                actions.Controls.Add(button);
            }

            // Docking lays out the collection from its last control back, so actions,
            // identification and navigation claim the bottom, top and left edges first and the
            // application view, added first, fills what remains.
            Controls.Add(applicationView);
            Controls.Add(navigation);
            Controls.Add(identification);
            Controls.Add(actions);

            viewModel.ActionArea.StandardButtonActivated += HandleStandardButtonActivated;
            // Only the controls of the view current now are watched, matching the single
            // application view created above.
            foreach (ControlViewModel control in ((ApplicationViewViewModel)viewModel.ApplicationArea.FindCurrentView()).Controls)
            {
                control.PropertyChanged += HandleControlPropertyChanged;
            }

            // Called once here so the status line is filled before any property changes.
            ShowStatus();
        }

        private void HandleControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property of any watched control rebuilds the whole status line; which property
            // changed is not looked at.
            ShowStatus();
        }

        /// <summary>
        /// Shows the parameter state of the status area and, when a value is invalid, its error.
        /// </summary>
        private void ShowStatus()
        {
            // For a port value outside 1 to 65535 the line reads "Parameter state: " and the
            // area's state, then " - Port: " and the validator's message; controls that are not
            // parameters are skipped.
            string status = "Parameter state: " + _viewModel.StatusArea.ParameterState;
            foreach (ControlViewModel control in ((ApplicationViewViewModel)_viewModel.ApplicationArea.FindCurrentView()).Controls)
            {
                ParameterControlViewModel parameter = control as ParameterControlViewModel;
                if (parameter != null && !string.IsNullOrEmpty(parameter.StateMessage))
                {
                    status += " - " + parameter.Label + ": " + parameter.StateMessage;
                }
            }

            _statusLabel.Text = status;
        }

        /// <summary>
        /// Apply reports the values, or refuses while one is invalid.
        /// </summary>
        private void HandleStandardButtonActivated(object sender, StandardButtonActivatedEventArgs e)
        {
            // Only Apply is handled; other button ids leave the status line unchanged.
            if (e.Id != StandardActionButtonId.Apply)
            {
                return;
            }

            List<string> values = new List<string>();
            foreach (ControlViewModel control in ((ApplicationViewViewModel)_viewModel.ApplicationArea.FindCurrentView()).Controls)
            {
                ParameterControlViewModel parameter = control as ParameterControlViewModel;
                if (parameter == null)
                {
                    continue;
                }

                // The first invalid parameter, in control order, stops Apply: nothing collected so
                // far is shown and only that parameter's message is given.
                if (parameter.State == ParameterState.Invalid)
                {
                    _statusLabel.Text = "Not applied: " + parameter.Label + ": " + parameter.StateMessage;
                    return;
                }

                // InvariantCulture keeps the formatting independent of the user's locale; each
                // entry is the parameter's Tag, "=", and its value string, such as "port="
                // followed by the port.
                values.Add(string.Format(CultureInfo.InvariantCulture, "{0}={1}", parameter.Tag, parameter.ConvertValueToString()));
            }

            // Entries are joined with ", " in control order.
            _statusLabel.Text = "Applied: " + string.Join(", ", values);
        }
    }
}
