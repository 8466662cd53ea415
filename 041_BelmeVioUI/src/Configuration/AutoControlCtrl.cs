/*
 * Shows four auto-control parameters in a group box, each bound to the parameter data service by
 * its string Id, plus one toolbar button that resets the parameters to factory defaults. The
 * constructor resolves services from the lookup, registers the bound controls in
 * _parameterControls and builds the toolbar item list. Nothing reaches the shared tool strip until
 * the control gets a parent. On attach, the toolbar items are added, save and value-change events
 * are subscribed, modified flags are cleared and every control is refreshed from the service; on
 * detach the items are removed and the events unsubscribed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.UIControlLibrary;
using log4net;
using Telnelin.LogService;
using System.Drawing;
using Telnelin.Common.Data;

namespace BelmeVioUI.Configuration
{
	public partial class AutoControlCtrl : DtmAppContent
	{
	    private Lookup lookup;
	    private readonly LeToolStrip _toolStripService;
        private ToolStripItemList _toolStripItems;
        private CultureSwitcher _cultureSwitcher;
        private ILog _logger;
        private EventClient _eventClient;
        private DataStorage _dataStorage;
        private LeTreeView _treeView;

        private readonly BelmeVio.Parameter.IParameterDataService dataService;
        /// <summary>
        /// Bound parameter controls keyed by their parameter Id, so that refresh and flag-clearing
        /// can loop over them without naming each field.
        /// </summary>
        private readonly Dictionary<string, Control> _parameterControls;

		#region Construction

		public AutoControlCtrl(Lookup lookup)
		{
			// Must run first, because InitializeCommonPropertiesGroupBox sets Ids on the controls
			// this call creates.
			InitializeComponent();

		    if(lookup != null)
		    {
                _toolStripService = lookup.LookFor<LeToolStrip>();
                _cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                _logger = lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                _eventClient = lookup.LookFor<EventClient>();
                _dataStorage = lookup.LookFor<DataStorage>();
                _treeView = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                dataService = lookup.LookFor<BelmeVio.Parameter.IParameterDataService>();
            }
            // Created before InitializeCommonPropertiesGroupBox, which adds to it.
            _parameterControls = new Dictionary<string, Control>();
            InitializeToolBar();
            InitializeCommonPropertiesGroupBox();
		}

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // Attaching adds the toolbar items, and detaching below removes them, so they show
                // only while this content has a parent.
                if(_toolStripItems != null)
                {
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }
                // Handlers are removed again on detach, so repeated attach and detach leaves one
                // subscription each, not a growing number.
                _eventClient.OnAfterSave += OnAfterSave;
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;
                
                // Clearing flags before refreshing makes a freshly shown page start with no
                // control marked modified.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                if(_toolStripItems != null)
                {
                    // Loops over a ToArray copy of the item list and removes each item from the
                    // shared strip.
                    foreach(ToolStripItem toolStripItem in _toolStripItems.ToArray())
                    {
                        _toolStripService.Items.Remove(toolStripItem);
                    }
                }
                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }
		#endregion

		#region Methods

        #region init_ui

        private void InitializeToolBar()
        {
            LeToolStripButton button = null;
            _toolStripItems = new ToolStripItemList(10);

            button = new LeToolStripButton();
            button.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            button.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            button.Click += OnResetToFactoryDefaultButtonClick;
            _toolStripItems.Add(button);
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // The controls are refreshed right after the reset so that they show the restored
            // values.
            dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        private void InitializeCommonPropertiesGroupBox()
        {
            autoControlGroupBox.Text = BelmeVioUI.Properties.Resources.Auto_Control_Properties;

            // The Id is set before GetString and BindParamCtrl because both read it;
            // Dictionary.Add throws if the same Id is added twice.
            qualityModeCtrl.Id = "autocontrol.quality_mode";
            qualityModeCtrl.ParamNameCtrl.Text = dataService.GetString(qualityModeCtrl.Id);
            dataService.BindParamCtrl(qualityModeCtrl);
            _parameterControls.Add(qualityModeCtrl.Id, qualityModeCtrl);

            warningCharacterCtrl.Id = "autocontrol.warning_character";
            warningCharacterCtrl.ParamNameCtrl.Text = dataService.GetString(warningCharacterCtrl.Id);
            dataService.BindParamCtrl(warningCharacterCtrl);
            _parameterControls.Add(warningCharacterCtrl.Id, warningCharacterCtrl);
            
            limitScanQualityCtrl.Id = "autocontrol.limit_scan_quality";
            limitScanQualityCtrl.ParamNameCtrl.Text = dataService.GetString(limitScanQualityCtrl.Id);
            dataService.BindParamCtrl(limitScanQualityCtrl);
            _parameterControls.Add(limitScanQualityCtrl.Id, limitScanQualityCtrl);
            
            insensitiveCtrl.Id = "autocontrol.insensitive";
            insensitiveCtrl.ParamNameCtrl.Text = dataService.GetString(insensitiveCtrl.Id);
            dataService.BindParamCtrl(insensitiveCtrl);
            _parameterControls.Add(insensitiveCtrl.Id, insensitiveCtrl);
        }
        #endregion

        private void OnAfterSave()
        {
            // After a save, stored and shown values match, so modified flags are cleared before
            // the values are reloaded.
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        private void ResetAllVaildModifiedStates()
        {
            // Numeric, check and selection controls have their flag cleared here.
            foreach(Control item in _parameterControls.Values)
            {
                // Each type is tested in turn; a control of any other type is left unchanged.
                NumericParamCtrl numCtrl = item as NumericParamCtrl;
                if(numCtrl != null)
                {
                    numCtrl.ParamStatus.Modified = false;
                }
                CheckParamCtrl checkParamCtrl = item as CheckParamCtrl;
                if(checkParamCtrl != null)
                {
                    checkParamCtrl.ParamStatus.Modified = false;
                }
                SelectParamCtrl selCtrl = item as SelectParamCtrl;
                if(selCtrl != null)
                {
                    selCtrl.ParamStatus.Modified = false;
                }
            }
        }

        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        private void UpdateParameterControls()
        {
            foreach(Control item in _parameterControls.Values)
            {
                // The cast picks which UpdateParamCtrl overload the compiler calls for each
                // control type.
                NumericParamCtrl numCtrl = item as NumericParamCtrl;
                if(numCtrl != null)
                {
                    dataService.UpdateParamCtrl(numCtrl);
                }
                CheckParamCtrl checkParamCtrl = item as CheckParamCtrl;
                if(checkParamCtrl != null)
                {
                    dataService.UpdateParamCtrl(checkParamCtrl);
                }
                SelectParamCtrl selCtrl = item as SelectParamCtrl;
                if (selCtrl != null)
                {
                    dataService.UpdateParamCtrl(selCtrl);
                }
            }
        }
        #endregion
    }
}
