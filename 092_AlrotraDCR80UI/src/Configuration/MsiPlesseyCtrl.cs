/*
 * Presents the MSI Plessey decoder settings as a WinForms configuration page. The constructor lays
 * out a group box that holds three check controls and one drop-down. It then registers each
 * control with the shared ParameterControlService under its device parameter id, so the control's
 * value comes from the parameter data service. While the page has a parent, it listens to the
 * event client's save and value-changed events and clears every control's modified flag. When the
 * page is detached, it stops listening.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Telnelin.Services;

namespace Alrotra.DCR80UI.Configuration
{
    public class MsiPlesseyCtrl : ConfigBaseCtrl
    {
        private IContainer components;
        private LeGroupBox msiPlesseyGroupBox;
        private CheckParamCtrl codeMSIPlesseyEnabledCtrl;
        private CheckParamCtrl codeMSIPlesseyStripChecksumCtrl;
        private CheckParamCtrl codeMSIPlesseyUKPlesseyCtrl;
        /// <summary>
        /// This drop-down is bound to the checksum parameter. Unlike the check controls, its label
        /// is set through ParamNameCtrl, and it is bound through the SelectParamCtrl overload of
        /// the data service.
        /// </summary>
        private SelectParamCtrl codeMSIPlesseyStripChecksumMethodCtrl;

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="lookup">Lookup service to help access other services</param>
        public MsiPlesseyCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // This call must come after InitializeComponent, which creates the fields it uses. It
            // also replaces the designer's group box caption with the localized resource. If a
            // parameter cannot be bound, or its id is already registered with the service, the
            // matching control is disabled and no exception escapes.
            InitializeMsiPlesseyGroupBox();
        }

        #region Overridden Methods

        /// <summary>
        /// OnParentChanged
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                this.EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // Clears the Modified flag on every control registered with the service and
                // reloads each one from the data service, so a newly shown page starts unmodified.
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Unsubscribing on detach keeps the event client from calling into a page that is
                // no longer shown.
                this.EventClient.OnAfterSave -= OnAfterSave;
                this.EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// init code group boxes
        /// </summary>
        private void InitializeMsiPlesseyGroupBox()
        {
            // msi plessey settings box
            this.msiPlesseyGroupBox.Text = Properties.Resources.codeMsiPlesseySettings;

            // msi plessey enabled control
            this.ParameterControlService.InitParameterControl(this.codeMSIPlesseyEnabledCtrl,
                                                              "decode.group1DCodes.msi_plessey.msi_plessey_symbology_enable");

            // msi plessey strip checksum method control
            this.ParameterControlService.InitParameterControl(this.codeMSIPlesseyStripChecksumMethodCtrl,
                                                              "decode.group1DCodes.msi_plessey.msi_plessey_checksum");

            // msi plessey strip checksum control
            this.ParameterControlService.InitParameterControl(this.codeMSIPlesseyStripChecksumCtrl,
                                                              "decode.group1DCodes.msi_plessey.msi_plessey_checksum_strip_from_output");

            // msi plessey ukplessey control
            this.ParameterControlService.InitParameterControl(this.codeMSIPlesseyUKPlesseyCtrl,
                                                              "decode.group1DCodes.msi_plessey.msi_plessey_original_enable");
        }
        #endregion

        #region Implemented Interfaces
        #region IDispose

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">bool</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.msiPlesseyGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeMSIPlesseyEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeMSIPlesseyStripChecksumMethodCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeMSIPlesseyStripChecksumCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeMSIPlesseyUKPlesseyCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.msiPlesseyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // msiPlesseyGroupBox
            // 
            this.msiPlesseyGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyEnabledCtrl);
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyStripChecksumMethodCtrl);
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyStripChecksumCtrl);
            this.msiPlesseyGroupBox.Controls.Add(this.codeMSIPlesseyUKPlesseyCtrl);
            this.msiPlesseyGroupBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.msiPlesseyGroupBox.Location = new System.Drawing.Point(10, 10);
            this.msiPlesseyGroupBox.Name = "codeGs1DataBarGroupBox";
            this.msiPlesseyGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.msiPlesseyGroupBox.Size = new System.Drawing.Size(680, 155);
            this.msiPlesseyGroupBox.TabIndex = 6;
            this.msiPlesseyGroupBox.Text = "GS1 DataBar Symbology Settings";
            // 
            // codeMSIPlesseyEnabledCtrl
            // 
            this.codeMSIPlesseyEnabledCtrl.AutoSize = true;
            this.codeMSIPlesseyEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyEnabledCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeMSIPlesseyEnabledCtrl.Name = "codeMSIPlesseyEnabledCtrl";
            this.codeMSIPlesseyEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeMSIPlesseyEnabledCtrl.TabIndex = 1;
            // 
            // codeMSIPlesseyStripChecksumMethodCtrl
            // 
            this.codeMSIPlesseyStripChecksumMethodCtrl.AutoSize = true;
            this.codeMSIPlesseyStripChecksumMethodCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyStripChecksumMethodCtrl.BindHelpToControl = true;
            // 
            // 
            // 
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.FormattingEnabled = true;
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.Size = new System.Drawing.Size(200, 21);
            this.codeMSIPlesseyStripChecksumMethodCtrl.EditCtrl.TabIndex = 4;
            this.codeMSIPlesseyStripChecksumMethodCtrl.Location = new System.Drawing.Point(8, 54);
            this.codeMSIPlesseyStripChecksumMethodCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeMSIPlesseyStripChecksumMethodCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeMSIPlesseyStripChecksumMethodCtrl.Name = "codeMSIPlesseyStripChecksumMethodCtrl";
            this.codeMSIPlesseyStripChecksumMethodCtrl.ParamCtrlEnabled = true;
            this.codeMSIPlesseyStripChecksumMethodCtrl.ParamStatusLeft = 190;
            this.codeMSIPlesseyStripChecksumMethodCtrl.Size = new System.Drawing.Size(441, 24);
            this.codeMSIPlesseyStripChecksumMethodCtrl.TabIndex = 2;
            // 
            // codeMSIPlesseyStripChecksumCtrl
            // 
            this.codeMSIPlesseyStripChecksumCtrl.AutoSize = true;
            this.codeMSIPlesseyStripChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyStripChecksumCtrl.Location = new System.Drawing.Point(198, 86);
            this.codeMSIPlesseyStripChecksumCtrl.Name = "codeMSIPlesseyStripChecksumCtrl";
            this.codeMSIPlesseyStripChecksumCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeMSIPlesseyStripChecksumCtrl.TabIndex = 1;
            // 
            // codeMSIPlesseyUKPlesseyCtrl
            // 
            this.codeMSIPlesseyUKPlesseyCtrl.AutoSize = true;
            this.codeMSIPlesseyUKPlesseyCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyUKPlesseyCtrl.Location = new System.Drawing.Point(198, 118);
            this.codeMSIPlesseyUKPlesseyCtrl.Name = "codeMSIPlesseyUKPlesseyCtrl";
            this.codeMSIPlesseyUKPlesseyCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeMSIPlesseyUKPlesseyCtrl.TabIndex = 1;
            // 
            // MsiPlesseyCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(530, 170);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.msiPlesseyGroupBox);
            this.Name = "MsiPlesseyCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.msiPlesseyGroupBox.ResumeLayout(false);
            this.msiPlesseyGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
