/*
 * Shows a page of three Codabar decoding settings, each control bound by ParameterControlService
 * to a dotted parameter path. The constructor builds the designer layout before binding, because
 * binding needs the fields that InitializeComponent creates. While the page has a parent it
 * listens to the EventClient save and value-changed events, and it clears modified states when it
 * is attached.
 */
using System;
using System.Windows.Forms;

using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using Alrotra.DCR40UI.Properties;

namespace Alrotra.DCR40UI.Configuration
{
    public class CodabarCtrl : ConfigBaseCtrl
    {
        #region ctor
        public CodabarCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            InitializeCodabarGroupBox();
        }
        #endregion ctor

        #region Protected Methods

        /// <summary>
        /// Attaching subscribes the inherited handlers and resets modified markers so the page
        /// opens unmodified. Detaching unsubscribes, so a page that is no longer placed gets no
        /// more events.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                this.EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                this.EventClient.OnAfterSave -= OnAfterSave;
                this.EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        #endregion Protected Methods

        private void InitializeCodabarGroupBox()
        {
            // The resource string replaces the caption the designer set in InitializeComponent.
            this.codabarGroupBox.Text = Resources.codabarSettings;
            ParameterControlService.InitParameterControl(this.codabarEnabedCtrl, @"symbology.codabar.codabar_symbology_enable");
            ParameterControlService.InitParameterControl(this.codabarChecksumCtrl, @"symbology.codabar.codabar_checksum");
            ParameterControlService.InitParameterControl(this.codabarRemoveStartStopDelimieterCtrl, @"symbology.codabar.codabar_strip_start_stop_character");

        }

        #region Component Designer generated code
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
            base.Dispose(disposing);
        }

        /// <summary>
        /// The box sits at x 10 with width 680 inside the 700-wide page, leaving 10 pixels on each
        /// side. Its right anchor keeps that gap as the page resizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.codabarGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codabarChecksumCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codabarEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarRemoveStartStopDelimieterCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codabarGroupBox
            // 
            this.codabarGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codabarGroupBox.Controls.Add(this.codabarChecksumCtrl);
            this.codabarGroupBox.Controls.Add(this.codabarEnabedCtrl);
            this.codabarGroupBox.Controls.Add(this.codabarRemoveStartStopDelimieterCtrl);
            this.codabarGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codabarGroupBox.Name = "codabarGroupBox";
            this.codabarGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codabarGroupBox.Size = new System.Drawing.Size(680, 123);
            this.codabarGroupBox.TabIndex = 5;
            this.codabarGroupBox.Text = "Codabar settings";
            // 
            // codabarChecksumCtrl
            // 
            this.codabarChecksumCtrl.AutoSize = true;
            this.codabarChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarChecksumCtrl.BindHelpToControl = true;
            this.codabarChecksumCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codabarChecksumCtrl.EditCtrl.FormattingEnabled = true;
            this.codabarChecksumCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.codabarChecksumCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codabarChecksumCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codabarChecksumCtrl.EditCtrl.Size = new System.Drawing.Size(150, 21);
            this.codabarChecksumCtrl.EditCtrl.TabIndex = 4;
            this.codabarChecksumCtrl.Location = new System.Drawing.Point(8, 54);
            this.codabarChecksumCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codabarChecksumCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codabarChecksumCtrl.Name = "codabarChecksumCtrl";
            this.codabarChecksumCtrl.ParamCtrlEnabled = true;
            this.codabarChecksumCtrl.ParamStatusLeft = 190;
            this.codabarChecksumCtrl.Size = new System.Drawing.Size(379, 24);
            this.codabarChecksumCtrl.TabIndex = 4;
            // 
            // codabarEnabedCtrl
            // 
            this.codabarEnabedCtrl.AutoSize = true;
            this.codabarEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarEnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codabarEnabedCtrl.Name = "codabarEnabedCtrl";
            this.codabarEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarEnabedCtrl.TabIndex = 1;
            // 
            // codabarRemoveStartStopDelimieterCtrl
            // 
            this.codabarRemoveStartStopDelimieterCtrl.AutoSize = true;
            this.codabarRemoveStartStopDelimieterCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarRemoveStartStopDelimieterCtrl.Location = new System.Drawing.Point(198, 86);
            this.codabarRemoveStartStopDelimieterCtrl.Name = "codabarRemoveStartStopDelimieterCtrl";
            this.codabarRemoveStartStopDelimieterCtrl.Size = new System.Drawing.Size(241, 26);
            this.codabarRemoveStartStopDelimieterCtrl.TabIndex = 1;
            // 
            // CodabarCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(540, 170);
            this.Controls.Add(this.codabarGroupBox);
            this.Name = "CodabarCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codabarGroupBox.ResumeLayout(false);
            this.codabarGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Data Members
        private System.ComponentModel.IContainer components;
        private LeGroupBox codabarGroupBox;
        private CheckParamCtrl codabarEnabedCtrl;
        private CheckParamCtrl codabarRemoveStartStopDelimieterCtrl;
        private SelectParamCtrl codabarChecksumCtrl;
        #endregion

    }

}
