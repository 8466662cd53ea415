/*
 * Provides a Windows Forms page for editing the Codabar decoder parameters of a CR50 device: an
 * enable switch, check digit, redundant data check, start/stop character transmission,
 * concatenation, minimum and maximum length, and an identifier. The constructor builds the child
 * controls, gets its services from the lookup, sets the localized texts, and gives each parameter
 * control an id before binding it to the parameter data service. When the page is placed in a
 * parent, it subscribes to save and value-change events, clears the modified markers if nothing is
 * unsaved, and reloads every control from the service. When it is removed from its parent, it
 * unsubscribes from both events.
 */
using System;
using System.Windows.Forms;

namespace Alrotra.CR50UI.Configuration
{
    using Telnelin.Common.Data;
    using Telnelin.I18N;
    using Telnelin.LogService;
    using Telnelin.Services;
    using Alrotra.CR50.Parameter;
    using Ixmerix.UIControlLibrary;
    using log4net;

    /// <summary>
    /// A parameter page hosted through DtmAppContentBase, which also provides the DisplayHelp
    /// handler given to every parameter control.
    /// </summary>
    public class CodeCodabarCtrl : DtmAppContentBase
    {
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        /// <summary>
        /// Used by InitializeBinding, ResetAllValidModifiedStates and UpdateParameterControls, so
        /// it must be set before any of them runs.
        /// </summary>
        private IParameterDataService dataService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeCodabarCtrl"/> class.
        /// </summary>
        /// <param name="lookup">Lookup</param>
        public CodeCodabarCtrl(Lookup lookup) 
            : base()
        {
            this.lookup = lookup;

            // Must run before InitializeContent and InitializeBinding, because both set properties
            // on the child controls this call creates.
            InitializeComponent();

            // All five services come from the same lookup. InitializeBinding, ApplyLanguage and
            // the debug log below rely on dataService, cultureSwitcher and logger resolved here.
            if (this.lookup != null)
            {
                this.cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                // The logger is named after the runtime type, so it is "CodeCodabarCtrl" for this
                // class and the subclass name for any derived class.
                this.logger = this.lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                this.eventClient = this.lookup.LookFor<EventClient>();
                this.dataStorage = this.lookup.LookFor<DataStorage>();
                this.dataService = this.lookup.LookFor<IParameterDataService>();
            }

            InitializeContent();
            InitializeBinding();
            cultureSwitcher.ApplyLanguage(this);

            logger.Debug("Control started");
        }

        /// <summary>
        ///   Prevents a default instance of the <see cref="CodeCodabarCtrl"/> class from being created.
        /// </summary>
        private CodeCodabarCtrl()
        {
        }

        /// <summary>
        /// Sets the text of the labels, checkboxes, etc.
        /// </summary>
        private void InitializeContent()
        {
            // The group box text set here replaces the placeholder name the designer assigned.
            codabarParameterGroupBox.Text = Resource1.codabar_decoder_settings;
            codabarEnabledCtrl.CheckBox.Text = Resource1.codabar_enabled;
            codabarCheckDigitCtrl.ParamNameCtrl.Text = Resource1.checkDigit;
            codabarDataRedundantCheckCtrl.ParamNameCtrl.Text = Resource1.redundantDataCheck;
            codabarStartStopCharTransCtrl.ParamNameCtrl.Text = Resource1.codabar_startStopCharTrans;
            codabarConcatenationCtrl.CheckBox.Text = Resource1.codabar_concatenation;
            codabarMinimumLengthCtrl.ParamNameCtrl.Text = Resource1.minimum_length;
            codabarMaximumLengthCtrl.ParamNameCtrl.Text = Resource1.maximum_length;
            codabarIdentifierCtrl.ParamNameCtrl.Text = Resource1.codabar_identifier;
        }

        /// <summary>
        /// Binds the ids to controls and sets the help handler of the controls
        /// </summary>
        private void InitializeBinding()
        {
            // Each id follows the pattern "CR50.codabar." plus a parameter name. The id is set
            // before the control is passed to BindParamCtrl, so the service already sees it when
            // binding.
            this.codabarEnabledCtrl.Id = "CR50.codabar.codabar_enabled";
            this.dataService.BindParamCtrl(this.codabarEnabledCtrl);

            // Every control gets the same help handler, taken from the base class.
            this.codabarEnabledCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarCheckDigitCtrl.Id = "CR50.codabar.codabar_checkDigit";
            this.dataService.BindParamCtrl(this.codabarCheckDigitCtrl);

            this.codabarCheckDigitCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarDataRedundantCheckCtrl.Id = "CR50.codabar.codabar_dataRedundantCheck";
            this.dataService.BindParamCtrl(this.codabarDataRedundantCheckCtrl);

            this.codabarDataRedundantCheckCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarStartStopCharTransCtrl.Id = "CR50.codabar.codabar_startStopCharTrans";
            this.dataService.BindParamCtrl(this.codabarStartStopCharTransCtrl);

            this.codabarStartStopCharTransCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarConcatenationCtrl.Id = "CR50.codabar.codabar_concatenation";
            this.dataService.BindParamCtrl(this.codabarConcatenationCtrl);

            this.codabarConcatenationCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarMinimumLengthCtrl.Id = "CR50.codabar.codabar_minimumLength";
            this.dataService.BindParamCtrl(this.codabarMinimumLengthCtrl);

            this.codabarMinimumLengthCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarMaximumLengthCtrl.Id = "CR50.codabar.codabar_maximumLength";
            this.dataService.BindParamCtrl(this.codabarMaximumLengthCtrl);

            this.codabarMaximumLengthCtrl.DisplayHelp = this.DisplayHelp;

            this.codabarIdentifierCtrl.Id = "CR50.codabar.codabar_identifier";
            this.dataService.BindParamCtrl(this.codabarIdentifierCtrl);

            this.codabarIdentifierCtrl.DisplayHelp = this.DisplayHelp;
        }

        /// <summary>
        /// The post initialization
        /// </summary>
        /// <param name="e">The e</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the page is being shown. Each attach adds one subscription
            // to each event, and each detach in the else branch removes one.
            if (this.Parent != null)
            {
                this.eventClient.OnAfterSave += this.OnAfterSave;
                this.eventClient.OnParameterValueChanged += this.OnParameterValueChanged;
                // The markers are cleared before the controls are refreshed, so a clean data state
                // starts the page with no modified markers.
                this.ResetAllValidModifiedStates();
                this.UpdateParameterControls();
            }
            else
            {
                this.eventClient.OnAfterSave -= this.OnAfterSave;
                this.eventClient.OnParameterValueChanged -= this.OnParameterValueChanged;
            }

            // The base call comes last, so ParentChanged subscribers run only after the event
            // wiring and refresh are done.
            base.OnParentChanged(e);
        }

        /// <summary>
        /// The onOnAfterSave
        /// </summary>
        private void OnAfterSave()
        {
            // After a save the service is expected to be clean, so this usually clears every
            // marker. If it still reports dirty, the markers stay.
            this.ResetAllValidModifiedStates();
        }

        /// <summary>
        /// Sets the status of the control as no change has been done (ie. the text does not appear in bold, the left line is not displayed, ...)
        /// This occurs after the application is opened or after a save
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            // Only when the data service reports no unsaved changes are the markers cleared. When
            // it is dirty, each control keeps its current Modified flag.
            if (!this.dataService.IsDirty)
            {
                this.codabarEnabledCtrl.ParamStatus.Modified = false;
                this.codabarCheckDigitCtrl.ParamStatus.Modified = false;
                this.codabarDataRedundantCheckCtrl.ParamStatus.Modified = false;
                this.codabarStartStopCharTransCtrl.ParamStatus.Modified = false;
                this.codabarConcatenationCtrl.ParamStatus.Modified = false;
                this.codabarMinimumLengthCtrl.ParamStatus.Modified = false;
                this.codabarMaximumLengthCtrl.ParamStatus.Modified = false;
                this.codabarIdentifierCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// When a parameter changes
        /// </summary>
        private void OnParameterValueChanged()
        {
            // Any parameter change reloads all eight controls, not only the one whose value
            // changed.
            this.UpdateParameterControls();
        }

        /// <summary>
        /// The updateParameterControls
        /// </summary>
        private void UpdateParameterControls()
        {
            // These are the same eight controls bound in InitializeBinding. A control added to the
            // page needs an entry in both methods and in ResetAllValidModifiedStates.
            this.dataService.UpdateParamCtrl(this.codabarEnabledCtrl);
            this.dataService.UpdateParamCtrl(this.codabarCheckDigitCtrl);
            this.dataService.UpdateParamCtrl(this.codabarDataRedundantCheckCtrl);
            this.dataService.UpdateParamCtrl(this.codabarStartStopCharTransCtrl);
            this.dataService.UpdateParamCtrl(this.codabarConcatenationCtrl);
            this.dataService.UpdateParamCtrl(this.codabarMinimumLengthCtrl);
            this.dataService.UpdateParamCtrl(this.codabarMaximumLengthCtrl);
            this.dataService.UpdateParamCtrl(this.codabarIdentifierCtrl);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false) the managed container is left alone and only
            // the base cleanup runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.codabarParameterGroupBox = new LeGroupBox();
            this.codabarIdentifierCtrl = new TextParamCtrl();
            this.codabarMaximumLengthCtrl = new NumericParamCtrl();
            this.codabarMinimumLengthCtrl = new NumericParamCtrl();
            this.codabarConcatenationCtrl = new CheckParamCtrl();
            this.codabarStartStopCharTransCtrl = new SelectParamCtrl();
            this.codabarDataRedundantCheckCtrl = new SelectParamCtrl();
            this.codabarCheckDigitCtrl = new SelectParamCtrl();
            this.codabarEnabledCtrl = new CheckParamCtrl();
            this.codabarParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codabarMaximumLengthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codabarMinimumLengthCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            //
            // codabarParameterGroupBox
            //
            this.codabarParameterGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.codabarParameterGroupBox.Controls.Add(this.codabarIdentifierCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarMaximumLengthCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarMinimumLengthCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarConcatenationCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarStartStopCharTransCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarDataRedundantCheckCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarCheckDigitCtrl);
            this.codabarParameterGroupBox.Controls.Add(this.codabarEnabledCtrl);
            this.codabarParameterGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codabarParameterGroupBox.Name = "codabarParameterGroupBox";
            this.codabarParameterGroupBox.Padding = new Padding(2);
            this.codabarParameterGroupBox.Size = new System.Drawing.Size(680, 288);
            this.codabarParameterGroupBox.TabIndex = 0;
            this.codabarParameterGroupBox.Text = "codabarParameterGroupBox";
            //
            // codabarIdentifierCtrl
            //
            this.codabarIdentifierCtrl.AutoSize = true;
            this.codabarIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarIdentifierCtrl.EditCtrl.MaxLength = 2;
            this.codabarIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.codabarIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.codabarIdentifierCtrl.EditCtrl.TabIndex = 4;
            this.codabarIdentifierCtrl.Location = new System.Drawing.Point(5, 252);
            this.codabarIdentifierCtrl.Margin = new Padding(0);
            this.codabarIdentifierCtrl.MaxByteCnt = 2147483647L;
            this.codabarIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarIdentifierCtrl.Name = "codabarIdentifierCtrl";
            this.codabarIdentifierCtrl.ParamCtrlEnabled = true;
            this.codabarIdentifierCtrl.ParamStatusLeft = 242;
            this.codabarIdentifierCtrl.Size = new System.Drawing.Size(483, 25);
            this.codabarIdentifierCtrl.TabIndex = 8;
            //
            // codabarMaximumLengthCtrl
            //
            this.codabarMaximumLengthCtrl.AutoSize = true;
            this.codabarMaximumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarMaximumLengthCtrl.EditCtrl.AutoSize = true;
            this.codabarMaximumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.codabarMaximumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarMaximumLengthCtrl.EditCtrl.Margin = new Padding(0);
            this.codabarMaximumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.codabarMaximumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.codabarMaximumLengthCtrl.EditCtrl.TabIndex = 4;
            this.codabarMaximumLengthCtrl.Location = new System.Drawing.Point(5, 188);
            this.codabarMaximumLengthCtrl.Margin = new Padding(0);
            this.codabarMaximumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarMaximumLengthCtrl.Name = "codabarMaximumLengthCtrl";
            this.codabarMaximumLengthCtrl.ParamCtrlEnabled = true;
            this.codabarMaximumLengthCtrl.ParamStatusLeft = 242;
            this.codabarMaximumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.codabarMaximumLengthCtrl.TabIndex = 6;
            //
            // codabarMinimumLengthCtrl
            //
            this.codabarMinimumLengthCtrl.AutoSize = true;
            this.codabarMinimumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarMinimumLengthCtrl.EditCtrl.AutoSize = true;
            this.codabarMinimumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.codabarMinimumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarMinimumLengthCtrl.EditCtrl.Margin = new Padding(0);
            this.codabarMinimumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.codabarMinimumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.codabarMinimumLengthCtrl.EditCtrl.TabIndex = 4;
            this.codabarMinimumLengthCtrl.Location = new System.Drawing.Point(5, 156);
            this.codabarMinimumLengthCtrl.Margin = new Padding(0);
            this.codabarMinimumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarMinimumLengthCtrl.Name = "codabarMinimumLengthCtrl";
            this.codabarMinimumLengthCtrl.ParamCtrlEnabled = true;
            this.codabarMinimumLengthCtrl.ParamStatusLeft = 242;
            this.codabarMinimumLengthCtrl.Size = new System.Drawing.Size(483, 26);
            this.codabarMinimumLengthCtrl.TabIndex = 5;
            //
            // codabarConcatenationCtrl
            //
            this.codabarConcatenationCtrl.AutoSize = true;
            this.codabarConcatenationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarConcatenationCtrl.Location = new System.Drawing.Point(250, 220);
            this.codabarConcatenationCtrl.Name = "codabarConcatenationCtrl";
            this.codabarConcatenationCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarConcatenationCtrl.TabIndex = 7;
            //
            // codabarStartStopCharTransCtrl
            //
            this.codabarStartStopCharTransCtrl.AutoSize = true;
            this.codabarStartStopCharTransCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarStartStopCharTransCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.codabarStartStopCharTransCtrl.EditCtrl.FormattingEnabled = true;
            this.codabarStartStopCharTransCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarStartStopCharTransCtrl.EditCtrl.Margin = new Padding(0);
            this.codabarStartStopCharTransCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codabarStartStopCharTransCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.codabarStartStopCharTransCtrl.EditCtrl.TabIndex = 4;
            this.codabarStartStopCharTransCtrl.Location = new System.Drawing.Point(5, 124);
            this.codabarStartStopCharTransCtrl.Margin = new Padding(0);
            this.codabarStartStopCharTransCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarStartStopCharTransCtrl.Name = "codabarStartStopCharTransCtrl";
            this.codabarStartStopCharTransCtrl.ParamCtrlEnabled = true;
            this.codabarStartStopCharTransCtrl.ParamStatusLeft = 242;
            this.codabarStartStopCharTransCtrl.Size = new System.Drawing.Size(483, 26);
            this.codabarStartStopCharTransCtrl.TabIndex = 4;
            //
            // codabarDataRedundantCheckCtrl
            //
            this.codabarDataRedundantCheckCtrl.AutoSize = true;
            this.codabarDataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarDataRedundantCheckCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.codabarDataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.codabarDataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarDataRedundantCheckCtrl.EditCtrl.Margin = new Padding(0);
            this.codabarDataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codabarDataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.codabarDataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.codabarDataRedundantCheckCtrl.Location = new System.Drawing.Point(5, 92);
            this.codabarDataRedundantCheckCtrl.Margin = new Padding(0);
            this.codabarDataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarDataRedundantCheckCtrl.Name = "codabarDataRedundantCheckCtrl";
            this.codabarDataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.codabarDataRedundantCheckCtrl.ParamStatusLeft = 242;
            this.codabarDataRedundantCheckCtrl.Size = new System.Drawing.Size(483, 26);
            this.codabarDataRedundantCheckCtrl.TabIndex = 3;
            //
            // codabarCheckDigitCtrl
            //
            this.codabarCheckDigitCtrl.AutoSize = true;
            this.codabarCheckDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarCheckDigitCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.codabarCheckDigitCtrl.EditCtrl.FormattingEnabled = true;
            this.codabarCheckDigitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.codabarCheckDigitCtrl.EditCtrl.Margin = new Padding(0);
            this.codabarCheckDigitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codabarCheckDigitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.codabarCheckDigitCtrl.EditCtrl.TabIndex = 4;
            this.codabarCheckDigitCtrl.Location = new System.Drawing.Point(5, 60);
            this.codabarCheckDigitCtrl.Margin = new Padding(0);
            this.codabarCheckDigitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarCheckDigitCtrl.Name = "codabarCheckDigitCtrl";
            this.codabarCheckDigitCtrl.ParamCtrlEnabled = true;
            this.codabarCheckDigitCtrl.ParamStatusLeft = 242;
            this.codabarCheckDigitCtrl.Size = new System.Drawing.Size(483, 26);
            this.codabarCheckDigitCtrl.TabIndex = 2;
            //
            // codabarEnabledCtrl
            //
            this.codabarEnabledCtrl.AutoSize = true;
            this.codabarEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarEnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.codabarEnabledCtrl.Name = "codabarEnabledCtrl";
            this.codabarEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarEnabledCtrl.TabIndex = 1;
            //
            // CodeCodabarCtrl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 300);
            this.Controls.Add(this.codabarParameterGroupBox);
            this.Name = "CodeCodabarCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codabarParameterGroupBox.ResumeLayout(false);
            this.codabarParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codabarMaximumLengthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codabarMinimumLengthCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Container released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LeGroupBox codabarParameterGroupBox;
        private CheckParamCtrl codabarEnabledCtrl;
        private SelectParamCtrl codabarCheckDigitCtrl;
        private SelectParamCtrl codabarDataRedundantCheckCtrl;
        private SelectParamCtrl codabarStartStopCharTransCtrl;
        private CheckParamCtrl codabarConcatenationCtrl;
        /// <summary>
        /// Its edit control is wrapped in BeginInit/EndInit in InitializeComponent while its
        /// properties are set.
        /// </summary>
        private NumericParamCtrl codabarMaximumLengthCtrl;
        private NumericParamCtrl codabarMinimumLengthCtrl;
        /// <summary>
        /// Its edit box accepts at most 2 characters (MaxLength = 2).
        /// </summary>
        private TextParamCtrl codabarIdentifierCtrl;
    }
}
