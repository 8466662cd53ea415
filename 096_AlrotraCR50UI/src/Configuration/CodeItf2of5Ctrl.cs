/*
 * A Windows Forms panel that shows and edits six decoder parameters: an enable checkbox, two
 * drop-down selections, minimum and maximum lengths, and a two-character identifier. In the
 * constructor, each editor gets a parameter Id and is bound to the parameter data service. While
 * the panel has a parent, it listens for save and value-change events. On those events it reloads
 * the editors from the service and clears their modified markers when nothing is left unsaved.
 */
using Telnelin.Common.Data;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.CR50.Parameter;
using Alrotra.StdProtocol;
using Ixmerix.UIControlLibrary;
using log4net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alrotra.CR50UI.Configuration
{
    public class CodeItf2of5Ctrl : DtmAppContentBase
    {
        #region members

        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;

        /// <summary>
        /// Source of the save and value-changed events; subscribed only while the control has a
        /// parent.
        /// </summary>
        private EventClient eventClient;
        private DataStorage dataStorage;
        /// <summary>
        /// Holds the parameter values and the dirty state that every editor is bound to and
        /// refreshed from.
        /// </summary>
        private IParameterDataService dataService;

        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.LeGroupBox itf2of5ParameterGroupBox;
        private Ixmerix.UIControlLibrary.CheckParamCtrl itf2of5EnabledCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl itf2of5checkDigitCtrl;
        private Ixmerix.UIControlLibrary.SelectParamCtrl itf2of5DataRedundantCheckCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl itf2of5maximumLengthCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl itf2of5minimumLengthCtrl;
        private Ixmerix.UIControlLibrary.TextParamCtrl itf2of5IdentifierCtrl;

        #endregion

        #region constructors

        /// <summary>
        /// InitializeComponent must run first, because InitializeContent and InitializeBinding
        /// write to the editor fields it creates. Binding needs dataService, so the services are
        /// resolved from the lookup before binding.
        /// </summary>
        public CodeItf2of5Ctrl(Lookup lookup)
        {
            this.lookup = lookup;

            InitializeComponent();

            if (this.lookup != null)
            {
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                this.logger = this.lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            InitializeContent();
            InitializeBinding();

            this.cultureSwitcher.ApplyLanguage(this);

            logger.Debug("Control started");
        }

        private CodeItf2of5Ctrl()
        {
            // must not be used
        }

        #endregion

        #region initialization

        /// <summary>
        /// Replaces the designer placeholder texts, such as the group box's
        /// "itf2of5ParameterGroupBox", with resource strings.
        /// </summary>
        private void InitializeContent()
        {
            itf2of5ParameterGroupBox.Text = Resource1.itf2of5_decoder_settings;

            itf2of5EnabledCtrl.CheckBox.Text = Resource1.ift2of5_enabled;
            itf2of5checkDigitCtrl.ParamNameCtrl.Text = Resource1.checkDigit;
            itf2of5DataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;
            itf2of5minimumLengthCtrl.ParamNameCtrl.Text = Resource1.minimum_length;
            itf2of5maximumLengthCtrl.ParamNameCtrl.Text = Resource1.maximum_length;
            itf2of5IdentifierCtrl.ParamNameCtrl.Text = Resource1.itf2of5_identifier;
        }

        /// <summary>
        /// For each editor the Id is set before BindParamCtrl, so the binding sees the parameter
        /// key. Each editor also receives the inherited DisplayHelp.
        /// </summary>
        private void InitializeBinding()
        {
            this.itf2of5EnabledCtrl.Id = "CR50.itf2of5.ift2of5_enabled";
            this.dataService.BindParamCtrl(itf2of5EnabledCtrl);
            this.itf2of5EnabledCtrl.DisplayHelp = DisplayHelp;

            this.itf2of5checkDigitCtrl.Id = "CR50.itf2of5.itf2of5_checkDigit";
            this.dataService.BindParamCtrl(itf2of5checkDigitCtrl);
            this.itf2of5checkDigitCtrl.DisplayHelp = DisplayHelp;

            this.itf2of5DataRedundantCheckCtrl.Id = "CR50.itf2of5.itf2of5_dataRedundantCheck";
            this.dataService.BindParamCtrl(itf2of5DataRedundantCheckCtrl);
            this.itf2of5DataRedundantCheckCtrl.DisplayHelp = DisplayHelp;

            this.itf2of5minimumLengthCtrl.Id = "CR50.itf2of5.itf2of5_minimumLength";
            this.dataService.BindParamCtrl(itf2of5minimumLengthCtrl);
            this.itf2of5minimumLengthCtrl.DisplayHelp = DisplayHelp;

            this.itf2of5maximumLengthCtrl.Id = "CR50.itf2of5.itf2of5_maximumLength";
            this.dataService.BindParamCtrl(itf2of5maximumLengthCtrl);
            this.itf2of5maximumLengthCtrl.DisplayHelp = DisplayHelp;

            this.itf2of5IdentifierCtrl.Id = "CR50.itf2of5.itf2of5_identifier";
            this.dataService.BindParamCtrl(itf2of5IdentifierCtrl);
            this.itf2of5IdentifierCtrl.DisplayHelp = DisplayHelp;

        }

        #endregion

        #region control event handlers

        /// <summary>
        /// Attaching subscribes and detaching unsubscribes, so the event client holds no reference
        /// to a detached panel. On attach, modified markers are reset before the values are
        /// reloaded.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                this.eventClient.OnAfterSave += OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParameterValueChanged;

                ResetAllValidModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= OnAfterSave;
                this.eventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void OnAfterSave()
        {
            ResetAllValidModifiedStates();
        }

        /// <summary>
        /// Markers are cleared only when the service reports no unsaved changes. While edits are
        /// pending, their markers stay set.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if (!this.dataService.IsDirty)
            {
                this.itf2of5EnabledCtrl.ParamStatus.Modified = false;
                this.itf2of5checkDigitCtrl.ParamStatus.Modified = false;
                this.itf2of5DataRedundantCheckCtrl.ParamStatus.Modified = false;
                this.itf2of5minimumLengthCtrl.ParamStatus.Modified = false;
                this.itf2of5maximumLengthCtrl.ParamStatus.Modified = false;
                this.itf2of5IdentifierCtrl.ParamStatus.Modified = false;
               
            }
        }

        private void OnParameterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Pulls the service's current value into each of the six editors. This runs on attach and
        /// after any parameter value change.
        /// </summary>
        private void UpdateParameterControls()
        {
            this.dataService.UpdateParamCtrl(itf2of5EnabledCtrl);
            this.dataService.UpdateParamCtrl(itf2of5checkDigitCtrl);
            this.dataService.UpdateParamCtrl(itf2of5DataRedundantCheckCtrl);
            this.dataService.UpdateParamCtrl(itf2of5minimumLengthCtrl);
            this.dataService.UpdateParamCtrl(itf2of5maximumLengthCtrl);
            this.dataService.UpdateParamCtrl(itf2of5IdentifierCtrl);
        }


        #endregion

        #region methods

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Rows sit 32 pixels apart: enable at y 28, check digit 60, redundant check 92, minimum
        /// 124, maximum 156, identifier 188. The identifier's edit box accepts at most 2
        /// characters. The numeric edit boxes are wrapped in BeginInit and EndInit, so their
        /// properties are applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.itf2of5ParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.itf2of5IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.itf2of5EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.itf2of5maximumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.itf2of5minimumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.itf2of5DataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.itf2of5checkDigitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.itf2of5ParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itf2of5maximumLengthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itf2of5minimumLengthCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // itf2of5ParameterGroupBox
            // 
            this.itf2of5ParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itf2of5ParameterGroupBox.Controls.Add(this.itf2of5IdentifierCtrl);
            this.itf2of5ParameterGroupBox.Controls.Add(this.itf2of5EnabledCtrl);
            this.itf2of5ParameterGroupBox.Controls.Add(this.itf2of5maximumLengthCtrl);
            this.itf2of5ParameterGroupBox.Controls.Add(this.itf2of5minimumLengthCtrl);
            this.itf2of5ParameterGroupBox.Controls.Add(this.itf2of5DataRedundantCheckCtrl);
            this.itf2of5ParameterGroupBox.Controls.Add(this.itf2of5checkDigitCtrl);
            this.itf2of5ParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.itf2of5ParameterGroupBox.Name = "itf2of5ParameterGroupBox";
            this.itf2of5ParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.itf2of5ParameterGroupBox.Size = new System.Drawing.Size(680, 224);
            this.itf2of5ParameterGroupBox.TabIndex = 0;
            this.itf2of5ParameterGroupBox.Text = "itf2of5ParameterGroupBox";
            // 
            // itf2of5IdentifierCtrl
            // 
            this.itf2of5IdentifierCtrl.AutoSize = true;
            this.itf2of5IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.itf2of5IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.itf2of5IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.itf2of5IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.itf2of5IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.itf2of5IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.itf2of5IdentifierCtrl.Location = new System.Drawing.Point(5, 188);
            this.itf2of5IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
            this.itf2of5IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.itf2of5IdentifierCtrl.Name = "itf2of5IdentifierCtrl";
            this.itf2of5IdentifierCtrl.ParamCtrlEnabled = true;
            this.itf2of5IdentifierCtrl.ParamStatusLeft = 242;
            this.itf2of5IdentifierCtrl.Size = new System.Drawing.Size(483, 25);
            this.itf2of5IdentifierCtrl.TabIndex = 6;
            // 
            // itf2of5EnabledCtrl
            // 
            this.itf2of5EnabledCtrl.AutoSize = true;
            this.itf2of5EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.itf2of5EnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.itf2of5EnabledCtrl.Name = "itf2of5EnabledCtrl";
            this.itf2of5EnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.itf2of5EnabledCtrl.TabIndex = 1;
            // 
            // itf2of5maximumLengthCtrl
            // 
            this.itf2of5maximumLengthCtrl.AutoSize = true;
            this.itf2of5maximumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.itf2of5maximumLengthCtrl.EditCtrl.AutoSize = true;
            this.itf2of5maximumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.itf2of5maximumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.itf2of5maximumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5maximumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.itf2of5maximumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.itf2of5maximumLengthCtrl.EditCtrl.TabIndex = 4;
            this.itf2of5maximumLengthCtrl.Location = new System.Drawing.Point(8, 156);
            this.itf2of5maximumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5maximumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.itf2of5maximumLengthCtrl.Name = "itf2of5maximumLengthCtrl";
            this.itf2of5maximumLengthCtrl.ParamCtrlEnabled = true;
            this.itf2of5maximumLengthCtrl.ParamStatusLeft = 242;
            this.itf2of5maximumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.itf2of5maximumLengthCtrl.TabIndex = 5;
            // 
            // itf2of5minimumLengthCtrl
            // 
            this.itf2of5minimumLengthCtrl.AutoSize = true;
            this.itf2of5minimumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.itf2of5minimumLengthCtrl.EditCtrl.AutoSize = true;
            this.itf2of5minimumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.itf2of5minimumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.itf2of5minimumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5minimumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.itf2of5minimumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.itf2of5minimumLengthCtrl.EditCtrl.TabIndex = 4;
            this.itf2of5minimumLengthCtrl.Location = new System.Drawing.Point(8, 124);
            this.itf2of5minimumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5minimumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.itf2of5minimumLengthCtrl.Name = "itf2of5minimumLengthCtrl";
            this.itf2of5minimumLengthCtrl.ParamCtrlEnabled = true;
            this.itf2of5minimumLengthCtrl.ParamStatusLeft = 242;
            this.itf2of5minimumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.itf2of5minimumLengthCtrl.TabIndex = 4;
            // 
            // itf2of5DataRedundantCheckCtrl
            // 
            this.itf2of5DataRedundantCheckCtrl.AutoSize = true;
            this.itf2of5DataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.itf2of5DataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.itf2of5DataRedundantCheckCtrl.Location = new System.Drawing.Point(8, 92);
            this.itf2of5DataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5DataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.itf2of5DataRedundantCheckCtrl.Name = "itf2of5DataRedundantCheckCtrl";
            this.itf2of5DataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.itf2of5DataRedundantCheckCtrl.ParamStatusLeft = 242;
            this.itf2of5DataRedundantCheckCtrl.Size = new System.Drawing.Size(483, 26);
            this.itf2of5DataRedundantCheckCtrl.TabIndex = 3;
            // 
            // itf2of5checkDigitCtrl
            // 
            this.itf2of5checkDigitCtrl.AutoSize = true;
            this.itf2of5checkDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.itf2of5checkDigitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.itf2of5checkDigitCtrl.EditCtrl.FormattingEnabled = true;
            this.itf2of5checkDigitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.itf2of5checkDigitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5checkDigitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.itf2of5checkDigitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.itf2of5checkDigitCtrl.EditCtrl.TabIndex = 4;
            this.itf2of5checkDigitCtrl.Location = new System.Drawing.Point(8, 60);
            this.itf2of5checkDigitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.itf2of5checkDigitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.itf2of5checkDigitCtrl.Name = "itf2of5checkDigitCtrl";
            this.itf2of5checkDigitCtrl.ParamCtrlEnabled = true;
            this.itf2of5checkDigitCtrl.ParamStatusLeft = 242;
            this.itf2of5checkDigitCtrl.Size = new System.Drawing.Size(483, 26);
            this.itf2of5checkDigitCtrl.TabIndex = 2;
            // 
            // CodeItf2of5Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 235);
            this.Controls.Add(this.itf2of5ParameterGroupBox);
            this.Name = "CodeItf2of5Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.itf2of5ParameterGroupBox.ResumeLayout(false);
            this.itf2of5ParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itf2of5maximumLengthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itf2of5minimumLengthCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
