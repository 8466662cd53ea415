using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.ModelDataService;

namespace Telnelin.RS6045UI.Settings
{
    partial class MiscTraceModCtrl
    {
        /// -------------------------------------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; 
        /// otherwise, false.</param>
        /// -------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// --------------------------------------------------------------------
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiscTraceModCtrl));
            this.m_GBTraceModASet = new LeGroupBox();
            this.m_chkEventFault = new CheckParamCtrl();
            this.m_chkEventFpSeq = new CheckParamCtrl();
            this.m_chkEventPfVio = new CheckParamCtrl();
            this.m_chkEventOSSD = new CheckParamCtrl();
            this.m_traceModASetLayout = new GroupBoxLayout();
            this.m_layout = new AppContentLayout();
            this.m_GBTraceModASet.SuspendLayout();
            this.m_traceModASetLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GBTraceModASet
            // 
            resources.ApplyResources(this.m_GBTraceModASet, "m_GBTraceModASet");
            this.m_GBTraceModASet.Controls.Add(this.m_traceModASetLayout);
            this.m_GBTraceModASet.Name = "m_GBTraceModASet";
            // 
            // m_chkEventFault
            // 
            resources.ApplyResources(this.m_chkEventFault, "m_chkEventFault");
            this.m_chkEventFault.BackColor = System.Drawing.Color.Transparent;
            this.m_chkEventFault.Name = "m_chkEventFault";
            // 
            // m_chkEventFpSeq
            // 
            resources.ApplyResources(this.m_chkEventFpSeq, "m_chkEventFpSeq");
            this.m_chkEventFpSeq.BackColor = System.Drawing.Color.Transparent;
            this.m_chkEventFpSeq.Name = "m_chkEventFpSeq";
            // 
            // m_chkEventPfVio
            // 
            resources.ApplyResources(this.m_chkEventPfVio, "m_chkEventPfVio");
            this.m_chkEventPfVio.BackColor = System.Drawing.Color.Transparent;
            this.m_chkEventPfVio.Name = "m_chkEventPfVio";
            // 
            // m_chkEventOSSD
            // 
            resources.ApplyResources(this.m_chkEventOSSD, "m_chkEventOSSD");
            this.m_chkEventOSSD.BackColor = System.Drawing.Color.Transparent;
            this.m_chkEventOSSD.Name = "m_chkEventOSSD";
            // 
            // m_traceModASetLayout
            // 
            resources.ApplyResources(this.m_traceModASetLayout, "m_traceModASetLayout");
            this.m_traceModASetLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_traceModASetLayout.Controls.Add(this.m_chkEventOSSD, 0, 0);
            this.m_traceModASetLayout.Controls.Add(this.m_chkEventPfVio, 0, 1);
            this.m_traceModASetLayout.Controls.Add(this.m_chkEventFault, 0, 3);
            this.m_traceModASetLayout.Controls.Add(this.m_chkEventFpSeq, 0, 2);
            this.m_traceModASetLayout.Name = "m_traceModASetLayout";
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_GBTraceModASet, 0, 0);
            this.m_layout.Name = "m_layout";
            // 
            // MiscTraceModCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "MiscTraceModCtrl";
            this.m_GBTraceModASet.ResumeLayout(false);
            this.m_GBTraceModASet.PerformLayout();
            this.m_traceModASetLayout.ResumeLayout(false);
            this.m_traceModASetLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LeGroupBox m_GBTraceModASet;
        private CheckParamCtrl m_chkEventOSSD;
        private CheckParamCtrl m_chkEventPfVio;
        private CheckParamCtrl m_chkEventFpSeq;
        private CheckParamCtrl m_chkEventFault;
        private GroupBoxLayout m_traceModASetLayout;
        private AppContentLayout m_layout;
    }
}
