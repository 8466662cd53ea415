namespace Alrotra.PlutoUI.Diagnosis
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceEventListCtrl));
			this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.m_gbLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
			this.m_lblHourCounter = new System.Windows.Forms.Label();
			this.m_tbHourCounter = new System.Windows.Forms.TextBox();
			this.m_panel = new System.Windows.Forms.Panel();
			this.m_eventListTreeView = new Aga.Controls.Tree.TreeViewAdv();
			this.treeColumn_Main = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Park = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_WfVio1 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_WfVio2 = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_PfVio = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Ossd = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Res = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Clear = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Error = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Warning = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_ScreenErrWarn = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_EdmError = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_FieldSelError = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_ScreenError = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_ScreenWarn = new Aga.Controls.Tree.TreeColumn();
			this.nodeTextBox_Main = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Park = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_WfVio1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_WfVio2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_PfVio = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Ossd = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Res = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Clear = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Error = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Warning = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_ScreenErrWarn = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_EdmError = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_FieldSelError = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_ScreenError = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_ScreenWarn = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.m_message = new System.Windows.Forms.Label();
			this.leGroupBox1.SuspendLayout();
			this.m_gbLayout.SuspendLayout();
			this.m_panel.SuspendLayout();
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
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Park);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_WfVio1);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_WfVio2);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_PfVio);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Ossd);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Res);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Clear);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Error);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_Warning);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_ScreenErrWarn);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_EdmError);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_FieldSelError);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_ScreenError);
			this.m_eventListTreeView.Columns.Add(this.treeColumn_ScreenWarn);
			this.m_eventListTreeView.DefaultToolTipProvider = null;
			this.m_eventListTreeView.DragDropMarkColor = System.Drawing.Color.Black;
			this.m_eventListTreeView.FullRowSelect = true;
			this.m_eventListTreeView.GridLineColor = System.Drawing.Color.FromArgb(202, 205, 208);
			this.m_eventListTreeView.GridLineStyle = Aga.Controls.Tree.GridLineStyle.HorizontalAndVertical;
			this.m_eventListTreeView.LineColor = System.Drawing.SystemColors.ControlDark;
			this.m_eventListTreeView.Model = null;
			this.m_eventListTreeView.Name = "m_eventListTreeView";
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Main);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Park);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_WfVio1);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_WfVio2);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_PfVio);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Ossd);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Res);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Clear);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Error);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_Warning);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_ScreenErrWarn);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_EdmError);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_FieldSelError);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_ScreenError);
			this.m_eventListTreeView.NodeControls.Add(this.nodeTextBox_ScreenWarn);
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
			// 
			// treeColumn_Park
			// 
			this.treeColumn_Park.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Park, "treeColumn_Park");
			this.treeColumn_Park.MinColumnWidth = 15;
			this.treeColumn_Park.Name = "";
			this.treeColumn_Park.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_WfVio1
			// 
			this.treeColumn_WfVio1.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_WfVio1, "treeColumn_WfVio1");
			this.treeColumn_WfVio1.MinColumnWidth = 15;
			this.treeColumn_WfVio1.Name = "";
			this.treeColumn_WfVio1.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_WfVio2
			// 
			this.treeColumn_WfVio2.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_WfVio2, "treeColumn_WfVio2");
			this.treeColumn_WfVio2.MinColumnWidth = 15;
			this.treeColumn_WfVio2.Name = "";
			this.treeColumn_WfVio2.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_PfVio
			// 
			this.treeColumn_PfVio.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_PfVio, "treeColumn_PfVio");
			this.treeColumn_PfVio.MinColumnWidth = 15;
			this.treeColumn_PfVio.Name = "";
			this.treeColumn_PfVio.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_Ossd
			// 
			this.treeColumn_Ossd.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Ossd, "treeColumn_Ossd");
			this.treeColumn_Ossd.MinColumnWidth = 15;
			this.treeColumn_Ossd.Name = "";
			this.treeColumn_Ossd.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_Res
			// 
			this.treeColumn_Res.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Res, "treeColumn_Res");
			this.treeColumn_Res.MinColumnWidth = 15;
			this.treeColumn_Res.Name = "";
			this.treeColumn_Res.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_Clear
			// 
			this.treeColumn_Clear.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Clear, "treeColumn_Clear");
			this.treeColumn_Clear.MinColumnWidth = 15;
			this.treeColumn_Clear.Name = "";
			this.treeColumn_Clear.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_Error
			// 
			this.treeColumn_Error.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Error, "treeColumn_Error");
			this.treeColumn_Error.MinColumnWidth = 15;
			this.treeColumn_Error.Name = "";
			this.treeColumn_Error.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_Warning
			// 
			this.treeColumn_Warning.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_Warning, "treeColumn_Warning");
			this.treeColumn_Warning.MinColumnWidth = 15;
			this.treeColumn_Warning.Name = "";
			this.treeColumn_Warning.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_ScreenErrWarn
			// 
			this.treeColumn_ScreenErrWarn.GridLineWidth = 3F;
			resources.ApplyResources(this.treeColumn_ScreenErrWarn, "treeColumn_ScreenErrWarn");
			this.treeColumn_ScreenErrWarn.MinColumnWidth = 15;
			this.treeColumn_ScreenErrWarn.Name = "";
			this.treeColumn_ScreenErrWarn.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_EdmError
			// 
			this.treeColumn_EdmError.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_EdmError, "treeColumn_EdmError");
			this.treeColumn_EdmError.MinColumnWidth = 15;
			this.treeColumn_EdmError.Name = "";
			this.treeColumn_EdmError.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_FieldSelError
			// 
			this.treeColumn_FieldSelError.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_FieldSelError, "treeColumn_FieldSelError");
			this.treeColumn_FieldSelError.MinColumnWidth = 15;
			this.treeColumn_FieldSelError.Name = "";
			this.treeColumn_FieldSelError.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_ScreenError
			// 
			this.treeColumn_ScreenError.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_ScreenError, "treeColumn_ScreenError");
			this.treeColumn_ScreenError.MinColumnWidth = 15;
			this.treeColumn_ScreenError.Name = "";
			this.treeColumn_ScreenError.SortOrder = System.Windows.Forms.SortOrder.None;
			// 
			// treeColumn_ScreenWarn
			// 
			this.treeColumn_ScreenWarn.GridLineWidth = 1F;
			resources.ApplyResources(this.treeColumn_ScreenWarn, "treeColumn_ScreenWarn");
			this.treeColumn_ScreenWarn.MinColumnWidth = 15;
			this.treeColumn_ScreenWarn.Name = "";
			this.treeColumn_ScreenWarn.SortOrder = System.Windows.Forms.SortOrder.None;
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
			// nodeTextBox_Park
			// 
			this.nodeTextBox_Park.DataPropertyName = "Park";
			this.nodeTextBox_Park.IncrementalSearchEnabled = true;
			this.nodeTextBox_Park.LeftMargin = 3;
			this.nodeTextBox_Park.ParentColumn = this.treeColumn_Park;
			// 
			// nodeTextBox_WfVio1
			// 
			this.nodeTextBox_WfVio1.DataPropertyName = "WfVio1";
			this.nodeTextBox_WfVio1.IncrementalSearchEnabled = true;
			this.nodeTextBox_WfVio1.LeftMargin = 3;
			this.nodeTextBox_WfVio1.ParentColumn = this.treeColumn_WfVio1;
			// 
			// nodeTextBox_WfVio2
			// 
			this.nodeTextBox_WfVio2.DataPropertyName = "WfVio2";
			this.nodeTextBox_WfVio2.IncrementalSearchEnabled = true;
			this.nodeTextBox_WfVio2.LeftMargin = 3;
			this.nodeTextBox_WfVio2.ParentColumn = this.treeColumn_WfVio2;
			// 
			// nodeTextBox_PfVio
			// 
			this.nodeTextBox_PfVio.DataPropertyName = "PfVio";
			this.nodeTextBox_PfVio.IncrementalSearchEnabled = true;
			this.nodeTextBox_PfVio.LeftMargin = 3;
			this.nodeTextBox_PfVio.ParentColumn = this.treeColumn_PfVio;
			// 
			// nodeTextBox_Ossd
			// 
			this.nodeTextBox_Ossd.DataPropertyName = "Ossd";
			this.nodeTextBox_Ossd.IncrementalSearchEnabled = true;
			this.nodeTextBox_Ossd.LeftMargin = 3;
			this.nodeTextBox_Ossd.ParentColumn = this.treeColumn_Ossd;
			// 
			// nodeTextBox_Res
			// 
			this.nodeTextBox_Res.DataPropertyName = "Res";
			this.nodeTextBox_Res.IncrementalSearchEnabled = true;
			this.nodeTextBox_Res.LeftMargin = 3;
			this.nodeTextBox_Res.ParentColumn = this.treeColumn_Res;
			// 
			// nodeTextBox_Clear
			// 
			this.nodeTextBox_Clear.DataPropertyName = "Clear";
			this.nodeTextBox_Clear.IncrementalSearchEnabled = true;
			this.nodeTextBox_Clear.LeftMargin = 3;
			this.nodeTextBox_Clear.ParentColumn = this.treeColumn_Clear;
			// 
			// nodeTextBox_Error
			// 
			this.nodeTextBox_Error.DataPropertyName = "Error";
			this.nodeTextBox_Error.IncrementalSearchEnabled = true;
			this.nodeTextBox_Error.LeftMargin = 3;
			this.nodeTextBox_Error.ParentColumn = this.treeColumn_Error;
			// 
			// nodeTextBox_Warning
			// 
			this.nodeTextBox_Warning.DataPropertyName = "Warning";
			this.nodeTextBox_Warning.IncrementalSearchEnabled = true;
			this.nodeTextBox_Warning.LeftMargin = 3;
			this.nodeTextBox_Warning.ParentColumn = this.treeColumn_Warning;
			// 
			// nodeTextBox_ScreenErrWarn
			// 
			this.nodeTextBox_ScreenErrWarn.DataPropertyName = "ScreenErrWarn";
			this.nodeTextBox_ScreenErrWarn.IncrementalSearchEnabled = true;
			this.nodeTextBox_ScreenErrWarn.LeftMargin = 3;
			this.nodeTextBox_ScreenErrWarn.ParentColumn = this.treeColumn_ScreenErrWarn;
			// 
			// nodeTextBox_EdmError
			// 
			this.nodeTextBox_EdmError.DataPropertyName = "EdmError";
			this.nodeTextBox_EdmError.IncrementalSearchEnabled = true;
			this.nodeTextBox_EdmError.LeftMargin = 3;
			this.nodeTextBox_EdmError.ParentColumn = this.treeColumn_EdmError;
			// 
			// nodeTextBox_FieldSelError
			// 
			this.nodeTextBox_FieldSelError.DataPropertyName = "FieldSelError";
			this.nodeTextBox_FieldSelError.IncrementalSearchEnabled = true;
			this.nodeTextBox_FieldSelError.LeftMargin = 3;
			this.nodeTextBox_FieldSelError.ParentColumn = this.treeColumn_FieldSelError;
			// 
			// nodeTextBox_ScreenError
			// 
			this.nodeTextBox_ScreenError.DataPropertyName = "ScreenError";
			this.nodeTextBox_ScreenError.IncrementalSearchEnabled = true;
			this.nodeTextBox_ScreenError.LeftMargin = 3;
			this.nodeTextBox_ScreenError.ParentColumn = this.treeColumn_ScreenError;
			// 
			// nodeTextBox_ScreenWarn
			// 
			this.nodeTextBox_ScreenWarn.DataPropertyName = "ScreenWarn";
			this.nodeTextBox_ScreenWarn.IncrementalSearchEnabled = true;
			this.nodeTextBox_ScreenWarn.LeftMargin = 3;
			this.nodeTextBox_ScreenWarn.ParentColumn = this.treeColumn_ScreenWarn;
			// 
			// m_message
			// 
			resources.ApplyResources(this.m_message, "m_message");
			this.m_message.Name = "m_message";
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
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label m_message;
		private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
		private Aga.Controls.Tree.TreeViewAdv m_eventListTreeView;
		private Aga.Controls.Tree.TreeColumn treeColumn_Main;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Main;
		private Aga.Controls.Tree.TreeColumn treeColumn_Park;
		private Aga.Controls.Tree.TreeColumn treeColumn_WfVio1;
		private Aga.Controls.Tree.TreeColumn treeColumn_WfVio2;
		private Aga.Controls.Tree.TreeColumn treeColumn_PfVio;
		private Aga.Controls.Tree.TreeColumn treeColumn_Ossd;
		private Aga.Controls.Tree.TreeColumn treeColumn_Res;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Park;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_WfVio1;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_WfVio2;
		private Aga.Controls.Tree.TreeColumn treeColumn_EdmError;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_PfVio;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Ossd;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Res;
		private Aga.Controls.Tree.TreeColumn treeColumn_FieldSelError;
		private Aga.Controls.Tree.TreeColumn treeColumn_ScreenError;
		private Aga.Controls.Tree.TreeColumn treeColumn_ScreenWarn;
		private Aga.Controls.Tree.TreeColumn treeColumn_Clear;
		private Aga.Controls.Tree.TreeColumn treeColumn_Error;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_EdmError;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_FieldSelError;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_ScreenError;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_ScreenWarn;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Clear;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Error;
		private System.Windows.Forms.Label m_lblHourCounter;
		private System.Windows.Forms.TextBox m_tbHourCounter;
		private Ixmerix.UIControlLibrary.GroupBoxLayout m_gbLayout;
		private System.Windows.Forms.Panel m_panel;
		private Aga.Controls.Tree.TreeColumn treeColumn_Warning;
		private Aga.Controls.Tree.TreeColumn treeColumn_ScreenErrWarn;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Warning;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_ScreenErrWarn;
	}
}
