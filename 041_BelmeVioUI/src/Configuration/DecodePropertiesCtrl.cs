/*
 * Shows five numeric decoder parameters in one group box, binds each one to the parameter data
 * service by its string Id, and keeps the shown values in step with that service. The constructor
 * takes its services from the lookup, builds the child controls, then labels and binds them and
 * records them by Id. While the control has a parent, it listens for save and value-change events
 * and refreshes every registered control. When it is detached, it stops listening. A toolbar
 * button resets the parameters to factory defaults and refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.I18N;
using log4net;
using Telnelin.LogService;
using Telnelin.UIControlLibrary;
using Telnelin.Services;
using Telnelin.Common.Data;
using Ixmerix.UIControlLibrary;
using BelmeVio.Parameter;

namespace BelmeVioUI.Configuration
{
	public class DecodePropertiesCtrl : DtmAppContent
	{
		/// <summary>
		/// ServiceLocator will be stored here
		/// </summary>
		private readonly Lookup lookup;

		/// <summary>
		/// toolstrip service
		/// </summary>
		private readonly LeToolStrip toolStripService;

		/// <summary>
		/// List of toolstrip items (ToolStripButton or ToolStripCombobox ..)
		/// </summary>
		private ToolStripItemList toolStripItems;

		/// <summary>
		/// CultureSwitcher is necessary to switch culture of the program
		/// </summary>
		private readonly CultureSwitcher cultureSwitcher;

		/// <summary>
		/// To write logging of the programm
		/// </summary>
		private readonly ILog logger;

		/// <summary>
		/// This class watches events and notifies registered observers
		/// </summary>
		private readonly EventClient eventClient;

		/// <summary>
		/// DataStorage is the dataCore of the project, here are all dates
		/// </summary>
		private DataStorage dataStorage;

		/// <summary>
		/// TreeView of the GUI
		/// </summary>
		private LeTreeView treeView;
        private readonly IParameterDataService dataService;
        /// <summary>
        /// Registered parameter controls keyed by their Id; the refresh and reset loops walk only
        /// these values, so a control that is not added here is never updated.
        /// </summary>
        private readonly Dictionary<string, Control> parameterControls;

        private IContainer components;
        private LeGroupBox decodeProperteisGroupBox;
        private NumericParamCtrl maxElementRelationCtrl;
        private NumericParamCtrl maxWidthVariationCtrl;
        private NumericParamCtrl maxInterCharGapCtrl;
        private NumericParamCtrl scansBetweenInfoCtrl;
        private NumericParamCtrl patternPositionTolreanceCtrl;

		public DecodePropertiesCtrl(Lookup lookup)
		{
			this.lookup = lookup;
            parameterControls = new Dictionary<string, Control>();

			// Must run before InitializeCommonPropertiesGroupBox, which sets Ids on, labels and
			// binds the controls created here.
			this.InitializeComponent();

			if (this.lookup != null)
			{
				this.toolStripService = this.lookup.LookFor<LeToolStrip>();
				this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
				this.logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
				this.eventClient = this.lookup.LookFor<EventClient>();
				this.dataStorage = this.lookup.LookFor<DataStorage>();
				this.treeView = this.lookup.LookFor<DtmArea>().DtmClientArea.NavContent;
                this.dataService = this.lookup.LookFor<IParameterDataService>();
			}

            // Both initializers read strings from dataService, so they must follow the lookup
            // block that assigns it.
            this.InitializeToolBar();
			this.InitializeCommonPropertiesGroupBox();

			// Runs after the controls exist and are labelled, so the language is applied to the
			// finished control tree.
			this.cultureSwitcher.ApplyLanguage(this);
			this.logger.Debug("Control started");
		}

        #region UI Specific Method Implementations

        /// <summary>
        /// Attaching to a parent adds the toolbar items, subscribes to save and value-change events
        /// and refreshes the values; detaching removes both handlers, so a page that is no longer
        /// shown does not keep reacting to events.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                if (this.toolStripItems != null)
                {
                    this.toolStripService.Items.AddRange(this.toolStripItems.ToArray());
                }

                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.eventClient.OnParameterValueChanged += this.OnParameterValueChanged;
                this.m_parentAppPanel.CaptionPanel.Text  = "Decode - Common Properties";

                // Clears the modified marks before values are pulled in, so a page that has just
                // been shown starts with no pending-change flags.
                this.ResetAllValidModifiedStates();
                this.UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= this.OnAfterSave;
                this.eventClient.OnParameterValueChanged -= this.OnParameterValueChanged;
            }

            base.OnParentChanged(e);
        }

        #endregion UI Specific Method Implementations

        private void InitializeToolBar()
        {
            // Builds the toolbar items once; OnParentChanged adds them to the shared toolstrip
            // each time a parent is set.
            this.toolStripItems = new ToolStripItemList(10);
            
            var resetDeviceButton = new LeToolStripButton();
            resetDeviceButton.ToolTipText = this.dataService.GetString("reset_to_factory_defaults");
            resetDeviceButton.Image = Ixmerix.UIControlLibrary.Properties.Resources.ResetDevice32;
            resetDeviceButton.Click += new EventHandler(this.OnResetToFactoryDefaultButtonClick);
            this.toolStripItems.Add(resetDeviceButton);
        }

        private void OnResetToFactoryDefaultButtonClick(object sender, EventArgs e)
        {
            // The reset changes values in the service, not in the controls, so the controls are
            // refreshed right after to show the new values.
            this.dataService.ResetToFactoryDefault();
            this.UpdateParameterControls();
        }

        private void InitializeCommonPropertiesGroupBox()
        {
            this.decodeProperteisGroupBox.Text = this.dataService.GetString("decode.property");

            // Each Id serves as the string key for the label text, as the binding key, and as the
            // key in parameterControls; Dictionary.Add throws on a repeated Id, so every Id must
            // be unique.
            this.maxElementRelationCtrl.Id = "decoder.property.max_element_relation";
            this.maxElementRelationCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.maxElementRelationCtrl.Id);
            // Binding happens after the Id is set, because the service uses the Id to find the
            // matching parameter.
            this.dataService.BindParamCtrl(this.maxElementRelationCtrl);
            this.parameterControls.Add(this.maxElementRelationCtrl.Id, this.maxElementRelationCtrl);

            this.maxInterCharGapCtrl.Id = "decoder.property.scn_max_inter_char_gap";
            this.maxInterCharGapCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.maxInterCharGapCtrl.Id);
            this.dataService.BindParamCtrl(this.maxInterCharGapCtrl);
            this.parameterControls.Add(this.maxInterCharGapCtrl.Id, this.maxInterCharGapCtrl);

            this.maxWidthVariationCtrl.Id = "decoder.property.scn_max_width_variation";
            this.maxWidthVariationCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.maxWidthVariationCtrl.Id);
            this.dataService.BindParamCtrl(this.maxWidthVariationCtrl);
            this.parameterControls.Add(this.maxWidthVariationCtrl.Id, this.maxWidthVariationCtrl);
 
            this.scansBetweenInfoCtrl.Id = "decoder.property.scans_between_labels";
            this.scansBetweenInfoCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.scansBetweenInfoCtrl.Id);
            this.dataService.BindParamCtrl(this.scansBetweenInfoCtrl);
            this.parameterControls.Add(this.scansBetweenInfoCtrl.Id, this.scansBetweenInfoCtrl);

            this.patternPositionTolreanceCtrl.Id = "decoder.property.pattern_position_tolerance";
            this.patternPositionTolreanceCtrl.ParamNameCtrl.Text = this.dataService.GetString(this.patternPositionTolreanceCtrl.Id);
            this.dataService.BindParamCtrl(this.patternPositionTolreanceCtrl);
            this.parameterControls.Add(this.patternPositionTolreanceCtrl.Id, this.patternPositionTolreanceCtrl);
        }

        /// <summary>
        /// After a save, the pending-change flags are cleared and the values are reloaded, so the
        /// page shows the saved state as unmodified.
        /// </summary>
        private void OnAfterSave()
        {
            this.ResetAllValidModifiedStates();
            this.UpdateParameterControls();
        }

        /// <summary>
        /// Each entry is tested against both control types and its ParamStatus.Modified flag is
        /// cleared when it matches.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            foreach (var control in this.parameterControls.Values)
            {
                var numericParamCtrl = control as NumericParamCtrl;
                if (numericParamCtrl != null) numericParamCtrl.ParamStatus.Modified = false;
                var checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null) checkParamCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Any parameter change reported by the event client reloads all registered controls, not
        /// only the one that changed.
        /// </summary>
        private void OnParameterValueChanged()
        {
            this.UpdateParameterControls();
        }

        /// <summary>
        /// The service writes its current value into each control; the type tests pick the
        /// UpdateParamCtrl overload for each entry.
        /// </summary>
        private void UpdateParameterControls()
        {
            foreach (var control in this.parameterControls.Values)
            {
                var numericParamCtrl = control as NumericParamCtrl;
                if (numericParamCtrl != null) this.dataService.UpdateParamCtrl(numericParamCtrl);
                var checkParamCtrl = control as CheckParamCtrl;
                if (checkParamCtrl != null) this.dataService.UpdateParamCtrl(checkParamCtrl);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the five rows out 30 pixels apart from Y 24; for example, the last row sits at 144,
        /// and 144 plus its height of 24 gives 168, which fits inside the group box height of 174.
        /// Layout is suspended and the numeric editors are held in BeginInit until every property
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.decodeProperteisGroupBox = new LeGroupBox();
            this.maxElementRelationCtrl = new NumericParamCtrl();
            this.maxWidthVariationCtrl = new NumericParamCtrl();
            this.maxInterCharGapCtrl = new NumericParamCtrl();
            this.scansBetweenInfoCtrl = new NumericParamCtrl();
            this.patternPositionTolreanceCtrl = new NumericParamCtrl();
            this.decodeProperteisGroupBox.SuspendLayout();
            ((ISupportInitialize)this.maxElementRelationCtrl.EditCtrl).BeginInit();
            ((ISupportInitialize)this.maxWidthVariationCtrl.EditCtrl).BeginInit();
            ((ISupportInitialize)this.maxInterCharGapCtrl.EditCtrl).BeginInit();
            ((ISupportInitialize)this.scansBetweenInfoCtrl.EditCtrl).BeginInit();
            ((ISupportInitialize)this.patternPositionTolreanceCtrl.EditCtrl).BeginInit();
            this.SuspendLayout();
            // 
            // decodeProperteisGroupBox
            // 
            this.decodeProperteisGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.decodeProperteisGroupBox.Controls.Add(this.maxElementRelationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxWidthVariationCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.maxInterCharGapCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.scansBetweenInfoCtrl);
            this.decodeProperteisGroupBox.Controls.Add(this.patternPositionTolreanceCtrl);
            this.decodeProperteisGroupBox.Location = new Point(10, 10);
            this.decodeProperteisGroupBox.Name = "decodeProperteisGroupBox";
            this.decodeProperteisGroupBox.Padding = new Padding(2);
            this.decodeProperteisGroupBox.Size = new Size(680, 174);
            this.decodeProperteisGroupBox.TabIndex = 0;
            this.decodeProperteisGroupBox.Text = "decodeProperties";
            // 
            // maxElementRelationCtrl
            // 
            this.maxElementRelationCtrl.AutoSize = true;
            this.maxElementRelationCtrl.BackColor = Color.Transparent;
            this.maxElementRelationCtrl.BindHelpToControl = true;
            this.maxElementRelationCtrl.EditCtrl.AutoSelect = true;
            this.maxElementRelationCtrl.EditCtrl.AutoSize = true;
            this.maxElementRelationCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.maxElementRelationCtrl.EditCtrl.Location = new Point(273, 2);
            this.maxElementRelationCtrl.EditCtrl.Margin = new Padding(0);
            this.maxElementRelationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxElementRelationCtrl.EditCtrl.Size = new Size(200, 20);
            this.maxElementRelationCtrl.EditCtrl.TabIndex = 4;
            this.maxElementRelationCtrl.Location = new Point(62, 24);
            this.maxElementRelationCtrl.Margin = new Padding(0);
            this.maxElementRelationCtrl.MinimumSize = new Size(0, 24);
            this.maxElementRelationCtrl.Name = "maxElementRelationCtrl";
            this.maxElementRelationCtrl.ParamCtrlEnabled = true;
            this.maxElementRelationCtrl.ParamStatusLeft = 242;
            this.maxElementRelationCtrl.Size = new Size(559, 24);
            this.maxElementRelationCtrl.TabIndex = 1;
            // 
            // maxWidthVariationCtrl
            // 
            this.maxWidthVariationCtrl.AutoSize = true;
            this.maxWidthVariationCtrl.BackColor = Color.Transparent;
            this.maxWidthVariationCtrl.BindHelpToControl = true;
            this.maxWidthVariationCtrl.EditCtrl.AutoSelect = true;
            this.maxWidthVariationCtrl.EditCtrl.AutoSize = true;
            this.maxWidthVariationCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.maxWidthVariationCtrl.EditCtrl.Location = new Point(273, 2);
            this.maxWidthVariationCtrl.EditCtrl.Margin = new Padding(0);
            this.maxWidthVariationCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxWidthVariationCtrl.EditCtrl.Size = new Size(200, 20);
            this.maxWidthVariationCtrl.EditCtrl.TabIndex = 4;
            this.maxWidthVariationCtrl.Location = new Point(62, 54);
            this.maxWidthVariationCtrl.Margin = new Padding(0);
            this.maxWidthVariationCtrl.MinimumSize = new Size(0, 24);
            this.maxWidthVariationCtrl.Name = "maxWidthVariationCtrl";
            this.maxWidthVariationCtrl.ParamCtrlEnabled = true;
            this.maxWidthVariationCtrl.ParamStatusLeft = 242;
            this.maxWidthVariationCtrl.Size = new Size(559, 24);
            this.maxWidthVariationCtrl.TabIndex = 2;
            // 
            // maxInterCharGapCtrl
            // 
            this.maxInterCharGapCtrl.AutoSize = true;
            this.maxInterCharGapCtrl.BackColor = Color.Transparent;
            this.maxInterCharGapCtrl.BindHelpToControl = true;
            this.maxInterCharGapCtrl.EditCtrl.AutoSelect = true;
            this.maxInterCharGapCtrl.EditCtrl.AutoSize = true;
            this.maxInterCharGapCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.maxInterCharGapCtrl.EditCtrl.Location = new Point(273, 2);
            this.maxInterCharGapCtrl.EditCtrl.Margin = new Padding(0);
            this.maxInterCharGapCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxInterCharGapCtrl.EditCtrl.Size = new Size(200, 20);
            this.maxInterCharGapCtrl.EditCtrl.TabIndex = 4;
            this.maxInterCharGapCtrl.Location = new Point(62, 84);
            this.maxInterCharGapCtrl.Margin = new Padding(0);
            this.maxInterCharGapCtrl.MinimumSize = new Size(0, 24);
            this.maxInterCharGapCtrl.Name = "maxInterCharGapCtrl";
            this.maxInterCharGapCtrl.ParamCtrlEnabled = true;
            this.maxInterCharGapCtrl.ParamStatusLeft = 242;
            this.maxInterCharGapCtrl.Size = new Size(559, 24);
            this.maxInterCharGapCtrl.TabIndex = 3;
            // 
            // scansBetweenInfoCtrl
            // 
            this.scansBetweenInfoCtrl.AutoSize = true;
            this.scansBetweenInfoCtrl.BackColor = Color.Transparent;
            this.scansBetweenInfoCtrl.BindHelpToControl = true;
            this.scansBetweenInfoCtrl.EditCtrl.AutoSelect = true;
            this.scansBetweenInfoCtrl.EditCtrl.AutoSize = true;
            this.scansBetweenInfoCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.scansBetweenInfoCtrl.EditCtrl.Location = new Point(273, 2);
            this.scansBetweenInfoCtrl.EditCtrl.Margin = new Padding(0);
            this.scansBetweenInfoCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.scansBetweenInfoCtrl.EditCtrl.Size = new Size(200, 20);
            this.scansBetweenInfoCtrl.EditCtrl.TabIndex = 4;
            this.scansBetweenInfoCtrl.Location = new Point(62, 114);
            this.scansBetweenInfoCtrl.Margin = new Padding(0);
            this.scansBetweenInfoCtrl.MinimumSize = new Size(0, 24);
            this.scansBetweenInfoCtrl.Name = "scansBetweenInfoCtrl";
            this.scansBetweenInfoCtrl.ParamCtrlEnabled = true;
            this.scansBetweenInfoCtrl.ParamStatusLeft = 242;
            this.scansBetweenInfoCtrl.Size = new Size(559, 24);
            this.scansBetweenInfoCtrl.TabIndex = 4;
            // 
            // patternPositionTolreanceCtrl
            // 
            this.patternPositionTolreanceCtrl.AutoSize = true;
            this.patternPositionTolreanceCtrl.BackColor = Color.Transparent;
            this.patternPositionTolreanceCtrl.BindHelpToControl = true;
            this.patternPositionTolreanceCtrl.EditCtrl.AutoSelect = true;
            this.patternPositionTolreanceCtrl.EditCtrl.AutoSize = true;
            this.patternPositionTolreanceCtrl.EditCtrl.FireTextChangedEventImmediately = true;
            this.patternPositionTolreanceCtrl.EditCtrl.Location = new Point(273, 2);
            this.patternPositionTolreanceCtrl.EditCtrl.Margin = new Padding(0);
            this.patternPositionTolreanceCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.patternPositionTolreanceCtrl.EditCtrl.Size = new Size(200, 20);
            this.patternPositionTolreanceCtrl.EditCtrl.TabIndex = 4;
            this.patternPositionTolreanceCtrl.Location = new Point(62, 144);
            this.patternPositionTolreanceCtrl.Margin = new Padding(0);
            this.patternPositionTolreanceCtrl.MinimumSize = new Size(0, 24);
            this.patternPositionTolreanceCtrl.Name = "patternPositionTolreanceCtrl";
            this.patternPositionTolreanceCtrl.ParamCtrlEnabled = true;
            this.patternPositionTolreanceCtrl.ParamStatusLeft = 242;
            this.patternPositionTolreanceCtrl.Size = new Size(559, 24);
            this.patternPositionTolreanceCtrl.TabIndex = 5;
            // 
            // DecodePropertiesCtrl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(560, 170);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.decodeProperteisGroupBox);
            this.Name = "DecodePropertiesCtrl";
            this.Size = new Size(700, 201);
            this.decodeProperteisGroupBox.ResumeLayout(false);
            this.decodeProperteisGroupBox.PerformLayout();
            ((ISupportInitialize)this.maxElementRelationCtrl.EditCtrl).EndInit();
            ((ISupportInitialize)this.maxWidthVariationCtrl.EditCtrl).EndInit();
            ((ISupportInitialize)this.maxInterCharGapCtrl.EditCtrl).EndInit();
            ((ISupportInitialize)this.scansBetweenInfoCtrl.EditCtrl).EndInit();
            ((ISupportInitialize)this.patternPositionTolreanceCtrl.EditCtrl).EndInit();
            this.ResumeLayout(false);
        }
    }
}
