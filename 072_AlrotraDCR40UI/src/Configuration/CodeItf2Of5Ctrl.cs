/*
 * Provides a settings panel for the interleaved 2 of 5 symbology. It holds one group box with an
 * enable check box, a numeric length field and a checksum drop-down. The constructor builds the
 * layout first, then relabels the group box and binds each control to its parameter key through
 * ParameterControlService. OnParentChanged attaches the save and value-change handlers while the
 * control has a parent and detaches them when the parent is cleared.
 */
namespace Alrotra.DCR40UI.Configuration
{
    #region

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using Telnelin.Services;
    using Ixmerix.UIControlLibrary;

    using Alrotra.DCR40UI.Properties;

    #endregion

    /// <summary>
    /// Class for plug in the Code2of5Interleaved group/detail/setting.
    /// </summary>
    public class CodeItf2Of5Ctrl : ConfigBaseCtrl
    {
        #region

        /// <summary>
        ///  Automatic memory management
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public CodeItf2Of5Ctrl(Lookup lookup)
            : base(lookup)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it uses the child control fields that
            // InitializeComponent creates; called earlier it would dereference null fields.
            InitializeInterleaved2O5GroupBox();
        }

        #endregion

        #region

        /// <summary>
        /// Occurs when the parent of this user control changes.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            // Note: OnParentChanged gets called before the control is really dispose.
            if (this.Parent != null)
            {
                this.EventClient.OnAfterSave += this.OnAfterSave;
                this.EventClient.OnParameterValueChanged += this.OnParmeterValueChanged;
                // Clears earlier modified marks so that editing starts from a clean state each
                // time the panel is shown under a parent.
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Detaching here stops the shared event client from holding and calling into a
                // control that has left its parent.
                this.EventClient.OnAfterSave -= this.OnAfterSave;
                this.EventClient.OnParameterValueChanged -= this.OnParmeterValueChanged;
            }
            
            base.OnParentChanged(e);
        }

        #endregion

        #region

        /// <summary>
        /// Initialize all Controls in the Code Interleaved2O5 group box.
        /// </summary>
        private void InitializeInterleaved2O5GroupBox()
        {
            // Replaces the literal caption set in InitializeComponent with the resource string.
            this.codeInt2of5GroupBox.Text = Resources.codeInt2o5Settings;
            // Each key string ties a control to one device parameter; it must match the parameter
            // name exactly for the value to load and save.
            this.ParameterControlService.InitParameterControl(this.codeItf2o5EnabedCtrl, "symbology.int_2_o_5.int_2_o_5_symbology_enable");
            this.ParameterControlService.InitParameterControl(this.codeItf2o5LengthCtrl, "symbology.int_2_o_5.int_2_o_5_length");
            this.ParameterControlService.InitParameterControl(this.codeItf2O5ChecksumCtrl, "symbology.int_2_o_5.int_2_o_5_checksum");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region

        /// <summary>
        /// This function docking components.
        /// </summary>
        private void InitializeComponent()
        {
            this.codeInt2of5GroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.codeItf2O5ChecksumCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeItf2o5EnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeItf2o5LengthCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.codeInt2of5GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeItf2o5LengthCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // codeInt2of5GroupBox
            // 
            this.codeInt2of5GroupBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2O5ChecksumCtrl);
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2o5EnabedCtrl);
            this.codeInt2of5GroupBox.Controls.Add(this.codeItf2o5LengthCtrl);
            this.codeInt2of5GroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeInt2of5GroupBox.Name = "codeInt2of5GroupBox";
            this.codeInt2of5GroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeInt2of5GroupBox.Size = new System.Drawing.Size(680, 123);
            this.codeInt2of5GroupBox.TabIndex = 1;
            this.codeInt2of5GroupBox.Text = "Code 2 of 5 Interleaved Settings";
            // 
            // codeItf2O5ChecksumCtrl
            // 
            this.codeItf2O5ChecksumCtrl.AutoSize = true;
            this.codeItf2O5ChecksumCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2O5ChecksumCtrl.BindHelpToControl = true;
            // 
            // codeItf2O5ChecksumCtrl.m_cmbEditCtrl
            // 
            this.codeItf2O5ChecksumCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.codeItf2O5ChecksumCtrl.EditCtrl.FormattingEnabled = true;
            this.codeItf2O5ChecksumCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.codeItf2O5ChecksumCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeItf2O5ChecksumCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.codeItf2O5ChecksumCtrl.EditCtrl.Size = new System.Drawing.Size(150, 21);
            this.codeItf2O5ChecksumCtrl.EditCtrl.TabIndex = 4;
            this.codeItf2O5ChecksumCtrl.Location = new System.Drawing.Point(8, 86);
            this.codeItf2O5ChecksumCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeItf2O5ChecksumCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeItf2O5ChecksumCtrl.Name = "codeItf2O5ChecksumCtrl";
            this.codeItf2O5ChecksumCtrl.ParamCtrlEnabled = true;
            this.codeItf2O5ChecksumCtrl.ParamStatusLeft = 190;
            this.codeItf2O5ChecksumCtrl.Size = new System.Drawing.Size(379, 24);
            this.codeItf2O5ChecksumCtrl.TabIndex = 3;
            // 
            // codeItf2o5EnabedCtrl
            // 
            this.codeItf2o5EnabedCtrl.AutoSize = true;
            this.codeItf2o5EnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2o5EnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeItf2o5EnabedCtrl.Name = "codeItf2o5EnabedCtrl";
            this.codeItf2o5EnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeItf2o5EnabedCtrl.TabIndex = 1;
            // 
            // codeItf2o5LengthCtrl
            // 
            this.codeItf2o5LengthCtrl.AutoSize = true;
            this.codeItf2o5LengthCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeItf2o5LengthCtrl.BindHelpToControl = true;
            // 
            // codeItf2o5LengthCtrl.m_numEditCtrl
            // 
            this.codeItf2o5LengthCtrl.EditCtrl.AutoSize = true;
            this.codeItf2o5LengthCtrl.EditCtrl.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.codeItf2o5LengthCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.codeItf2o5LengthCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeItf2o5LengthCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.codeItf2o5LengthCtrl.EditCtrl.Size = new System.Drawing.Size(75, 20);
            this.codeItf2o5LengthCtrl.EditCtrl.TabIndex = 4;
            this.codeItf2o5LengthCtrl.Location = new System.Drawing.Point(8, 54);
            this.codeItf2o5LengthCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.codeItf2o5LengthCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.codeItf2o5LengthCtrl.Name = "codeItf2o5LengthCtrl";
            this.codeItf2o5LengthCtrl.ParamCtrlEnabled = true;
            this.codeItf2o5LengthCtrl.ParamStatusLeft = 190;
            this.codeItf2o5LengthCtrl.Size = new System.Drawing.Size(304, 24);
            this.codeItf2o5LengthCtrl.TabIndex = 2;
            // 
            // CodeItf2Of5Ctrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(545, 165);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.codeInt2of5GroupBox);
            this.Name = "CodeItf2Of5Ctrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeInt2of5GroupBox.ResumeLayout(false);
            this.codeInt2of5GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.codeItf2o5LengthCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        /// <summary>
        /// These fields stay null until InitializeComponent runs.
        /// </summary>
        private LeGroupBox codeInt2of5GroupBox;
        private NumericParamCtrl codeItf2o5LengthCtrl;
        private CheckParamCtrl codeItf2o5EnabedCtrl;
        private SelectParamCtrl codeItf2O5ChecksumCtrl;

    }
}
