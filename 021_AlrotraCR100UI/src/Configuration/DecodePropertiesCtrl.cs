/*
 * A settings page for common decode properties, with seven numeric parameter editors and two
 * checkbox parameters. The constructor resolves services from the lookup, gives each editor a
 * parameter id, label text and data binding, and stores it in a dictionary keyed by that id. When
 * the page is attached to a parent, it adds its toolbar button, subscribes to the save and
 * value-changed events, clears the modified flags and reloads every value. When it is detached, it
 * unsubscribes from both events. The toolbar's reset button restores factory defaults through the
 * data service and then reloads the editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.Services;
using log4net;
using System.Diagnostics;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary.Properties;
using Telnelin.LogService;

using Alrotra.CR100.Parameter;

namespace Alrotra.CR100UI.Configuration
{
    public class DecodePropertiesCtrl : DtmAppContent
    {
        /// <summary>
        /// Service locator from which the constructor resolves every other service by type.
        /// </summary>
        private Lookup lookup;
        private LeToolStrip toolStripService;
        private ToolStripItemList toolStripItems;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private LeTreeView treeView;
        /// <summary>
        /// Supplies localized strings and binds, refreshes and resets the parameter editors. Both
        /// the toolbar and the group box setup depend on it.
        /// </summary>
        private IParameterDataService dataService;

        /// <summary>
        /// Every bound parameter editor, keyed by its parameter id. Both refresh loops walk this
        /// collection, so an editor left out of it is never refreshed or reset.
        /// </summary>
        private Dictionary<string, Control> parameterControls; 

        public DecodePropertiesCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            parameterControls = new Dictionary<string, Control>();

            // Must run before InitializeCommonPropertiesGroupBox, because the editors that method
            // configures are created here.
            InitializeComponent();

            // With a null lookup no service is resolved, and every service field stays null.
            if (null != this.lookup)
            {
                toolStripService = this.lookup.LookFor<LeToolStrip>();
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                dataStorage = this.lookup.LookFor<DataStorage>();
                treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;

                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            // Both setup calls read dataService, so they must come after it is resolved above.
            InitializeToolBar();
            InitializeCommonPropertiesGroupBox();

            // Runs after the group box is filled so that the language is applied to every child
            // control.
            cultureSwitcher.ApplyLanguage(this);

            logger.Debug("Control started");
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                // The items are built once in the constructor and added to the shared tool strip
                // on each attach.
                if (null != toolStripItems)
                {
                    toolStripService.Items.AddRange(toolStripItems.ToArray());
                }

                // Subscriptions are made on attach and removed on detach, so a detached page
                // receives no save or value-changed callbacks.
                eventClient.OnAfterSave += OnAfterSave;
                eventClient.OnParameterValueChanged += OnParmeterValueChanged;

                m_parentAppPanel.CaptionPanel.Text = "Decode - Common Properties";

                // Flags are cleared before values are reloaded, so a freshly shown page starts
                // with no editor marked as modified.
                ResetAllVaildModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave -= OnAfterSave;
                eventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void InitializeToolBar()
        {
            LeToolStripButton buttonImage = null;

            // Capacity of 10, but only one button is added below.
            toolStripItems = new ToolStripItemList(10);

            buttonImage = new LeToolStripButton();
            buttonImage.ToolTipText = dataService.GetString("reset_to_factory_defaults");
            buttonImage.Image = Resources.ResetDevice32;
            buttonImage.Click += new EventHandler(OnResetToFactoryDefaultButtonClick);
            toolStripItems.Add(buttonImage);
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            dataService.ResetToFactoryDefault();

            // Reloads each editor so that it shows the restored default values.
            UpdateParameterControls();
        }

        private void InitializeCommonPropertiesGroupBox()
        {
            decodeProperteisGroupBox.Text = dataService.GetString("decode.property");

            // Each block sets Id first, because the label lookup, the binding and the dictionary
            // key all read it. Dictionary.Add throws ArgumentException if two editors share an id.
            quietZoneSizeCtrl.Id = "decode.property.ptx_quiet_zone_size";
            quietZoneSizeCtrl.ParamNameCtrl.Text =
                dataService.GetString(quietZoneSizeCtrl.Id);
            dataService.BindParamCtrl(quietZoneSizeCtrl);
            parameterControls.Add(quietZoneSizeCtrl.Id, quietZoneSizeCtrl);


            maxElementRelationCtrl.Id = "decode.property.max_element_relation";
            maxElementRelationCtrl.ParamNameCtrl.Text = 
                dataService.GetString(maxElementRelationCtrl.Id);
            dataService.BindParamCtrl(maxElementRelationCtrl);
            parameterControls.Add(maxElementRelationCtrl.Id, maxElementRelationCtrl);


            maxInterCharGapCtrl.Id = "decode.property.scn_max_inter_char_gap";
            maxInterCharGapCtrl.ParamNameCtrl.Text =
                dataService.GetString(maxInterCharGapCtrl.Id);
            dataService.BindParamCtrl(maxInterCharGapCtrl);
            parameterControls.Add(maxInterCharGapCtrl.Id, maxInterCharGapCtrl);


            maxWidthVariationCtrl.Id = "decode.property.scn_max_width_variation";
            maxWidthVariationCtrl.ParamNameCtrl.Text =
                dataService.GetString(maxWidthVariationCtrl.Id);
            dataService.BindParamCtrl(maxWidthVariationCtrl);
            parameterControls.Add(maxWidthVariationCtrl.Id, maxWidthVariationCtrl);


            scansBetweenInfoCtrl.Id = "decode.property.scans_between_labels";
            scansBetweenInfoCtrl.ParamNameCtrl.Text =
                dataService.GetString(scansBetweenInfoCtrl.Id);
            dataService.BindParamCtrl(scansBetweenInfoCtrl);
            parameterControls.Add(scansBetweenInfoCtrl.Id, scansBetweenInfoCtrl);


            patternPositionTolreanceCtrl.Id = "decode.property.pattern_position_tolerance";
            patternPositionTolreanceCtrl.ParamNameCtrl.Text =
                dataService.GetString(patternPositionTolreanceCtrl.Id);
            dataService.BindParamCtrl(patternPositionTolreanceCtrl);
            parameterControls.Add(patternPositionTolreanceCtrl.Id, patternPositionTolreanceCtrl);


            equalScansCtrl.Id = "decode.property.equal_decode_result";
            equalScansCtrl.ParamNameCtrl.Text =
                dataService.GetString(equalScansCtrl.Id);
            dataService.BindParamCtrl(equalScansCtrl);
            parameterControls.Add(equalScansCtrl.Id, equalScansCtrl);


            noTimeCorrelationCtrl.Id = "decode.property.no_time_correlation";
            // The checkbox editors take their text on a separate Label placed beside them in the
            // designer, not on ParamNameCtrl.
            noTimeCorrelationLabel.Text = dataService.GetString(noTimeCorrelationCtrl.Id);
            dataService.BindParamCtrl(noTimeCorrelationCtrl);
            parameterControls.Add(noTimeCorrelationCtrl.Id, noTimeCorrelationCtrl);

            
            noPositionCorrelationCtrl.Id = "decode.property.no_position_correlation";
            noPositionCorrelationLabel.Text = dataService.GetString(noPositionCorrelationCtrl.Id);
            dataService.BindParamCtrl(noPositionCorrelationCtrl);
            parameterControls.Add(noPositionCorrelationCtrl.Id, noPositionCorrelationCtrl);

        }

        /// <summary>
        /// Runs after a save. It clears the modified markers and then reloads all values, in the
        /// same order as on attach.
        /// </summary>
        private void OnAfterSave()
        {
            ResetAllVaildModifiedStates();
            UpdateParameterControls();
        }

        /// <summary>
        /// Only NumericParamCtrl and CheckParamCtrl carry a ParamStatus. A control of any other
        /// type in the dictionary is passed over.
        /// </summary>
        private void ResetAllVaildModifiedStates()
        {
            foreach (Control c in parameterControls.Values)
            {
                NumericParamCtrl numParamCtrl = c as NumericParamCtrl;
                if (null != numParamCtrl)
                {
                    numParamCtrl.ParamStatus.Modified = false;
                }

                CheckParamCtrl checkParamCtrl = c as CheckParamCtrl;
                if (null != checkParamCtrl)
                {
                    checkParamCtrl.ParamStatus.Modified = false;
                }
            }

        }

        /// <summary>
        /// Any parameter value change reloads every editor on the page, not only the one that
        /// changed.
        /// </summary>
        private void OnParmeterValueChanged()
        {
            UpdateParameterControls();
        }

        private void UpdateParameterControls()
        {
            // Each as-cast gives the call the concrete editor type. A control that matches neither
            // cast is skipped.
            foreach (Control c in parameterControls.Values)
            {
                NumericParamCtrl numParamCtrl = c as NumericParamCtrl;
                if (null != numParamCtrl)
                {
                    dataService.UpdateParamCtrl(numParamCtrl);
                }

                CheckParamCtrl checkParamCtrl = c as CheckParamCtrl;
                if (null != checkParamCtrl)
                {
                    dataService.UpdateParamCtrl(checkParamCtrl);
                }
            }

        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from a finalizer, and managed components are
            // left untouched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.decodeProperteisGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.noPositionCorrelationLabel = new System.Windows.Forms.Label();
            this.noTimeCorrelationCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.noTimeCorrelationLabel = new System.Windows.Forms.Label();
            this.noPositionCorrelationCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.quietZoneSizeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxElementRelationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxWidthVariationCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxInterCharGapCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.scansBetweenInfoCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.patternPositionTolreanceCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.equalScansCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.decodeProperteisGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quietZoneSizeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxElementRelationCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxWidthVariationCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxInterCharGapCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansBetweenInfoCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternPositionTolreanceCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.equalScansCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // decodeProperteisGroupBox
            // 
            this.decodeProperteisGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decodeProperteisGroupBox.Controls.Add(this.noPositionCorrelationLabel);
            this.decodeProperteisGroupBox.Controls.Add(this.noTimeCorrelationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.noTimeCorrelationLabel);
            this.decodeProperteisGroupBox.Controls.Add(this.noPositionCorrelationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.quietZoneSizeCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxElementRelationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxWidthVariationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxInterCharGapCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.scansBetweenInfoCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.patternPositionTolreanceCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.equalScansCtrl);
            this.decodeProperteisGroupBox.Location = new System.Drawing.Point(10, 10);
            this.decodeProperteisGroupBox.Name = "decodeProperteisGroupBox";
            this.decodeProperteisGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.decodeProperteisGroupBox.Size = new System.Drawing.Size(680, 310);
            this.decodeProperteisGroupBox.TabIndex = 0;
            this.decodeProperteisGroupBox.Text = "decodeProperties";
            // 
            // noPositionCorrelationLabel
            // 
            this.noPositionCorrelationLabel.AutoSize = true;
            this.noPositionCorrelationLabel.Location = new System.Drawing.Point(62, 278);
            this.noPositionCorrelationLabel.Name = "noPositionCorrelationLabel";
            this.noPositionCorrelationLabel.Size = new System.Drawing.Size(132, 13);
            this.noPositionCorrelationLabel.TabIndex = 10;
            this.noPositionCorrelationLabel.Text = "noPositionCorrelationLabel";
            // 
            // noTimeCorrelationCtrl
            // 
            this.noTimeCorrelationCtrl.AutoSize = true;
            this.noTimeCorrelationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.noTimeCorrelationCtrl.Location = new System.Drawing.Point(5, 242);
            this.noTimeCorrelationCtrl.Name = "noTimeCorrelationCtrl";
            this.noTimeCorrelationCtrl.Size = new System.Drawing.Size(51, 24);
            this.noTimeCorrelationCtrl.TabIndex = 7;
            // 
            // noTimeCorrelationLabel
            // 
            this.noTimeCorrelationLabel.AutoSize = true;
            this.noTimeCorrelationLabel.Location = new System.Drawing.Point(62, 248);
            this.noTimeCorrelationLabel.Name = "noTimeCorrelationLabel";
            this.noTimeCorrelationLabel.Size = new System.Drawing.Size(118, 13);
            this.noTimeCorrelationLabel.TabIndex = 9;
            this.noTimeCorrelationLabel.Text = "noTimeCorrelationLabel";
            // 
            // noPositionCorrelationCtrl
            // 
            this.noPositionCorrelationCtrl.AutoSize = true;
            this.noPositionCorrelationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.noPositionCorrelationCtrl.Location = new System.Drawing.Point(5, 272);
            this.noPositionCorrelationCtrl.Name = "noPositionCorrelationCtrl";
            this.noPositionCorrelationCtrl.Size = new System.Drawing.Size(51, 24);
            this.noPositionCorrelationCtrl.TabIndex = 8;
            // 
            // quietZoneSizeCtrl
            // 
            this.quietZoneSizeCtrl.AutoSize = true;
            this.quietZoneSizeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.quietZoneSizeCtrl.BindHelpToControl = true;
            // 
            // quietZoneSizeCtrl.EditCtrl
            // 
            this.quietZoneSizeCtrl.EditCtrl.AutoSelect = true;
            this.quietZoneSizeCtrl.EditCtrl.AutoSize = true;
            this.quietZoneSizeCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.quietZoneSizeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.quietZoneSizeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.quietZoneSizeCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.quietZoneSizeCtrl.EditCtrl.TabIndex = 4;
            this.quietZoneSizeCtrl.Location = new System.Drawing.Point(62, 32);
            this.quietZoneSizeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.quietZoneSizeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.quietZoneSizeCtrl.Name = "quietZoneSizeCtrl";
            this.quietZoneSizeCtrl.ParamCtrlEnabled = true;
            this.quietZoneSizeCtrl.ParamStatusLeft = 242;
            this.quietZoneSizeCtrl.Size = new System.Drawing.Size(559, 24);
            this.quietZoneSizeCtrl.TabIndex = 0;
            // 
            // maxElementRelationCtrl
            // 
            this.maxElementRelationCtrl.AutoSize = true;
            this.maxElementRelationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxElementRelationCtrl.BindHelpToControl = true;
            // 
            // maxElementRelationCtrl.EditCtrl
            // 
            this.maxElementRelationCtrl.EditCtrl.AutoSelect = true;
            this.maxElementRelationCtrl.EditCtrl.AutoSize = true;
            this.maxElementRelationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.maxElementRelationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxElementRelationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxElementRelationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.maxElementRelationCtrl.EditCtrl.TabIndex = 4;
            this.maxElementRelationCtrl.Location = new System.Drawing.Point(62, 62);
            this.maxElementRelationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxElementRelationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxElementRelationCtrl.Name = "maxElementRelationCtrl";
            this.maxElementRelationCtrl.ParamCtrlEnabled = true;
            this.maxElementRelationCtrl.ParamStatusLeft = 242;
            this.maxElementRelationCtrl.Size = new System.Drawing.Size(559, 24);
            this.maxElementRelationCtrl.TabIndex = 1;
            // 
            // maxWidthVariationCtrl
            // 
            this.maxWidthVariationCtrl.AutoSize = true;
            this.maxWidthVariationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxWidthVariationCtrl.BindHelpToControl = true;
            // 
            // maxWidthVariationCtrl.EditCtrl
            // 
            this.maxWidthVariationCtrl.EditCtrl.AutoSelect = true;
            this.maxWidthVariationCtrl.EditCtrl.AutoSize = true;
            this.maxWidthVariationCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.maxWidthVariationCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxWidthVariationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxWidthVariationCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.maxWidthVariationCtrl.EditCtrl.TabIndex = 4;
            this.maxWidthVariationCtrl.Location = new System.Drawing.Point(62, 92);
            this.maxWidthVariationCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxWidthVariationCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxWidthVariationCtrl.Name = "maxWidthVariationCtrl";
            this.maxWidthVariationCtrl.ParamCtrlEnabled = true;
            this.maxWidthVariationCtrl.ParamStatusLeft = 242;
            this.maxWidthVariationCtrl.Size = new System.Drawing.Size(559, 24);
            this.maxWidthVariationCtrl.TabIndex = 2;
            // 
            // maxInterCharGapCtrl
            // 
            this.maxInterCharGapCtrl.AutoSize = true;
            this.maxInterCharGapCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxInterCharGapCtrl.BindHelpToControl = true;
            // 
            // maxInterCharGapCtrl.EditCtrl
            // 
            this.maxInterCharGapCtrl.EditCtrl.AutoSelect = true;
            this.maxInterCharGapCtrl.EditCtrl.AutoSize = true;
            this.maxInterCharGapCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.maxInterCharGapCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxInterCharGapCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxInterCharGapCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.maxInterCharGapCtrl.EditCtrl.TabIndex = 4;
            this.maxInterCharGapCtrl.Location = new System.Drawing.Point(62, 122);
            this.maxInterCharGapCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxInterCharGapCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxInterCharGapCtrl.Name = "maxInterCharGapCtrl";
            this.maxInterCharGapCtrl.ParamCtrlEnabled = true;
            this.maxInterCharGapCtrl.ParamStatusLeft = 242;
            this.maxInterCharGapCtrl.Size = new System.Drawing.Size(559, 24);
            this.maxInterCharGapCtrl.TabIndex = 3;
            // 
            // scansBetweenInfoCtrl
            // 
            this.scansBetweenInfoCtrl.AutoSize = true;
            this.scansBetweenInfoCtrl.BackColor = System.Drawing.Color.Transparent;
            this.scansBetweenInfoCtrl.BindHelpToControl = true;
            // 
            // scansBetweenInfoCtrl.EditCtrl
            // 
            this.scansBetweenInfoCtrl.EditCtrl.AutoSelect = true;
            this.scansBetweenInfoCtrl.EditCtrl.AutoSize = true;
            this.scansBetweenInfoCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.scansBetweenInfoCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scansBetweenInfoCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.scansBetweenInfoCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.scansBetweenInfoCtrl.EditCtrl.TabIndex = 4;
            this.scansBetweenInfoCtrl.Location = new System.Drawing.Point(62, 152);
            this.scansBetweenInfoCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.scansBetweenInfoCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.scansBetweenInfoCtrl.Name = "scansBetweenInfoCtrl";
            this.scansBetweenInfoCtrl.ParamCtrlEnabled = true;
            this.scansBetweenInfoCtrl.ParamStatusLeft = 242;
            this.scansBetweenInfoCtrl.Size = new System.Drawing.Size(559, 24);
            this.scansBetweenInfoCtrl.TabIndex = 4;
            // 
            // patternPositionTolreanceCtrl
            // 
            this.patternPositionTolreanceCtrl.AutoSize = true;
            this.patternPositionTolreanceCtrl.BackColor = System.Drawing.Color.Transparent;
            this.patternPositionTolreanceCtrl.BindHelpToControl = true;
            // 
            // patternPositionTolreanceCtrl.EditCtrl
            // 
            this.patternPositionTolreanceCtrl.EditCtrl.AutoSelect = true;
            this.patternPositionTolreanceCtrl.EditCtrl.AutoSize = true;
            this.patternPositionTolreanceCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.patternPositionTolreanceCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.patternPositionTolreanceCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.patternPositionTolreanceCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.patternPositionTolreanceCtrl.EditCtrl.TabIndex = 4;
            this.patternPositionTolreanceCtrl.Location = new System.Drawing.Point(62, 182);
            this.patternPositionTolreanceCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.patternPositionTolreanceCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.patternPositionTolreanceCtrl.Name = "patternPositionTolreanceCtrl";
            this.patternPositionTolreanceCtrl.ParamCtrlEnabled = true;
            this.patternPositionTolreanceCtrl.ParamStatusLeft = 242;
            this.patternPositionTolreanceCtrl.Size = new System.Drawing.Size(559, 24);
            this.patternPositionTolreanceCtrl.TabIndex = 5;
            // 
            // equalScansCtrl
            // 
            this.equalScansCtrl.AutoSize = true;
            this.equalScansCtrl.BackColor = System.Drawing.Color.Transparent;
            this.equalScansCtrl.BindHelpToControl = true;
            // 
            // equalScansCtrl.EditCtrl
            // 
            this.equalScansCtrl.EditCtrl.AutoSelect = true;
            this.equalScansCtrl.EditCtrl.AutoSize = true;
            this.equalScansCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.equalScansCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.equalScansCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.equalScansCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.equalScansCtrl.EditCtrl.TabIndex = 4;
            this.equalScansCtrl.Location = new System.Drawing.Point(62, 212);
            this.equalScansCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.equalScansCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.equalScansCtrl.Name = "equalScansCtrl";
            this.equalScansCtrl.ParamCtrlEnabled = true;
            this.equalScansCtrl.ParamStatusLeft = 242;
            this.equalScansCtrl.Size = new System.Drawing.Size(559, 24);
            this.equalScansCtrl.TabIndex = 6;
            // 
            // DecodePropertiesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(560, 330);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.decodeProperteisGroupBox);
            this.Name = "DecodePropertiesCtrl";
            this.Size = new System.Drawing.Size(700, 330);
            this.decodeProperteisGroupBox.ResumeLayout(false);
            this.decodeProperteisGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.quietZoneSizeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxElementRelationCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxWidthVariationCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxInterCharGapCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scansBetweenInfoCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.patternPositionTolreanceCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.equalScansCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent. Their ids, texts and bindings are assigned later in
        /// InitializeCommonPropertiesGroupBox.
        /// </summary>
        private LeGroupBox decodeProperteisGroupBox;
        private NumericParamCtrl quietZoneSizeCtrl;
        private NumericParamCtrl maxElementRelationCtrl;
        private NumericParamCtrl maxWidthVariationCtrl;
        private NumericParamCtrl maxInterCharGapCtrl;
        private NumericParamCtrl scansBetweenInfoCtrl;
        private NumericParamCtrl patternPositionTolreanceCtrl;
        private NumericParamCtrl equalScansCtrl;
        private Label noTimeCorrelationLabel;
        private CheckParamCtrl noTimeCorrelationCtrl;
        private CheckParamCtrl noPositionCorrelationCtrl;
        private Label noPositionCorrelationLabel;
    }
}
