/*
 * A parameter control places a StrictNumericUpDown into the layout inherited from ParamCtrlBase
 * and hands it to the base as EditCtrlBase. Value changes are forwarded to an optional callback,
 * and the editor's background colour follows its enabled state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// numeric control
    /// </summary>
    public class NumericParamCtrl : ParamCtrlBase
    {
        #region events
        /// <summary>
        /// Called with this control after each value change of the editor; when null, nobody is
        /// notified.
        /// </summary>
        public Action<NumericParamCtrl> ValueChangedCB = null;
        #endregion

        #region members
        private StrictNumericUpDown m_numEditCtrl;
        #endregion

        #region public properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StrictNumericUpDown EditCtrl
        {
            get { return m_numEditCtrl; }
        }
        #endregion // Public properties

        #region construction, initialisation
        public NumericParamCtrl()
        {
            InitializeComponent();

            // some setup
            EditCtrlBase = m_numEditCtrl;
        }

        private void InitializeComponent()
        {
            this.m_numEditCtrl = new StrictNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numEditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_numEditCtrl
            // 
            this.m_numEditCtrl.AutoSize = true;
            this.m_numEditCtrl.Location = new System.Drawing.Point(271, 2);
            this.m_numEditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.m_numEditCtrl.Name = "m_numEditCtrl";
            this.m_numEditCtrl.Size = new System.Drawing.Size(200, 20);
            this.m_numEditCtrl.TabIndex = 4;
            this.m_numEditCtrl.ValueChanged += new System.EventHandler(this.EditCtrl_ValueChanged);
            this.m_numEditCtrl.Enter += new System.EventHandler(this.NumericUpDown_Enter);
            this.m_numEditCtrl.EnabledChanged += new System.EventHandler(this.EditCtrl_EnabledChanged);
            // 
            // NumericParamCtrl
            // 
            this.Controls.Add(this.m_numEditCtrl);
            this.Name = "NumericParamCtrl";
            this.Controls.SetChildIndex(this.m_unit, 0);
            this.Controls.SetChildIndex(this.m_numEditCtrl, 0);
            this.Controls.SetChildIndex(this.m_paramStatus, 0);
            this.Controls.SetChildIndex(this.m_paramNameCtrl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_paramStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numEditCtrl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region control events
        private void EditCtrl_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChangedCB != null)
                ValueChangedCB(this);
        }

        /// <summary>
        /// Gives an enabled editor the window colour and a disabled one the control colour.
        /// </summary>
        private void EditCtrl_EnabledChanged(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
                if (ctrl.Enabled)
                    ctrl.BackColor = SystemColors.Window;
                else
                    ctrl.BackColor = SystemColors.Control;
        }

        private void NumericUpDown_Enter(object sender, EventArgs e)
        {
            base.EditCtrl_Enter(sender, e);
        }
        #endregion
    }
}
