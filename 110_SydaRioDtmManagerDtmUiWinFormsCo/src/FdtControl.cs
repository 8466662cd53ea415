/*
 * Base WinForms user control that keeps a reference to an application view and copies layout
 * values (column, location, new-row flag) from a ControlViewModel. Derived controls report
 * view-model property changes through OnControlPropertyChanged, which refreshes only the affected
 * layout values. Tooltips are routed through the application view, so SetApplicationView must run
 * first or SetTooltip does nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls {
    public class FdtControl : UserControl, IFdtUiControl, ILayoutItem {
        private IApplicationView _applicationView;
        private IContainer _components;

        /// <summary>
        /// Protected, so only derived controls construct it; creates the component container that
        /// Dispose releases.
        /// </summary>
        protected FdtControl() {
            InitializeComponent();
        }

        public IApplicationView ApplicationView => _applicationView;
        public int Column { get; private set; }
        public Control Control => this;
        public Point LayoutLocation { get; private set; }
        public bool NewRow { get; private set; }

        public void SetApplicationView(IApplicationView applicationView) {
            if (applicationView == null) {
                throw new ArgumentNullException("applicationView");
            }

            _applicationView = applicationView;
        }

        protected void OnControlPropertyChanged(ControlViewModel controlViewModel, string propertyName) {
            if (controlViewModel == null) {
                throw new ArgumentNullException("controlViewModel");
            }

            // A null or empty property name means every layout value is refreshed.
            bool anyProperty = String.IsNullOrEmpty(propertyName);

            if (anyProperty || propertyName == "Column") {
                Column = controlViewModel.Column;
            }

            // Either coordinate rebuilds the whole Point from both view-model values, e.g.
            // LocationX 10 and LocationY 20 give (10, 20).
            if (anyProperty || propertyName == "LocationX" || propertyName == "LocationY") {
                LayoutLocation = new Point(controlViewModel.LocationX,
                    controlViewModel.LocationY);
            }

            if (anyProperty || propertyName == "NewRow") {
                NewRow = controlViewModel.NewRow;
            }
        }

        protected void SetTooltip(Control control, String caption) {
            // With no view set, the tooltip is silently skipped.
            IApplicationView applicationView = _applicationView;

            if (applicationView != null) {
                applicationView.SetTooltip(control, caption);
            }
        }

        protected override void Dispose(bool disposing) {
            // Components are released only on explicit disposal, not during finalization.
            if (disposing && (_components != null)) {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
