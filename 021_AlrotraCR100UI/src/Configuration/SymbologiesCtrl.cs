/*
 * A WinForms content control that shows a device's per-symbology decoding parameters on tabs and
 * ties each parameter control to the parameter data service through a string Id. The constructor
 * fetches services from the Lookup and reads the device name and version to set the BCL95/BCL92
 * flags. It then names and binds every tab, and either binds or removes the 2/5 IATA tab. While
 * the control has a parent, it places its toolbar button and listens for save and value-change
 * events, which clear the modified marks and reload every bound control. Binding, resetting and
 * updating all use the same device-dependent conditions, so the same controls are touched each
 * time.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;

namespace Alrotra.CR100UI.Configuration
{
    public partial class SymbologiesCtrl : DtmAppContent
    {
        /// <summary>
        /// Service locator given to the constructor; every other service field is read from it only
        /// when it is non-null.
        /// </summary>
        private Lookup _lookup;
        private LeToolStrip _toolStripService;
        /// <summary>
        /// Tool strip items built once by InitializeToolBar and handed to the shared tool strip
        /// each time the control gets a parent.
        /// </summary>
        private ToolStripItemList _toolStripItems;
        private CultureSwitcher _cultureSwitcher;
        /// <summary>
        /// Logger named after the runtime type, so a subclass would log under its own name.
        /// </summary>
        private log4net.ILog _logger;
        private EventClient _eventClient;
        private Telnelin.Common.Data.DataStorage _dataStorage;
        /// <summary>
        /// Navigation tree whose selected node's Tag chooses the tab to show when the control is
        /// attached.
        /// </summary>
        private LeTreeView _treeView;
        private Alrotra.CR100.Parameter.IParameterDataService _dataService;
        /// <summary>
        /// Set from the device type name in the constructor; together with _isBCL92 it gates the
        /// Code 39 conversion mode control and the IATA tab.
        /// </summary>
        private Boolean _isBCL95 = false;
        private Boolean _isBCL92 = false;
        /// <summary>
        /// Version built from the device's dotted version string; only Major and Minor are read in
        /// this class.
        /// </summary>
        private Version _versionInfo;
        /// <summary>
        /// Its SelectedVersion is part of the IATA tab condition; a null value places no limit on
        /// it.
        /// </summary>
        private Alrotra.FDT.CR100DTM.VersionSelection.SelectedVersionStorage _selectedVersionStorage;

        /// <summary>
        /// Call order matters: designer controls must exist before any tab setup, and _dataService
        /// must be fetched before InitializeToolBar, which already asks it for the button text.
        /// </summary>
        public SymbologiesCtrl(Lookup lookup)
        {
            _lookup = lookup;
            // Creates all designer controls; every Initialize method below writes to these fields,
            // so this call must come first.
            InitializeComponent();

            if(null != _lookup)
            {
                _toolStripService = _lookup.LookFor<LeToolStrip>();
                _cultureSwitcher = _lookup.LookFor<CultureSwitcher>();
                _logger = _lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
                _eventClient = _lookup.LookFor<EventClient>();
                _dataStorage = _lookup.LookFor<Telnelin.Common.Data.DataStorage>();
                // The tree comes from the DtmArea's client area; OnParentChanged later reads its
                // selected node.
                _treeView = _lookup.LookFor<DtmArea>().DtmClientArea.NavContent;                
                _dataService = _lookup.LookFor<Alrotra.CR100.Parameter.IParameterDataService>();

                // Determine Device    
                dtmMANAGERWrapper.CdmDTMBase deviceDTM = _lookup.LookFor<dtmMANAGERWrapper.CdmDTMBase>();
                // The version-info name of the device type is the only source for the BCL95 and
                // BCL92 flags.
                String name = deviceDTM.GetDeviceType().GetVerInfo_Name();
                // The patterns hold no regex special characters, so each match is a plain
                // substring test; for example a name containing "BCL 95" or "BCL95" anywhere sets
                // the flag.
                _isBCL95 = Regex.IsMatch(name, "BCL95") || Regex.IsMatch(name, "BCL 95");
                _isBCL92 = Regex.IsMatch(name, "BCL92") || Regex.IsMatch(name, "BCL 92");

                // The version text must have at least four dot-separated numeric parts that fit in
                // a short; for example "1.5" alone would fail at index 3.
                string[] v = deviceDTM.GetDeviceType().GetVerInfo_Version().Split('.');
                _versionInfo = new Version(Convert.ToInt16(v[0]), Convert.ToInt16(v[1]), Convert.ToInt16(v[3]), Convert.ToInt16(v[2]));

                _selectedVersionStorage = _lookup.LookFor<Alrotra.FDT.CR100DTM.VersionSelection.SelectedVersionStorage>();
            }

            // Builds the reset button now; it is only shown once OnParentChanged adds it to the
            // tool strip.
            InitializeToolBar();

            // Each call sets the tab caption and, for each control on that tab, its Id, its label
            // text and its binding; the order of these calls has no effect on the order of the
            // tabs, which the designer sets.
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

            // && binds tighter than ||, so a BCL92 gets the IATA tab whatever its version. A BCL95
            // needs version 1.5 or higher on both the device and the
            // selected version. A null SelectedVersion lets the device version decide alone.
            // ResetAllVaildModifiedStates and UpdateParameterControls repeat this exact condition
            // and touch the IATA controls only when it holds, so all three must change together.
            if( (_isBCL95 && (_versionInfo.Major > 1 || (_versionInfo.Major == 1 && _versionInfo.Minor >= 5)) && (_selectedVersionStorage.SelectedVersion == null || _selectedVersionStorage.SelectedVersion.Major > 1 || (_selectedVersionStorage.SelectedVersion.Major == 1 && _selectedVersionStorage.SelectedVersion.Minor >= 5))) || _isBCL92)
            {
                // Supported with 1.5 and higher
                InitializeTabCode2of5IataSettings();
            }
            else
            {
                // Not supported with lower versions
                symbologyPropertiesTabCtrl.TabPages.Remove(code2o5IataPage);
            }

            // Called last, after every caption and label has been set and after the IATA tab has
            // been kept or removed.
            _cultureSwitcher.ApplyLanguage(this);

            _logger.Debug("Control started");
        }

        /// <summary>
        /// Attaching and detaching are handled here: attaching sets up the toolbar, events, caption
        /// and selected tab, then refreshes the values; detaching removes both event handlers.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (_toolStripItems != null)
                {
                    // Adds the button built in InitializeToolBar to the shared tool strip every
                    // time a parent is set.
                    _toolStripService.Items.AddRange(_toolStripItems.ToArray());
                }
                // This subscription and the one below are paired with the removals in the else
                // branch; keep them matched so handlers do not pile up when the control is
                // detached and attached again.
                _eventClient.OnAfterSave += OnAfterSave;
                _eventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // m_parentAppPanel comes from the base class; its caption gets the resource text
                // for symbology properties.
                m_parentAppPanel.CaptionPanel.Text = Properties.Resources.Symbology_Properties;

                // Select the View from storage
                if (_treeView.SelectedNode.Tag != null)
                {
                    // The Tag must be a boxed int, because the cast throws for any other type; it
                    // indexes the tabs in designer order, from 0 for 2/5 Interleaved upward, with
                    // the IATA page last and absent when it was removed.
                    symbologyPropertiesTabCtrl.SelectedIndex = (int)_treeView.SelectedNode.Tag;
                }
                
                // Modified marks are cleared before the values are reloaded, so the refreshed
                // controls start out unmodified.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                _eventClient.OnAfterSave -= OnAfterSave;
                _eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            // The base handler runs after this control's own attach or detach work.
            base.OnParentChanged(e);
        }
        
        /// <summary>
        /// Creates the control's only toolbar button; the list capacity of 10 is just a starting
        /// size.
        /// </summary>
        private void InitializeToolBar()
        {
            LeToolStripButton btn = null;

            _toolStripItems = new ToolStripItemList(10);

            //reset configuration to factory settings
            btn = new LeToolStripButton();
            // Tooltip text is looked up by key from the data service, the same as every caption
            // and label in this control.
            btn.ToolTipText = _dataService.GetString("reset_to_factory_defaults");
            btn.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            btn.Click += OnResetToFactoryDefaultButtonClick;
            _toolStripItems.Add(btn);
        }

        /// <summary>
        /// Asks the service to restore factory values, then reloads every bound control so the tabs
        /// show them; modified marks are not cleared here.
        /// </summary>
        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            _dataService.ResetToFactoryDefault();
            UpdateParameterControls();
        }

        /// <summary>
        /// Shows the pattern every tab uses: give the control its parameter Id, set its name label
        /// from a text key, then hand it to BindParamCtrl once the Id is in place.
        /// </summary>
        private void InitializeTabCode2of5IntSettings()
        {
            // Tab Text
            this.code2o5ItfPage.Text = _dataService.GetString("code2_5");            

            // Verification
            this.code2o5ItfCheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.2_5_interleaved";
            // The label key is the generic verification key that every symbology shares, while the
            // Id carries the symbology suffix, so each tab shows the same label text for a
            // different parameter.
            this.code2o5ItfCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.code2o5ItfCheckSumVerifyCtrl);

            // Transmission
            this.code2o5ItfCheckSumTransCtrl.Id = "decode.property.check_summ_transmition.2_5_interleaved";
            this.code2o5ItfCheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.code2o5ItfCheckSumTransCtrl);

            // Check-Sum Mode
            this.code2o5ItfCheckSumModeCtrl.Id = "decode.property.check_sum_mode_2_5";
            // Unlike the verification and transmission rows, the mode label uses the control's own
            // Id as its text key.
            this.code2o5ItfCheckSumModeCtrl.ParamNameCtrl.Text = _dataService.GetString(this.code2o5ItfCheckSumModeCtrl.Id);
            _dataService.BindParamCtrl(this.code2o5ItfCheckSumModeCtrl);
        }

        /// <summary>
        /// Same pattern as the 2/5 Interleaved tab, plus a conversion mode row that depends on the
        /// device.
        /// </summary>
        private void InitializeTabCode39Settings()
        {
            // Tab Text
            this.code39Page.Text = _dataService.GetString("code39");

            // Verification
            this.code39CheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.code_39";
            this.code39CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.code39CheckSumVerifyCtrl);

            // Transmission
            this.code39CheckSumTransCtrl.Id = "decode.property.check_summ_transmition.code_39";           
            this.code39CheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.code39CheckSumTransCtrl);

            // The same BCL95-or-BCL92 test guards this control in ResetAllVaildModifiedStates and
            // UpdateParameterControls, so it is never touched unless it was bound here.
            if (_isBCL95 || _isBCL92)
            {
                // Code 39 Conversion Mode, for BCL95 and BCL92
                this.code39ConvModeCtrl.Id = "decode.property.dec_code_39_conv_mode";
                this.code39ConvModeCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.dec_code_39_conv_mode");
                _dataService.BindParamCtrl(this.code39ConvModeCtrl);
            }
            else
            {
                // On other devices the row is hidden and left without an Id or binding.
                this.code39ConvModeCtrl.Visible = false;
            }
        }

        /// <summary>
        /// Code 32 has only the verification and transmission rows.
        /// </summary>
        private void InitializeTabCode32Settings()
        {
            // Tab Text
            this.code32Page.Text = _dataService.GetString("code32");

            // Verification
            this.code32CheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.code_32";
            this.code32CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.code32CheckSumVerifyCtrl);

            // Transmission
            this.code32CheckSumTransCtrl.Id = "decode.property.check_summ_transmition.code_32";             
            this.code32CheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.code32CheckSumTransCtrl);
        }

        /// <summary>
        /// Besides the two shared rows, this tab has a check control whose caption lives in a
        /// separate Label, because the check control is not given a ParamNameCtrl text.
        /// </summary>
        private void InitializeTabCodeUPC_E_A_Settings()
        {
            // Tab Text
            this.codeUpcE_UpcAPage.Text = _dataService.GetString("code_upca_upce");

            // Verification
            this.codeUpcEACheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.upc_e_a";
            this.codeUpcEACheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.codeUpcEACheckSumVerifyCtrl);

            // Transmission
            this.codeUpcEACheckSumTransmitCtrl.Id = "decode.property.check_summ_transmition.upc_e_a";           
            this.codeUpcEACheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.codeUpcEACheckSumTransmitCtrl);

            // Translation into UPC-A
            this.upcTransE2ACtrl.Id = "decode.property.upc_trans_e2a";            
            // The Label, not the check control, gets the text looked up by the control's Id.
            this.upcTransE2ALabel.Text = _dataService.GetString(this.upcTransE2ACtrl.Id);
            _dataService.BindParamCtrl(this.upcTransE2ACtrl);
        }

        /// <summary>
        /// EAN-8/EAN-13 has only the verification and transmission rows.
        /// </summary>
        private void InitializeTabCodeEAN_8_13_Settings()
        {
            // Tab Text
            this.codeEan8_13Page.Text = _dataService.GetString("code_ean_8_13");

            // Verification
            this.codeEan813CheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.ean_8_13";
            this.codeEan813CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.codeEan813CheckSumVerifyCtrl);

            // Transmission
            this.codeEan813CheckSumTransmitCtrl.Id = "decode.property.check_summ_transmition.ean_8_13";            
            this.codeEan813CheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.codeEan813CheckSumTransmitCtrl);
        }

        /// <summary>
        /// Adds a check control for the symbology identifier output; its caption is the separate
        /// Label, as on the UPC tab.
        /// </summary>
        private void InitializeTabCodeEAN128Settings()
        {
            // Tab Text
            this.code128Ean128Page.Text = _dataService.GetString("code_128_ean_128");

            // Verification
            this.code128Ean128CheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.code128_ean128";
            this.code128Ean128CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.code128Ean128CheckSumVerifyCtrl);

            // Transmission
            this.code128Ean128CheckSumTransmitCtrl.Id = "decode.property.check_summ_transmition.code128_ean128";         
            this.code128Ean128CheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.code128Ean128CheckSumTransmitCtrl);

            // Symbology Identifier Output
            this.outputEAN128SymbologyIdCtrl.Id = "decode.property.ean_128_output_symbol_identifier";            
            this.outputEAN128SymbologyIdLabel.Text = _dataService.GetString(this.outputEAN128SymbologyIdCtrl.Id);
            _dataService.BindParamCtrl(this.outputEAN128SymbologyIdCtrl);
        }

        /// <summary>
        /// Binds two check controls (label direction and laser area filter), each captioned by its
        /// own Label, and six numeric controls whose name labels take their text from their own
        /// Ids.
        /// </summary>
        private void InitializeTabPharmacodeSettings()
        {
            // Tab Text
            this.pharmacodePage.Text = _dataService.GetString("code_pharma");

            // Label Direction
            this.pharmacodeLabelDirectionCtrl.Id = "decode.property.pharmacode.pharmacode_label_direction";            
            this.pharmacodeLabelDirectionLabel.Text = _dataService.GetString(this.pharmacodeLabelDirectionCtrl.Id);
            _dataService.BindParamCtrl(this.pharmacodeLabelDirectionCtrl);

            // Bar Relation
            this.pharmaBarRelationCtrl.Id = "decode.property.pharmacode.pharma_bar_relation";           
            this.pharmaBarRelationCtrl.ParamNameCtrl.Text = _dataService.GetString(this.pharmaBarRelationCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaBarRelationCtrl);

            // Bar Width Limit
            this.pharmaBarWidthLimitCtrl.Id = "decode.property.pharmacode.pharma_bar_width_limit";            
            this.pharmaBarWidthLimitCtrl.ParamNameCtrl.Text = _dataService.GetString(this.pharmaBarWidthLimitCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaBarWidthLimitCtrl);

            // Bar Width Delta
            this.pharmaBarWidthDeltaCtrl.Id = "decode.property.pharmacode.pharma_bar_width_delta";            
            this.pharmaBarWidthDeltaCtrl.ParamNameCtrl.Text = _dataService.GetString(this.pharmaBarWidthDeltaCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaBarWidthDeltaCtrl);

            // Gap Relation
            this.pharmaGapRelationCtrl.Id = "decode.property.pharmacode.pharma_ptx_gap_relation";          
            this.pharmaGapRelationCtrl.ParamNameCtrl.Text = _dataService.GetString(this.pharmaGapRelationCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaGapRelationCtrl);

            // Min Element Width
            this.pharmaMinElementWidthCtrl.Id = "decode.property.pharmacode.pharma_min_elem_width";
            this.pharmaMinElementWidthCtrl.ParamNameCtrl.Text = _dataService.GetString(this.pharmaMinElementWidthCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaMinElementWidthCtrl);

            // Max Element Width
            this.pharmaMaxElementWidthCtrl.Id = "decode.property.pharmacode.pharma_max_elem_width";            
            this.pharmaMaxElementWidthCtrl.ParamNameCtrl.Text = _dataService.GetString(this.pharmaMaxElementWidthCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaMaxElementWidthCtrl);

            // Laser Area Filter
            this.pharmaPlausiFilterCtrl.Id = "decode.property.pharmacode.pharma_plausi_laser_area_filter";
            this.pharmaPlausiFilterLabel.Text = _dataService.GetString(this.pharmaPlausiFilterCtrl.Id);
            _dataService.BindParamCtrl(this.pharmaPlausiFilterCtrl);
        }

        /// <summary>
        /// The addendum tab uses the ean_upc_add suffix for both its Ids.
        /// </summary>
        private void InitializeTabEANAddSettings()
        {
             // Tab Text
            this.codeEanAddendumPage.Text = _dataService.GetString("code_ean_add");
            
            // Verification
            this.codeEanAddendumCheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.ean_upc_add";            
            this.codeEanAddendumCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.codeEanAddendumCheckSumVerifyCtrl);

            // Transmission
            this.codeEanAddendumCheckSumTransmitCtrl.Id = "decode.property.check_summ_transmition.ean_upc_add";
            this.codeEanAddendumCheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.codeEanAddendumCheckSumTransmitCtrl);
        }

        /// <summary>
        /// Adds the start/stop transmission check control, captioned by its own Label.
        /// </summary>
        private void InitializeTabCodabarSettings()
        {
            // Tab Text
            this.codabarPage.Text = _dataService.GetString("code_codabar");

            // Verification
            this.codabarCheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.codabar";            
            this.codabarCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.codabarCheckSumVerifyCtrl);

            // Transmission
            this.codabarCheckSumTransmitCtrl.Id = "decode.property.check_summ_transmition.codabar";           
            this.codabarCheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.codabarCheckSumTransmitCtrl);

            // Start- / Stop-Transmission
            this.codabarStatStopTransmissionCtrl.Id = "decode.property.ss_codabar_transmission";                
            this.codabarStatStopTransmissionLabel.Text = _dataService.GetString(this.codabarStatStopTransmissionCtrl.Id);
            _dataService.BindParamCtrl(this.codabarStatStopTransmissionCtrl);
        }

        /// <summary>
        /// Code 93 has only the verification and transmission rows.
        /// </summary>
        private void InitializeTabCod93Settings()
        {
            // Tab Text
            this.code93Page.Text = _dataService.GetString("code_93");

            // Verification
            this.code93CheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.code_93";
            this.code93CheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
            _dataService.BindParamCtrl(this.code93CheckSumVerifyCtrl);

            // Transmission
            this.code93CheckSumTransmitCtrl.Id = "decode.property.check_summ_transmition.code_93";           
            this.code93CheckSumTransmitCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
            _dataService.BindParamCtrl(this.code93CheckSumTransmitCtrl);
        }

        /// <summary>
        /// Only called when the constructor's IATA condition holds; the try block keeps a failure
        /// in text lookup or binding from stopping the constructor.
        /// </summary>
        private void InitializeTabCode2of5IataSettings()
        {
            try
            {
                // Tab Text
                this.code2o5IataPage.Text = _dataService.GetString("code_2_5_iata");
            
                // Verification
                this.code2o5IataCheckSumVerifyCtrl.Id = "decode.property.check_summ_verification.2_5_iata";
                this.code2o5IataCheckSumVerifyCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_verification");
                _dataService.BindParamCtrl(this.code2o5IataCheckSumVerifyCtrl);

                // Transmission
                this.code2o5IataCheckSumTransCtrl.Id = "decode.property.check_summ_transmition.2_5_iata";
                this.code2o5IataCheckSumTransCtrl.ParamNameCtrl.Text = _dataService.GetString("decode.property.check_summ_transmition");
                _dataService.BindParamCtrl(this.code2o5IataCheckSumTransCtrl);

                // Check-Sum Mode
                this.code2o5IataCheckSumModeCtrl.Id = "decode.property.check_sum_mode_2_5_iata";
                this.code2o5IataCheckSumModeCtrl.ParamNameCtrl.Text = _dataService.GetString(this.code2o5IataCheckSumModeCtrl.Id);
                _dataService.BindParamCtrl(this.code2o5IataCheckSumModeCtrl);
            }

            // This must be needed for commands that are not released officially
            // will never shown for standart installation
            catch (Exception)
            {
                // Any exception from the lines above ends up here; controls bound before the
                // failure keep their binding.
                this.code2o5IataPage.Hide();
            }
        }

        /// <summary>
        /// After a save, the saved state counts as the new baseline: modified marks are cleared
        /// first, then the values are reloaded.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Clears the modified mark on every bound control; the conversion mode and IATA controls
        /// are covered only under the same conditions that bound them in the constructor.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            code2o5ItfCheckSumVerifyCtrl.ParamStatus.Modified = false;
            code2o5ItfCheckSumTransCtrl.ParamStatus.Modified = false;
            code2o5ItfCheckSumModeCtrl.ParamStatus.Modified = false;

            code39CheckSumVerifyCtrl.ParamStatus.Modified = false;
            code39CheckSumTransCtrl.ParamStatus.Modified = false;

            // Must match the test in InitializeTabCode39Settings so the unbound, hidden control is
            // skipped.
            if (_isBCL95 || _isBCL92)
            {
                code39ConvModeCtrl.ParamStatus.Modified = false;
            }

            // Supported with 1.5 and higher
            if ((_isBCL95 && (_versionInfo.Major > 1 || (_versionInfo.Major == 1 && _versionInfo.Minor >= 5)) && (_selectedVersionStorage.SelectedVersion == null || _selectedVersionStorage.SelectedVersion.Major > 1 || (_selectedVersionStorage.SelectedVersion.Major == 1 && _selectedVersionStorage.SelectedVersion.Minor >= 5))) || _isBCL92)
            {
                // Mirrors the constructor's IATA condition; if the page was removed, these
                // controls are never touched.
                code2o5IataCheckSumModeCtrl.ParamStatus.Modified = false;
                code2o5IataCheckSumTransCtrl.ParamStatus.Modified = false;
                code2o5IataCheckSumVerifyCtrl.ParamStatus.Modified = false;
            }

            // The remaining lines have no order dependency; each clears one control, and the set
            // must match the controls bound by the Initialize methods.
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

            codeEanAddendumCheckSumVerifyCtrl.ParamStatus.Modified = false;
            // The Code 128 identifier control is cleared here among the addendum rows; position
            // has no effect.
            outputEAN128SymbologyIdCtrl.ParamStatus.Modified = false;
            codeEanAddendumCheckSumTransmitCtrl.ParamStatus.Modified = false;

            codabarCheckSumVerifyCtrl.ParamStatus.Modified = false;
            codabarCheckSumTransmitCtrl.ParamStatus.Modified = false;
            codabarStatStopTransmissionCtrl.ParamStatus.Modified = false;
            
            code93CheckSumVerifyCtrl.ParamStatus.Modified = false;
            code93CheckSumTransmitCtrl.ParamStatus.Modified = false;
        }

        /// <summary>
        /// Raised by the event client whenever a parameter value changes; every bound control is
        /// reloaded, not just the one that changed.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Reloads each bound control's value from the data service, covering the same controls as
        /// ResetAllVaildModifiedStates and using the same device conditions.
        /// </summary>
        private void UpdateParameterControls()
        {
            _dataService.UpdateParamCtrl(this.code2o5ItfCheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.code2o5ItfCheckSumTransCtrl);

            _dataService.UpdateParamCtrl(this.code39CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.code39CheckSumTransCtrl);

            // Same guard as in binding and resetting, so the hidden conversion mode control is
            // never updated.
            if (_isBCL95 || _isBCL92)
            {
                _dataService.UpdateParamCtrl(this.code39ConvModeCtrl);
            }

            // Supported with 1.5 and higher
            if ((_isBCL95 && (_versionInfo.Major > 1 || (_versionInfo.Major == 1 && _versionInfo.Minor >= 5)) && (_selectedVersionStorage.SelectedVersion == null || _selectedVersionStorage.SelectedVersion.Major > 1 || (_selectedVersionStorage.SelectedVersion.Major == 1 && _selectedVersionStorage.SelectedVersion.Minor >= 5))) || _isBCL92)
            {
                // Under the same IATA condition as the constructor, matching the controls it
                // bound.
                _dataService.UpdateParamCtrl(this.code2o5IataCheckSumModeCtrl);
                _dataService.UpdateParamCtrl(this.code2o5IataCheckSumTransCtrl);
                _dataService.UpdateParamCtrl(this.code2o5IataCheckSumVerifyCtrl);
            }

            _dataService.UpdateParamCtrl(this.code32CheckSumTransCtrl);
            _dataService.UpdateParamCtrl(this.code32CheckSumVerifyCtrl);

            _dataService.UpdateParamCtrl(this.codeUpcEACheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.codeUpcEACheckSumTransmitCtrl);
            // The 2/5 Interleaved mode control is updated here among the UPC rows; the order of
            // these calls does not matter.
            _dataService.UpdateParamCtrl(this.code2o5ItfCheckSumModeCtrl);
            _dataService.UpdateParamCtrl(this.upcTransE2ACtrl);

            _dataService.UpdateParamCtrl(this.pharmacodeLabelDirectionCtrl);
            _dataService.UpdateParamCtrl(this.pharmaBarRelationCtrl);
            _dataService.UpdateParamCtrl(this.pharmaBarWidthLimitCtrl);
            _dataService.UpdateParamCtrl(this.pharmaBarWidthDeltaCtrl);
            _dataService.UpdateParamCtrl(this.pharmaGapRelationCtrl);
            _dataService.UpdateParamCtrl(this.pharmaPlausiFilterCtrl);
            _dataService.UpdateParamCtrl(this.pharmaMinElementWidthCtrl);
            _dataService.UpdateParamCtrl(this.pharmaMaxElementWidthCtrl);

            _dataService.UpdateParamCtrl(this.codeEan813CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.codeEan813CheckSumTransmitCtrl);

            _dataService.UpdateParamCtrl(this.code128Ean128CheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.code128Ean128CheckSumTransmitCtrl);
            // Updates the Code 128 identifier check control along with the other two rows of its
            // tab.
            _dataService.UpdateParamCtrl(this.outputEAN128SymbologyIdCtrl);

            _dataService.UpdateParamCtrl(this.codeEanAddendumCheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.codeEanAddendumCheckSumTransmitCtrl);

            _dataService.UpdateParamCtrl(this.codabarCheckSumVerifyCtrl);
            _dataService.UpdateParamCtrl(this.codabarCheckSumTransmitCtrl);
            _dataService.UpdateParamCtrl(this.codabarStatStopTransmissionCtrl);
            
            _dataService.UpdateParamCtrl(this.code93CheckSumVerifyCtrl);
            // Last of the fixed set; a control added to any tab must also be added here and in
            // ResetAllVaildModifiedStates.
            _dataService.UpdateParamCtrl(this.code93CheckSumTransmitCtrl);
        }       
    }
}
