using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.PT.Parameter;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// Registers the parameter controls and handles the parameter values update
    /// between the controls and the data service.
    /// </summary>
    public class ParameterControlService
    {
        #region members ****************************************************

        /// <summary>
        /// Keyed by parameter id. AddControl uses Dictionary.Add, so each id can be registered only
        /// once.
        /// </summary>
        private readonly Dictionary<string, Control> _parameterControls;
        private readonly IParameterDataService _dataService;
        private LeToolStripButton _factoryDefaultToolBtn;

        #endregion
        #region construction and destruction *******************************

        /// <summary>
        /// Ctor. Initializes instance.
        /// </summary>
        public ParameterControlService(Lookup lookup)
        {
            if (lookup != null)
            {
                _parameterControls = new Dictionary<string, Control>();
                _dataService = lookup.LookFor<IParameterDataService>();

                InitResetToFactoryDefaultToolButton();
            }
        }

        #endregion
        #region public properties *******************************************

        /// <summary>
        /// Property for the ResetToFactoryDefault toolbar button.
        /// </summary>
        public LeToolStripButton FactorDefaultToolBarButton
        {
            get
            {
                // Builds the button on first access if it does not exist yet. The constructor
                // already builds it when a lookup is given.
                if (_factoryDefaultToolBtn == null)
                {
                    InitResetToFactoryDefaultToolButton();
                }
                return _factoryDefaultToolBtn;
            }
        }

        #endregion
        #region methods *****************************************************

        /// <summary>
        /// Initializes the parameter control and registers 
        /// the parameter control.
        /// </summary>
        /// <param name="ctrl">parameter control</param>
        /// <param name="id">id of device parameter</param>
        public void InitParameterControl(UserControl ctrl, string id)
        {
            InitParameterControl(ctrl, id, string.Empty);
        }

        /// <summary>
        /// Initializes the parameter control and registers 
        /// the parameter control.
        /// </summary>
        /// <param name="ctrl">parameter control</param>
        /// <param name="id">id of device parameter</param>
        /// <param name="unit">the unit of the parameter</param>
        public void InitParameterControl(UserControl ctrl, string id, string unit)
        {
            // Only ParamCtrlBase and CheckParamCtrl get an id, a name and a binding. Any other
            // UserControl is still registered, but it is never bound or refreshed.
            var pctrl = ctrl as ParamCtrlBase;
            var chkCtrl = ctrl as CheckParamCtrl;
            try
            {
                if (pctrl != null)
                {
                    // init parameter ctrl
                    pctrl.Id = id;

                    // parameter name
                    pctrl.ParamNameCtrl.Text = _dataService.GetString(id);

                    // bind the other stuff to control...
                    if (pctrl is NumericParamCtrl)
                    {
                        // The cast selects the BindParamCtrl overload for the concrete control
                        // type. A ParamCtrlBase of any other type gets only its name and unit.
                        _dataService.BindParamCtrl((NumericParamCtrl) pctrl);
                    }
                    else if (pctrl is SelectParamCtrl)
                    {
                        _dataService.BindParamCtrl((SelectParamCtrl) pctrl);
                    }
                    else if (pctrl is TextParamCtrl)
                    {
                        _dataService.BindParamCtrl((TextParamCtrl) pctrl);
                    }
                    pctrl.Unit.Text = unit;
                }
                else if (chkCtrl != null)
                {
                    // init
                    chkCtrl.Id = id;

                    // parameter name
                    chkCtrl.CheckBox.Text = _dataService.GetString(id);

                    // bind the other stuff to control...
                    _dataService.BindParamCtrl(chkCtrl);
                }

                // Registration comes after binding. If the name lookup or binding throws, the
                // catch disables the control and it is never registered. A duplicate id throws in
                // Dictionary.Add and is handled the same way, although that control was already
                // bound.
                AddControl(id, ctrl);
            }
            catch
            {
                // if the param id doesn't exists!
                ctrl.Enabled = false;
            }
        }

        /// <summary>
        /// Resets the parameters to factory defaults in the data service. It then refreshes every
        /// registered control so they show the new values.
        /// </summary>
        public void ResetToFactoryDefault()
        {
            _dataService.ResetToFactoryDefault();
            UpdateControls();
        }

        /// <summary>
        /// Updates the controls which are registered as control.
        /// </summary>
        public void UpdateControls()
        {
            // Controls that match none of the four types are left unchanged.
            foreach (var ctrl in _parameterControls.Values)
            {
                if (ctrl is NumericParamCtrl)
                {
                    _dataService.UpdateParamCtrl((NumericParamCtrl)ctrl);
                }
                else if (ctrl is SelectParamCtrl)
                {
                    _dataService.UpdateParamCtrl((SelectParamCtrl)ctrl);
                }
                else if (ctrl is CheckParamCtrl)
                {
                    _dataService.UpdateParamCtrl((CheckParamCtrl)ctrl);
                }
                else if (ctrl is TextParamCtrl)
                {
                    _dataService.UpdateParamCtrl((TextParamCtrl)ctrl);
                }
            }
        }

        /// <summary>
        /// Resets all modified states of both, this service, and ParameterCtrls.
        /// Important: Only to be used on connect and save scenarios.
        /// </summary>
        public void ResetAllModifiedStates()
        {
            foreach (var ctrl in _parameterControls.Values)
            {
                if (ctrl is NumericParamCtrl)
                {
                    ((NumericParamCtrl)ctrl).ParamStatus.Modified = false;
                    _dataService.UpdateParamCtrl((NumericParamCtrl)ctrl);
                }
                else if (ctrl is SelectParamCtrl)
                {
                    ((SelectParamCtrl)ctrl).ParamStatus.Modified = false;
                    _dataService.UpdateParamCtrl((SelectParamCtrl)ctrl);
                }
                else if (ctrl is CheckParamCtrl)
                {
                    ((CheckParamCtrl)ctrl).ParamStatus.Modified = false;
                    _dataService.UpdateParamCtrl((CheckParamCtrl)ctrl);
                }
                else if (ctrl is TextParamCtrl)
                {
                    ((TextParamCtrl)ctrl).ParamStatus.Modified = false;
                    _dataService.UpdateParamCtrl((TextParamCtrl)ctrl);
                }
            }
        }

        /// <summary>
        /// Each call creates a new button and replaces the stored one. A button from an earlier
        /// call keeps its own click subscription. The tooltip text comes from the data service, so
        /// _dataService must already be set.
        /// </summary>
        public void InitResetToFactoryDefaultToolButton()
        {
            _factoryDefaultToolBtn = new LeToolStripButton
                                         {
                                             ToolTipText = _dataService.GetString("reset_to_factory_defaults"),
                                             Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32
                                         };
            _factoryDefaultToolBtn.Click += OnResetToFactoryDefaultButtonClick;
        }

        #endregion
        #region event handling methods **************************************

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            ResetToFactoryDefault();
        }

        #endregion
        #region private methods *********************************************

        /// <summary>
        /// Coordinates the registration of the controls.
        /// </summary>
        /// <param name="id">param id</param>
        /// <param name="ctrl">control</param>
        private void AddControl(string id, Control ctrl)
        {
            _parameterControls.Add(id, ctrl);
        }

        #endregion
    }
}
