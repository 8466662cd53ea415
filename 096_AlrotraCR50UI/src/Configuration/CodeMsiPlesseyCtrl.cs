/*
 * Shows the MSI Plessey decoder settings of the CR50 in a group box with six parameter controls
 * and lets the user edit them. The constructor gets its services from the Lookup and builds the
 * layout. It then replaces the placeholder labels with resource strings, links each control to the
 * parameter data service through an Id string, and applies the current language. While the control
 * has a parent, it listens to the event client. A parameter value change refreshes all six
 * controls from the data service, and a save clears their Modified flags, but only when the
 * service is no longer dirty.
 */
using System;
using System.Windows.Forms;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.LogService;
using log4net;
using Alrotra.CR50.Parameter;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Data;

namespace Alrotra.CR50UI.Configuration
{
    /// <summary>
    /// This control shows and modifies the MsiPlessey parameters.
    /// </summary>
    public class CodeMsiPlesseyCtrl : DtmAppContentBase
    {
        /// <summary>
        /// Field attributes
        /// </summary>
        #region FIELDS

        public CodeMsiPlesseyCtrl(Lookup lookup)
        {
            this.lookup = lookup;
            // Must run before InitializeContent and InitializeBinding, because those set
            // properties on the child controls this call creates.
            InitializeComponent();
            if(this.lookup != null)
            {
                this.cultureSwitcher = lookup.LookFor<CultureSwitcher>();
                this.logger = lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = lookup.LookFor<EventClient>();
                this.dataStorage = lookup.LookFor<DataStorage>();
                // The data service is needed by InitializeBinding below and later by
                // UpdateParameterControls and ResetAllValidModifiedStates.
                this.dataService = lookup.LookFor<IParameterDataService>();
            }
            // base class only works with the default constructor (InitializeComponent())
            // which use the Default Language Codepage.
            // Therfore, we need to dynamically switch the language.
            this.InitializeContent();
            // Binding needs dataService, so it has to come after the lookup block above.
            this.InitializeBinding();
            this.cultureSwitcher.ApplyLanguage(this);

            this.logger.Debug("Control started");

        }


        /// <summary>
        /// Leaves every field null and builds no child controls, since it skips
        /// InitializeComponent.
        /// </summary>
        private CodeMsiPlesseyCtrl()
        {
        }

        /// <summary>
        /// These are filled only by the public constructor, and only when a non-null lookup is
        /// passed.
        /// </summary>
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private IParameterDataService dataService;
        private System.ComponentModel.IContainer components;

        #endregion


        #region Control Initialization
        /// <summary>
        /// Localized text goes on ParamNameCtrl for the labelled parameter controls and on CheckBox
        /// for the enable control, replacing the names the designer set.
        /// </summary>
        private void InitializeContent()
        { 
            this.msiPlesseyParameterGroupBox.Text = Alrotra.CR50UI.Resource1.msiPlessey_decoder_settings;
            this.msiPlesseyEnabledCtrl.CheckBox.Text = Alrotra.CR50UI.Resource1.msiPlessey_enabled;
            this.msiPlesseyCheckDigitCtrl.ParamNameCtrl.Text = Alrotra.CR50UI.Resource1.checkDigit;
            this.msiPlesseyDataRedundantCheckCtrl.ParamNameCtrl.Text = Alrotra.CR50UI.Resource1.redundantDataCheck;
            this.msiPlesseyMinimumLengthCtrl.ParamNameCtrl.Text = Alrotra.CR50UI.Resource1.minimum_length;
            this.msiPlesseyMaximumLengthCtrl.ParamNameCtrl.Text = Alrotra.CR50UI.Resource1.maximum_length;
            this.msiPlesseyIdentifierCtrl.ParamNameCtrl.Text = Alrotra.CR50UI.Resource1.msiPlessey_identifier;
        }

        private void InitializeBinding()
        {
            // Each Id has the form "CR50.msiPlessey." plus the parameter name. Each Id is set
            // before its BindParamCtrl call, and each child gets this control's DisplayHelp. A new
            // parameter needs the same three steps here plus matching lines in
            // UpdateParameterControls and ResetAllValidModifiedStates.
            this.msiPlesseyEnabledCtrl.Id = "CR50.msiPlessey.msiPlessey_enabled";
            this.dataService.BindParamCtrl(this.msiPlesseyEnabledCtrl);
            this.msiPlesseyEnabledCtrl.DisplayHelp = this.DisplayHelp;

            this.msiPlesseyCheckDigitCtrl.Id = "CR50.msiPlessey.msiPlessey_checkDigit";
            this.dataService.BindParamCtrl(this.msiPlesseyCheckDigitCtrl);
            this.msiPlesseyCheckDigitCtrl.DisplayHelp = this.DisplayHelp;

            this.msiPlesseyDataRedundantCheckCtrl.Id = "CR50.msiPlessey.msiPlessey_dataRedundantCheck";
            this.dataService.BindParamCtrl(this.msiPlesseyDataRedundantCheckCtrl);
            this.msiPlesseyDataRedundantCheckCtrl.DisplayHelp = this.DisplayHelp;

            this.msiPlesseyMinimumLengthCtrl.Id = "CR50.msiPlessey.msiPlessey_minimumLength";
            this.dataService.BindParamCtrl(this.msiPlesseyMinimumLengthCtrl);
            this.msiPlesseyMinimumLengthCtrl.DisplayHelp = this.DisplayHelp;

            this.msiPlesseyMaximumLengthCtrl.Id = "CR50.msiPlessey.msiPlessey_maximumLength";
            this.dataService.BindParamCtrl(this.msiPlesseyMaximumLengthCtrl);
            this.msiPlesseyMaximumLengthCtrl.DisplayHelp = this.DisplayHelp;

            this.msiPlesseyIdentifierCtrl.Id = "CR50.msiPlessey.msiPlessey_identifier";
            this.dataService.BindParamCtrl(this.msiPlesseyIdentifierCtrl);
            this.msiPlesseyIdentifierCtrl.DisplayHelp = this.DisplayHelp;
        }

        #endregion

        #region event handlers

        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the control was placed on a form, so it subscribes. Modified
            // flags are cleared before the values are reloaded, so the refresh starts from a clean
            // state. A null Parent means it was removed, and both handlers are detached.
            if (this.Parent != null)
            {
                // (de)register own events
                this.eventClient.OnAfterSave += OnAfterSave;
                this.eventClient.OnParameterValueChanged += OnParameterValueChanged;

                // reset items state 'modified' of all ctrls
                this.ResetAllValidModifiedStates();

                // init items values
                this.UpdateParameterControls();
            }
            else
            {
                // unregister all events
                this.eventClient.OnAfterSave -= OnAfterSave;
                this.eventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }
            // The base call comes last, so the handlers are already attached when the base class
            // handles the parent change.
            base.OnParentChanged(e);
        }

        /// <summary>
        /// Method to observe  Event 'OnAfterSave'
        /// </summary>
        private void OnAfterSave()
        {
            // After a save, the shown values match the stored ones, so the Modified marks are
            // cleared, subject to the IsDirty check inside.
            this.ResetAllValidModifiedStates();
        }

        /// <summary>
        /// Method to reset Valid/Modified state of any value in the GUI
        /// - 'Valid' is not touched because it is set correctly in the value change handers
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            // If the data service still reports unsaved changes, nothing is reset, so edited
            // controls keep their Modified mark. For example, after a save that leaves IsDirty
            // true, all six flags stay as they were.
            if (this.dataService.IsDirty == false)
            {
                // msiPlesseyEnabled
                this.msiPlesseyEnabledCtrl.ParamStatus.Modified = false;
                // msiPlesseyCheckDigit
                this.msiPlesseyCheckDigitCtrl.ParamStatus.Modified = false;
                // msiPlesseyDataRedundantCheck
                this.msiPlesseyDataRedundantCheckCtrl.ParamStatus.Modified = false;
                // msiPlesseyMinimumLength
                this.msiPlesseyMinimumLengthCtrl.ParamStatus.Modified = false;
                // msiPlesseyMaximumLength
                this.msiPlesseyMaximumLengthCtrl.ParamStatus.Modified = false;
                // msiPlesseyIdentifier
                this.msiPlesseyIdentifierCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Method to observe  Event 'OnParameterValuesChanged' and update items
        /// </summary>
        private void OnParameterValueChanged()
        {
            // Any parameter change reloads all six controls, not just the one that changed.
            this.UpdateParameterControls();
        }

        /// <summary>
        /// Refresh all GUI elements with new values of the CodeMsiPlessey object.
        /// </summary>
        private void UpdateParameterControls()
        {
            // This pulls the data service's current value into each control in top-to-bottom
            // layout order. Only the six controls bound in InitializeBinding are refreshed.
            this.dataService.UpdateParamCtrl(this.msiPlesseyEnabledCtrl);
            this.dataService.UpdateParamCtrl(this.msiPlesseyCheckDigitCtrl);
            this.dataService.UpdateParamCtrl(this.msiPlesseyDataRedundantCheckCtrl);
            this.dataService.UpdateParamCtrl(this.msiPlesseyMinimumLengthCtrl);
            this.dataService.UpdateParamCtrl(this.msiPlesseyMaximumLengthCtrl);
            this.dataService.UpdateParamCtrl(this.msiPlesseyIdentifierCtrl);
        }
        #endregion

        /// <summary>
        /// Releases resources that are being used
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true) and when it is
            // not null.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Designer-provided generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.msiPlesseyParameterGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.msiPlesseyIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
            this.msiPlesseyMaximumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.msiPlesseyMinimumLengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.msiPlesseyDataRedundantCheckCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.msiPlesseyCheckDigitCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.msiPlesseyEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.msiPlesseyParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msiPlesseyMaximumLengthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.msiPlesseyMinimumLengthCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // msiPlesseyParameterGroupBox
            // 
            this.msiPlesseyParameterGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.msiPlesseyParameterGroupBox.Controls.Add(this.msiPlesseyIdentifierCtrl);
            this.msiPlesseyParameterGroupBox.Controls.Add(this.msiPlesseyMaximumLengthCtrl);
            this.msiPlesseyParameterGroupBox.Controls.Add(this.msiPlesseyMinimumLengthCtrl);
            this.msiPlesseyParameterGroupBox.Controls.Add(this.msiPlesseyDataRedundantCheckCtrl);
            this.msiPlesseyParameterGroupBox.Controls.Add(this.msiPlesseyCheckDigitCtrl);
            this.msiPlesseyParameterGroupBox.Controls.Add(this.msiPlesseyEnabledCtrl);
            this.msiPlesseyParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.msiPlesseyParameterGroupBox.Name = "msiPlesseyParameterGroupBox";
            this.msiPlesseyParameterGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.msiPlesseyParameterGroupBox.Size = new System.Drawing.Size(680, 224);
            this.msiPlesseyParameterGroupBox.TabIndex = 1;
            this.msiPlesseyParameterGroupBox.Text = "msiPlesseyParameterGroupBox";
            // 
            // msiPlesseyIdentifierCtrl
            // 
            this.msiPlesseyIdentifierCtrl.AutoSize = true;
            this.msiPlesseyIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.msiPlesseyIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.msiPlesseyIdentifierCtrl.EditCtrl.MaxLength = 2;
            this.msiPlesseyIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.msiPlesseyIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.msiPlesseyIdentifierCtrl.EditCtrl.TabIndex = 4;
            this.msiPlesseyIdentifierCtrl.Location = new System.Drawing.Point(5, 188);
            this.msiPlesseyIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyIdentifierCtrl.MaxByteCnt = 2147483647;
            this.msiPlesseyIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.msiPlesseyIdentifierCtrl.Name = "msiPlesseyIdentifierCtrl";
            this.msiPlesseyIdentifierCtrl.ParamCtrlEnabled = true;
            this.msiPlesseyIdentifierCtrl.ParamStatusLeft = 242;
            this.msiPlesseyIdentifierCtrl.Size = new System.Drawing.Size(483, 25);
            this.msiPlesseyIdentifierCtrl.TabIndex = 6;
            // 
            // msiPlesseyMaximumLengthCtrl
            // 
            this.msiPlesseyMaximumLengthCtrl.AutoSize = true;
            this.msiPlesseyMaximumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.AutoSize = true;
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.msiPlesseyMaximumLengthCtrl.EditCtrl.TabIndex = 4;
            this.msiPlesseyMaximumLengthCtrl.Location = new System.Drawing.Point(5, 156);
            this.msiPlesseyMaximumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyMaximumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.msiPlesseyMaximumLengthCtrl.Name = "msiPlesseyMaximumLengthCtrl";
            this.msiPlesseyMaximumLengthCtrl.ParamCtrlEnabled = true;
            this.msiPlesseyMaximumLengthCtrl.ParamStatusLeft = 242;
            this.msiPlesseyMaximumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.msiPlesseyMaximumLengthCtrl.TabIndex = 5;
            // 
            // msiPlesseyMinimumLengthCtrl
            // 
            this.msiPlesseyMinimumLengthCtrl.AutoSize = true;
            this.msiPlesseyMinimumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.AutoSize = true;
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.msiPlesseyMinimumLengthCtrl.EditCtrl.TabIndex = 4;
            this.msiPlesseyMinimumLengthCtrl.Location = new System.Drawing.Point(5, 124);
            this.msiPlesseyMinimumLengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyMinimumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.msiPlesseyMinimumLengthCtrl.Name = "msiPlesseyMinimumLengthCtrl";
            this.msiPlesseyMinimumLengthCtrl.ParamCtrlEnabled = true;
            this.msiPlesseyMinimumLengthCtrl.ParamStatusLeft = 242;
            this.msiPlesseyMinimumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.msiPlesseyMinimumLengthCtrl.TabIndex = 4;
            // 
            // msiPlesseyDataRedundantCheckCtrl
            // 
            this.msiPlesseyDataRedundantCheckCtrl.AutoSize = true;
            this.msiPlesseyDataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.msiPlesseyDataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.msiPlesseyDataRedundantCheckCtrl.Location = new System.Drawing.Point(5, 92);
            this.msiPlesseyDataRedundantCheckCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyDataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.msiPlesseyDataRedundantCheckCtrl.Name = "msiPlesseyDataRedundantCheckCtrl";
            this.msiPlesseyDataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.msiPlesseyDataRedundantCheckCtrl.ParamStatusLeft = 242;
            this.msiPlesseyDataRedundantCheckCtrl.Size = new System.Drawing.Size(483, 26);
            this.msiPlesseyDataRedundantCheckCtrl.TabIndex = 3;
            // 
            // msiPlesseyCheckDigitCtrl
            // 
            this.msiPlesseyCheckDigitCtrl.AutoSize = true;
            this.msiPlesseyCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.msiPlesseyCheckDigitCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.msiPlesseyCheckDigitCtrl.EditCtrl.FormattingEnabled = true;
            this.msiPlesseyCheckDigitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.msiPlesseyCheckDigitCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyCheckDigitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.msiPlesseyCheckDigitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.msiPlesseyCheckDigitCtrl.EditCtrl.TabIndex = 4;
            this.msiPlesseyCheckDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.msiPlesseyCheckDigitCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.msiPlesseyCheckDigitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.msiPlesseyCheckDigitCtrl.Name = "msiPlesseyCheckDigitCtrl";
            this.msiPlesseyCheckDigitCtrl.ParamCtrlEnabled = true;
            this.msiPlesseyCheckDigitCtrl.ParamStatusLeft = 242;
            this.msiPlesseyCheckDigitCtrl.Size = new System.Drawing.Size(483, 26);
            this.msiPlesseyCheckDigitCtrl.TabIndex = 2;
            // 
            // msiPlesseyEnabledCtrl
            // 
            this.msiPlesseyEnabledCtrl.AutoSize = true;
            this.msiPlesseyEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.msiPlesseyEnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.msiPlesseyEnabledCtrl.Name = "msiPlesseyEnabledCtrl";
            this.msiPlesseyEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.msiPlesseyEnabledCtrl.TabIndex = 1;
            // 
            // CodeMsiPlesseyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 235);
            this.Controls.Add(this.msiPlesseyParameterGroupBox);
            this.Name = "CodeMsiPlesseyCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.msiPlesseyParameterGroupBox.ResumeLayout(false);
            this.msiPlesseyParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msiPlesseyMaximumLengthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.msiPlesseyMinimumLengthCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The designer stacks these controls in the group box at y 28, 60, 92, 124, 156 and 188,
        /// which is 32 pixels apart, with tab order 1 to 6 in the same sequence. The identifier
        /// edit box accepts at most 2 characters.
        /// </summary>
        private LeGroupBox msiPlesseyParameterGroupBox;
        private CheckParamCtrl msiPlesseyEnabledCtrl;
        private NumericParamCtrl msiPlesseyMaximumLengthCtrl;
        private NumericParamCtrl msiPlesseyMinimumLengthCtrl;
        private SelectParamCtrl msiPlesseyDataRedundantCheckCtrl;
        private SelectParamCtrl msiPlesseyCheckDigitCtrl;
        private TextParamCtrl msiPlesseyIdentifierCtrl;
    }
}
