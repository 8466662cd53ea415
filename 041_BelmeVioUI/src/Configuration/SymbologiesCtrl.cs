/*
 * Builds a tabbed settings page for barcode symbology decoder parameters and keeps its editors in
 * step with a parameter data service. The constructor fetches shared services from the lookup,
 * builds the layout, gives each editor a parameter id and a localized caption, binds it to the
 * data service, and hides the IATA page and the Code 39 conversion editor. When the control gets a
 * parent, it adds its reset button to the shared tool strip, subscribes to save and value-change
 * events, picks the tab from the tag of the selected navigation tree node, and refreshes every
 * bound editor. Losing the parent unsubscribes. Saving, value changes and factory reset all end in
 * the same refresh of the bound editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.Help;
using Telnelin.I18N;
using log4net;
using Telnelin.LogService;
using System.Linq;
using BelmeVio.Parameter;

namespace BelmeVioUI.Configuration
{
    using Alrotra.FDT.CR1xxDTM.VersionSelection;

    /// <summary>
    /// Control to manage symbologies
    /// </summary>
    public class SymbologiesCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        #region members
        // Members
        readonly Lookup _lookup;
        /// <summary>
        /// Shared tool strip from the lookup; the items built in InitializeToolBar are appended to
        /// it whenever the control is given a parent.
        /// </summary>
        readonly LeToolStrip _toolStripService = null;
        /// <summary>
        /// Filled by InitializeToolBar during construction, so it is already set when
        /// OnParentChanged first reads it.
        /// </summary>
        ToolStripItemList _toolStripItems = null;

        // the culture switcher
        readonly CultureSwitcher _cultureSwitcher;

        // logger
        readonly ILog _logger;

        // the event client
        readonly EventClient _eventClient;

        // data storage for param-selection
        Telnelin.Common.Data.DataStorage _dataStorage;

        // receiving left tree navigation
        private readonly LeTreeView _treeView;

        // the data service
        private readonly IParameterDataService _dataService;

        /// <summary>
        /// Device firmware version parsed from the device type's version string in the constructor;
        /// see the parsing step there for how the four parts are ordered.
        /// </summary>
        private System.Version _versionInfo;
        /// <summary>
        /// Version selection store fetched from the lookup; it stays null when no lookup is passed
        /// to the constructor.
        /// </summary>
        private SelectedVersionStorage _selectedVersionStorage;
        #endregion members

        #region designer members
        /// <summary>
        /// Stays null because InitializeComponent creates no container, so Dispose skips it; the
        /// child editors are released through the control tree instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts one page per symbology; the order in which InitializeComponent adds the pages
        /// fixes the indices that navigation tree tags select.
        /// </summary>
        private System.Windows.Forms.TabControl symbologyPropertiesTabCtrl;
        private System.Windows.Forms.TabPage code2o5ItfPage;
        private System.Windows.Forms.TabPage code39Page;
        private System.Windows.Forms.TabPage code32Page;
        private System.Windows.Forms.TabPage codeUpcE_UpcAPage;
        private System.Windows.Forms.TabPage codeEan8_13Page;
        private System.Windows.Forms.TabPage code128Ean128Page;
        private System.Windows.Forms.TabPage pharmacodePage;
        private System.Windows.Forms.TabPage codeEanAddendumPage;
        private System.Windows.Forms.TabPage codabarPage;
        private System.Windows.Forms.TabPage code93Page;
        /// <summary>
        /// Checksum editors come in verify and transmit pairs per symbology; each pair has its own
        /// parameter ids but shares caption text with every other tab.
        /// </summary>
        private SelectParamCtrl code2o5ItfCheckSumVerifyCtrl;
        private SelectParamCtrl code2o5ItfCheckSumTransCtrl;
        private SelectParamCtrl code39CheckSumVerifyCtrl;
        private SelectParamCtrl code39CheckSumTransCtrl;
        private SelectParamCtrl code32CheckSumTransCtrl;
        private SelectParamCtrl code32CheckSumVerifyCtrl;
        private SelectParamCtrl codeUpcEACheckSumVerifyCtrl;
        private SelectParamCtrl codeUpcEACheckSumTransmitCtrl;
        private SelectParamCtrl codeEan813CheckSumVerifyCtrl;
        private SelectParamCtrl codeEan813CheckSumTransmitCtrl;
        private SelectParamCtrl code128Ean128CheckSumVerifyCtrl;
        private SelectParamCtrl code128Ean128CheckSumTransmitCtrl;
        private SelectParamCtrl codeEanAddendumCheckSumVerifyCtrl;
        private SelectParamCtrl codeEanAddendumCheckSumTransmitCtrl;
        private SelectParamCtrl codabarCheckSumVerifyCtrl;
        private SelectParamCtrl codabarCheckSumTransmitCtrl;
        private SelectParamCtrl code93CheckSumVerifyCtrl;
        private SelectParamCtrl code93CheckSumTransmitCtrl;
        /// <summary>
        /// Check editors are only 51 pixels wide, so each has a separate Label beside it that
        /// carries its localized caption.
        /// </summary>
        private CheckParamCtrl outputEAN128SymbologyIdCtrl;
        private System.Windows.Forms.Label outputEAN128SymbologyIdLabel;
        private System.Windows.Forms.Label upcTransE2ALabel;
        private CheckParamCtrl upcTransE2ACtrl;
        private System.Windows.Forms.Label codabarStatStopTransmissionLabel;
        private CheckParamCtrl codabarStatStopTransmissionCtrl;
        private System.Windows.Forms.Label pharmacodeLabelDirectionLabel;
        private CheckParamCtrl pharmacodeLabelDirectionCtrl;
        private SelectParamCtrl code2o5ItfCheckSumModeCtrl;
        /// <summary>
        /// Numeric editors for Pharmacode tuning values, stacked 24 pixels apart on the Pharmacode
        /// page to match their 24-pixel minimum height.
        /// </summary>
        private NumericParamCtrl pharmaMaxElementWidthCtrl;
        private NumericParamCtrl pharmaMinElementWidthCtrl;
        private NumericParamCtrl pharmaGapRelationCtrl;
        private NumericParamCtrl pharmaBarWidthDeltaCtrl;
        private NumericParamCtrl pharmaBarWidthLimitCtrl;
        private NumericParamCtrl pharmaBarRelationCtrl;
        private System.Windows.Forms.Label pharmaPlausiFilterLabel;
        private CheckParamCtrl pharmaPlausiFilterCtrl;
        /// <summary>
        /// Created and laid out like its neighbours, but hidden in InitializeTabCode39Settings and
        /// given no parameter id or binding.
        /// </summary>
        private SelectParamCtrl code39ConvModeCtrl;
        /// <summary>
        /// Built like the other pages but removed from the tab control in the constructor; its
        /// three editors are laid out but are not bound, reset or refreshed by this class.
        /// </summary>
        private System.Windows.Forms.TabPage code2o5IataPage;
        private SelectParamCtrl code2o5IataCheckSumVerifyCtrl;
        private SelectParamCtrl code2o5IataCheckSumModeCtrl;
        private SelectParamCtrl code2o5IataCheckSumTransCtrl;
        #endregion designer members

        /// <summary>
        /// Initializes a new instance of the SymbologiesCtrl class.
        /// </summary>
        /// <param name="lookup">Lookup service</param>
        public SymbologiesCtrl(Telnelin.Services.Lookup lookup)
        {
            // Stored first because every service below is fetched through it; when it is null the
            // readonly service fields keep their default null values.
            _lookup = lookup;
            // Call for the method required on designing the user interface.
            InitializeComponent();

            if (_lookup != null)
            {
                // search in lookup for some services
                _toolStripService = _lookup.LookFor<LeToolStrip>();
                _cultureSwitcher = _lookup.LookFor<CultureSwitcher>();
                // The logger is named after the runtime type, so a subclass logs under its own
                // name rather than SymbologiesCtrl.
                _logger = _lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                _eventClient = _lookup.LookFor<EventClient>();
                _dataStorage = _lookup.LookFor<Telnelin.Common.Data.DataStorage>();
                // Navigation tree of the DTM client area; the Tag of its selected node chooses the
                // initial tab in OnParentChanged.
                _treeView = _lookup.LookFor<Ixmerix.UIControlLibrary.DtmArea>().DtmClientArea.NavContent;
                _dataService = _lookup.LookFor<IParameterDataService>();
                var device = _lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>();

                dtmMANAGERWrapper.CdmDeviceType tmpDeviceInfo = device.GetDeviceType();
                string tmpDeviceName = tmpDeviceInfo.GetVerInfo_Name();

                // The version string needs at least four dot-separated parts, each parsable as a
                // 16-bit integer; fewer parts throw IndexOutOfRangeException and non-numeric parts
                // throw FormatException.
                string[] strTmp = tmpDeviceInfo.GetVerInfo_Version().Split('.');

                _versionInfo = new Version(Convert.ToInt16(strTmp[0]), 
                                           Convert.ToInt16(strTmp[1]),
                                           Convert.ToInt16(strTmp[3]), 
                                           Convert.ToInt16(strTmp[2]));

                _selectedVersionStorage = _lookup.LookFor<SelectedVersionStorage>();
            }

            // The tool strip items are created here once; they are only attached to the shared
            // strip later, when a parent is set.
            InitializeToolBar();

            // The tab initializers assign parameter ids, captions and bindings; they must run
            // after InitializeComponent, which creates the editors, and before the first refresh
            // in OnParentChanged.
            InitializeTabCode2of5IntSettings();
            InitializeTabCode39Settings();
            InitializeTabCode32Settings();
            InitializeTabCodeUPC_E_A_Settings();
            InitializeTabCodeEAN_8_13_Settings();
            InitializeTabCodeEAN128Settings();
            InitializeTabPharmacodeSettings();
            InitializeTabEANAddSettings();
            InitializeTabCodabarSettings();
            InitializeTabCod93Settings();

            // The IATA page was added last, at index 10, so removing it leaves indices 0 to 9 of
            // the other pages unchanged for the tree-tag lookup.
            symbologyPropertiesTabCtrl.TabPages.Remove(code2o5IataPage);

            // apply the language on user-control
            _cultureSwitcher.ApplyLanguage(this);

            _logger.Debug("Control started");
        }

        /// <summary>
        /// Sets the parent node and regiter the event on property change
        /// </summary>
        /// <param name="e">EventArgument</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null parent means the page is being shown, so it attaches tool strip items,
            // subscribes, selects the tab and refreshes; a null parent means it is being taken
            // out, so the handlers are detached.
            if (this.Parent != null)
            {
                if (_toolStripItems != null)
                {
                    // Appends the reset button built in InitializeToolBar to the shared strip each
                    // time a parent is set.
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }

                // register the handlers for save and parameter value changes
                _eventClient.OnAfterSave += OnAfterSave;
                // Subscribing on attach and unsubscribing on detach limits save and value-change
                // handling to the time the page is parented.
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                // m_parentAppPanel comes from the base class; its caption shows the page title
                // from the project resources.
                m_parentAppPanel.CaptionPanel.Text = Properties.Resources.Symbology_Properties;

                // update the curent tree view selection
                if (_treeView.SelectedNode.Tag != null)
                {
                    // The tag is unboxed to int, so it must hold a boxed int or this throws
                    // InvalidCastException; a tag of 0 selects Code 2/5 Interleaved, 6 selects
                    // Pharmacode and 9 selects Code 93.
                    symbologyPropertiesTabCtrl.SelectedIndex = (int)_treeView.SelectedNode.Tag;
                }

                // Clears every bound editor's modified marker first; the refresh below then
                // reloads their values from the data service.
                ResetAllVaildModifiedStates();

                UpdateParameterControls();
            }
            else
            {
                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            // The base handler runs last, after the event subscriptions and editor values have
            // been updated.
            base.OnParentChanged(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Because components is never created, this branch does not run; child editors are
            // disposed by base.Dispose along with the rest of the control tree.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region private methods

        /// <summary>
        /// Builds the page's tool strip items during construction; they reach the shared strip only
        /// in OnParentChanged.
        /// </summary>
        void InitializeToolBar()
        {
            LeToolStripButton btn = null;

            _toolStripItems = new ToolStripItemList(10);

            // Reset to factory defaults.
            btn = new LeToolStripButton();
            // Tooltip text comes from the data service's string table, the same source as the
            // editor captions.
            btn.ToolTipText = _dataService.GetString("reset_to_factory_defaults");
            btn.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            btn.Click += OnResetToFactoryDefaultButtonClick;
            _toolStripItems.Add(btn);
        }

        /// <summary>
        /// Restores defaults through the data service, then refreshes every bound editor so the
        /// page shows the reset values; modified markers are not cleared here, unlike after a save.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            _dataService.ResetToFactoryDefault();

            this.UpdateParameterControls();
        }

        /// <summary>
        /// Each tab initializer repeats three steps per editor: set the parameter id, set the
        /// caption, then bind, so the editor already carries its id when BindParamCtrl receives it.
        /// </summary>
        private void InitializeTabCode2of5IntSettings()
        {
            code2o5ItfPage.Text = _dataService.GetString("Code_2_5_Interleaved");

            code2o5ItfCheckSumVerifyCtrl.Id = "decoder.checksum_verification.2_5_int";
            // Verify and transmit captions use shared keys, so every symbology tab shows the same
            // two captions while the ids differ per symbology, for example code_39 versus codabar.
            code2o5ItfCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(code2o5ItfCheckSumVerifyCtrl);

            code2o5ItfCheckSumTransCtrl.Id = "decoder.checksum_transmission.2_5_int_transm";
            code2o5ItfCheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(code2o5ItfCheckSumTransCtrl);

            code2o5ItfCheckSumModeCtrl.Id = "decoder.property.check_sum_mode_2_5";
            // Unlike the checksum pair, the mode editor uses its own id as its caption key.
            code2o5ItfCheckSumModeCtrl.ParamNameCtrl.Text = _dataService.GetString(code2o5ItfCheckSumModeCtrl.Id);
            _dataService.BindParamCtrl(code2o5ItfCheckSumModeCtrl);
        }

        private void InitializeTabCode39Settings()
        {
            code39Page.Text = _dataService.GetString("Code_39");

            code39CheckSumVerifyCtrl.Id = "decoder.checksum_verification.code_39";
            code39CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(code39CheckSumVerifyCtrl);

            code39CheckSumTransCtrl.Id = "decoder.checksum_transmission.code_39_transm";
            code39CheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(code39CheckSumTransCtrl);

            // The conversion mode editor is hidden and gets no id or binding, so the reset and
            // refresh lists leave it out.
            code39ConvModeCtrl.Visible = false;
        }

        private void InitializeTabCode32Settings()
        {
            code32Page.Text = _dataService.GetString("Code_32");

            code32CheckSumVerifyCtrl.Id = "decoder.checksum_verification.code_32";
            code32CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(code32CheckSumVerifyCtrl);

            code32CheckSumTransCtrl.Id = "decoder.checksum_transmission.code_32_transm";
            code32CheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(code32CheckSumTransCtrl);
        }

        private void InitializeTabCodeUPC_E_A_Settings()
        {
            codeUpcE_UpcAPage.Text = _dataService.GetString("Code_UPC");

            codeUpcEACheckSumVerifyCtrl.Id = "decoder.checksum_verification.upc_e_a";
            codeUpcEACheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(codeUpcEACheckSumVerifyCtrl);

            codeUpcEACheckSumTransmitCtrl.Id = "decoder.checksum_transmission.upc_e_a_transm";
            codeUpcEACheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(codeUpcEACheckSumTransmitCtrl);

            upcTransE2ACtrl.Id = "decoder.property.upc_trans_e2a";
            // A check editor's caption goes on the separate Label next to it, using the editor's
            // id as the string key.
            upcTransE2ALabel.Text = _dataService.GetString(upcTransE2ACtrl.Id);
            _dataService.BindParamCtrl(upcTransE2ACtrl);
        }

        private void InitializeTabCodeEAN_8_13_Settings()
        {
            codeEan8_13Page.Text = _dataService.GetString("Code_EAN");

            codeEan813CheckSumVerifyCtrl.Id = "decoder.checksum_verification.ean_8_13";
            codeEan813CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(codeEan813CheckSumVerifyCtrl);

            codeEan813CheckSumTransmitCtrl.Id = "decoder.checksum_transmission.ean_8_13_transm";
            codeEan813CheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(codeEan813CheckSumTransmitCtrl);
        }

        private void InitializeTabCodeEAN128Settings()
        {
            code128Ean128Page.Text = _dataService.GetString("Code_128");

            code128Ean128CheckSumVerifyCtrl.Id = "decoder.checksum_verification.code_128";
            code128Ean128CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(code128Ean128CheckSumVerifyCtrl);

            code128Ean128CheckSumTransmitCtrl.Id = "decoder.checksum_transmission.code_128_transm";
            code128Ean128CheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(code128Ean128CheckSumTransmitCtrl);

            outputEAN128SymbologyIdCtrl.Id = "decoder.property.ean_128_output_symbol_identifier";
            outputEAN128SymbologyIdLabel.Text = _dataService.GetString(outputEAN128SymbologyIdCtrl.Id);
            _dataService.BindParamCtrl(outputEAN128SymbologyIdCtrl);
        }

        private void InitializeTabPharmacodeSettings()
        {
            // Pharmacode has no checksum pair; it has a label-direction check editor, six numeric
            // editors and a filter check editor, each captioned by its own id.
            pharmacodePage.Text = _dataService.GetString("Pharmacode");

            pharmacodeLabelDirectionCtrl.Id = "decoder.property.pharmacode_label_direction";
            pharmacodeLabelDirectionLabel.Text = _dataService.GetString(pharmacodeLabelDirectionCtrl.Id);
            _dataService.BindParamCtrl(pharmacodeLabelDirectionCtrl);

            pharmaBarRelationCtrl.Id = "decoder.property.pharma_bar_relation";
            pharmaBarRelationCtrl.ParamNameCtrl.Text = _dataService.GetString(pharmaBarRelationCtrl.Id);
            _dataService.BindParamCtrl(pharmaBarRelationCtrl);

            pharmaBarWidthLimitCtrl.Id = "decoder.property.pharma_bar_width_limit";
            pharmaBarWidthLimitCtrl.ParamNameCtrl.Text = _dataService.GetString(pharmaBarWidthLimitCtrl.Id);
            _dataService.BindParamCtrl(pharmaBarWidthLimitCtrl);

            pharmaBarWidthDeltaCtrl.Id = "decoder.property.pharma_bar_width_delta";
            pharmaBarWidthDeltaCtrl.ParamNameCtrl.Text = _dataService.GetString(pharmaBarWidthDeltaCtrl.Id);
            _dataService.BindParamCtrl(pharmaBarWidthDeltaCtrl);

            pharmaGapRelationCtrl.Id = "decoder.property.pharma_ptx_gap_relation";
            pharmaGapRelationCtrl.ParamNameCtrl.Text = _dataService.GetString(pharmaGapRelationCtrl.Id);
            _dataService.BindParamCtrl(pharmaGapRelationCtrl);

            pharmaMinElementWidthCtrl.Id = "decoder.property.pharma_min_elem_width";
            pharmaMinElementWidthCtrl.ParamNameCtrl.Text = _dataService.GetString(pharmaMinElementWidthCtrl.Id);
            _dataService.BindParamCtrl(pharmaMinElementWidthCtrl);

            pharmaMaxElementWidthCtrl.Id = "decoder.property.pharma_max_elem_width";
            pharmaMaxElementWidthCtrl.ParamNameCtrl.Text = _dataService.GetString(pharmaMaxElementWidthCtrl.Id);
            _dataService.BindParamCtrl(pharmaMaxElementWidthCtrl);

            pharmaPlausiFilterCtrl.Id = "decoder.property.pharma_plausi_laser_area_filter";
            pharmaPlausiFilterLabel.Text = _dataService.GetString(pharmaPlausiFilterCtrl.Id);
            _dataService.BindParamCtrl(pharmaPlausiFilterCtrl);
        }

        private void InitializeTabEANAddSettings()
        {
            codeEanAddendumPage.Text = _dataService.GetString("EAN_Addendum");

            codeEanAddendumCheckSumVerifyCtrl.Id = "decoder.checksum_verification.ean_upc_add";
            codeEanAddendumCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(codeEanAddendumCheckSumVerifyCtrl);

            codeEanAddendumCheckSumTransmitCtrl.Id = "decoder.checksum_transmission.ean_upc_add_transm";
            codeEanAddendumCheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(codeEanAddendumCheckSumTransmitCtrl);
        }

        private void InitializeTabCodabarSettings()
        {
            codabarPage.Text = _dataService.GetString("Code_Codabar");

            codabarCheckSumVerifyCtrl.Id = "decoder.checksum_verification.codabar";
            codabarCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(codabarCheckSumVerifyCtrl);

            codabarCheckSumTransmitCtrl.Id = "decoder.checksum_transmission.codabar_transm";
            codabarCheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(codabarCheckSumTransmitCtrl);

            codabarStatStopTransmissionCtrl.Id = "decoder.property.ss_codabar_transmition";
            codabarStatStopTransmissionLabel.Text = _dataService.GetString(codabarStatStopTransmissionCtrl.Id);
            _dataService.BindParamCtrl(codabarStatStopTransmissionCtrl);
        }

        private void InitializeTabCod93Settings()
        {
            code93Page.Text = _dataService.GetString("Code_93");

            code93CheckSumVerifyCtrl.Id = "decoder.checksum_verification.code_93";
            code93CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_verification");
            _dataService.BindParamCtrl(code93CheckSumVerifyCtrl);

            code93CheckSumTransmitCtrl.Id = "decoder.checksum_transmission.code_93_transm";
            code93CheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decoder.property.checksum_transmission");
            _dataService.BindParamCtrl(code93CheckSumTransmitCtrl);
        }

        /// <summary>
        /// Runs after the event client reports a save: modified markers are cleared first, then all
        /// bound editors reload their values.
        /// </summary>
        private void OnAfterSave()
        {
            this.ResetAllVaildModifiedStates();

            this.UpdateParameterControls();
        }

        /// <summary>
        /// Lists the same 30 editors that the tab initializers bind; a newly bound editor has to be
        /// added here and in UpdateParameterControls to be reset and refreshed.
        /// </summary>
        void ResetAllVaildModifiedStates()
        {
            code2o5ItfCheckSumVerifyCtrl.ParamStatus.Modified = false;
            code2o5ItfCheckSumTransCtrl.ParamStatus.Modified = false;
            code2o5ItfCheckSumModeCtrl.ParamStatus.Modified = false;

            code39CheckSumVerifyCtrl.ParamStatus.Modified = false;
            code39CheckSumTransCtrl.ParamStatus.Modified = false;

            code32CheckSumTransCtrl.ParamStatus.Modified = false;
            code32CheckSumVerifyCtrl.ParamStatus.Modified = false;

            codeUpcEACheckSumVerifyCtrl.ParamStatus.Modified = false;
            codeUpcEACheckSumTransmitCtrl.ParamStatus.Modified = false;
            upcTransE2ACtrl.ParamStatus.Modified = false;

            pharmacodeLabelDirectionCtrl.ParamStatus.Modified = false;
            pharmaBarRelationCtrl.ParamStatus.Modified = false;
            pharmaBarWidthLimitCtrl.ParamStatus.Modified = false;
            pharmaBarWidthDeltaCtrl.ParamStatus.Modified = false;
            pharmaGapRelationCtrl.ParamStatus.Modified = false;
            pharmaPlausiFilterCtrl.ParamStatus.Modified = false;
            pharmaMinElementWidthCtrl.ParamStatus.Modified = false;
            pharmaMaxElementWidthCtrl.ParamStatus.Modified = false;

            codeEan813CheckSumVerifyCtrl.ParamStatus.Modified = false;
            codeEan813CheckSumTransmitCtrl.ParamStatus.Modified = false;

            code128Ean128CheckSumVerifyCtrl.ParamStatus.Modified = false;
            code128Ean128CheckSumTransmitCtrl.ParamStatus.Modified = false;
            outputEAN128SymbologyIdCtrl.ParamStatus.Modified = false;

            codeEanAddendumCheckSumVerifyCtrl.ParamStatus.Modified = false;
            codeEanAddendumCheckSumTransmitCtrl.ParamStatus.Modified = false;

            codabarCheckSumVerifyCtrl.ParamStatus.Modified = false;
            codabarCheckSumTransmitCtrl.ParamStatus.Modified = false;
            codabarStatStopTransmissionCtrl.ParamStatus.Modified = false;

            code93CheckSumVerifyCtrl.ParamStatus.Modified = false;
            code93CheckSumTransmitCtrl.ParamStatus.Modified = false;
        }

        /// <summary>
        /// The event carries no parameter id, so every bound editor is refreshed rather than only
        /// the changed one.
        /// </summary>
        void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Pulls current values from the data service into the 30 bound editors; the Interleaved
        /// checksum mode editor is refreshed within the UPC group, so the grouping here does not
        /// follow the tabs.
        /// </summary>
        void UpdateParameterControls()
        {
            _dataService.UpdateParamCtrl(code2o5ItfCheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(code2o5ItfCheckSumTransCtrl);

            _dataService.UpdateParamCtrl(code39CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(code39CheckSumTransCtrl);
                
            _dataService.UpdateParamCtrl(code32CheckSumTransCtrl);
            _dataService.UpdateParamCtrl(code32CheckSumVerifyCtrl);

            _dataService.UpdateParamCtrl(codeUpcEACheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(codeUpcEACheckSumTransmitCtrl);
            _dataService.UpdateParamCtrl(code2o5ItfCheckSumModeCtrl);
            _dataService.UpdateParamCtrl(upcTransE2ACtrl);

            _dataService.UpdateParamCtrl(pharmacodeLabelDirectionCtrl);
            _dataService.UpdateParamCtrl(pharmaBarRelationCtrl);
            _dataService.UpdateParamCtrl(pharmaBarWidthLimitCtrl);
            _dataService.UpdateParamCtrl(pharmaBarWidthDeltaCtrl);
            _dataService.UpdateParamCtrl(pharmaGapRelationCtrl);
            _dataService.UpdateParamCtrl(pharmaPlausiFilterCtrl);
            _dataService.UpdateParamCtrl(pharmaMinElementWidthCtrl);
            _dataService.UpdateParamCtrl(pharmaMaxElementWidthCtrl);

            _dataService.UpdateParamCtrl(codeEan813CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(codeEan813CheckSumTransmitCtrl);

            _dataService.UpdateParamCtrl(code128Ean128CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(code128Ean128CheckSumTransmitCtrl);
            _dataService.UpdateParamCtrl(outputEAN128SymbologyIdCtrl);

            _dataService.UpdateParamCtrl(codeEanAddendumCheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(codeEanAddendumCheckSumTransmitCtrl);

            _dataService.UpdateParamCtrl(codabarCheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(codabarCheckSumTransmitCtrl);

            _dataService.UpdateParamCtrl(codabarStatStopTransmissionCtrl);

            _dataService.UpdateParamCtrl(code93CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(code93CheckSumTransmitCtrl);
        }

        #endregion private methods

        #region Component Designer generated code

        /// <summary>
        /// Shared layout for drop-down editors: the combo box sits at x 273 inside the editor and
        /// is 280 pixels wide, with the status marker at x 242. Callers pass only name, position
        /// and tab index, and place the rows at y 13, 48 and 83, 35 pixels apart.
        /// </summary>
        private void SetupSelectParamCtrl(SelectParamCtrl ctrl, string name, System.Drawing.Point location, int tabIndex)
        {
            ctrl.AutoSize = true;
            ctrl.BackColor = System.Drawing.Color.Transparent;
            ctrl.BindHelpToControl = true;
            // DropDownList limits input to the listed entries, so the user cannot type a free
            // value.
            ctrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ctrl.EditCtrl.FormattingEnabled = true;
            ctrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            ctrl.EditCtrl.Size = new System.Drawing.Size(280, 21);
            ctrl.EditCtrl.TabIndex = 4;
            ctrl.Location = location;
            ctrl.Margin = new System.Windows.Forms.Padding(0);
            ctrl.MinimumSize = new System.Drawing.Size(0, 24);
            ctrl.Name = name;
            ctrl.ParamCtrlEnabled = true;
            ctrl.ParamStatusLeft = 242;
            ctrl.Size = new System.Drawing.Size(561, 24);
            ctrl.TabIndex = tabIndex;
        }

        /// <summary>
        /// Same layout as the drop-down setup, but with a 200-pixel numeric box and an overall
        /// width of 559 instead of 561.
        /// </summary>
        private void SetupNumericParamCtrl(NumericParamCtrl ctrl, string name, System.Drawing.Point location, int tabIndex)
        {
            ctrl.AutoSize = true;
            ctrl.BackColor = System.Drawing.Color.Transparent;
            ctrl.BindHelpToControl = true;
            ctrl.EditCtrl.AutoSelect = true;
            ctrl.EditCtrl.AutoSize = true;
            ctrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            ctrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            ctrl.EditCtrl.Name = "m_numEditCtrl";
            ctrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            ctrl.EditCtrl.TabIndex = 4;
            ctrl.Location = location;
            ctrl.Margin = new System.Windows.Forms.Padding(0);
            ctrl.MinimumSize = new System.Drawing.Size(0, 24);
            ctrl.Name = name;
            ctrl.ParamCtrlEnabled = true;
            ctrl.ParamStatusLeft = 242;
            ctrl.Size = new System.Drawing.Size(559, 24);
            ctrl.TabIndex = tabIndex;
        }

        /// <summary>
        /// Check editors get only position, name and a fixed 51 by 24 size. Their labels sit at x
        /// 75, six pixels lower, for example an editor at y 83 gets its label at y 89.
        /// </summary>
        private void SetupCheckParamCtrl(CheckParamCtrl ctrl, string name, System.Drawing.Point location, int tabIndex)
        {
            ctrl.AutoSize = true;
            ctrl.BackColor = System.Drawing.Color.Transparent;
            ctrl.Location = location;
            ctrl.Name = name;
            ctrl.Size = new System.Drawing.Size(51, 24);
            ctrl.TabIndex = tabIndex;
        }

        /// <summary>
        /// Label text starts as the control's name and is replaced with localized text by the tab
        /// initializers in the constructor.
        /// </summary>
        private void SetupLabel(System.Windows.Forms.Label label, string name, System.Drawing.Point location, System.Drawing.Size size, int tabIndex)
        {
            label.AutoSize = true;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = name;
        }

        /// <summary>
        /// padded adds a 3-pixel inner margin; it is true for the first four pages and the IATA
        /// page and false for the rest, while size and background colour are the same for every
        /// page.
        /// </summary>
        private void SetupPage(System.Windows.Forms.TabPage page, string name, int tabIndex, string text, bool padded)
        {
            page.BackColor = System.Drawing.Color.FromArgb(205, 205, 208);
            page.Location = new System.Drawing.Point(4, 22);
            page.Name = name;
            if (padded)
            {
                page.Padding = new System.Windows.Forms.Padding(3);
            }
            // A 680 by 237 page fits the 688 by 263 tab control: 8 pixels of side borders in
            // width, and the 22-pixel header offset plus 4 pixels in height.
            page.Size = new System.Drawing.Size(680, 237);
            page.TabIndex = tabIndex;
            page.Text = text;
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.symbologyPropertiesTabCtrl = new System.Windows.Forms.TabControl();
            this.code2o5ItfPage = new System.Windows.Forms.TabPage();
            this.code2o5ItfCheckSumVerifyCtrl = new SelectParamCtrl();
            this.code2o5ItfCheckSumModeCtrl = new SelectParamCtrl();
            this.code2o5ItfCheckSumTransCtrl = new SelectParamCtrl();
            this.code39Page = new System.Windows.Forms.TabPage();
            this.code39CheckSumVerifyCtrl = new SelectParamCtrl();
            this.code39ConvModeCtrl = new SelectParamCtrl();
            this.code39CheckSumTransCtrl = new SelectParamCtrl();
            this.code32Page = new System.Windows.Forms.TabPage();
            this.code32CheckSumVerifyCtrl = new SelectParamCtrl();
            this.code32CheckSumTransCtrl = new SelectParamCtrl();
            this.codeUpcE_UpcAPage = new System.Windows.Forms.TabPage();
            this.upcTransE2ALabel = new System.Windows.Forms.Label();
            this.upcTransE2ACtrl = new CheckParamCtrl();
            this.codeUpcEACheckSumVerifyCtrl = new SelectParamCtrl();
            this.codeUpcEACheckSumTransmitCtrl = new SelectParamCtrl();
            this.codeEan8_13Page = new System.Windows.Forms.TabPage();
            this.codeEan813CheckSumVerifyCtrl = new SelectParamCtrl();
            this.codeEan813CheckSumTransmitCtrl = new SelectParamCtrl();
            this.code128Ean128Page = new System.Windows.Forms.TabPage();
            this.outputEAN128SymbologyIdLabel = new System.Windows.Forms.Label();
            this.outputEAN128SymbologyIdCtrl = new CheckParamCtrl();
            this.code128Ean128CheckSumVerifyCtrl = new SelectParamCtrl();
            this.code128Ean128CheckSumTransmitCtrl = new SelectParamCtrl();
            this.pharmacodePage = new System.Windows.Forms.TabPage();
            this.pharmaMaxElementWidthCtrl = new NumericParamCtrl();
            this.pharmaMinElementWidthCtrl = new NumericParamCtrl();
            this.pharmaGapRelationCtrl = new NumericParamCtrl();
            this.pharmaBarWidthDeltaCtrl = new NumericParamCtrl();
            this.pharmaBarWidthLimitCtrl = new NumericParamCtrl();
            this.pharmaBarRelationCtrl = new NumericParamCtrl();
            this.pharmaPlausiFilterLabel = new System.Windows.Forms.Label();
            this.pharmaPlausiFilterCtrl = new CheckParamCtrl();
            this.pharmacodeLabelDirectionLabel = new System.Windows.Forms.Label();
            this.pharmacodeLabelDirectionCtrl = new CheckParamCtrl();
            this.codeEanAddendumPage = new System.Windows.Forms.TabPage();
            this.codeEanAddendumCheckSumVerifyCtrl = new SelectParamCtrl();
            this.codeEanAddendumCheckSumTransmitCtrl = new SelectParamCtrl();
            this.codabarPage = new System.Windows.Forms.TabPage();
            this.codabarStatStopTransmissionLabel = new System.Windows.Forms.Label();
            this.codabarStatStopTransmissionCtrl = new CheckParamCtrl();
            this.codabarCheckSumVerifyCtrl = new SelectParamCtrl();
            this.codabarCheckSumTransmitCtrl = new SelectParamCtrl();
            this.code93Page = new System.Windows.Forms.TabPage();
            this.code93CheckSumVerifyCtrl = new SelectParamCtrl();
            this.code93CheckSumTransmitCtrl = new SelectParamCtrl();
            this.code2o5IataPage = new System.Windows.Forms.TabPage();
            this.code2o5IataCheckSumVerifyCtrl = new SelectParamCtrl();
            this.code2o5IataCheckSumModeCtrl = new SelectParamCtrl();
            this.code2o5IataCheckSumTransCtrl = new SelectParamCtrl();
            this.symbologyPropertiesTabCtrl.SuspendLayout();
            this.code2o5ItfPage.SuspendLayout();
            this.code39Page.SuspendLayout();
            this.code32Page.SuspendLayout();
            this.codeUpcE_UpcAPage.SuspendLayout();
            this.codeEan8_13Page.SuspendLayout();
            this.code128Ean128Page.SuspendLayout();
            this.pharmacodePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMaxElementWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMinElementWidthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaGapRelationCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthDeltaCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthLimitCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarRelationCtrl.EditCtrl)).BeginInit();
            this.codeEanAddendumPage.SuspendLayout();
            this.codabarPage.SuspendLayout();
            this.code93Page.SuspendLayout();
            this.code2o5IataPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // symbologyPropertiesTabCtrl
            // 
            this.symbologyPropertiesTabCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code2o5ItfPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code39Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code32Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeUpcE_UpcAPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeEan8_13Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code128Ean128Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.pharmacodePage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codeEanAddendumPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.codabarPage);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code93Page);
            this.symbologyPropertiesTabCtrl.Controls.Add(this.code2o5IataPage);
            this.symbologyPropertiesTabCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.symbologyPropertiesTabCtrl.ItemSize = new System.Drawing.Size(113, 18);
            this.symbologyPropertiesTabCtrl.Location = new System.Drawing.Point(6, 10);
            this.symbologyPropertiesTabCtrl.Name = "symbologyPropertiesTabCtrl";
            this.symbologyPropertiesTabCtrl.SelectedIndex = 0;
            this.symbologyPropertiesTabCtrl.Size = new System.Drawing.Size(688, 263);
            this.symbologyPropertiesTabCtrl.TabIndex = 0;
            // 
            // code2o5ItfPage
            // 
            SetupPage(this.code2o5ItfPage, "code2o5ItfPage", 0, "Code 2/5 Interleaved", true);
            this.code2o5ItfPage.Controls.Add(this.code2o5ItfCheckSumVerifyCtrl);
            this.code2o5ItfPage.Controls.Add(this.code2o5ItfCheckSumModeCtrl);
            this.code2o5ItfPage.Controls.Add(this.code2o5ItfCheckSumTransCtrl);
            SetupSelectParamCtrl(this.code2o5ItfCheckSumVerifyCtrl, "code2o5ItfCheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            this.code2o5ItfCheckSumModeCtrl.AutoScroll = true;
            SetupSelectParamCtrl(this.code2o5ItfCheckSumModeCtrl, "code2o5ItfCheckSumModeCtrl", new System.Drawing.Point(16, 83), 2);
            SetupSelectParamCtrl(this.code2o5ItfCheckSumTransCtrl, "code2o5ItfCheckSumTransCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // code39Page
            // 
            SetupPage(this.code39Page, "code39Page", 1, "Code 39", true);
            this.code39Page.Controls.Add(this.code39CheckSumVerifyCtrl);
            this.code39Page.Controls.Add(this.code39ConvModeCtrl);
            this.code39Page.Controls.Add(this.code39CheckSumTransCtrl);
            SetupSelectParamCtrl(this.code39CheckSumVerifyCtrl, "code39CheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.code39ConvModeCtrl, "code39ConvModeCtrl", new System.Drawing.Point(16, 83), 1);
            SetupSelectParamCtrl(this.code39CheckSumTransCtrl, "code39CheckSumTransCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // code32Page
            // 
            SetupPage(this.code32Page, "code32Page", 2, "Code 32", true);
            this.code32Page.Controls.Add(this.code32CheckSumVerifyCtrl);
            this.code32Page.Controls.Add(this.code32CheckSumTransCtrl);
            SetupSelectParamCtrl(this.code32CheckSumVerifyCtrl, "code32CheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.code32CheckSumTransCtrl, "code32CheckSumTransCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // codeUpcE_UpcAPage
            // 
            SetupPage(this.codeUpcE_UpcAPage, "codeUpcE_UpcAPage", 3, "Code UPC-E / UPC-A", true);
            this.codeUpcE_UpcAPage.Controls.Add(this.upcTransE2ALabel);
            this.codeUpcE_UpcAPage.Controls.Add(this.upcTransE2ACtrl);
            this.codeUpcE_UpcAPage.Controls.Add(this.codeUpcEACheckSumVerifyCtrl);
            this.codeUpcE_UpcAPage.Controls.Add(this.codeUpcEACheckSumTransmitCtrl);
            SetupLabel(this.upcTransE2ALabel, "upcTransE2ALabel", new System.Drawing.Point(75, 89), new System.Drawing.Size(98, 13), 3);
            SetupCheckParamCtrl(this.upcTransE2ACtrl, "upcTransE2ACtrl", new System.Drawing.Point(18, 83), 2);
            SetupSelectParamCtrl(this.codeUpcEACheckSumVerifyCtrl, "codeUpcEACheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.codeUpcEACheckSumTransmitCtrl, "codeUpcEACheckSumTransmitCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // codeEan8_13Page
            // 
            SetupPage(this.codeEan8_13Page, "codeEan8_13Page", 4, "Code EAN-8 / EAN-13", false);
            this.codeEan8_13Page.Controls.Add(this.codeEan813CheckSumVerifyCtrl);
            this.codeEan8_13Page.Controls.Add(this.codeEan813CheckSumTransmitCtrl);
            SetupSelectParamCtrl(this.codeEan813CheckSumVerifyCtrl, "codeEan813CheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.codeEan813CheckSumTransmitCtrl, "codeEan813CheckSumTransmitCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // code128Ean128Page
            // 
            SetupPage(this.code128Ean128Page, "code128Ean128Page", 5, "Code 128 / EAN 128", false);
            this.code128Ean128Page.Controls.Add(this.outputEAN128SymbologyIdLabel);
            this.code128Ean128Page.Controls.Add(this.outputEAN128SymbologyIdCtrl);
            this.code128Ean128Page.Controls.Add(this.code128Ean128CheckSumVerifyCtrl);
            this.code128Ean128Page.Controls.Add(this.code128Ean128CheckSumTransmitCtrl);
            SetupLabel(this.outputEAN128SymbologyIdLabel, "outputEAN128SymbologyIdLabel", new System.Drawing.Point(75, 89), new System.Drawing.Size(163, 13), 3);
            SetupCheckParamCtrl(this.outputEAN128SymbologyIdCtrl, "outputEAN128SymbologyIdCtrl", new System.Drawing.Point(18, 83), 2);
            SetupSelectParamCtrl(this.code128Ean128CheckSumVerifyCtrl, "code128Ean128CheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.code128Ean128CheckSumTransmitCtrl, "code128Ean128CheckSumTransmitCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // pharmacodePage
            // 
            SetupPage(this.pharmacodePage, "pharmacodePage", 6, "Pharmacode", false);
            this.pharmacodePage.Controls.Add(this.pharmaMaxElementWidthCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaMinElementWidthCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaGapRelationCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaBarWidthDeltaCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaBarWidthLimitCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaBarRelationCtrl);
            this.pharmacodePage.Controls.Add(this.pharmaPlausiFilterLabel);
            this.pharmacodePage.Controls.Add(this.pharmaPlausiFilterCtrl);
            this.pharmacodePage.Controls.Add(this.pharmacodeLabelDirectionLabel);
            this.pharmacodePage.Controls.Add(this.pharmacodeLabelDirectionCtrl);
            SetupNumericParamCtrl(this.pharmaMaxElementWidthCtrl, "pharmaMaxElementWidthCtrl", new System.Drawing.Point(75, 158), 6);
            SetupNumericParamCtrl(this.pharmaMinElementWidthCtrl, "pharmaMinElementWidthCtrl", new System.Drawing.Point(75, 134), 5);
            SetupNumericParamCtrl(this.pharmaGapRelationCtrl, "pharmaGapRelationCtrl", new System.Drawing.Point(75, 110), 4);
            SetupNumericParamCtrl(this.pharmaBarWidthDeltaCtrl, "pharmaBarWidthDeltaCtrl", new System.Drawing.Point(75, 86), 3);
            SetupNumericParamCtrl(this.pharmaBarWidthLimitCtrl, "pharmaBarWidthLimitCtrl", new System.Drawing.Point(75, 62), 2);
            SetupNumericParamCtrl(this.pharmaBarRelationCtrl, "pharmaBarRelationCtrl", new System.Drawing.Point(75, 38), 1);
            SetupLabel(this.pharmaPlausiFilterLabel, "pharmaPlausiFilterLabel", new System.Drawing.Point(75, 187), new System.Drawing.Size(118, 13), 9);
            SetupCheckParamCtrl(this.pharmaPlausiFilterCtrl, "pharmaPlausiFilterCtrl", new System.Drawing.Point(18, 181), 7);
            SetupLabel(this.pharmacodeLabelDirectionLabel, "pharmacodeLabelDirectionLabel", new System.Drawing.Point(75, 19), new System.Drawing.Size(160, 13), 8);
            SetupCheckParamCtrl(this.pharmacodeLabelDirectionCtrl, "pharmacodeLabelDirectionCtrl", new System.Drawing.Point(18, 13), 0);
            // 
            // codeEanAddendumPage
            // 
            SetupPage(this.codeEanAddendumPage, "codeEanAddendumPage", 7, "EAN Addendum", false);
            this.codeEanAddendumPage.Controls.Add(this.codeEanAddendumCheckSumVerifyCtrl);
            this.codeEanAddendumPage.Controls.Add(this.codeEanAddendumCheckSumTransmitCtrl);
            SetupSelectParamCtrl(this.codeEanAddendumCheckSumVerifyCtrl, "codeEanAddendumCheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.codeEanAddendumCheckSumTransmitCtrl, "codeEanAddendumCheckSumTransmitCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // codabarPage
            // 
            SetupPage(this.codabarPage, "codabarPage", 8, "Codabar", false);
            this.codabarPage.Controls.Add(this.codabarStatStopTransmissionLabel);
            this.codabarPage.Controls.Add(this.codabarStatStopTransmissionCtrl);
            this.codabarPage.Controls.Add(this.codabarCheckSumVerifyCtrl);
            this.codabarPage.Controls.Add(this.codabarCheckSumTransmitCtrl);
            SetupLabel(this.codabarStatStopTransmissionLabel, "codabarStatStopTransmissionLabel", new System.Drawing.Point(75, 89), new System.Drawing.Size(174, 13), 3);
            SetupCheckParamCtrl(this.codabarStatStopTransmissionCtrl, "codabarStatStopTransmissionCtrl", new System.Drawing.Point(18, 83), 2);
            SetupSelectParamCtrl(this.codabarCheckSumVerifyCtrl, "codabarCheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.codabarCheckSumTransmitCtrl, "codabarCheckSumTransmitCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // code93Page
            // 
            SetupPage(this.code93Page, "code93Page", 9, "Code 93", false);
            this.code93Page.Controls.Add(this.code93CheckSumVerifyCtrl);
            this.code93Page.Controls.Add(this.code93CheckSumTransmitCtrl);
            SetupSelectParamCtrl(this.code93CheckSumVerifyCtrl, "code93CheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 0);
            SetupSelectParamCtrl(this.code93CheckSumTransmitCtrl, "code93CheckSumTransmitCtrl", new System.Drawing.Point(16, 48), 1);
            // 
            // code2o5IataPage
            // 
            SetupPage(this.code2o5IataPage, "code2o5IataPage", 10, "Code 2/5 IATA", true);
            this.code2o5IataPage.Controls.Add(this.code2o5IataCheckSumVerifyCtrl);
            this.code2o5IataPage.Controls.Add(this.code2o5IataCheckSumModeCtrl);
            this.code2o5IataPage.Controls.Add(this.code2o5IataCheckSumTransCtrl);
            SetupSelectParamCtrl(this.code2o5IataCheckSumVerifyCtrl, "code2o5IataCheckSumVerifyCtrl", new System.Drawing.Point(16, 13), 3);
            this.code2o5IataCheckSumModeCtrl.AutoScroll = true;
            SetupSelectParamCtrl(this.code2o5IataCheckSumModeCtrl, "code2o5IataCheckSumModeCtrl", new System.Drawing.Point(16, 83), 5);
            SetupSelectParamCtrl(this.code2o5IataCheckSumTransCtrl, "code2o5IataCheckSumTransCtrl", new System.Drawing.Point(16, 48), 4);
            // 
            // SymbologiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(600, 300);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.symbologyPropertiesTabCtrl);
            this.Name = "SymbologiesCtrl";
            this.Size = new System.Drawing.Size(700, 320);
            this.symbologyPropertiesTabCtrl.ResumeLayout(false);
            this.code2o5ItfPage.ResumeLayout(false);
            this.code2o5ItfPage.PerformLayout();
            this.code39Page.ResumeLayout(false);
            this.code39Page.PerformLayout();
            this.code32Page.ResumeLayout(false);
            this.code32Page.PerformLayout();
            this.codeUpcE_UpcAPage.ResumeLayout(false);
            this.codeUpcE_UpcAPage.PerformLayout();
            this.codeEan8_13Page.ResumeLayout(false);
            this.codeEan8_13Page.PerformLayout();
            this.code128Ean128Page.ResumeLayout(false);
            this.code128Ean128Page.PerformLayout();
            this.pharmacodePage.ResumeLayout(false);
            this.pharmacodePage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMaxElementWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaMinElementWidthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaGapRelationCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthDeltaCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarWidthLimitCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pharmaBarRelationCtrl.EditCtrl)).EndInit();
            this.codeEanAddendumPage.ResumeLayout(false);
            this.codeEanAddendumPage.PerformLayout();
            this.codabarPage.ResumeLayout(false);
            this.codabarPage.PerformLayout();
            this.code93Page.ResumeLayout(false);
            this.code93Page.PerformLayout();
            this.code2o5IataPage.ResumeLayout(false);
            this.code2o5IataPage.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
