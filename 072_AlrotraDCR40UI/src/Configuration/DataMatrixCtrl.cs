/*
 * Provides a settings panel for the Data Matrix symbology. It holds one group box with check boxes
 * for enable, mirror decoding and rectangular symbols, plus a polarity drop-down. The constructor
 * builds the layout, then relabels the group box and binds each control to its parameter key
 * through ParameterControlService. OnParentChanged subscribes the save and value-change handlers
 * while a parent is set and unsubscribes them once the parent is cleared. The event wiring follows
 * the same order as the other configuration panels.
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
    /// Class for plug in the Data Matrix group/detail/setting.
    /// </summary>
    public class DataMatrixCtrl : ConfigBaseCtrl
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
        public DataMatrixCtrl(Lookup lookup)
            : base(lookup)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the four parameter controls already exist when
            // they are bound.
            InitializeDataMatrixGroupBox();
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
                // Resets the modified marks once the handlers are attached, so the panel opens
                // with no pending changes.
                this.ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Unsubscribing keeps the event client from calling back into a panel that no
                // longer has a parent.
                this.EventClient.OnAfterSave -= this.OnAfterSave;
                this.EventClient.OnParameterValueChanged -= this.OnParmeterValueChanged;
            }
            
            // The base handler runs last, after the subscriptions already match the new parent
            // state.
            base.OnParentChanged(e);
        }

        #endregion
        #region

        /// <summary>
        /// Initialize all Controls in the Data Matrix group box.
        /// </summary>
        private void InitializeDataMatrixGroupBox()
        {
            // Overrides the caption set in InitializeComponent with the resource text.
            this.codeDataMatrixGroupBox.Text = Resources.dataMatrixSettings;
            // The key passed with each control selects the device parameter it reads and writes; a
            // mismatched key binds the control to nothing useful.
            this.ParameterControlService.InitParameterControl(this.codeDataMatrixEnabedCtrl, "symbology.data_matrix.data_matrix_symbology_enable");
            this.ParameterControlService.InitParameterControl(this.dataMatrixPolarityCtrl, "symbology.data_matrix.data_matrix_polarity");
            this.ParameterControlService.InitParameterControl(this.mirrorDataMatrixEnabledCtrl, "symbology.data_matrix.data_matrix_mirror_decoding_enable");
            this.ParameterControlService.InitParameterControl(this.rectangularDataMatrixEnabledCtrl, "symbology.data_matrix.data_matrix_rectangular_symbology_enabled");

        }
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only when disposing is true, which is the explicit
            // Dispose path.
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
            this.codeDataMatrixGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.dataMatrixPolarityCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.codeDataMatrixEnabedCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.mirrorDataMatrixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.rectangularDataMatrixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeDataMatrixGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // codeDataMatrixGroupBox
            // 
            this.codeDataMatrixGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.codeDataMatrixGroupBox.Controls.Add(this.dataMatrixPolarityCtrl);
            this.codeDataMatrixGroupBox.Controls.Add(this.codeDataMatrixEnabedCtrl);
            this.codeDataMatrixGroupBox.Controls.Add(this.mirrorDataMatrixEnabledCtrl);
            this.codeDataMatrixGroupBox.Controls.Add(this.rectangularDataMatrixEnabledCtrl);
            this.codeDataMatrixGroupBox.Location = new System.Drawing.Point(10, 10);
            this.codeDataMatrixGroupBox.Name = "codeDataMatrixGroupBox";
            this.codeDataMatrixGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.codeDataMatrixGroupBox.Size = new System.Drawing.Size(680, 155);
            this.codeDataMatrixGroupBox.TabIndex = 5;
            this.codeDataMatrixGroupBox.Text = "Code Data Matrix Settings";
            // 
            // dataMatrixPolarityCtrl
            // 
            this.dataMatrixPolarityCtrl.AutoSize = true;
            this.dataMatrixPolarityCtrl.BackColor = System.Drawing.Color.Transparent;
            this.dataMatrixPolarityCtrl.BindHelpToControl = true;
            // 
            // dataMatrixPolarityCtrl.m_cmbEditCtrl
            // 
            this.dataMatrixPolarityCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dataMatrixPolarityCtrl.EditCtrl.FormattingEnabled = true;
            this.dataMatrixPolarityCtrl.EditCtrl.Location = new System.Drawing.Point(221, 2);
            this.dataMatrixPolarityCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataMatrixPolarityCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.dataMatrixPolarityCtrl.EditCtrl.Size = new System.Drawing.Size(150, 21);
            this.dataMatrixPolarityCtrl.EditCtrl.TabIndex = 4;
            this.dataMatrixPolarityCtrl.Location = new System.Drawing.Point(8, 54);
            this.dataMatrixPolarityCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.dataMatrixPolarityCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.dataMatrixPolarityCtrl.Name = "dataMatrixPolarityCtrl";
            this.dataMatrixPolarityCtrl.ParamCtrlEnabled = true;
            this.dataMatrixPolarityCtrl.ParamStatusLeft = 190;
            this.dataMatrixPolarityCtrl.Size = new System.Drawing.Size(379, 24);
            this.dataMatrixPolarityCtrl.TabIndex = 4;
            // 
            // codeDataMatrixEnabedCtrl
            // 
            this.codeDataMatrixEnabedCtrl.AutoSize = true;
            this.codeDataMatrixEnabedCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeDataMatrixEnabedCtrl.Location = new System.Drawing.Point(198, 22);
            this.codeDataMatrixEnabedCtrl.Name = "codeDataMatrixEnabedCtrl";
            this.codeDataMatrixEnabedCtrl.Size = new System.Drawing.Size(241, 26);
            this.codeDataMatrixEnabedCtrl.TabIndex = 1;
            // 
            // mirrorDataMatrixEnabledCtrl
            // 
            this.mirrorDataMatrixEnabledCtrl.AutoSize = true;
            this.mirrorDataMatrixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.mirrorDataMatrixEnabledCtrl.Location = new System.Drawing.Point(198, 86);
            this.mirrorDataMatrixEnabledCtrl.Name = "mirrorDataMatrixEnabledCtrl";
            this.mirrorDataMatrixEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.mirrorDataMatrixEnabledCtrl.TabIndex = 1;
            // 
            // rectangularDataMatrixEnabledCtrl
            // 
            this.rectangularDataMatrixEnabledCtrl.AutoSize = true;
            this.rectangularDataMatrixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.rectangularDataMatrixEnabledCtrl.Location = new System.Drawing.Point(198, 118);
            this.rectangularDataMatrixEnabledCtrl.Name = "rectangularDataMatrixEnabledCtrl";
            this.rectangularDataMatrixEnabledCtrl.Size = new System.Drawing.Size(241, 26);
            this.rectangularDataMatrixEnabledCtrl.TabIndex = 1;
            // 
            // DataMatrixCtrl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.codeDataMatrixGroupBox);
            this.Name = "DataMatrixCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.codeDataMatrixGroupBox.ResumeLayout(false);
            this.codeDataMatrixGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion

        /// <summary>
        /// Each field is created in InitializeComponent and bound in InitializeDataMatrixGroupBox.
        /// </summary>
        private LeGroupBox codeDataMatrixGroupBox;
        private CheckParamCtrl codeDataMatrixEnabedCtrl;
        private CheckParamCtrl mirrorDataMatrixEnabledCtrl;
        private CheckParamCtrl rectangularDataMatrixEnabledCtrl;
        private SelectParamCtrl dataMatrixPolarityCtrl;
    }
}
