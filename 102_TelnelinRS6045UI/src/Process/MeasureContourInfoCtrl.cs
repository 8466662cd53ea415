/*
 * A WinForms panel shows one text and four state colours, taken from the state image of a
 * TeleMeaStd1Res or TeleOperatingParameterRes telegram. InitDisplay records the selected
 * eProtSetIdent and shows the header. Each ShowInfoData call turns the state image into
 * ProcessInfoValues and writes them into the read-only boxes. ResetDisplay puts every box back to
 * the undefined colour. The header is shown again each time the panel becomes visible, using the
 * last value given to InitDisplay.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telnelin.RS6045.Telegrams;
using static Telnelin.RS6045.Telegrams.TeleMeasurementDefs;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI.Process {
    public class MeasureContourInfoCtrl : ProcessInfoBaseCtrl, IProcessInfoBaseCtrl {
        /// <summary>
        /// Minimum width of m_txtSelectedFp. FillDisplayData never narrows the box below it.
        /// </summary>
        private int m_defaultCtrlWidth;
        /// <summary>
        /// Stays ProtSetA until InitDisplay is called. ShowInfoData does not change it.
        /// </summary>
        private eProtSetIdent m_selectedProtSet = eProtSetIdent.ProtSetA;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_lblSfState;
        private System.Windows.Forms.Label m_lblWfState;
        private System.Windows.Forms.Label m_lblSelectedFp;
        private System.Windows.Forms.Label m_lblOssdState;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtSfState;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtWfState;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtSelectedFp;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtOssdState;
        private System.Windows.Forms.Label m_lblOssdWfState;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_txtOssdWfState;

        public MeasureContourInfoCtrl(Lookup lookup) : base(lookup) {
            this.InitializeComponent();
            if (m_cultureSwitcher != null) {
                m_cultureSwitcher.ApplyLanguage(this);
            }
            // Read after ApplyLanguage so the width comes from the localized layout and not only
            // from the designer default.
            m_defaultCtrlWidth = m_txtSelectedFp.Width;
        }

        /// <summary>
        /// The header is set each time the control becomes visible: the page initialises it
        /// before it is put into the right column.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            if (Visible) {
                ShowHeaderText(m_selectedProtSet);
            }
        }

        #region IProcessInfoBaseCtrl Members

        public void InitDisplay(eProtSetIdent selectedProtSet) {
            m_selectedProtSet = selectedProtSet;
            ShowHeaderText(selectedProtSet);
        }

        public void ShowInfoData(eProtSetIdent selectedProtSet, TeleMeaStd1Res data) {
            // Both overloads differ only in the telegram type. Each reduces its telegram to
            // Content.StateImage and then takes the same display path.
            ProcessInfoValues values = GetRelevantProcessInfoValues(selectedProtSet, data.Content.StateImage);
            FillDisplayData(values);
        }

        public void ShowInfoData(eProtSetIdent selectedProtSet, TeleOperatingParameterRes data) {
            ProcessInfoValues values = GetRelevantProcessInfoValues(selectedProtSet, data.Content.StateImage);
            FillDisplayData(values);
        }

        /// <summary>
        /// Clears only the text and colours. The width a long text gave m_txtSelectedFp is kept
        /// until the next FillDisplayData.
        /// </summary>
        public void ResetDisplay() {
            m_txtSelectedFp.Text = string.Empty;
            m_txtSfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtWfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtOssdState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtOssdWfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_lblOssdWfState.Visible = false;
            m_txtOssdWfState.Visible = false;
        }

        #endregion

        private void FillDisplayData(ProcessInfoValues values) {
            // The box grows to fit the text but never shrinks below the default. With a default of
            // 80 px, a text measuring 40 px stays at 80, while one measuring 120 px widens the box
            // to 120.
            int selectedFpTextWidth = TextRenderer.MeasureText(values.SelectedFpText, m_txtSelectedFp.Font).Width;
            if (selectedFpTextWidth < m_defaultCtrlWidth) {
                selectedFpTextWidth = m_defaultCtrlWidth;
            }
            m_txtSelectedFp.Width = selectedFpTextWidth;
            m_txtSelectedFp.Text = values.SelectedFpText;
            m_txtSfState.BackColor = values.PfColor;
            m_txtWfState.BackColor = values.WfColor;
            m_txtOssdState.BackColor = values.OssdColor;
            // The colour is set even when the row is hidden, so it is already correct whenever the
            // row next appears.
            m_txtOssdWfState.BackColor = values.OssdWfColor;
            // The OssdWf label and box are shown or hidden together, following OssdWfAvailable.
            if (values.OssdWfAvailable) {
                m_lblOssdWfState.Visible = true;
                m_txtOssdWfState.Visible = true;
            }
            else {
                m_lblOssdWfState.Visible = false;
                m_txtOssdWfState.Visible = false;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Positions, sizes and texts of the controls come from the localized resources through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureContourInfoCtrl));
            this.m_lblSfState = new System.Windows.Forms.Label();
            this.m_lblWfState = new System.Windows.Forms.Label();
            this.m_lblSelectedFp = new System.Windows.Forms.Label();
            this.m_lblOssdState = new System.Windows.Forms.Label();
            this.m_txtSfState = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtWfState = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtSelectedFp = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_txtOssdState = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblOssdWfState = new System.Windows.Forms.Label();
            this.m_txtOssdWfState = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.SuspendLayout();
            // 
            // m_lblSfState
            // 
            resources.ApplyResources(this.m_lblSfState, "m_lblSfState");
            this.m_lblSfState.Name = "m_lblSfState";
            // 
            // m_lblWfState
            // 
            resources.ApplyResources(this.m_lblWfState, "m_lblWfState");
            this.m_lblWfState.Name = "m_lblWfState";
            // 
            // m_lblSelectedFp
            // 
            resources.ApplyResources(this.m_lblSelectedFp, "m_lblSelectedFp");
            this.m_lblSelectedFp.Name = "m_lblSelectedFp";
            // 
            // m_lblOssdState
            // 
            resources.ApplyResources(this.m_lblOssdState, "m_lblOssdState");
            this.m_lblOssdState.Name = "m_lblOssdState";
            // 
            // m_txtSfState
            // 
            resources.ApplyResources(this.m_txtSfState, "m_txtSfState");
            this.m_txtSfState.Name = "m_txtSfState";
            this.m_txtSfState.ReadOnly = true;
            // 
            // m_txtWfState
            // 
            resources.ApplyResources(this.m_txtWfState, "m_txtWfState");
            this.m_txtWfState.Name = "m_txtWfState";
            this.m_txtWfState.ReadOnly = true;
            // 
            // m_txtSelectedFp
            // 
            resources.ApplyResources(this.m_txtSelectedFp, "m_txtSelectedFp");
            this.m_txtSelectedFp.Name = "m_txtSelectedFp";
            this.m_txtSelectedFp.ReadOnly = true;
            // 
            // m_txtOssdState
            // 
            resources.ApplyResources(this.m_txtOssdState, "m_txtOssdState");
            this.m_txtOssdState.Name = "m_txtOssdState";
            this.m_txtOssdState.ReadOnly = true;
            // 
            // m_lblOssdWfState
            // 
            resources.ApplyResources(this.m_lblOssdWfState, "m_lblOssdWfState");
            this.m_lblOssdWfState.Name = "m_lblOssdWfState";
            // 
            // m_txtOssdWfState
            // 
            resources.ApplyResources(this.m_txtOssdWfState, "m_txtOssdWfState");
            this.m_txtOssdWfState.Name = "m_txtOssdWfState";
            this.m_txtOssdWfState.ReadOnly = true;
            // 
            // MeasureContourInfoCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_txtOssdWfState);
            this.Controls.Add(this.m_lblOssdWfState);
            this.Controls.Add(this.m_txtOssdState);
            this.Controls.Add(this.m_txtSelectedFp);
            this.Controls.Add(this.m_txtWfState);
            this.Controls.Add(this.m_txtSfState);
            this.Controls.Add(this.m_lblOssdState);
            this.Controls.Add(this.m_lblSelectedFp);
            this.Controls.Add(this.m_lblWfState);
            this.Controls.Add(this.m_lblSfState);
            this.Name = "MeasureContourInfoCtrl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
