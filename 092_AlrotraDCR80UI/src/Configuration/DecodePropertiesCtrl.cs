/*
 * Hosts the common decode settings page: two numeric controls (maximum candidate decodes per read,
 * and the duplicate-code ignore time in ms) plus a toolbar button that calls the data service's
 * factory reset. The constructor pulls its services from the Lookup. InitPrameterControl labels
 * each control, binds it to IParameterDataService and records it in parameterControls. When the
 * page gains a parent, it adds its button to the shared tool strip, subscribes to events, clears
 * the modified markers and reloads values. Each refresh walks parameterControls and dispatches on
 * the control's concrete type.
 */
using Telnelin.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Alrotra.DCR80UI.Properties;
using Telnelin.Services;
using System.Configuration;
using Ixmerix.UIControlLibrary;
using Encoding = System.Text.Encoding;
using Telnelin.UIControlLibrary;
using log4net;
using Telnelin.I18N;
using Telnelin.LogService;
using Alrotra.PT.Parameter;

namespace Alrotra.DCR80UI.Configuration
{
    public partial class DecodePropertiesCtrl: DtmAppContent
    {
        #region member fields

        Lookup lookup;

        LeToolStrip toolStripService;
        ToolStripItemList toolStripItems;

        CultureSwitcher cultureSwitcher;
        ILog logger;
        EventClient eventClient;
        LeTreeView treeView;
        IParameterDataService dataService;

        /// <summary>
        /// Registered controls keyed by parameter id. Only InitPrameterControl fills it;
        /// ResetAllVaildModifiedStates and UpdateParameterControls walk it.
        /// </summary>
        Dictionary<string, Control> parameterControls;

        #endregion


        public DecodePropertiesCtrl(Lookup lookup)
        {
            this.lookup = lookup;

            parameterControls = new Dictionary<string, Control>();

            InitializeComponent();

            if (this.lookup != null)
            {
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            InitializeToolBar();
            InitializeCommonPropertiesGroupBox();

            // This runs after every control exists and has its label, so the language switch
            // reaches the whole page.
            cultureSwitcher.ApplyLanguage(this);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (toolStripItems != null)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += this.OnParmeterValueChanged;
                this.m_parentAppPanel.CaptionPanel.Text = "Decode - Common Properties";
                // The markers are cleared before the values are reloaded, so the page opens
                // showing current data with no pending-change marks.
                ResetAllVaildModifiedStates();
                this.UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= this.OnParmeterValueChanged; ;
            }

            base.OnParentChanged(e);
        }

        #region
        void InitializeToolBar()
        {
            LeToolStripButton btn = null;
            toolStripItems = new ToolStripItemList(10);

            btn = new LeToolStripButton();
            btn.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            btn.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            // A click resets the parameters through the data service and then refreshes the page.
            btn.Click += this.OnResetToFactoryDefaultButtonClick;
            toolStripItems.Add(btn);
        }

        void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            this.UpdateParameterControls();
        }

        void ResetAllVaildModifiedStates()
        {
            foreach(var kvp in this.parameterControls)
            {
                var paramCtrl = kvp.Value;

                // Each branch casts to the concrete type to reach ParamStatus. A control that is
                // none of the three types keeps its flag unchanged.
                if (paramCtrl is NumericParamCtrl)
                {
                    ((NumericParamCtrl)paramCtrl).ParamStatus.Modified = false;
                }
                else if(paramCtrl is SelectParamCtrl)
                {
                    ((SelectParamCtrl)paramCtrl).ParamStatus.Modified = false;
                }
                else if(paramCtrl is CheckParamCtrl)
                {
                    ((CheckParamCtrl)paramCtrl).ParamStatus.Modified = false;
                }
            }
        }

        void OnParmeterValueChanged()
        {
            this.UpdateParameterControls();
        }

        void UpdateParameterControls()
        {
            foreach (var kvp in this.parameterControls)
            {
                var paramCtrl = kvp.Value;

                // The call goes to the UpdateParamCtrl overload for the control's type. With only
                // the two numeric controls registered here, only this first branch runs.
                if (paramCtrl is NumericParamCtrl)
                {
                    this.dataService.UpdateParamCtrl((NumericParamCtrl)paramCtrl); 
                }
                else if (paramCtrl is SelectParamCtrl)
                {
                    this.dataService.UpdateParamCtrl((SelectParamCtrl)paramCtrl); 
                }
                else if (paramCtrl is CheckParamCtrl)
                {
                    this.dataService.UpdateParamCtrl((CheckParamCtrl)paramCtrl); 
                }
            }
        }

        void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // The reset comes before the refresh, so the page shows the default values rather than
            // the ones loaded earlier.
            dataService.ResetToFactoryDefault();
            this.UpdateParameterControls();
        }

        void InitializeCommonPropertiesGroupBox()
        {
            this.decodePropertiesGroupBox.Text = dataService.GetString("decode.properties");

            this.InitPrameterControl(this.maxCandidateDecodesPerReadCtrl, "decode.properties.maximum_candidate_decodes_per_read");
            this.InitPrameterControl(this.ignoreDuplicateCodeCtrl, "decode.properties.ignore_duplicate_code", "ms");
        }

        void InitPrameterControl(ParamCtrlBase ctrl, string id)
        {
            // An empty unit leaves the unit label blank. For example,
            // maximum_candidate_decodes_per_read shows no unit, while ignore_duplicate_code shows
            // "ms".
            this.InitPrameterControl(ctrl, id, string.Empty);
        }

        void InitPrameterControl(ParamCtrlBase ctrl, string id, string unit)
        {
            ctrl.Id = id;
            ctrl.ParamNameCtrl.Text = dataService.GetString(id);

            // Only numeric and select controls are bound here. A CheckParamCtrl passed in would
            // get its id, label and unit but no binding.
            if (ctrl is NumericParamCtrl)
            {
                this.dataService.BindParamCtrl((NumericParamCtrl)ctrl);
            }
            else if (ctrl is SelectParamCtrl)
            {
                this.dataService.BindParamCtrl((SelectParamCtrl)ctrl);
            }

            ctrl.Unit.Text = unit;
            // Dictionary.Add throws ArgumentException for a repeated id, so each parameter can be
            // registered only once.
            this.parameterControls.Add(id, ctrl);
        }

        #endregion
    }
}
