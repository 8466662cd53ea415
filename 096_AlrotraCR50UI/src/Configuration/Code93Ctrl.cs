/*
 * Shows six Code 93 decoder parameter controls in one group box and keeps them in step with a
 * shared parameter data service. The constructor gets its services from the lookup, sets localized
 * labels, gives each control an Id and binds it to the service, then applies the current language.
 * While the page has a parent, it listens to the event client for saves and value changes. On a
 * value change it reloads every control, and after a save it clears the modified flags if nothing
 * is left unsaved. Detaching from the parent or disposing removes both handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.Common.Data;
using Telnelin.LogService;

using Alrotra.CR50.Parameter;

namespace Alrotra.CR50UI.Configuration
{
    public class Code93Ctrl : DtmAppContentBase
    {
        /// <summary>
        /// Services are resolved once from the lookup in the constructor and used for the rest of
        /// the page's life.
        /// </summary>
        private Lookup lookup;
        private CultureSwitcher cultureSwitcher;
        private log4net.ILog logger;
        private EventClient eventClient;
        private DataStorage dataStorage;
        private IParameterDataService dataService;

        /// <summary>
        /// InitializeComponent has to run first, because the content and binding steps set
        /// properties on the controls it creates. The services have to be resolved before
        /// InitializeBinding, which calls dataService. The language is applied last, after the
        /// labels are in place.
        /// </summary>
        public Code93Ctrl(Lookup lookup)
        {
            this.lookup = lookup;

            InitializeComponent();
            if (this.lookup != null)
            {
                cultureSwitcher = this.lookup.LookFor<CultureSwitcher>();
                logger = this.lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                eventClient = this.lookup.LookFor<EventClient>();
                dataStorage = this.lookup.LookFor<DataStorage>();
                dataService = this.lookup.LookFor<IParameterDataService>();
            }

            InitializeContent();
            InitializeBinding();

            cultureSwitcher.ApplyLanguage(this);

            logger.Debug("Control started");
        }

        /// <summary>
        /// Creates no child controls and resolves no services.
        /// </summary>
        public Code93Ctrl()
        {
            /// Designer
        }

        /// <summary>
        /// Fills the group box title, the checkbox caption and each parameter control's name label
        /// from Resource1 strings; the edit values are left to the data service.
        /// </summary>
        private void InitializeContent()
        {
            /* Code 93 Decoder settings */
            code93ParameterGroupBox.Text        = Resource1.code93_decoder_settings;
            code93EnabledCtrl.CheckBox.Text     = Resource1.code93_enabled;
            code93checkDigitCtrl.ParamNameCtrl.Text                 = Resource1.checkDigit;
            code93DataRedundantCheckCtrl.ParamNameCtrl.Text         = Resource1.redundantDataCheck;
            code93minimumLengthCtrl.ParamNameCtrl.Text              = Resource1.minimum_length;
            code93maximumLengthCtrl.ParamNameCtrl.Text              = Resource1.maximum_length;
            code93IdentifierCtrl.ParamNameCtrl.Text                 = Resource1.code93_identifier;
        }

        /// <summary>
        /// Each control gets its "CR50.code93.…" Id before it is passed to BindParamCtrl, so the
        /// service receives it with the Id already set. Every control also sends its help request
        /// to DisplayHelp.
        /// </summary>
        private void InitializeBinding()
        {
            /* Code 93 Decoder settings */

            // code93EnabledCtrl
            code93EnabledCtrl.Id                                = "CR50.code93.code93_enabled";
            dataService.BindParamCtrl(code93EnabledCtrl);
            code93EnabledCtrl.DisplayHelp                       = new Action<Control>(DisplayHelp);

            // code93checkDigitCtrl
            code93checkDigitCtrl.Id                             = "CR50.code93.code93_checkDigit";
            dataService.BindParamCtrl(code93checkDigitCtrl);
            code93checkDigitCtrl.DisplayHelp                    = new Action<Control>(DisplayHelp);
            
            // code93DataRedundantCheckCtrl
            code93DataRedundantCheckCtrl.Id                     = "CR50.code93.code93_dataRedundantCheck";
            dataService.BindParamCtrl(code93DataRedundantCheckCtrl);
            code93DataRedundantCheckCtrl.DisplayHelp            = new Action<Control>(DisplayHelp);
            
            // code93minimumLengthCtrl
            code93minimumLengthCtrl.Id                          = "CR50.code93.code93_minimumLength";
            dataService.BindParamCtrl(code93minimumLengthCtrl);
            code93minimumLengthCtrl.DisplayHelp                 = new Action<Control>(DisplayHelp);
            
            // code93maximumLengthCtrl
            code93maximumLengthCtrl.Id                          = "CR50.code93.code93_maximumLength";
            dataService.BindParamCtrl(code93maximumLengthCtrl);
            code93maximumLengthCtrl.DisplayHelp                 = new Action<Control>(DisplayHelp);

            // code93IdentifierCtrl
            code93IdentifierCtrl.Id                             = "CR50.code93.code93_identifier";
            dataService.BindParamCtrl(code93IdentifierCtrl);
            code93IdentifierCtrl.DisplayHelp                    = new Action<Control>(DisplayHelp);
        }

        /// <summary>
        /// Subscribing only while a parent exists means a detached page gets no events. On attach,
        /// the page also clears its modified flags when nothing is dirty and reloads all six
        /// controls, so it shows the service's current values as soon as it appears.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                eventClient.OnAfterSave                 += OnAfterSave;
                eventClient.OnParameterValueChanged     += OnParameterValueChanged;

                ResetAllValidModifiedStates();
                UpdateParameterControls();
            }
            else
            {
                eventClient.OnAfterSave                 -= OnAfterSave;
                eventClient.OnParameterValueChanged     -= OnParameterValueChanged;
            }

            base.OnParentChanged(e);
        }

        private void OnAfterSave()
        {
            ResetAllValidModifiedStates();
        }

        /// <summary>
        /// The six Modified flags are cleared only when the service reports no unsaved changes;
        /// while anything is still dirty, the flags stay as they are.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            if (!dataService.IsDirty)
            {
                code93EnabledCtrl.ParamStatus.Modified                  = false;
                code93checkDigitCtrl.ParamStatus.Modified               = false;
                code93DataRedundantCheckCtrl.ParamStatus.Modified       = false;
                code93minimumLengthCtrl.ParamStatus.Modified            = false;
                code93maximumLengthCtrl.ParamStatus.Modified            = false;
                code93IdentifierCtrl.ParamStatus.Modified               = false;
            }
        }

        private void OnParameterValueChanged()
        {
            UpdateParameterControls();
        }

        /// <summary>
        /// Pulls the current value for each of the six controls from the service; this runs on
        /// attach and on every parameter value change event.
        /// </summary>
        private void UpdateParameterControls()
        {
            dataService.UpdateParamCtrl(code93EnabledCtrl);
            dataService.UpdateParamCtrl(code93checkDigitCtrl);
            dataService.UpdateParamCtrl(code93DataRedundantCheckCtrl);
            dataService.UpdateParamCtrl(code93minimumLengthCtrl);
            dataService.UpdateParamCtrl(code93maximumLengthCtrl);
            dataService.UpdateParamCtrl(code93IdentifierCtrl);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The null check covers a page built without a lookup. Removing both handlers means
            // the event client keeps no delegate pointing to this disposed control.
            if (disposing && (eventClient != null))
            {
                eventClient.OnAfterSave                 -= OnAfterSave;
                eventClient.OnParameterValueChanged     -= OnParameterValueChanged;
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            code93ParameterGroupBox = new LeGroupBox();
            code93IdentifierCtrl = new TextParamCtrl();
            code93maximumLengthCtrl = new NumericParamCtrl();
            code93minimumLengthCtrl = new NumericParamCtrl();
            code93DataRedundantCheckCtrl = new SelectParamCtrl();
            code93checkDigitCtrl = new SelectParamCtrl();
            code93EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            code93ParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(code93maximumLengthCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(code93minimumLengthCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // code93ParameterGroupBox
            // 
            this.code93ParameterGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.code93ParameterGroupBox.Controls.Add(this.code93IdentifierCtrl);
            this.code93ParameterGroupBox.Controls.Add(this.code93maximumLengthCtrl);
            this.code93ParameterGroupBox.Controls.Add(this.code93minimumLengthCtrl);
            this.code93ParameterGroupBox.Controls.Add(this.code93DataRedundantCheckCtrl);
            this.code93ParameterGroupBox.Controls.Add(this.code93checkDigitCtrl);
            this.code93ParameterGroupBox.Controls.Add(this.code93EnabledCtrl);
            this.code93ParameterGroupBox.Location = new Point(10, 10);
            this.code93ParameterGroupBox.Name = "code93ParameterGroupBox";
            this.code93ParameterGroupBox.Padding = new Padding(2);
            this.code93ParameterGroupBox.Size = new Size(680, 224);
            this.code93ParameterGroupBox.TabIndex = 0;
            this.code93ParameterGroupBox.Text = "code93ParameterGroupBox";
            // 
            // code93IdentifierCtrl
            // 
            this.code93IdentifierCtrl.AutoSize = true;
            this.code93IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.code93IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93IdentifierCtrl.EditCtrl.MaxLength = 2;
            this.code93IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
            this.code93IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
            this.code93IdentifierCtrl.EditCtrl.TabIndex = 4;
            this.code93IdentifierCtrl.Location = new Point(5, 188);
            this.code93IdentifierCtrl.Margin = new Padding(0);
            this.code93IdentifierCtrl.MaxByteCnt = 2147483647;
            this.code93IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93IdentifierCtrl.Name = "code93IdentifierCtrl";
            this.code93IdentifierCtrl.ParamCtrlEnabled = true;
            this.code93IdentifierCtrl.ParamStatusLeft = 242;
            this.code93IdentifierCtrl.Size = new Size(483, 25);
            this.code93IdentifierCtrl.TabIndex = 6;
            // 
            // code93maximumLengthCtrl
            // 
            this.code93maximumLengthCtrl.AutoSize = true;
            this.code93maximumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.code93maximumLengthCtrl.EditCtrl.AutoSize = true;
            this.code93maximumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.code93maximumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93maximumLengthCtrl.EditCtrl.Margin = new Padding(0);
            this.code93maximumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.code93maximumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.code93maximumLengthCtrl.EditCtrl.TabIndex = 4;
            this.code93maximumLengthCtrl.Location = new Point(5, 156);
            this.code93maximumLengthCtrl.Margin = new Padding(0);
            this.code93maximumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93maximumLengthCtrl.Name = "code93maximumLengthCtrl";
            this.code93maximumLengthCtrl.ParamCtrlEnabled = true;
            this.code93maximumLengthCtrl.ParamStatusLeft = 242;
            this.code93maximumLengthCtrl.Size = new Size(483, 26);
            this.code93maximumLengthCtrl.TabIndex = 5;
            // 
            // code93minimumLengthCtrl
            // 
            this.code93minimumLengthCtrl.AutoSize = true;
            this.code93minimumLengthCtrl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.code93minimumLengthCtrl.EditCtrl.AutoSize = true;
            this.code93minimumLengthCtrl.EditCtrl.BackColor = System.Drawing.Color.White;
            this.code93minimumLengthCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93minimumLengthCtrl.EditCtrl.Margin = new Padding(0);
            this.code93minimumLengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.code93minimumLengthCtrl.EditCtrl.Size = new System.Drawing.Size(200, 20);
            this.code93minimumLengthCtrl.EditCtrl.TabIndex = 4;
            this.code93minimumLengthCtrl.Location = new Point(5, 124);
            this.code93minimumLengthCtrl.Margin = new Padding(0);
            this.code93minimumLengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93minimumLengthCtrl.Name = "code93minimumLengthCtrl";
            this.code93minimumLengthCtrl.ParamCtrlEnabled = true;
            this.code93minimumLengthCtrl.ParamStatusLeft = 242;
            this.code93minimumLengthCtrl.Size = new Size(483, 26);
            this.code93minimumLengthCtrl.TabIndex = 4;
            // 
            // code93DataRedundantCheckCtrl
            // 
            this.code93DataRedundantCheckCtrl.AutoSize = true;
            this.code93DataRedundantCheckCtrl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.code93DataRedundantCheckCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.code93DataRedundantCheckCtrl.EditCtrl.FormattingEnabled = true;
            this.code93DataRedundantCheckCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93DataRedundantCheckCtrl.EditCtrl.Margin = new Padding(0);
            this.code93DataRedundantCheckCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code93DataRedundantCheckCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code93DataRedundantCheckCtrl.EditCtrl.TabIndex = 4;
            this.code93DataRedundantCheckCtrl.Location = new Point(5, 92);
            this.code93DataRedundantCheckCtrl.Margin = new Padding(0);
            this.code93DataRedundantCheckCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93DataRedundantCheckCtrl.Name = "code93DataRedundantCheckCtrl";
            this.code93DataRedundantCheckCtrl.ParamCtrlEnabled = true;
            this.code93DataRedundantCheckCtrl.ParamStatusLeft = 242;
            this.code93DataRedundantCheckCtrl.Size = new Size(483, 26);
            this.code93DataRedundantCheckCtrl.TabIndex = 3;
            // 
            // code93checkDigitCtrl
            // 
            this.code93checkDigitCtrl.AutoSize = true;
            this.code93checkDigitCtrl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.code93checkDigitCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.code93checkDigitCtrl.EditCtrl.FormattingEnabled = true;
            this.code93checkDigitCtrl.EditCtrl.Location = new System.Drawing.Point(273, 2);
            this.code93checkDigitCtrl.EditCtrl.Margin = new Padding(0);
            this.code93checkDigitCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.code93checkDigitCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.code93checkDigitCtrl.EditCtrl.TabIndex = 4;
            this.code93checkDigitCtrl.Location = new Point(5, 60);
            this.code93checkDigitCtrl.Margin = new Padding(0);
            this.code93checkDigitCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.code93checkDigitCtrl.Name = "code93checkDigitCtrl";
            this.code93checkDigitCtrl.ParamCtrlEnabled = true;
            this.code93checkDigitCtrl.ParamStatusLeft = 242;
            this.code93checkDigitCtrl.Size = new Size(483, 26);
            this.code93checkDigitCtrl.TabIndex = 2;
            // 
            // code93EnabledCtrl
            // 
            this.code93EnabledCtrl.AutoSize = true;
            this.code93EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code93EnabledCtrl.Location = new System.Drawing.Point(250, 28);
            this.code93EnabledCtrl.Name = "code93EnabledCtrl";
            this.code93EnabledCtrl.Size = new Size(241, 26);
            this.code93EnabledCtrl.TabIndex = 1;
            // 
            // Code93Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(510, 235);
            this.Controls.Add(this.code93ParameterGroupBox);
            this.Name = "Code93Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.code93ParameterGroupBox.ResumeLayout(false);
            this.code93ParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.code93maximumLengthCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.code93minimumLengthCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private LeGroupBox code93ParameterGroupBox;

        /// <summary>
        /// Each of these controls is bound in InitializeBinding and listed again in
        /// ResetAllValidModifiedStates and UpdateParameterControls. Adding a parameter means
        /// updating all three methods, the labels in InitializeContent, and the designer code.
        /// </summary>
        private SelectParamCtrl code93checkDigitCtrl;
        private CheckParamCtrl code93EnabledCtrl;
        private SelectParamCtrl code93DataRedundantCheckCtrl;
        private NumericParamCtrl code93minimumLengthCtrl;
        private NumericParamCtrl code93maximumLengthCtrl;
        private TextParamCtrl code93IdentifierCtrl;
    }
}
