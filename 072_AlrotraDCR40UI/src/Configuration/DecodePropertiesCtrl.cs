/*
 * Shows the decode properties page with two numeric parameter controls and a toolbar reset button.
 * The constructor resolves services from the lookup, builds the toolbar, binds each control to its
 * parameter id and registers it in _parameterControls. Attaching to a parent adds the toolbar
 * items, subscribes to save and value-change events, sets the caption, clears modified markers and
 * reloads values. Detaching removes the same toolbar items and unsubscribes. The save, change and
 * reset handlers all walk the registered controls to reload values from the data service.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using log4net;
using Alrotra.DCR40UI.Properties;
using Telnelin.LogService;
using Alrotra.PT.Parameter;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class DecodePropertiesCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        #region Fields

        private readonly LeToolStrip _toolStripService;
        private ToolStripItemList _toolStripItems;
        private readonly CultureSwitcher _cultureSwitcher;
        private readonly EventClient _eventClient;
        private readonly IParameterDataService _dataService;
        /// <summary>
        /// Keyed by parameter id and filled only by InitPrameterControl; Dictionary.Add throws on a
        /// repeated id, so each id can be registered once.
        /// </summary>
        private readonly Dictionary<string, Control> _parameterControls = new Dictionary<string, Control>();

        #endregion

        #region Properties

        public ILog Logger { get; set; }

        public LeTreeView TreeView { get; set; }

        #endregion

        #region Constructor

        public DecodePropertiesCtrl(Lookup lookup)
        {
            InitializeComponent();

            // The toolbar, group box and language steps below read the services resolved here, so
            // they must run after this block.
            if (lookup != null)
            {
                _toolStripService = lookup.LookFor<LeToolStrip>();
                _cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                Logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _eventClient = lookup.LookFor<EventClient>();
                TreeView = lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                _dataService = lookup.LookFor<IParameterDataService>();
            }
            // ApplyLanguage runs last so it sees the fully built toolbar and controls.
            InitializeToolBar();
            InitializeCommonPropertiesGroupBox();
            _cultureSwitcher.ApplyLanguage(this);
        }

        #endregion

        #region Overwrites

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // The items are created once in the constructor and shared with the host tool
                // strip only while the page is shown; detaching removes these same instances.
                if (_toolStripItems != null)
                    // attach toolbar
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());

                _eventClient.OnAfterSave += OnAfterSave;
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                m_parentAppPanel.CaptionPanel.Text = Resources.Decode_CommonProperties;

                // Markers are cleared before the reload, so freshly loaded values appear
                // unmodified.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                if (_toolStripItems != null)
                    // detach toolbar
                    foreach (var item in _toolStripItems.ToArray())
                        _toolStripService.Items.Remove(item);

                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        #endregion

        #region ToolStrip Helpers

        private void InitializeToolBar()
        {
            // 10 is enough here
            _toolStripItems = new ToolStripItemList(10);

            // reset to factory default
            var resetButton = new LeToolStripButton
            {
                ToolTipText = _dataService.GetString("reset_to_factory_defaults"),
                Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32
            };
            // The tooltip text is fetched from the data service by key.
            resetButton.Click += OnResetToFactoryDefaultButtonClick;
            _toolStripItems.Add(resetButton);
        }

        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Matches concrete types in order; a control of any other type keeps its marker.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (var parameterControl in _parameterControls.Values)
            {
                if (parameterControl is NumericParamCtrl)
                {
                    var ctrl = (NumericParamCtrl)parameterControl;
                    ctrl.ParamStatus.Modified = false;
                }
                else if (parameterControl is SelectParamCtrl)
                {
                    var ctrl = (SelectParamCtrl)parameterControl;
                    ctrl.ParamStatus.Modified = false;
                }
                else if (parameterControl is CheckParamCtrl)
                {
                    var ctrl = (CheckParamCtrl)parameterControl;
                    ctrl.ParamStatus.Modified = false;
                }
            }
        }

        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Reloads every registered control from the data service; each branch casts so
        /// UpdateParamCtrl receives the control's concrete type.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (var parameterControl in _parameterControls.Values)
            {
                if (parameterControl is NumericParamCtrl)
                {
                    var ctrl = (NumericParamCtrl)parameterControl;
                    _dataService.UpdateParamCtrl(ctrl);
                }
                else if (parameterControl is SelectParamCtrl)
                {
                    var ctrl = (SelectParamCtrl)parameterControl;
                    _dataService.UpdateParamCtrl(ctrl);
                }
                else if (parameterControl is CheckParamCtrl)
                {
                    var ctrl = (CheckParamCtrl)parameterControl;
                    _dataService.UpdateParamCtrl(ctrl);
                }
            }
        }

        /// <summary>
        /// Refreshes right after the reset so the controls show the restored values.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            _dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        #endregion

        # region Initialize Controls

        private void InitializeCommonPropertiesGroupBox()
        {
            decodePropertiesGroupBox.Text = _dataService.GetString("decode.properties");

            InitPrameterControl(
                maxCandidateDecodesPerReadCtrl,
                "decode.properties.maximum_candidate_decodes_per_read");
            // The third argument is the unit label, so this control shows "ms" beside its edit
            // box.
            InitPrameterControl(
                ignoreDuplicateCodeCtrl,
                "decode.properties.ignore_duplicate_code",
                "ms");
        }

        /// <summary>
        /// Overload for unitless parameters: passes an empty unit, which blanks the unit label.
        /// </summary>
        private void InitPrameterControl(ParamCtrlBase ctrl, string id)
        {
            InitPrameterControl(ctrl, id, string.Empty);
        }

        /// <summary>
        /// Sets the id, then labels the control with the data-service text for that same id. Only
        /// numeric and select controls are bound here, but any control is still registered.
        /// </summary>
        private void InitPrameterControl(ParamCtrlBase ctrl, string id, string unit)
        {
            ctrl.Id = id;
            ctrl.ParamNameCtrl.Text = _dataService.GetString(id);
            if (ctrl is NumericParamCtrl)
            {
                _dataService.BindParamCtrl((NumericParamCtrl)ctrl);
            }
            else if (ctrl is SelectParamCtrl)
            {
                _dataService.BindParamCtrl((SelectParamCtrl)ctrl);
            }
            ctrl.Unit.Text = unit;
            // Registering is the last step, so the control joins the reset and refresh loops only
            // once it is labelled and bound.
            _parameterControls.Add(id, ctrl);
        }

        #endregion
    }
}
