using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Telnelin.Services;

using Alrotra.PT.Parameter;

using Alrotra.DCR80UI.Properties;

namespace Alrotra.DCR80UI.Configuration
{
    /// <summary>
    /// Binds parameter controls to device parameters by id and keeps them in one registry, so a
    /// factory reset or a refresh reaches every bound control.
    /// </summary>
    public class ParameterControlService
    {
        private Lookup lookup = null;
        /// <summary>
        /// Keyed by parameter id, so each id can be registered only once.
        /// </summary>
        private Dictionary<string, Control> parameterControls = null;
        private IParameterDataService dataService = null;

        // service to public tool buttons
        private LeToolStripButton factoryDefaultToolBtn = null;

        /// <summary>
        /// constructor for ParameterControlService.
        /// </summary>
        public ParameterControlService(Lookup lookup)
        {
            this.lookup = lookup;
            // Without a lookup, the registry and data service stay null. Every later
            // InitParameterControl call then fails inside its try and leaves the control disabled.
            if (this.lookup != null)
            {
                parameterControls = new Dictionary<string, Control>();

                dataService = this.lookup.LookFor<IParameterDataService>();

                InitResetToFactoryDefaultToolButton();
            }
        }

        // reset factory default tool button
        public LeToolStripButton FactorDefaultToolBarButton
        {
            get
            {
                // Built on first use if the constructor did not create it. Later calls return the
                // same button.
                if (factoryDefaultToolBtn == null)
                {
                    InitResetToFactoryDefaultToolButton();
                }

                return factoryDefaultToolBtn;
            }
        }

        /// <summary>
        /// wrap the init operation for each parameter control
        /// </summary>
        /// <param name="ctrl">UserControl</param>
        /// <param name="id">parameter id</param>
        public void InitParameterControl(UserControl ctrl, string id)
        {
            // Passes an empty unit, which clears the unit label of a ParamCtrlBase.
            InitParameterControl(ctrl, id, string.Empty);
        }

        /// <summary>
        /// wrap the init operation for each parameter control
        /// </summary>
        /// <param name="ctrl">UserControl</param>
        /// <param name="id">parameter id</param>
        /// <param name="unit">unit for output parameters.</param>
        public void InitParameterControl(UserControl ctrl, string id, string unit)
        {
            var paramCtrlBase = ctrl as ParamCtrlBase;
            var checkParamCtrl = ctrl as CheckParamCtrl;
            // Any failure here disables the control instead of propagating, and the control is
            // then not registered. This covers a missing string, a binding error or a duplicate
            // id.
            try
            {
                // Among ParamCtrlBase controls, only numeric and select controls are bound. Other
                // subclasses get only the id, name and unit.
                if (paramCtrlBase != null)
                {
                    paramCtrlBase.Id = id;
                    paramCtrlBase.ParamNameCtrl.Text = dataService.GetString(id);

                    // binding name with value
                    if (paramCtrlBase is NumericParamCtrl)
                    {
                        dataService.BindParamCtrl((NumericParamCtrl)paramCtrlBase);
                    }
                    else if (paramCtrlBase is SelectParamCtrl)
                    {
                        dataService.BindParamCtrl((SelectParamCtrl)paramCtrlBase);
                    }

                    // init output parameters(like quiet zone, max length etc), not just parameters.
                    paramCtrlBase.Unit.Text = unit;
                }
                else if (checkParamCtrl != null)
                {
                    // Reached only for a CheckParamCtrl that is not a ParamCtrlBase. Its label is
                    // the check box text, and it is always bound.
                    checkParamCtrl.Id = id;
                    checkParamCtrl.CheckBox.Text = dataService.GetString(id);
                    dataService.BindParamCtrl(checkParamCtrl);
                }

                // Dictionary.Add throws on a repeated id, and the catch turns that into a disabled
                // control. Controls of any other type are still registered, but UpdateControls and
                // ResetAllModifiedStates skip them.
                AddControl(id, ctrl);
            }
            catch
            {
                ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// reset device configuration to factory default
        /// and update device control the so on.
        /// </summary>
        public void ResetToFactoryDefault()
        {
            // The device is reset first so the refresh below reads the default values.
            dataService.ResetToFactoryDefault();

            UpdateControls();
        }

        /// <summary>
        /// Update Controls
        /// </summary>
        public void UpdateControls()
        {
            // Only numeric, select and check controls are refreshed. Any other registered control
            // is left unchanged.
            foreach (Control ctrl in parameterControls.Values)
            {
                if (ctrl is NumericParamCtrl)
                {
                    dataService.UpdateParamCtrl((NumericParamCtrl)ctrl);
                }
                else if (ctrl is SelectParamCtrl)
                {
                    dataService.UpdateParamCtrl((SelectParamCtrl)ctrl);
                }
                else if (ctrl is CheckParamCtrl)
                {
                    dataService.UpdateParamCtrl((CheckParamCtrl)ctrl);
                }
            }
        }

        /// <summary>
        /// reset Modified state of each parameter control.
        /// </summary>
        public void ResetAllModifiedStates()
        {
            // For each control, the modified flag is cleared before its value is reloaded from the
            // data service.
            foreach (Control ctrl in parameterControls.Values)
            {
                if (ctrl is NumericParamCtrl)
                {
                    ((NumericParamCtrl)ctrl).ParamStatus.Modified = false;
                    dataService.UpdateParamCtrl((NumericParamCtrl)ctrl);
                }
                else if (ctrl is SelectParamCtrl)
                {
                    ((SelectParamCtrl)ctrl).ParamStatus.Modified = false;
                    dataService.UpdateParamCtrl((SelectParamCtrl)ctrl);
                }
                else if (ctrl is CheckParamCtrl)
                {
                    ((CheckParamCtrl)ctrl).ParamStatus.Modified = false;
                    dataService.UpdateParamCtrl((CheckParamCtrl)ctrl);
                }
            }
        }

        /// <summary>
        /// Initialize ResetToFactoryDefaultToolButton
        /// </summary>
        public void InitResetToFactoryDefaultToolButton()
        {
            // reset parameters to factory default.
            factoryDefaultToolBtn = new LeToolStripButton();
            // Each call builds a new button and replaces the field. A button handed out earlier
            // keeps its own Click handler.
            factoryDefaultToolBtn.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            factoryDefaultToolBtn.Image = global::Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            factoryDefaultToolBtn.Click += OnResetToFactoryDefaultButtonClick;
        }

        /// <summary>
        /// reset to factory default
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {

              ResetToFactoryDefault();
        }

        /// <summary>
        /// Add a  new control.
        /// </summary>
        /// <param name="id">parameter id.</param>
        /// <param name="ctrl">Control</param>
        private void AddControl(string id, Control ctrl)
        {
            parameterControls.Add(id, ctrl);
        }
    }
}
