using System;
using System.Drawing;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Base of the parameter controls: a label, a state icon and a unit around the value editor
    /// that each subclass adds and lays out. It shows the label, unit, visibility and tooltips of
    /// a parameter control view model; the state icon's message becomes the icon's tooltip.
    /// </summary>
    public class FdtParameterControl : FdtControl
    {
        private Label _labelControl;
        private ParameterStateIcon _stateIconControl;
        private Label _unitControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="FdtParameterControl"/> class.
        /// </summary>
        protected FdtParameterControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the number of text lines of the label.
        /// </summary>
        protected int LabelLines { get; private set; } = 1;

        /// <summary>
        /// Gets the label in front of the value.
        /// </summary>
        protected Label LabelControl
        {
            get { return _labelControl; }
        }

        /// <summary>
        /// Gets the icon showing the parameter state.
        /// </summary>
        protected ParameterStateIcon StateIconControl
        {
            get { return _stateIconControl; }
        }

        /// <summary>
        /// Gets the label behind the value showing its unit.
        /// </summary>
        protected Label UnitControl
        {
            get { return _unitControl; }
        }

        /// <summary>
        /// Returns the label size: the given width, so the editors of all controls line up, and
        /// one line height per label line.
        /// </summary>
        protected Size CalculateLabelSize(int width, int lineHeight)
        {
            return new Size(width, lineHeight * Math.Max(1, LabelLines));
        }

        /// <summary>
        /// Returns the size of one character in the font of the control.
        /// </summary>
        protected Size CalculateCharSize()
        {
            return TextRenderer.MeasureText("0", Font, Size.Empty, TextFormatFlags.NoPadding);
        }

        /// <summary>
        /// Applies the changed property of <paramref name="parameterControlViewModel"/>; a null or
        /// empty name applies all of them.
        /// </summary>
        protected void OnParameterControlPropertyChanged(ParameterControlViewModel parameterControlViewModel, string propertyName)
        {
            if (parameterControlViewModel == null)
            {
                throw new ArgumentNullException("parameterControlViewModel");
            }

            bool all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == ControlViewModel.PropertyNames.Label)
            {
                _labelControl.Text = parameterControlViewModel.Label;
            }

            if (all || propertyName == ParameterControlViewModel.PropertyNames.LabelLines)
            {
                LabelLines = parameterControlViewModel.LabelLines;
            }

            if (all || propertyName == ParameterControlViewModel.PropertyNames.Unit)
            {
                _unitControl.Text = parameterControlViewModel.Unit;
            }

            if (all || propertyName == ParameterControlViewModel.PropertyNames.Tooltip)
            {
                SetTooltip(_labelControl, parameterControlViewModel.Tooltip);
            }

            if (all || propertyName == ParameterControlViewModel.PropertyNames.Visible)
            {
                Visible = parameterControlViewModel.Visible;
            }
        }

        private void HandleStateIconTooltipChanged(object sender, TooltipChangedEventArgs e)
        {
            SetTooltip(e.Control, e.Tooltip);
        }

        private void InitializeComponent()
        {
            _labelControl = new Label();
            _stateIconControl = new ParameterStateIcon();
            _unitControl = new Label();
            SuspendLayout();
            // 
            // _labelControl
            // 
            _labelControl.AutoEllipsis = true;
            _labelControl.Location = new Point(0, 0);
            _labelControl.Name = "_labelControl";
            _labelControl.Size = new Size(160, 24);
            _labelControl.TabIndex = 0;
            _labelControl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _stateIconControl
            // 
            _stateIconControl.Location = new Point(160, 0);
            _stateIconControl.Name = "_stateIconControl";
            _stateIconControl.TabStop = false;
            _stateIconControl.TooltipChanged += HandleStateIconTooltipChanged;
            // 
            // _unitControl
            // 
            _unitControl.Location = new Point(346, 0);
            _unitControl.Name = "_unitControl";
            _unitControl.Size = new Size(50, 24);
            _unitControl.TabIndex = 2;
            _unitControl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // FdtParameterControl
            // 
            Controls.Add(_labelControl);
            Controls.Add(_stateIconControl);
            Controls.Add(_unitControl);
            Name = "FdtParameterControl";
            ResumeLayout(false);
        }
    }
}
