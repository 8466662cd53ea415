using System.Windows.Forms;
using Aga.Controls.Tree;

namespace Telnelin.RS6045UI.Diagnosis
{
    partial class DeviceEventListCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceEventListCtrl));
			this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.m_gbLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
			this.m_lblHourCounter = new System.Windows.Forms.Label();
			this.m_tbHourCounter = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
			this.m_panel = new System.Windows.Forms.Panel();
			this.m_eventListTreeView = new Aga.Controls.Tree.TreeViewAdv();
			this.treeColumn_Main = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Error = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Alarm = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Screen = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Edm = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_FieldPair = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_EStop = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AOssd = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BOssd = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_StatusInputSe = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_ModePark = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_RflSeg1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_RflSeg2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_RflSeg3 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_RflSeg4 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AActive = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AWfVio = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_APfVio = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_ARes = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_ABankSel = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_APairSel1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_APairSel2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_APairSel3 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AWfVioSeg1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AWfVioSeg2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_APfVioSeg1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_APfVioSeg2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AFpSel1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AFpSel2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BActive = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BWfVio = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BPfVio = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BRes = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BBankSel = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BPairSel1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BPairSel2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BPairSel3 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BWfVioSeg1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BWfVioSeg2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BPfVioSeg1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BPfVioSeg2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BFpSel1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BFpSel2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_OpMode = new Aga.Controls.Tree.TreeColumn();
			this.m_eventListTreeViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_toolStripMenuItemShowColBlock1 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock2 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock3 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock4 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock5 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock6 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock7 = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolStripMenuItemShowColBlock8 = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeTextBox_Main = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Error = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Alarm = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Screen = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Edm = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_FieldPair = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_EStop = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AOssd = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BOssd = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_StatusInputSe = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_ModePark = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_RflSeg1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_RflSeg2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_RflSeg3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_RflSeg4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AActive = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AWfVio = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_APfVio = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_ARes = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_ABankSel = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_APairSel1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_APairSel2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_APairSel3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AWfVioSeg1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AWfVioSeg2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_APfVioSeg1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_APfVioSeg2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AFpSel1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AFpSel2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BActive = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BWfVio = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BPfVio = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BRes = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BBankSel = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BPairSel1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BPairSel2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BPairSel3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BWfVioSeg1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BWfVioSeg2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BPfVioSeg1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BPfVioSeg2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BFpSel1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BFpSel2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_OpMode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.m_message = new System.Windows.Forms.Label();
			this.treeColumn_AOssdWf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BOssdWf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AClear = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AResWf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AClearWf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_AWfIsPf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BClear = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BResWf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BClearWf = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_BWfIsPf = new Aga.Controls.Tree.TreeColumn();
			this.nodeTextBox_AOssdWf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BOssdWf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AClear = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AResWf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AClearWf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_AWfIsPf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BClear = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BResWf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BClearWf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_BWfIsPf = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.leGroupBox1.SuspendLayout();
			this.m_gbLayout.SuspendLayout();
			this.m_panel.SuspendLayout();
			this.m_eventListTreeViewContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// leGroupBox1
			// 
			resources.ApplyResources(this.leGroupBox1, "leGroupBox1");
			this.leGroupBox1.Controls.Add(this.m_gbLayout);
			this.leGroupBox1.Name = "leGroupBox1";
			// 
			// m_gbLayout
			// 
			this.m_gbLayout.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.m_gbLayout, "m_gbLayout");
			this.m_gbLayout.Controls.Add(this.m_lblHourCounter, 0, 0);
			this.m_gbLayout.Controls.Add(this.m_tbHourCounter, 1, 0);
			this.m_gbLayout.Controls.Add(this.m_panel, 0, 1);
			this.m_gbLayout.Name = "m_gbLayout";
			// 
			// m_lblHourCounter
			// 
			resources.ApplyResources(this.m_lblHourCounter, "m_lblHourCounter");
			this.m_lblHourCounter.Name = "m_lblHourCounter";
			// 
			// m_tbHourCounter
			// 
			resources.ApplyResources(this.m_tbHourCounter, "m_tbHourCounter");
			this.m_tbHourCounter.Name = "m_tbHourCounter";
			this.m_tbHourCounter.ReadOnly = true;
			// 
			// m_panel
			// 
			this.m_gbLayout.SetColumnSpan(this.m_panel, 2);
			this.m_panel.Controls.Add(this.m_eventListTreeView);
			this.m_panel.Controls.Add(this.m_message);
			resources.ApplyResources(this.m_panel, "m_panel");
			this.m_panel.Name = "m_panel";
			// 
			// m_eventListTreeView
			// 
			resources.ApplyResources(this.m_eventListTreeView, "m_eventListTreeView");
			this.m_eventListTreeView.AutoRowHeight = true;
			this.m_eventListTreeView.BackColor = System.Drawing.SystemColors.Window;
			this.m_eventListTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Main);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Error);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Alarm);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Screen);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Edm);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_FieldPair);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_EStop);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AOssd);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BOssd);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AOssdWf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BOssdWf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_StatusInputSe);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_ModePark);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_RflSeg1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_RflSeg2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_RflSeg3);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_RflSeg4);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AActive);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AWfVio);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_APfVio);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_ARes);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AClear);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AResWf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AClearWf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AWfIsPf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_ABankSel);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_APairSel1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_APairSel2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_APairSel3);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AWfVioSeg1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AWfVioSeg2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_APfVioSeg1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_APfVioSeg2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AFpSel1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_AFpSel2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BActive);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BWfVio);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BPfVio);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BRes);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BClear);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BResWf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BClearWf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BWfIsPf);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BBankSel);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BPairSel1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BPairSel2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BPairSel3);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BWfVioSeg1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BWfVioSeg2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BPfVioSeg1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BPfVioSeg2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BFpSel1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_BFpSel2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_OpMode);
			this.m_eventListTreeView.ContextMenuStrip = this.m_eventListTreeViewContextMenuStrip;
			this.m_eventListTreeView.DefaultToolTipProvider = null;
			this.m_eventListTreeView.DragDropMarkColor = System.Drawing.Color.Black;
			this.m_eventListTreeView.FullRowSelect = true;
			this.m_eventListTreeView.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(205)))), ((int)(((byte)(208)))));
			this.m_eventListTreeView.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical)));
			this.m_eventListTreeView.LineColor = System.Drawing.SystemColors.ControlDark;
			this.m_eventListTreeView.Model = null;
			this.m_eventListTreeView.Name = "m_eventListTreeView";
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Main);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Error);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Alarm);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Screen);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Edm);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_FieldPair);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_EStop);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AOssd);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BOssd);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AOssdWf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BOssdWf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_StatusInputSe);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_ModePark);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_RflSeg1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_RflSeg2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_RflSeg3);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_RflSeg4);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AActive);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AWfVio);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_APfVio);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_ARes);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AClear);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AResWf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AClearWf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AWfIsPf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_ABankSel);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_APairSel1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_APairSel2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_APairSel3);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AWfVioSeg1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AWfVioSeg2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_APfVioSeg1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_APfVioSeg2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AFpSel1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_AFpSel2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BActive);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BWfVio);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BPfVio);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BRes);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BClear);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BResWf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BClearWf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BWfIsPf);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BBankSel);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BPairSel1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BPairSel2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BPairSel3);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BWfVioSeg1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BWfVioSeg2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BPfVioSeg1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BPfVioSeg2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BFpSel1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_BFpSel2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_OpMode);
			this.m_eventListTreeView.SelectedNode = null;
			this.m_eventListTreeView.ShowNodeToolTips = true;
			this.m_eventListTreeView.UseColumns = true;
			this.m_eventListTreeView.SelectionChanged += new System.EventHandler(this.m_eventListTreeView_SelectionChanged);
			// 
			// treeColumn_Main
			// 
			this.treeColumn_Main.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_Main, "treeColumn_Main");
			this.treeColumn_Main.MinColumnWidth = 80;
			this.treeColumn_Main.Name = "";
			this.treeColumn_Main.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Main.TooltipText = null;
			// 
			// treeColumn_Error
			// 
			this.treeColumn_Error.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Error, "treeColumn_Error");
			this.treeColumn_Error.MinColumnWidth = 15;
			this.treeColumn_Error.Name = "";
			this.treeColumn_Error.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Error.TooltipText = null;
			// 
			// treeColumn_Alarm
			// 
			this.treeColumn_Alarm.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Alarm, "treeColumn_Alarm");
			this.treeColumn_Alarm.MinColumnWidth = 15;
			this.treeColumn_Alarm.Name = "";
			this.treeColumn_Alarm.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Alarm.TooltipText = null;
			// 
			// treeColumn_Screen
			// 
			this.treeColumn_Screen.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Screen, "treeColumn_Screen");
			this.treeColumn_Screen.MinColumnWidth = 15;
			this.treeColumn_Screen.Name = "";
			this.treeColumn_Screen.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Screen.TooltipText = null;
			// 
			// treeColumn_Edm
			// 
			this.treeColumn_Edm.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Edm, "treeColumn_Edm");
			this.treeColumn_Edm.MinColumnWidth = 15;
			this.treeColumn_Edm.Name = "";
			this.treeColumn_Edm.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Edm.TooltipText = null;
			// 
			// treeColumn_FieldPair
			// 
			this.treeColumn_FieldPair.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_FieldPair, "treeColumn_FieldPair");
			this.treeColumn_FieldPair.MinColumnWidth = 15;
			this.treeColumn_FieldPair.Name = "";
			this.treeColumn_FieldPair.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_FieldPair.TooltipText = null;
			// 
			// treeColumn_EStop
			// 
			this.treeColumn_EStop.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_EStop, "treeColumn_EStop");
			this.treeColumn_EStop.MinColumnWidth = 15;
			this.treeColumn_EStop.Name = "";
			this.treeColumn_EStop.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_EStop.TooltipText = null;
			// 
			// treeColumn_AOssd
			// 
			this.treeColumn_AOssd.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AOssd, "treeColumn_AOssd");
			this.treeColumn_AOssd.MinColumnWidth = 15;
			this.treeColumn_AOssd.Name = "";
			this.treeColumn_AOssd.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AOssd.TooltipText = null;
			// 
			// treeColumn_BOssd
			// 
			this.treeColumn_BOssd.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BOssd, "treeColumn_BOssd");
			this.treeColumn_BOssd.MinColumnWidth = 15;
			this.treeColumn_BOssd.Name = "";
			this.treeColumn_BOssd.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BOssd.TooltipText = null;
			// 
			// treeColumn_StatusInputSe
			// 
			this.treeColumn_StatusInputSe.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_StatusInputSe, "treeColumn_StatusInputSe");
			this.treeColumn_StatusInputSe.MinColumnWidth = 15;
			this.treeColumn_StatusInputSe.Name = "";
			this.treeColumn_StatusInputSe.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_StatusInputSe.TooltipText = null;
			// 
			// treeColumn_ModePark
			// 
			this.treeColumn_ModePark.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_ModePark, "treeColumn_ModePark");
			this.treeColumn_ModePark.MinColumnWidth = 15;
			this.treeColumn_ModePark.Name = "";
			this.treeColumn_ModePark.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_ModePark.TooltipText = null;
			// 
			// treeColumn_RflSeg1
			// 
			this.treeColumn_RflSeg1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_RflSeg1, "treeColumn_RflSeg1");
			this.treeColumn_RflSeg1.MinColumnWidth = 15;
			this.treeColumn_RflSeg1.Name = "";
			this.treeColumn_RflSeg1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_RflSeg1.TooltipText = null;
			// 
			// treeColumn_RflSeg2
			// 
			this.treeColumn_RflSeg2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_RflSeg2, "treeColumn_RflSeg2");
			this.treeColumn_RflSeg2.MinColumnWidth = 15;
			this.treeColumn_RflSeg2.Name = "";
			this.treeColumn_RflSeg2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_RflSeg2.TooltipText = null;
			// 
			// treeColumn_RflSeg3
			// 
			this.treeColumn_RflSeg3.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_RflSeg3, "treeColumn_RflSeg3");
			this.treeColumn_RflSeg3.MinColumnWidth = 15;
			this.treeColumn_RflSeg3.Name = "";
			this.treeColumn_RflSeg3.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_RflSeg3.TooltipText = null;
			// 
			// treeColumn_RflSeg4
			// 
			this.treeColumn_RflSeg4.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_RflSeg4, "treeColumn_RflSeg4");
			this.treeColumn_RflSeg4.MinColumnWidth = 15;
			this.treeColumn_RflSeg4.Name = "";
			this.treeColumn_RflSeg4.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_RflSeg4.TooltipText = null;
			// 
			// treeColumn_AActive
			// 
			this.treeColumn_AActive.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AActive, "treeColumn_AActive");
			this.treeColumn_AActive.MinColumnWidth = 15;
			this.treeColumn_AActive.Name = "";
			this.treeColumn_AActive.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AActive.TooltipText = null;
			// 
			// treeColumn_AWfVio
			// 
			this.treeColumn_AWfVio.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AWfVio, "treeColumn_AWfVio");
			this.treeColumn_AWfVio.MinColumnWidth = 15;
			this.treeColumn_AWfVio.Name = "";
			this.treeColumn_AWfVio.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AWfVio.TooltipText = null;
			// 
			// treeColumn_APfVio
			// 
			this.treeColumn_APfVio.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_APfVio, "treeColumn_APfVio");
			this.treeColumn_APfVio.MinColumnWidth = 15;
			this.treeColumn_APfVio.Name = "";
			this.treeColumn_APfVio.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_APfVio.TooltipText = null;
			// 
			// treeColumn_ARes
			// 
			this.treeColumn_ARes.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_ARes, "treeColumn_ARes");
			this.treeColumn_ARes.MinColumnWidth = 15;
			this.treeColumn_ARes.Name = "";
			this.treeColumn_ARes.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_ARes.TooltipText = null;
			// 
			// treeColumn_ABankSel
			// 
			this.treeColumn_ABankSel.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_ABankSel, "treeColumn_ABankSel");
			this.treeColumn_ABankSel.MinColumnWidth = 20;
			this.treeColumn_ABankSel.Name = "";
			this.treeColumn_ABankSel.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_ABankSel.TooltipText = null;
			// 
			// treeColumn_APairSel1
			// 
			this.treeColumn_APairSel1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_APairSel1, "treeColumn_APairSel1");
			this.treeColumn_APairSel1.MinColumnWidth = 20;
			this.treeColumn_APairSel1.Name = "";
			this.treeColumn_APairSel1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_APairSel1.TooltipText = null;
			// 
			// treeColumn_APairSel2
			// 
			this.treeColumn_APairSel2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_APairSel2, "treeColumn_APairSel2");
			this.treeColumn_APairSel2.MinColumnWidth = 20;
			this.treeColumn_APairSel2.Name = "";
			this.treeColumn_APairSel2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_APairSel2.TooltipText = null;
			// 
			// treeColumn_APairSel3
			// 
			this.treeColumn_APairSel3.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_APairSel3, "treeColumn_APairSel3");
			this.treeColumn_APairSel3.MinColumnWidth = 20;
			this.treeColumn_APairSel3.Name = "";
			this.treeColumn_APairSel3.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_APairSel3.TooltipText = null;
			// 
			// treeColumn_AWfVioSeg1
			// 
			this.treeColumn_AWfVioSeg1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AWfVioSeg1, "treeColumn_AWfVioSeg1");
			this.treeColumn_AWfVioSeg1.MinColumnWidth = 15;
			this.treeColumn_AWfVioSeg1.Name = "";
			this.treeColumn_AWfVioSeg1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AWfVioSeg1.TooltipText = null;
			// 
			// treeColumn_AWfVioSeg2
			// 
			this.treeColumn_AWfVioSeg2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AWfVioSeg2, "treeColumn_AWfVioSeg2");
			this.treeColumn_AWfVioSeg2.MinColumnWidth = 15;
			this.treeColumn_AWfVioSeg2.Name = "";
			this.treeColumn_AWfVioSeg2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AWfVioSeg2.TooltipText = null;
			// 
			// treeColumn_APfVioSeg1
			// 
			this.treeColumn_APfVioSeg1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_APfVioSeg1, "treeColumn_APfVioSeg1");
			this.treeColumn_APfVioSeg1.MinColumnWidth = 15;
			this.treeColumn_APfVioSeg1.Name = "";
			this.treeColumn_APfVioSeg1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_APfVioSeg1.TooltipText = null;
			// 
			// treeColumn_APfVioSeg2
			// 
			this.treeColumn_APfVioSeg2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_APfVioSeg2, "treeColumn_APfVioSeg2");
			this.treeColumn_APfVioSeg2.MinColumnWidth = 15;
			this.treeColumn_APfVioSeg2.Name = "";
			this.treeColumn_APfVioSeg2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_APfVioSeg2.TooltipText = null;
			// 
			// treeColumn_AFpSel1
			// 
			this.treeColumn_AFpSel1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AFpSel1, "treeColumn_AFpSel1");
			this.treeColumn_AFpSel1.MinColumnWidth = 15;
			this.treeColumn_AFpSel1.Name = "";
			this.treeColumn_AFpSel1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AFpSel1.TooltipText = null;
			// 
			// treeColumn_AFpSel2
			// 
			this.treeColumn_AFpSel2.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_AFpSel2, "treeColumn_AFpSel2");
			this.treeColumn_AFpSel2.MinColumnWidth = 15;
			this.treeColumn_AFpSel2.Name = "";
			this.treeColumn_AFpSel2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AFpSel2.TooltipText = null;
			// 
			// treeColumn_BActive
			// 
			this.treeColumn_BActive.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BActive, "treeColumn_BActive");
			this.treeColumn_BActive.MinColumnWidth = 15;
			this.treeColumn_BActive.Name = "";
			this.treeColumn_BActive.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BActive.TooltipText = null;
			// 
			// treeColumn_BWfVio
			// 
			this.treeColumn_BWfVio.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BWfVio, "treeColumn_BWfVio");
			this.treeColumn_BWfVio.MinColumnWidth = 15;
			this.treeColumn_BWfVio.Name = "";
			this.treeColumn_BWfVio.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BWfVio.TooltipText = null;
			// 
			// treeColumn_BPfVio
			// 
			this.treeColumn_BPfVio.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BPfVio, "treeColumn_BPfVio");
			this.treeColumn_BPfVio.MinColumnWidth = 15;
			this.treeColumn_BPfVio.Name = "";
			this.treeColumn_BPfVio.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BPfVio.TooltipText = null;
			// 
			// treeColumn_BRes
			// 
			this.treeColumn_BRes.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BRes, "treeColumn_BRes");
			this.treeColumn_BRes.MinColumnWidth = 15;
			this.treeColumn_BRes.Name = "";
			this.treeColumn_BRes.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BRes.TooltipText = null;
			// 
			// treeColumn_BBankSel
			// 
			this.treeColumn_BBankSel.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BBankSel, "treeColumn_BBankSel");
			this.treeColumn_BBankSel.MinColumnWidth = 20;
			this.treeColumn_BBankSel.Name = "";
			this.treeColumn_BBankSel.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BBankSel.TooltipText = null;
			// 
			// treeColumn_BPairSel1
			// 
			this.treeColumn_BPairSel1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BPairSel1, "treeColumn_BPairSel1");
			this.treeColumn_BPairSel1.MinColumnWidth = 20;
			this.treeColumn_BPairSel1.Name = "";
			this.treeColumn_BPairSel1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BPairSel1.TooltipText = null;
			// 
			// treeColumn_BPairSel2
			// 
			this.treeColumn_BPairSel2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BPairSel2, "treeColumn_BPairSel2");
			this.treeColumn_BPairSel2.MinColumnWidth = 20;
			this.treeColumn_BPairSel2.Name = "";
			this.treeColumn_BPairSel2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BPairSel2.TooltipText = null;
			// 
			// treeColumn_BPairSel3
			// 
			this.treeColumn_BPairSel3.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_BPairSel3, "treeColumn_BPairSel3");
			this.treeColumn_BPairSel3.MinColumnWidth = 20;
			this.treeColumn_BPairSel3.Name = "";
			this.treeColumn_BPairSel3.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BPairSel3.TooltipText = null;
			// 
			// treeColumn_BWfVioSeg1
			// 
			this.treeColumn_BWfVioSeg1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BWfVioSeg1, "treeColumn_BWfVioSeg1");
			this.treeColumn_BWfVioSeg1.MinColumnWidth = 15;
			this.treeColumn_BWfVioSeg1.Name = "";
			this.treeColumn_BWfVioSeg1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BWfVioSeg1.TooltipText = null;
			// 
			// treeColumn_BWfVioSeg2
			// 
			this.treeColumn_BWfVioSeg2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BWfVioSeg2, "treeColumn_BWfVioSeg2");
			this.treeColumn_BWfVioSeg2.MinColumnWidth = 15;
			this.treeColumn_BWfVioSeg2.Name = "";
			this.treeColumn_BWfVioSeg2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BWfVioSeg2.TooltipText = null;
			// 
			// treeColumn_BPfVioSeg1
			// 
			this.treeColumn_BPfVioSeg1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BPfVioSeg1, "treeColumn_BPfVioSeg1");
			this.treeColumn_BPfVioSeg1.MinColumnWidth = 15;
			this.treeColumn_BPfVioSeg1.Name = "";
			this.treeColumn_BPfVioSeg1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BPfVioSeg1.TooltipText = null;
			// 
			// treeColumn_BPfVioSeg2
			// 
			this.treeColumn_BPfVioSeg2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BPfVioSeg2, "treeColumn_BPfVioSeg2");
			this.treeColumn_BPfVioSeg2.MinColumnWidth = 15;
			this.treeColumn_BPfVioSeg2.Name = "";
			this.treeColumn_BPfVioSeg2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BPfVioSeg2.TooltipText = null;
			// 
			// treeColumn_BFpSel1
			// 
			this.treeColumn_BFpSel1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BFpSel1, "treeColumn_BFpSel1");
			this.treeColumn_BFpSel1.MinColumnWidth = 15;
			this.treeColumn_BFpSel1.Name = "";
			this.treeColumn_BFpSel1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BFpSel1.TooltipText = null;
			// 
			// treeColumn_BFpSel2
			// 
			this.treeColumn_BFpSel2.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_BFpSel2, "treeColumn_BFpSel2");
			this.treeColumn_BFpSel2.MinColumnWidth = 15;
			this.treeColumn_BFpSel2.Name = "";
			this.treeColumn_BFpSel2.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BFpSel2.TooltipText = null;
			// 
			// treeColumn_OpMode
			// 
			this.treeColumn_OpMode.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_OpMode, "treeColumn_OpMode");
			this.treeColumn_OpMode.MinColumnWidth = 20;
			this.treeColumn_OpMode.Name = "";
			this.treeColumn_OpMode.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_OpMode.TooltipText = null;
			// 
			// m_eventListTreeViewContextMenuStrip
			// 
			this.m_eventListTreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemShowColBlock1,
            this.m_toolStripMenuItemShowColBlock2,
            this.m_toolStripMenuItemShowColBlock3,
            this.m_toolStripMenuItemShowColBlock4,
            this.m_toolStripMenuItemShowColBlock5,
            this.m_toolStripMenuItemShowColBlock6,
            this.m_toolStripMenuItemShowColBlock7,
            this.m_toolStripMenuItemShowColBlock8});
			this.m_eventListTreeViewContextMenuStrip.Name = "m_eventListTreeViewContextMenuStrip";
			resources.ApplyResources(this.m_eventListTreeViewContextMenuStrip, "m_eventListTreeViewContextMenuStrip");
			// 
			// m_toolStripMenuItemShowColBlock1
			// 
			this.m_toolStripMenuItemShowColBlock1.Checked = true;
			this.m_toolStripMenuItemShowColBlock1.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock1.Name = "m_toolStripMenuItemShowColBlock1";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock1, "m_toolStripMenuItemShowColBlock1");
			this.m_toolStripMenuItemShowColBlock1.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock1_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock2
			// 
			this.m_toolStripMenuItemShowColBlock2.Checked = true;
			this.m_toolStripMenuItemShowColBlock2.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock2.Name = "m_toolStripMenuItemShowColBlock2";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock2, "m_toolStripMenuItemShowColBlock2");
			this.m_toolStripMenuItemShowColBlock2.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock2_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock3
			// 
			this.m_toolStripMenuItemShowColBlock3.Checked = true;
			this.m_toolStripMenuItemShowColBlock3.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock3.Name = "m_toolStripMenuItemShowColBlock3";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock3, "m_toolStripMenuItemShowColBlock3");
			this.m_toolStripMenuItemShowColBlock3.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock3_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock4
			// 
			this.m_toolStripMenuItemShowColBlock4.Checked = true;
			this.m_toolStripMenuItemShowColBlock4.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock4.Name = "m_toolStripMenuItemShowColBlock4";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock4, "m_toolStripMenuItemShowColBlock4");
			this.m_toolStripMenuItemShowColBlock4.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock4_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock5
			// 
			this.m_toolStripMenuItemShowColBlock5.Checked = true;
			this.m_toolStripMenuItemShowColBlock5.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock5.Name = "m_toolStripMenuItemShowColBlock5";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock5, "m_toolStripMenuItemShowColBlock5");
			this.m_toolStripMenuItemShowColBlock5.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock5_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock6
			// 
			this.m_toolStripMenuItemShowColBlock6.Checked = true;
			this.m_toolStripMenuItemShowColBlock6.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock6.Name = "m_toolStripMenuItemShowColBlock6";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock6, "m_toolStripMenuItemShowColBlock6");
			this.m_toolStripMenuItemShowColBlock6.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock6_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock7
			// 
			this.m_toolStripMenuItemShowColBlock7.Checked = true;
			this.m_toolStripMenuItemShowColBlock7.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock7.Name = "m_toolStripMenuItemShowColBlock7";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock7, "m_toolStripMenuItemShowColBlock7");
			this.m_toolStripMenuItemShowColBlock7.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock7_CheckedChanged);
			// 
			// m_toolStripMenuItemShowColBlock8
			// 
			this.m_toolStripMenuItemShowColBlock8.Checked = true;
			this.m_toolStripMenuItemShowColBlock8.CheckOnClick = true;
			this.m_toolStripMenuItemShowColBlock8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_toolStripMenuItemShowColBlock8.Name = "m_toolStripMenuItemShowColBlock8";
			resources.ApplyResources(this.m_toolStripMenuItemShowColBlock8, "m_toolStripMenuItemShowColBlock8");
			this.m_toolStripMenuItemShowColBlock8.CheckedChanged += new System.EventHandler(this.m_toolStripMenuItemShowColBlock8_CheckedChanged);
			// 
			// nodeTextBox_Main
			// 
			this.nodeTextBox_Main.DataPropertyName = "Main";
			this.nodeTextBox_Main.IncrementalSearchEnabled = true;
			this.nodeTextBox_Main.LeftMargin = 3;
			this.nodeTextBox_Main.ParentColumn = this.treeColumn_Main;
			this.nodeTextBox_Main.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.nodeTextBox_Main.UseCompatibleTextRendering = true;
			// 
			// nodeTextBox_Error
			// 
			this.nodeTextBox_Error.DataPropertyName = "Error";
			this.nodeTextBox_Error.IncrementalSearchEnabled = true;
			this.nodeTextBox_Error.LeftMargin = 3;
			this.nodeTextBox_Error.ParentColumn = this.treeColumn_Error;
			// 
			// nodeTextBox_Alarm
			// 
			this.nodeTextBox_Alarm.DataPropertyName = "Alarm";
			this.nodeTextBox_Alarm.IncrementalSearchEnabled = true;
			this.nodeTextBox_Alarm.LeftMargin = 3;
			this.nodeTextBox_Alarm.ParentColumn = this.treeColumn_Alarm;
			// 
			// nodeTextBox_Screen
			// 
			this.nodeTextBox_Screen.DataPropertyName = "Screen";
			this.nodeTextBox_Screen.IncrementalSearchEnabled = true;
			this.nodeTextBox_Screen.LeftMargin = 3;
			this.nodeTextBox_Screen.ParentColumn = this.treeColumn_Screen;
			// 
			// nodeTextBox_Edm
			// 
			this.nodeTextBox_Edm.DataPropertyName = "Edm";
			this.nodeTextBox_Edm.IncrementalSearchEnabled = true;
			this.nodeTextBox_Edm.LeftMargin = 3;
			this.nodeTextBox_Edm.ParentColumn = this.treeColumn_Edm;
			// 
			// nodeTextBox_FieldPair
			// 
			this.nodeTextBox_FieldPair.DataPropertyName = "FieldPair";
			this.nodeTextBox_FieldPair.IncrementalSearchEnabled = true;
			this.nodeTextBox_FieldPair.LeftMargin = 3;
			this.nodeTextBox_FieldPair.ParentColumn = this.treeColumn_FieldPair;
			// 
			// nodeTextBox_EStop
			// 
			this.nodeTextBox_EStop.DataPropertyName = "EStop";
			this.nodeTextBox_EStop.IncrementalSearchEnabled = true;
			this.nodeTextBox_EStop.LeftMargin = 3;
			this.nodeTextBox_EStop.ParentColumn = this.treeColumn_EStop;
			// 
			// nodeTextBox_AOssd
			// 
			this.nodeTextBox_AOssd.DataPropertyName = "AOssd";
			this.nodeTextBox_AOssd.IncrementalSearchEnabled = true;
			this.nodeTextBox_AOssd.LeftMargin = 3;
			this.nodeTextBox_AOssd.ParentColumn = this.treeColumn_AOssd;
			// 
			// nodeTextBox_BOssd
			// 
			this.nodeTextBox_BOssd.DataPropertyName = "BOssd";
			this.nodeTextBox_BOssd.IncrementalSearchEnabled = true;
			this.nodeTextBox_BOssd.LeftMargin = 3;
			this.nodeTextBox_BOssd.ParentColumn = this.treeColumn_BOssd;
			// 
			// nodeTextBox_StatusInputSe
			// 
			this.nodeTextBox_StatusInputSe.DataPropertyName = "StatusInputSe";
			this.nodeTextBox_StatusInputSe.IncrementalSearchEnabled = true;
			this.nodeTextBox_StatusInputSe.LeftMargin = 3;
			this.nodeTextBox_StatusInputSe.ParentColumn = this.treeColumn_StatusInputSe;
			// 
			// nodeTextBox_ModePark
			// 
			this.nodeTextBox_ModePark.DataPropertyName = "ModePark";
			this.nodeTextBox_ModePark.IncrementalSearchEnabled = true;
			this.nodeTextBox_ModePark.LeftMargin = 3;
			this.nodeTextBox_ModePark.ParentColumn = this.treeColumn_ModePark;
			// 
			// nodeTextBox_RflSeg1
			// 
			this.nodeTextBox_RflSeg1.DataPropertyName = "RflSeg1";
			this.nodeTextBox_RflSeg1.IncrementalSearchEnabled = true;
			this.nodeTextBox_RflSeg1.LeftMargin = 3;
			this.nodeTextBox_RflSeg1.ParentColumn = this.treeColumn_RflSeg1;
			// 
			// nodeTextBox_RflSeg2
			// 
			this.nodeTextBox_RflSeg2.DataPropertyName = "RflSeg2";
			this.nodeTextBox_RflSeg2.IncrementalSearchEnabled = true;
			this.nodeTextBox_RflSeg2.LeftMargin = 3;
			this.nodeTextBox_RflSeg2.ParentColumn = this.treeColumn_RflSeg2;
			// 
			// nodeTextBox_RflSeg3
			// 
			this.nodeTextBox_RflSeg3.DataPropertyName = "RflSeg3";
			this.nodeTextBox_RflSeg3.IncrementalSearchEnabled = true;
			this.nodeTextBox_RflSeg3.LeftMargin = 3;
			this.nodeTextBox_RflSeg3.ParentColumn = this.treeColumn_RflSeg3;
			// 
			// nodeTextBox_RflSeg4
			// 
			this.nodeTextBox_RflSeg4.DataPropertyName = "RflSeg4";
			this.nodeTextBox_RflSeg4.IncrementalSearchEnabled = true;
			this.nodeTextBox_RflSeg4.LeftMargin = 3;
			this.nodeTextBox_RflSeg4.ParentColumn = this.treeColumn_RflSeg4;
			// 
			// nodeTextBox_AActive
			// 
			this.nodeTextBox_AActive.DataPropertyName = "AActive";
			this.nodeTextBox_AActive.IncrementalSearchEnabled = true;
			this.nodeTextBox_AActive.LeftMargin = 3;
			this.nodeTextBox_AActive.ParentColumn = this.treeColumn_AActive;
			// 
			// nodeTextBox_AWfVio
			// 
			this.nodeTextBox_AWfVio.DataPropertyName = "AWfVio";
			this.nodeTextBox_AWfVio.IncrementalSearchEnabled = true;
			this.nodeTextBox_AWfVio.LeftMargin = 3;
			this.nodeTextBox_AWfVio.ParentColumn = this.treeColumn_AWfVio;
			// 
			// nodeTextBox_APfVio
			// 
			this.nodeTextBox_APfVio.DataPropertyName = "APfVio";
			this.nodeTextBox_APfVio.IncrementalSearchEnabled = true;
			this.nodeTextBox_APfVio.LeftMargin = 3;
			this.nodeTextBox_APfVio.ParentColumn = this.treeColumn_APfVio;
			// 
			// nodeTextBox_ARes
			// 
			this.nodeTextBox_ARes.DataPropertyName = "ARes";
			this.nodeTextBox_ARes.IncrementalSearchEnabled = true;
			this.nodeTextBox_ARes.LeftMargin = 3;
			this.nodeTextBox_ARes.ParentColumn = this.treeColumn_ARes;
			// 
			// nodeTextBox_ABankSel
			// 
			this.nodeTextBox_ABankSel.DataPropertyName = "ABankSel";
			this.nodeTextBox_ABankSel.IncrementalSearchEnabled = true;
			this.nodeTextBox_ABankSel.LeftMargin = 0;
			this.nodeTextBox_ABankSel.ParentColumn = this.treeColumn_ABankSel;
			this.nodeTextBox_ABankSel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_APairSel1
			// 
			this.nodeTextBox_APairSel1.DataPropertyName = "APairSel1";
			this.nodeTextBox_APairSel1.IncrementalSearchEnabled = true;
			this.nodeTextBox_APairSel1.LeftMargin = 0;
			this.nodeTextBox_APairSel1.ParentColumn = this.treeColumn_APairSel1;
			this.nodeTextBox_APairSel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_APairSel2
			// 
			this.nodeTextBox_APairSel2.DataPropertyName = "APairSel2";
			this.nodeTextBox_APairSel2.IncrementalSearchEnabled = true;
			this.nodeTextBox_APairSel2.LeftMargin = 0;
			this.nodeTextBox_APairSel2.ParentColumn = this.treeColumn_APairSel2;
			this.nodeTextBox_APairSel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_APairSel3
			// 
			this.nodeTextBox_APairSel3.DataPropertyName = "APairSel3";
			this.nodeTextBox_APairSel3.IncrementalSearchEnabled = true;
			this.nodeTextBox_APairSel3.LeftMargin = 0;
			this.nodeTextBox_APairSel3.ParentColumn = this.treeColumn_APairSel3;
			this.nodeTextBox_APairSel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_AWfVioSeg1
			// 
			this.nodeTextBox_AWfVioSeg1.DataPropertyName = "AWfVioSeg1";
			this.nodeTextBox_AWfVioSeg1.IncrementalSearchEnabled = true;
			this.nodeTextBox_AWfVioSeg1.LeftMargin = 3;
			this.nodeTextBox_AWfVioSeg1.ParentColumn = this.treeColumn_AWfVioSeg1;
			// 
			// nodeTextBox_AWfVioSeg2
			// 
			this.nodeTextBox_AWfVioSeg2.DataPropertyName = "AWfVioSeg2";
			this.nodeTextBox_AWfVioSeg2.IncrementalSearchEnabled = true;
			this.nodeTextBox_AWfVioSeg2.LeftMargin = 3;
			this.nodeTextBox_AWfVioSeg2.ParentColumn = this.treeColumn_AWfVioSeg2;
			// 
			// nodeTextBox_APfVioSeg1
			// 
			this.nodeTextBox_APfVioSeg1.DataPropertyName = "APfVioSeg1";
			this.nodeTextBox_APfVioSeg1.IncrementalSearchEnabled = true;
			this.nodeTextBox_APfVioSeg1.LeftMargin = 3;
			this.nodeTextBox_APfVioSeg1.ParentColumn = this.treeColumn_APfVioSeg1;
			// 
			// nodeTextBox_APfVioSeg2
			// 
			this.nodeTextBox_APfVioSeg2.DataPropertyName = "APfVioSeg2";
			this.nodeTextBox_APfVioSeg2.IncrementalSearchEnabled = true;
			this.nodeTextBox_APfVioSeg2.LeftMargin = 3;
			this.nodeTextBox_APfVioSeg2.ParentColumn = this.treeColumn_APfVioSeg2;
			// 
			// nodeTextBox_AFpSel1
			// 
			this.nodeTextBox_AFpSel1.DataPropertyName = "AFpSel1";
			this.nodeTextBox_AFpSel1.IncrementalSearchEnabled = true;
			this.nodeTextBox_AFpSel1.LeftMargin = 3;
			this.nodeTextBox_AFpSel1.ParentColumn = this.treeColumn_AFpSel1;
			// 
			// nodeTextBox_AFpSel2
			// 
			this.nodeTextBox_AFpSel2.DataPropertyName = "AFpSel2";
			this.nodeTextBox_AFpSel2.IncrementalSearchEnabled = true;
			this.nodeTextBox_AFpSel2.LeftMargin = 3;
			this.nodeTextBox_AFpSel2.ParentColumn = this.treeColumn_AFpSel2;
			// 
			// nodeTextBox_BActive
			// 
			this.nodeTextBox_BActive.DataPropertyName = "BActive";
			this.nodeTextBox_BActive.IncrementalSearchEnabled = true;
			this.nodeTextBox_BActive.LeftMargin = 3;
			this.nodeTextBox_BActive.ParentColumn = this.treeColumn_BActive;
			// 
			// nodeTextBox_BWfVio
			// 
			this.nodeTextBox_BWfVio.DataPropertyName = "BWfVio";
			this.nodeTextBox_BWfVio.IncrementalSearchEnabled = true;
			this.nodeTextBox_BWfVio.LeftMargin = 3;
			this.nodeTextBox_BWfVio.ParentColumn = this.treeColumn_BWfVio;
			// 
			// nodeTextBox_BPfVio
			// 
			this.nodeTextBox_BPfVio.DataPropertyName = "BPfVio";
			this.nodeTextBox_BPfVio.IncrementalSearchEnabled = true;
			this.nodeTextBox_BPfVio.LeftMargin = 3;
			this.nodeTextBox_BPfVio.ParentColumn = this.treeColumn_BPfVio;
			// 
			// nodeTextBox_BRes
			// 
			this.nodeTextBox_BRes.DataPropertyName = "BRes";
			this.nodeTextBox_BRes.IncrementalSearchEnabled = true;
			this.nodeTextBox_BRes.LeftMargin = 3;
			this.nodeTextBox_BRes.ParentColumn = this.treeColumn_BRes;
			// 
			// nodeTextBox_BBankSel
			// 
			this.nodeTextBox_BBankSel.DataPropertyName = "BBankSel";
			this.nodeTextBox_BBankSel.IncrementalSearchEnabled = true;
			this.nodeTextBox_BBankSel.LeftMargin = 0;
			this.nodeTextBox_BBankSel.ParentColumn = this.treeColumn_BBankSel;
			this.nodeTextBox_BBankSel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_BPairSel1
			// 
			this.nodeTextBox_BPairSel1.DataPropertyName = "BPairSel1";
			this.nodeTextBox_BPairSel1.IncrementalSearchEnabled = true;
			this.nodeTextBox_BPairSel1.LeftMargin = 0;
			this.nodeTextBox_BPairSel1.ParentColumn = this.treeColumn_BPairSel1;
			this.nodeTextBox_BPairSel1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_BPairSel2
			// 
			this.nodeTextBox_BPairSel2.DataPropertyName = "BPairSel2";
			this.nodeTextBox_BPairSel2.IncrementalSearchEnabled = true;
			this.nodeTextBox_BPairSel2.LeftMargin = 0;
			this.nodeTextBox_BPairSel2.ParentColumn = this.treeColumn_BPairSel2;
			this.nodeTextBox_BPairSel2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_BPairSel3
			// 
			this.nodeTextBox_BPairSel3.DataPropertyName = "BPairSel3";
			this.nodeTextBox_BPairSel3.IncrementalSearchEnabled = true;
			this.nodeTextBox_BPairSel3.LeftMargin = 0;
			this.nodeTextBox_BPairSel3.ParentColumn = this.treeColumn_BPairSel3;
			this.nodeTextBox_BPairSel3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// nodeTextBox_BWfVioSeg1
			// 
			this.nodeTextBox_BWfVioSeg1.DataPropertyName = "BWfVioSeg1";
			this.nodeTextBox_BWfVioSeg1.IncrementalSearchEnabled = true;
			this.nodeTextBox_BWfVioSeg1.LeftMargin = 3;
			this.nodeTextBox_BWfVioSeg1.ParentColumn = this.treeColumn_BWfVioSeg1;
			// 
			// nodeTextBox_BWfVioSeg2
			// 
			this.nodeTextBox_BWfVioSeg2.DataPropertyName = "BWfVioSeg2";
			this.nodeTextBox_BWfVioSeg2.IncrementalSearchEnabled = true;
			this.nodeTextBox_BWfVioSeg2.LeftMargin = 3;
			this.nodeTextBox_BWfVioSeg2.ParentColumn = this.treeColumn_BWfVioSeg2;
			// 
			// nodeTextBox_BPfVioSeg1
			// 
			this.nodeTextBox_BPfVioSeg1.DataPropertyName = "BPfVioSeg1";
			this.nodeTextBox_BPfVioSeg1.IncrementalSearchEnabled = true;
			this.nodeTextBox_BPfVioSeg1.LeftMargin = 3;
			this.nodeTextBox_BPfVioSeg1.ParentColumn = this.treeColumn_BPfVioSeg1;
			// 
			// nodeTextBox_BPfVioSeg2
			// 
			this.nodeTextBox_BPfVioSeg2.DataPropertyName = "BPfVioSeg2";
			this.nodeTextBox_BPfVioSeg2.IncrementalSearchEnabled = true;
			this.nodeTextBox_BPfVioSeg2.LeftMargin = 3;
			this.nodeTextBox_BPfVioSeg2.ParentColumn = this.treeColumn_BPfVioSeg2;
			// 
			// nodeTextBox_BFpSel1
			// 
			this.nodeTextBox_BFpSel1.DataPropertyName = "BFpSel1";
			this.nodeTextBox_BFpSel1.IncrementalSearchEnabled = true;
			this.nodeTextBox_BFpSel1.LeftMargin = 3;
			this.nodeTextBox_BFpSel1.ParentColumn = this.treeColumn_BFpSel1;
			// 
			// nodeTextBox_BFpSel2
			// 
			this.nodeTextBox_BFpSel2.DataPropertyName = "BFpSel2";
			this.nodeTextBox_BFpSel2.IncrementalSearchEnabled = true;
			this.nodeTextBox_BFpSel2.LeftMargin = 3;
			this.nodeTextBox_BFpSel2.ParentColumn = this.treeColumn_BFpSel2;
			// 
			// nodeTextBox_OpMode
			// 
			this.nodeTextBox_OpMode.DataPropertyName = "OpMode";
			this.nodeTextBox_OpMode.IncrementalSearchEnabled = true;
			this.nodeTextBox_OpMode.LeftMargin = 3;
			this.nodeTextBox_OpMode.ParentColumn = this.treeColumn_OpMode;
			// 
			// m_message
			// 
			resources.ApplyResources(this.m_message, "m_message");
			this.m_message.Name = "m_message";
			// 
			// treeColumn_AOssdWf
			// 
			this.treeColumn_AOssdWf.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AOssdWf, "treeColumn_AOssdWf");
			this.treeColumn_AOssdWf.MinColumnWidth = 15;
			this.treeColumn_AOssdWf.Name = "";
			this.treeColumn_AOssdWf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AOssdWf.TooltipText = null;
			// 
			// treeColumn_BOssdWf
			// 
			this.treeColumn_BOssdWf.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_BOssdWf, "treeColumn_BOssdWf");
			this.treeColumn_BOssdWf.MinColumnWidth = 15;
			this.treeColumn_BOssdWf.Name = "";
			this.treeColumn_BOssdWf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BOssdWf.TooltipText = null;
			// 
			// treeColumn_AClear
			// 
			this.treeColumn_AClear.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AClear, "treeColumn_AClear");
			this.treeColumn_AClear.MinColumnWidth = 15;
			this.treeColumn_AClear.Name = "";
			this.treeColumn_AClear.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AClear.TooltipText = null;
			// 
			// treeColumn_AResWf
			// 
			this.treeColumn_AResWf.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AResWf, "treeColumn_AResWf");
			this.treeColumn_AResWf.MinColumnWidth = 15;
			this.treeColumn_AResWf.Name = "";
			this.treeColumn_AResWf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AResWf.TooltipText = null;
			// 
			// treeColumn_AClearWf
			// 
			this.treeColumn_AClearWf.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_AClearWf, "treeColumn_AClearWf");
			this.treeColumn_AClearWf.MinColumnWidth = 15;
			this.treeColumn_AClearWf.Name = "";
			this.treeColumn_AClearWf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AClearWf.TooltipText = null;
			// 
			// treeColumn_AWfIsPf
			// 
			this.treeColumn_AWfIsPf.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_AWfIsPf, "treeColumn_AWfIsPf");
			this.treeColumn_AWfIsPf.MinColumnWidth = 15;
			this.treeColumn_AWfIsPf.Name = "";
			this.treeColumn_AWfIsPf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_AWfIsPf.TooltipText = null;
			// 
			// treeColumn_BClear
			// 
			this.treeColumn_BClear.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BClear, "treeColumn_BClear");
			this.treeColumn_BClear.MinColumnWidth = 15;
			this.treeColumn_BClear.Name = "";
			this.treeColumn_BClear.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BClear.TooltipText = null;
			// 
			// treeColumn_BResWf
			// 
			this.treeColumn_BResWf.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BResWf, "treeColumn_BResWf");
			this.treeColumn_BResWf.MinColumnWidth = 15;
			this.treeColumn_BResWf.Name = "";
			this.treeColumn_BResWf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BResWf.TooltipText = null;
			// 
			// treeColumn_BClearWf
			// 
			this.treeColumn_BClearWf.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_BClearWf, "treeColumn_BClearWf");
			this.treeColumn_BClearWf.MinColumnWidth = 15;
			this.treeColumn_BClearWf.Name = "";
			this.treeColumn_BClearWf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BClearWf.TooltipText = null;
			// 
			// treeColumn_BWfIsPf
			// 
			this.treeColumn_BWfIsPf.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_BWfIsPf, "treeColumn_BWfIsPf");
			this.treeColumn_BWfIsPf.MinColumnWidth = 15;
			this.treeColumn_BWfIsPf.Name = "";
			this.treeColumn_BWfIsPf.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_BWfIsPf.TooltipText = null;
			// 
			// nodeTextBox_AOssdWf
			// 
			this.nodeTextBox_AOssdWf.DataPropertyName = "AOssdWf";
			this.nodeTextBox_AOssdWf.IncrementalSearchEnabled = true;
			this.nodeTextBox_AOssdWf.LeftMargin = 3;
			this.nodeTextBox_AOssdWf.ParentColumn = this.treeColumn_AOssdWf;
			// 
			// nodeTextBox_BOssdWf
			// 
			this.nodeTextBox_BOssdWf.DataPropertyName = "BOssdWf";
			this.nodeTextBox_BOssdWf.IncrementalSearchEnabled = true;
			this.nodeTextBox_BOssdWf.LeftMargin = 3;
			this.nodeTextBox_BOssdWf.ParentColumn = this.treeColumn_BOssdWf;
			// 
			// nodeTextBox_AClear
			// 
			this.nodeTextBox_AClear.DataPropertyName = "AClear";
			this.nodeTextBox_AClear.IncrementalSearchEnabled = true;
			this.nodeTextBox_AClear.LeftMargin = 3;
			this.nodeTextBox_AClear.ParentColumn = this.treeColumn_AClear;
			// 
			// nodeTextBox_AResWf
			// 
			this.nodeTextBox_AResWf.DataPropertyName = "AResWf";
			this.nodeTextBox_AResWf.IncrementalSearchEnabled = true;
			this.nodeTextBox_AResWf.LeftMargin = 3;
			this.nodeTextBox_AResWf.ParentColumn = this.treeColumn_AResWf;
			// 
			// nodeTextBox_AClearWf
			// 
			this.nodeTextBox_AClearWf.DataPropertyName = "AClearWf";
			this.nodeTextBox_AClearWf.IncrementalSearchEnabled = true;
			this.nodeTextBox_AClearWf.LeftMargin = 3;
			this.nodeTextBox_AClearWf.ParentColumn = this.treeColumn_AClearWf;
			// 
			// nodeTextBox_AWfIsPf
			// 
			this.nodeTextBox_AWfIsPf.DataPropertyName = "AWfIsPf";
			this.nodeTextBox_AWfIsPf.IncrementalSearchEnabled = true;
			this.nodeTextBox_AWfIsPf.LeftMargin = 3;
			this.nodeTextBox_AWfIsPf.ParentColumn = this.treeColumn_AWfIsPf;
			// 
			// nodeTextBox_BClear
			// 
			this.nodeTextBox_BClear.DataPropertyName = "BClear";
			this.nodeTextBox_BClear.IncrementalSearchEnabled = true;
			this.nodeTextBox_BClear.LeftMargin = 3;
			this.nodeTextBox_BClear.ParentColumn = this.treeColumn_BClear;
			// 
			// nodeTextBox_BResWf
			// 
			this.nodeTextBox_BResWf.DataPropertyName = "BResWf";
			this.nodeTextBox_BResWf.IncrementalSearchEnabled = true;
			this.nodeTextBox_BResWf.LeftMargin = 3;
			this.nodeTextBox_BResWf.ParentColumn = this.treeColumn_BResWf;
			// 
			// nodeTextBox_BClearWf
			// 
			this.nodeTextBox_BClearWf.DataPropertyName = "BClearWf";
			this.nodeTextBox_BClearWf.IncrementalSearchEnabled = true;
			this.nodeTextBox_BClearWf.LeftMargin = 3;
			this.nodeTextBox_BClearWf.ParentColumn = this.treeColumn_BClearWf;
			// 
			// nodeTextBox_BWfIsPf
			// 
			this.nodeTextBox_BWfIsPf.DataPropertyName = "BWfIsPf";
			this.nodeTextBox_BWfIsPf.IncrementalSearchEnabled = true;
			this.nodeTextBox_BWfIsPf.LeftMargin = 3;
			this.nodeTextBox_BWfIsPf.ParentColumn = this.treeColumn_BWfIsPf;
			// 
			// DeviceEventListCtrl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.leGroupBox1);
			this.Name = "DeviceEventListCtrl";
			this.leGroupBox1.ResumeLayout(false);
			this.m_gbLayout.ResumeLayout(false);
			this.m_gbLayout.PerformLayout();
			this.m_panel.ResumeLayout(false);
			this.m_panel.PerformLayout();
			this.m_eventListTreeViewContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
        private Label m_message;
        private Aga.Controls.Tree.TreeViewAdv m_eventListTreeView;
        private TreeColumn treeColumn_Main;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Main;
        private TreeColumn treeColumn_Error;
        private TreeColumn treeColumn_Alarm;
        private TreeColumn treeColumn_Screen;
        private TreeColumn treeColumn_Edm;
        private TreeColumn treeColumn_FieldPair;
        private TreeColumn treeColumn_EStop;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Error;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Alarm;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Screen;
        private TreeColumn treeColumn_StatusInputSe;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Edm;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_FieldPair;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_EStop;
        private TreeColumn treeColumn_ModePark;
        private TreeColumn treeColumn_RflSeg1;
        private TreeColumn treeColumn_RflSeg2;
        private TreeColumn treeColumn_RflSeg3;
        private TreeColumn treeColumn_RflSeg4;
        private TreeColumn treeColumn_AActive;
        private TreeColumn treeColumn_AWfVio;
        private TreeColumn treeColumn_APfVio;
        private TreeColumn treeColumn_ARes;
        private TreeColumn treeColumn_AOssd;
        private TreeColumn treeColumn_BActive;
        private TreeColumn treeColumn_BWfVio;
        private TreeColumn treeColumn_BPfVio;
        private TreeColumn treeColumn_BRes;
        private TreeColumn treeColumn_BOssd;
        private TreeColumn treeColumn_AWfVioSeg1;
        private TreeColumn treeColumn_AWfVioSeg2;
        private TreeColumn treeColumn_APfVioSeg1;
        private TreeColumn treeColumn_APfVioSeg2;
        private TreeColumn treeColumn_AFpSel1;
        private TreeColumn treeColumn_AFpSel2;
        private TreeColumn treeColumn_BWfVioSeg1;
        private TreeColumn treeColumn_BWfVioSeg2;
        private TreeColumn treeColumn_BPfVioSeg1;
        private TreeColumn treeColumn_BPfVioSeg2;
        private TreeColumn treeColumn_BFpSel1;
        private TreeColumn treeColumn_BFpSel2;
        private TreeColumn treeColumn_ABankSel;
        private TreeColumn treeColumn_APairSel1;
        private TreeColumn treeColumn_BBankSel;
        private TreeColumn treeColumn_BPairSel1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_StatusInputSe;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_ModePark;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_RflSeg1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_RflSeg2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_RflSeg3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_RflSeg4;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AActive;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AWfVio;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_APfVio;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AOssd;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_ARes;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BActive;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BWfVio;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BPfVio;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BOssd;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BRes;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AWfVioSeg1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AWfVioSeg2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_APfVioSeg1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_APfVioSeg2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AFpSel1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AFpSel2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BWfVioSeg1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BWfVioSeg2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BPfVioSeg1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BPfVioSeg2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BFpSel1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BFpSel2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_ABankSel;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_APairSel1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BBankSel;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BPairSel1;
        private System.Windows.Forms.ContextMenuStrip m_eventListTreeViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock1;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock2;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock3;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock4;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock5;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock6;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock7;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemShowColBlock8;
        private TreeColumn treeColumn_OpMode;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_OpMode;
        private System.Windows.Forms.Label m_lblHourCounter;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbHourCounter;
        private TreeColumn treeColumn_APairSel2;
        private TreeColumn treeColumn_APairSel3;
        private TreeColumn treeColumn_BPairSel2;
        private TreeColumn treeColumn_BPairSel3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_APairSel2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_APairSel3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BPairSel2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BPairSel3;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbLayout;
		private System.Windows.Forms.Panel m_panel;
		private TreeColumn treeColumn_AOssdWf;
        private TreeColumn treeColumn_BOssdWf;
        private TreeColumn treeColumn_AClear;
        private TreeColumn treeColumn_AResWf;
        private TreeColumn treeColumn_AClearWf;
        private TreeColumn treeColumn_AWfIsPf;
        private TreeColumn treeColumn_BClear;
        private TreeColumn treeColumn_BResWf;
        private TreeColumn treeColumn_BClearWf;
        private TreeColumn treeColumn_BWfIsPf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AOssdWf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BOssdWf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AClear;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AResWf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AClearWf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_AWfIsPf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BClear;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BResWf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BClearWf;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_BWfIsPf;
    }
}
