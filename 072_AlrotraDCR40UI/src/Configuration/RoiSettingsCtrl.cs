/*
 * Edits a rectangular region of interest through four numeric parameter controls (X offset, Y
 * offset, width, height) inside a captioned group box. InitGroupBox binds each control to a
 * decoder parameter through the inherited parameter control service and hooks UpdateROI_Event,
 * which keeps offset plus size within each size control's maximum. Attaching to a parent
 * subscribes to the event client's save and value-change notifications, and detaching unsubscribes
 * again. Those handlers refresh the controls from the service while _updateInProcess switches off
 * the coupling logic. InitGroupBox uses ParameterControlService, so that service must be available
 * before it is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class RoiSettingsCtrl : ConfigBaseCtrl
    {
        /// <summary>
        /// Selects the group box caption and the prefix from GetTypePrefix; the four parameter ids
        /// are the same for every value.
        /// </summary>
        public enum RoiType{HighDensityField, WideAngleField, SingleRoiField}
        #region Member

        private RoiType _type;
        /// <summary>
        /// True while the service pushes values into the controls, so UpdateROI_Event ignores the
        /// resulting ValueChanged events instead of adjusting the paired control.
        /// </summary>
        private bool _updateInProcess;
        #endregion Member

        #region Ctors
        public RoiSettingsCtrl()
        {
            InitializeComponent();
            _updateInProcess = false;
        }

        public RoiSettingsCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            _updateInProcess = false;
        }

        #endregion Ctors

        #region Properties

        /// <summary>
        /// Setting this alone changes neither caption nor bindings; InitGroupBox assigns the field
        /// and applies both.
        /// </summary>
        public RoiType Type
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }

        public decimal XOffset
        {
            get
            {
                return XOffsetCtrl.EditCtrl.Value;
            }
            set
            {
                // Clamps into the edit control's range, e.g. with range 0..640, 700 becomes 640
                // and -5 becomes 0; the resulting ValueChanged can still shrink the width through
                // UpdateROI_Event.
                XOffsetCtrl.EditCtrl.Value = Math.Max(XOffsetCtrl.EditCtrl.Minimum, Math.Min(XOffsetCtrl.EditCtrl.Maximum, value));
            }
        }

        public decimal YOffset
        {
            get
            {
                return YOffsetCtrl.EditCtrl.Value;
            }
            set
            {
                YOffsetCtrl.EditCtrl.Value = Math.Max(YOffsetCtrl.EditCtrl.Minimum, Math.Min(YOffsetCtrl.EditCtrl.Maximum, value));
            }
        }

        public decimal RoiWidth
        {
            get
            {
                return RoiWidthCtrl.EditCtrl.Value;
            }
            set
            {
                RoiWidthCtrl.EditCtrl.Value = Math.Max(RoiWidthCtrl.EditCtrl.Minimum, Math.Min(RoiWidthCtrl.EditCtrl.Maximum, value));
            }
        }

        public decimal RoiHeight
        {
            get
            {
                return RoiHeightCtrl.EditCtrl.Value;
            }
            set
            {
                RoiHeightCtrl.EditCtrl.Value = Math.Max(RoiHeightCtrl.EditCtrl.Minimum, Math.Min(RoiHeightCtrl.EditCtrl.Maximum, value));
            }
        }

        #endregion Properties

        #region publicMethod

        /// <summary>
        /// Calls OnParentChanged directly so that, if the control already has a parent, the event
        /// subscriptions are made now with the lookup in place rather than at the next parent
        /// change.
        /// </summary>
        public void InitControl(Lookup lookup)
        {
            Init(lookup);
            OnParentChanged(null);
        }

        public void InitGroupBox(RoiType type)
        {
            InitGroupBox(type, null);
        }

        /// <summary>
        /// additionalEvent, when given, is attached to all four edit controls after
        /// UpdateROI_Event. Handlers are added, not replaced, so calling this again attaches them a
        /// second time.
        /// </summary>
        public void InitGroupBox(RoiType type, EventHandler additionalEvent)
        {
            _type = type;
            InitGroupBoxText();
            string prefix = GetTypePrefix();
            InitParameterControl(XOffsetCtrl, "decoder.operational_parameters.roi_left", additionalEvent);
            InitParameterControl(YOffsetCtrl, "decoder.operational_parameters.roi_top", additionalEvent);
            InitParameterControl(RoiWidthCtrl, "decoder.operational_parameters.roi_width", additionalEvent);
            InitParameterControl(RoiHeightCtrl, "decoder.operational_parameters.roi_height", additionalEvent);
        }

        /// <summary>
        /// Attaching subscribes and clears modified flags; detaching removes the same handlers so a
        /// removed control stops receiving notifications. The null checks skip either step when the
        /// event client or service is absent.
        /// </summary>
        public void ProcessParentChanged(Control parentCtrl)
        {
            if (parentCtrl != null)
            {
                if (EventClient != null)
                {
                    EventClient.OnAfterSave += OnAfterSave;
                    EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                }
                if (ParameterControlService != null)
                {
                    ParameterControlService.ResetAllModifiedStates();
                }
            }
            else
            {
                if (EventClient != null)
                {
                    EventClient.OnAfterSave -= OnAfterSave;
                    EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
                }
            }
        }
        #endregion publicMethod

        #region protected

        protected override void OnParentChanged(EventArgs e)
        {
            ProcessParentChanged(Parent);
            base.OnParentChanged(e);
        }
        /// <summary>
        /// Flags are reset with _updateInProcess set, so any value events raised meanwhile skip the
        /// ROI coupling.
        /// </summary>
        protected void OnAfterSave()
        {
            _updateInProcess = true;
            ParameterControlService.ResetAllModifiedStates();
            _updateInProcess = false;
        }

        protected void OnParmeterValueChanged()
        {
            _updateInProcess = true;
            ParameterControlService.UpdateControls();
            _updateInProcess = false;
        }

        #endregion protected

        #region privates

        /// <summary>
        /// Maps the type to "hd", "wide" or an empty string.
        /// </summary>
        private string GetTypePrefix()
        {
            string prefix = string.Empty;
            switch (_type)
            {
                case RoiType.HighDensityField:
                    prefix = "hd";
                    break;
                case RoiType.WideAngleField:
                    prefix = "wide";
                    break;
                case RoiType.SingleRoiField:
                    prefix = string.Empty;
                    break;
                default:
                    break;
            }
            return prefix;
        }

        private void InitParameterControl(Ixmerix.UIControlLibrary.NumericParamCtrl parameterControl, string parameterId, EventHandler additionalEvent)
        {
            this.ParameterControlService.InitParameterControl(parameterControl, parameterId, "px");
            parameterControl.EditCtrl.ValueChanged += UpdateROI_Event;

            if (additionalEvent != null)
            {
                parameterControl.EditCtrl.ValueChanged += additionalEvent;
            }
          
        }

        private void InitGroupBoxText()
        {
            switch (_type)
            {
                case RoiType.HighDensityField:
                    roiFieldGroupBox.Text = Alrotra.DCR40UI.Properties.Resources.highDensityField;
                    break;
                case RoiType.WideAngleField:
                    roiFieldGroupBox.Text = Alrotra.DCR40UI.Properties.Resources.wideAngleField;
                    break;
                case RoiType.SingleRoiField:
                    roiFieldGroupBox.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps offset plus size no larger than the size control's maximum, treating that maximum
        /// as the full extent. Changing an offset shrinks the matching size; changing a size pulls
        /// the matching offset back. Example with width range 0..640: width 600, X set to 100 gives
        /// width Min(600, 640 - 100) = 540; the width's own event then computes X as Min(100, 640 -
        /// 540) = 100, which leaves it unchanged.
        /// </summary>
        private void UpdateROI_Event(object sender, EventArgs e)
        {
            if (_updateInProcess)
                return;
            StrictNumericUpDown ctrl = sender as StrictNumericUpDown;
            if (ctrl != null)
            {
                // The sender is the inner edit control, so the switch relies on its parent being
                // the parameter control whose designer name matches a case here.
                string parentname = ctrl.Parent.Name;
                switch (parentname)
                {
                    case "XOffsetCtrl":
                        RoiWidthCtrl.EditCtrl.Value = Math.Max(RoiWidthCtrl.EditCtrl.Minimum, Math.Min(RoiWidthCtrl.EditCtrl.Value, RoiWidthCtrl.EditCtrl.Maximum - ctrl.Value));
                        break;
                    case "YOffsetCtrl":
                        RoiHeightCtrl.EditCtrl.Value = Math.Max(RoiHeightCtrl.EditCtrl.Minimum, Math.Min(RoiHeightCtrl.EditCtrl.Value, RoiHeightCtrl.EditCtrl.Maximum - ctrl.Value));
                        break;
                    case "RoiWidthCtrl":
                        XOffsetCtrl.EditCtrl.Value = Math.Max(XOffsetCtrl.EditCtrl.Minimum, Math.Min(XOffsetCtrl.EditCtrl.Value, ctrl.Maximum - ctrl.Value));
                        break;
                    case "RoiHeightCtrl":
                        YOffsetCtrl.EditCtrl.Value = Math.Max(YOffsetCtrl.EditCtrl.Minimum, Math.Min(YOffsetCtrl.EditCtrl.Value, ctrl.Maximum - ctrl.Value));
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion privates
    }
}
