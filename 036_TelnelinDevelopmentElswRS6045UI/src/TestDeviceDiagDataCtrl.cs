/*
 * Hosts a WinForms panel that asks a connected device for selected diagnostic data blocks and
 * shows each XML reply as a tree. The constructor fills a checked list with request/response
 * telegram pairs. The button handler sends one transaction per checked pair and then blocks on a
 * modal progress dialog. OnTransactionCB pairs each reply with the next pending block by position,
 * parses it, appends its XML to the tree model through AddNode, and closes the dialog and
 * re-enables the button once no block is left pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Telnelin.Compress;
using Telnelin.I18N;
using Telnelin.RS6045.TransactionService;
using Telnelin.Services;
using Aga.Controls.Tree;
using Telnelin.TransactionService;

namespace Telnelin.DevelopmentElsw.RS6045UI
{
	public class TestDeviceDiagDataCtrl : UserControl
	{

		/// <summary>
		/// Service locator passed in at construction. It supplies the transaction service and
		/// culture switcher, and is handed on with every transaction request.
		/// </summary>
		private readonly Lookup m_lookup;
		/// <summary>
		/// Stays null when no lookup is given, so the button handler then only reports that there
		/// is no connection.
		/// </summary>
		private IRS6045TransactionService m_transService = null;
		/// <summary>
		/// Blocks still waiting for a reply, in send order. The button handler fills it and each
		/// callback removes the head, so its count is the number of outstanding replies.
		/// </summary>
		private List<DiagBlock> m_responseList;
		/// <summary>
		/// Backing model of the tree view. Each answered block adds one root node here, or two for
		/// BoxDescription.
		/// </summary>
		private Aga.Controls.Tree.TreeModel m_treeModel;
		private readonly CultureSwitcher m_cultureSwitcher = null;
		/// <summary>
		/// Created lazily by the ProgressDlg property, so the culture switcher found in the
		/// constructor is used when it is built.
		/// </summary>
		private Telnelin.UIControlLibrary.Progress.ProgressDlg m_progressDlg;

		private System.ComponentModel.IContainer components = null;
		private Ixmerix.UIControlLibrary.LeGroupBox leGroupBox1;
		private System.Windows.Forms.Button m_getDiagDataButton;
		private System.Windows.Forms.CheckedListBox m_diagDataRequestsListBox;
		private Aga.Controls.Tree.TreeViewAdv m_diagDataTreeView;
		private Aga.Controls.Tree.TreeColumn treeColumn_Name;
		private Aga.Controls.Tree.TreeColumn treeColumn_Value;
		private System.Windows.Forms.ContextMenuStrip m_diagDataTreeViewContextMenuStrip;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Name;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_Value;
		private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem expandNodeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseNodeToolStripMenuItem;
		private Aga.Controls.Tree.TreeColumn treeColumn_DiagCommand;
		private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox_DiagCommand;
		private System.Windows.Forms.ContextMenuStrip m_diagDataListBoxContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deselectAllToolStripMenuItem;
		private System.Windows.Forms.CheckBox m_checkBoxExpandAll;

		/// <summary>
		/// Builds the dialog on first access with a marquee bar and a hidden cancel button. The
		/// same instance is reused for every request batch.
		/// </summary>
		public Telnelin.UIControlLibrary.Progress.ProgressDlg ProgressDlg
		{
			get
			{
				if (m_progressDlg == null)
				{
					m_progressDlg = new Telnelin.UIControlLibrary.Progress.ProgressDlg(m_cultureSwitcher);
					m_progressDlg.Text = " ";
					m_progressDlg.Hinweis.Text = "Daten werden vom Gerät gelesen";
					m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
					m_progressDlg.BtnCancel.Visible = false;
				}

				return m_progressDlg;

			}
		}

		/// <summary>
		/// A null lookup leaves the transaction service and culture switcher null instead of
		/// throwing. The model is attached before any items are added, so the tree is usable as
		/// soon as the control exists.
		/// </summary>
		public TestDeviceDiagDataCtrl(Lookup lookup)
		{
			m_lookup = lookup;
			InitializeComponent();
			Dock = DockStyle.Fill;

			if (m_lookup != null)
			{
				m_transService = m_lookup.LookFor<IRS6045TransactionService>();
				m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
			}

			m_treeModel = new Aga.Controls.Tree.TreeModel();
			m_diagDataTreeView.Model = m_treeModel;

			// Each entry pairs a request telegram with the response telegram that will parse its
			// reply, under a display name. List order sets the order in which checked requests are
			// sent.
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("HWDescription", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(600), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(601)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("ParameterDescription", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(602), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(603)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("WalkErrorTable", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(604), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(605)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("RotorFactory", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(606), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(607)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("ReceiverLimitsRel", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(608), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(609)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("ReceiverLimitsAbs", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(630), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(631)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("ReceiverCalib", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(610), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(611)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("ApdTable", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(612), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(613)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("WincheckLimitsRel", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(632), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(633)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("WincheckLimitsAbs", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(614), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(615)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("WincheckCalib", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(618), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(619)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("WincheckMeas", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(628), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(629)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("Sensors (Temp., Acc.)", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(620), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(621)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("ExtTgmDefs", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(616), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(617)));
			// This pair is built from named enum members rather than numeric codes.
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("IdentParams", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(Alrotra.Telegrams.RS.Common.eTeleCmdCommon.IdentParamsReq), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(Alrotra.Telegrams.RS.Common.eTeleCmdCommon.IdentParamsRes)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("GetSafetyConfig", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(270), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(271)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("GetMiscConfig", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(282), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(283)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("GetCommConfig", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(276), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(277)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("GetPnCommConfig", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(644), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(645)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("GetPnImConfig", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(652), new Alrotra.Telegrams.RS.Common.TeleDiagDataRes(653)));
			// The directory and file-read requests carry an XML body and use the unzipped response
			// type. The two directory entries differ only in the location and name pattern inside
			// that body.
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("DirCmdHost", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(640, "<DirReq><Location>host</Location><Name>A:/*</Name></DirReq>"), new Alrotra.Telegrams.RS.Common.TeleDiagUnzippedRes(641)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("DirCmdGuest", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(640, "<DirReq><Location>guest</Location><Name>*</Name></DirReq>"), new Alrotra.Telegrams.RS.Common.TeleDiagUnzippedRes(641)));
			m_diagDataRequestsListBox.Items.Add(new DiagBlock("BoxDescription", new Alrotra.Telegrams.RS.Common.TeleDiagDataReq(524, "<ReadFileReq><Location>guest</Location><Name>BoxDescription</Name></ReadFileReq>"), new Alrotra.Telegrams.RS.Common.TeleDiagUnzippedRes(525)));
	}

		/// <summary>
		/// Needs a connected service. The tree is cleared even when nothing is checked, so a click
		/// with an empty selection just empties the view.
		/// </summary>
		private void getDiagDataButton_Click(object sender, EventArgs e)
		{
			if ((m_transService == null) || (!m_transService.Connected))
			{
				MessageBox.Show("Es besteht keine aktive Verbindung.  Verbindung mit Gerät aufbauen!");
				return;
			}

			// BeginUpdate/EndUpdate wrap the clear so the view repaints once instead of per
			// removed node.
			m_diagDataTreeView.BeginUpdate();
			m_treeModel.Nodes.Clear();
			m_diagDataTreeView.EndUpdate();

			if (m_diagDataRequestsListBox.CheckedItems.Count == 0)
			{
				return;
			}

			// Stays disabled until the callback that empties m_responseList runs, which blocks a
			// second batch while replies are pending.
			m_getDiagDataButton.Enabled = false;

			m_responseList = new List<DiagBlock>();
			// The full pending list is built before any request goes out, so a reply arriving
			// during the send loop already finds its block.
			foreach (DiagBlock block in m_diagDataRequestsListBox.CheckedItems)
			{
				m_responseList.Add(block);
			}

			foreach (DiagBlock block in m_diagDataRequestsListBox.CheckedItems)
			{
				// Every request gets a fresh GUID in the hyphenated "D" format as its id and the
				// same callback. Replies are told apart only by arrival order.
				m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), block.Request.Serialize(), m_lookup, new TransactionCB(OnTransactionCB), block.Request.Header2Type, block.Request.Header2Dest);
			}

			// Modal, so this handler does not return until a callback closes the dialog via
			// SynchronizedClose.
			ProgressDlg.ShowDialog(this);
		}

		/// <summary>
		/// Replies are matched by position: with three checked blocks, the first callback is parsed
		/// with the first block's response, and so on until the count reaches zero. A null command
		/// returns before the try, so it neither consumes a block nor reaches the closing logic.
		/// </summary>
		public void OnTransactionCB(ITransactionCommand command)
		{
			if (command == null)
			{
				return;
			}

			try
			{
				if (m_responseList.Count > 0)
				{
					Alrotra.Telegrams.RS.Common.TeleDiagDataRes response = m_responseList[0].Response;
					string text = m_responseList[0].Text;
					// The head is removed before parsing, so a reply that throws below still
					// counts as answered and the batch can finish.
					m_responseList.RemoveAt(0);
					response.Deserialize(command.RecvData);
					string unZippedXmlData = string.Empty;

					// BoxDescription replies are parsed a second time as a file-read response, and
					// their file data is decompressed into a further XML document.
					if (text.Equals("BoxDescription"))
					{
						Alrotra.Telegrams.RS.Common.TeleReadFileRes unZippedReadFile = new Alrotra.Telegrams.RS.Common.TeleReadFileRes();
						unZippedReadFile.Deserialize(command.RecvData);
						unZippedXmlData = SharpZip.DecompressData(unZippedReadFile.Content.FileData, "ZIP_PASSWORD_PLACEHOLDER");
					}

					XDocument xDoc = new XDocument();
					using (TextReader fileReader = new StringReader(response.Content.XmlDiagData))
					{
						xDoc = XDocument.Load(fileReader);
					}
					string attributes = string.Empty;
					// Root attributes go into the value column as a bracketed list.
					if (xDoc.Root.HasAttributes)
					{
						attributes += getFormattedAttributes(xDoc.Root.Attributes());
					}

					// The block's display name is passed as the third argument, which only root
					// nodes receive. The tree's third column binds to a DiagCommand property.
					Node rootNode = new XmlItemTreeNode(xDoc.Root.Name.ToString(), attributes, text);
					m_treeModel.Nodes.Add(rootNode);
					AddNode(xDoc.Root, rootNode);
					if (!String.IsNullOrEmpty(unZippedXmlData))
					{
						using (TextReader fileReader = new StringReader(unZippedXmlData))
						{
							xDoc = XDocument.Load(fileReader);
						}

						attributes = string.Empty;
						if (xDoc.Root.HasAttributes)
						{
							attributes += getFormattedAttributes(xDoc.Root.Attributes());
						}

						// The decompressed document becomes a second root, named after the block
						// with ".Data" appended.
						rootNode = new XmlItemTreeNode(xDoc.Root.Name.ToString(), attributes, text + ".Data");
						m_treeModel.Nodes.Add(rootNode);
						AddNode(xDoc.Root, rootNode);
					}

				}

			}
			catch (Exception ex)
			{
				// Any parse or XML load failure is shown to the user, and the rest of the batch
				// continues.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				// Runs after success or exception, so the last pending reply always restores the
				// button and closes the dialog.
				if (m_responseList.Count == 0)
				{
					m_getDiagDataButton.Enabled = true;
					ProgressDlg.SynchronizedClose();
					// ExpandAll is only called on a non-empty tree; the menu handler below uses
					// the same guard.
					if (m_checkBoxExpandAll.Checked &&
						(m_diagDataTreeView.Root.Children.Count > 0))
					{
						m_diagDataTreeView.ExpandAll();
					}
				}
			}
		}

		/// <summary>
		/// Recursively mirrors the element children of xElem under treeNode. Elements with child
		/// elements become branch nodes whose value holds only their attributes. Text directly
		/// inside such elements is not shown.
		/// </summary>
		private void AddNode(XElement xElem, Node treeNode)
		{
			foreach (XElement elem in xElem.Elements())
			{
				if (elem.HasElements)
				{
					string newDataName = elem.Name.ToString();
					string newDataValue = "";
					if (elem.HasAttributes)
					{
						newDataValue += getFormattedAttributes(elem.Attributes());
					}

					Node newNode = new XmlItemTreeNode(newDataName, newDataValue);
					treeNode.Nodes.Add(newNode);
					AddNode(elem, newNode);
				}
				else
				{
					string newDataName = elem.Name.ToString();

					// Leaf text longer than 200 characters is cut, so a 250-character value shows
					// its first 200 characters followed by "  .....". Attributes are appended
					// after the text.
					string newDataValue = (elem.Value.Length > 200) ? elem.Value.Substring(0, 200) + "  ....." : elem.Value;
					if (elem.HasAttributes)
					{
						newDataValue += getFormattedAttributes(elem.Attributes());
					}

					treeNode.Nodes.Add(new XmlItemTreeNode(newDataName, newDataValue));
				}
			}
		}

		/// <summary>
		/// Joins each attribute's XML form, for example a="1" and b="2", into " [ a="1" b="2" ]".
		/// It is only called when attributes exist, so the empty form " [ ]" does not appear.
		/// </summary>
		private string getFormattedAttributes(IEnumerable<XAttribute> attributes)
		{
			string returnString = " [ ";
			foreach (XAttribute item in attributes)
			{
				returnString = returnString + item.ToString() + " ";
			}
			returnString = returnString + "]";
			return returnString;
		}

		private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_diagDataTreeView.Root.Children.Count > 0)
			{
				m_diagDataTreeView.ExpandAll();
			}
		}

		private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_diagDataTreeView.Root.Children.Count > 0)
			{
				m_diagDataTreeView.CollapseAll();
			}
		}

		/// <summary>
		/// Expands the selected node and all of its descendants, and does nothing when no row is
		/// selected.
		/// </summary>
		private void expandNodeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_diagDataTreeView.SelectedNode != null)
			{
				m_diagDataTreeView.SelectedNode.ExpandAll();
			}
		}

		private void collapseNodeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_diagDataTreeView.SelectedNode != null)
			{
				m_diagDataTreeView.SelectedNode.CollapseAll();
			}
		}

		/// <summary>
		/// Checks every entry. Because CheckOnClick is set, single entries toggle with one click.
		/// </summary>
		private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < m_diagDataRequestsListBox.Items.Count; i++)
			{
				m_diagDataRequestsListBox.SetItemChecked(i, true);
			}
		}

		private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{

			for (int i = 0; i < m_diagDataRequestsListBox.Items.Count; i++)
			{
				m_diagDataRequestsListBox.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// The components container owns both context menus, since they were created with it in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The list box sits on top with the button and auto-expand checkbox to
		/// its right, and the three-column tree fills the rest. The name, value and command text
		/// boxes bind to the Name, Value and DiagCommand properties of each node.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.leGroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.m_diagDataTreeView = new Aga.Controls.Tree.TreeViewAdv();
			this.treeColumn_Name = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_Value = new Aga.Controls.Tree.TreeColumn();
			this.treeColumn_DiagCommand = new Aga.Controls.Tree.TreeColumn();
			this.m_diagDataTreeViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.expandNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseNodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeTextBox_Name = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_Value = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox_DiagCommand = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.m_getDiagDataButton = new System.Windows.Forms.Button();
			this.m_checkBoxExpandAll = new System.Windows.Forms.CheckBox();
			this.m_diagDataRequestsListBox = new System.Windows.Forms.CheckedListBox();
			this.m_diagDataListBoxContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.leGroupBox1.SuspendLayout();
			this.m_diagDataTreeViewContextMenuStrip.SuspendLayout();
			this.m_diagDataListBoxContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// leGroupBox1
			// 
			this.leGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.leGroupBox1.Controls.Add(this.m_diagDataTreeView);
			this.leGroupBox1.Controls.Add(this.m_getDiagDataButton);
			this.leGroupBox1.Controls.Add(this.m_checkBoxExpandAll);
			this.leGroupBox1.Controls.Add(this.m_diagDataRequestsListBox);
			this.leGroupBox1.Location = new System.Drawing.Point(12, 4);
			this.leGroupBox1.Name = "leGroupBox1";
			this.leGroupBox1.Padding = new System.Windows.Forms.Padding(2);
			this.leGroupBox1.Size = new System.Drawing.Size(652, 483);
			this.leGroupBox1.TabIndex = 0;
			this.leGroupBox1.Text = "RS5 Geräte Diagnose";
			// 
			// m_diagDataTreeView
			// 
			this.m_diagDataTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_diagDataTreeView.BackColor = System.Drawing.SystemColors.Window;
			this.m_diagDataTreeView.Columns.Add(this.treeColumn_Name);
			this.m_diagDataTreeView.Columns.Add(this.treeColumn_Value);
			this.m_diagDataTreeView.Columns.Add(this.treeColumn_DiagCommand);
			this.m_diagDataTreeView.ContextMenuStrip = this.m_diagDataTreeViewContextMenuStrip;
			this.m_diagDataTreeView.DefaultToolTipProvider = null;
			this.m_diagDataTreeView.DragDropMarkColor = System.Drawing.Color.Black;
			this.m_diagDataTreeView.FullRowSelect = true;
			this.m_diagDataTreeView.GridLineColor = System.Drawing.Color.FromArgb(202, 205, 208);
			this.m_diagDataTreeView.GridLineStyle = Aga.Controls.Tree.GridLineStyle.HorizontalAndVertical;
			this.m_diagDataTreeView.LineColor = System.Drawing.SystemColors.ControlDark;
			this.m_diagDataTreeView.Location = new System.Drawing.Point(12, 159);
			this.m_diagDataTreeView.Model = null;
			this.m_diagDataTreeView.Name = "m_diagDataTreeView";
			this.m_diagDataTreeView.NodeControls.Add(this.nodeTextBox_Name);
			this.m_diagDataTreeView.NodeControls.Add(this.nodeTextBox_Value);
			this.m_diagDataTreeView.NodeControls.Add(this.nodeTextBox_DiagCommand);
			this.m_diagDataTreeView.SelectedNode = null;
			this.m_diagDataTreeView.ShowNodeToolTips = true;
			this.m_diagDataTreeView.Size = new System.Drawing.Size(626, 306);
			this.m_diagDataTreeView.TabIndex = 3;
			this.m_diagDataTreeView.Text = "treeViewAdv1";
			this.m_diagDataTreeView.UseColumns = true;
			// 
			// treeColumn_Name
			// 
			this.treeColumn_Name.GridLineWidth = 1F;
			this.treeColumn_Name.Header = "Name";
			this.treeColumn_Name.MinColumnWidth = 80;
			this.treeColumn_Name.Name = "";
			this.treeColumn_Name.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Name.TooltipText = "Diagnosis Parameter";
			this.treeColumn_Name.Width = 220;
			// 
			// treeColumn_Value
			// 
			this.treeColumn_Value.GridLineWidth = 1F;
			this.treeColumn_Value.Header = "Value";
			this.treeColumn_Value.MinColumnWidth = 80;
			this.treeColumn_Value.Name = "";
			this.treeColumn_Value.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_Value.TooltipText = "Value of the diagnosis parameter";
			this.treeColumn_Value.Width = 260;
			// 
			// treeColumn_DiagCommand
			// 
			this.treeColumn_DiagCommand.GridLineWidth = 1F;
			this.treeColumn_DiagCommand.Header = "Diagnosis Command";
			this.treeColumn_DiagCommand.MinColumnWidth = 20;
			this.treeColumn_DiagCommand.Name = "";
			this.treeColumn_DiagCommand.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn_DiagCommand.TooltipText = null;
			this.treeColumn_DiagCommand.Width = 140;
			// 
			// m_diagDataTreeViewContextMenuStrip
			// 
			this.m_diagDataTreeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.expandNodeToolStripMenuItem,
				this.collapseNodeToolStripMenuItem,
				this.toolStripMenuItem1,
				this.expandAllToolStripMenuItem,
				this.collapseAllToolStripMenuItem});
			this.m_diagDataTreeViewContextMenuStrip.Name = "diagDataTreeViewContextMenuStrip";
			this.m_diagDataTreeViewContextMenuStrip.Size = new System.Drawing.Size(152, 98);
			// 
			// expandNodeToolStripMenuItem
			// 
			this.expandNodeToolStripMenuItem.Name = "expandNodeToolStripMenuItem";
			this.expandNodeToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.expandNodeToolStripMenuItem.Text = "Expand Node";
			this.expandNodeToolStripMenuItem.Click += new System.EventHandler(this.expandNodeToolStripMenuItem_Click);
			// 
			// collapseNodeToolStripMenuItem
			// 
			this.collapseNodeToolStripMenuItem.Name = "collapseNodeToolStripMenuItem";
			this.collapseNodeToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.collapseNodeToolStripMenuItem.Text = "Collapse Node";
			this.collapseNodeToolStripMenuItem.Click += new System.EventHandler(this.collapseNodeToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 6);
			// 
			// expandAllToolStripMenuItem
			// 
			this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
			this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.expandAllToolStripMenuItem.Text = "Expand all";
			this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
			// 
			// collapseAllToolStripMenuItem
			// 
			this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
			this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
			this.collapseAllToolStripMenuItem.Text = "Collapse all";
			this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
			// 
			// nodeTextBox_Name
			// 
			this.nodeTextBox_Name.DataPropertyName = "Name";
			this.nodeTextBox_Name.IncrementalSearchEnabled = true;
			this.nodeTextBox_Name.LeftMargin = 3;
			this.nodeTextBox_Name.ParentColumn = this.treeColumn_Name;
			this.nodeTextBox_Name.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.nodeTextBox_Name.UseCompatibleTextRendering = true;
			// 
			// nodeTextBox_Value
			// 
			this.nodeTextBox_Value.DataPropertyName = "Value";
			this.nodeTextBox_Value.IncrementalSearchEnabled = true;
			this.nodeTextBox_Value.LeftMargin = 3;
			this.nodeTextBox_Value.ParentColumn = this.treeColumn_Value;
			this.nodeTextBox_Value.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.nodeTextBox_Value.UseCompatibleTextRendering = true;
			// 
			// nodeTextBox_DiagCommand
			// 
			this.nodeTextBox_DiagCommand.DataPropertyName = "DiagCommand";
			this.nodeTextBox_DiagCommand.IncrementalSearchEnabled = true;
			this.nodeTextBox_DiagCommand.LeftMargin = 3;
			this.nodeTextBox_DiagCommand.ParentColumn = this.treeColumn_DiagCommand;
			this.nodeTextBox_DiagCommand.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			this.nodeTextBox_DiagCommand.UseCompatibleTextRendering = true;
			// 
			// m_getDiagDataButton
			// 
			this.m_getDiagDataButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_getDiagDataButton.Location = new System.Drawing.Point(483, 31);
			this.m_getDiagDataButton.Name = "m_getDiagDataButton";
			this.m_getDiagDataButton.Size = new System.Drawing.Size(155, 23);
			this.m_getDiagDataButton.TabIndex = 1;
			this.m_getDiagDataButton.Text = "Diagnose abrufen";
			this.m_getDiagDataButton.UseVisualStyleBackColor = true;
			this.m_getDiagDataButton.Click += new System.EventHandler(this.getDiagDataButton_Click);
			// 
			// m_checkBoxExpandAll
			// 
			this.m_checkBoxExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_checkBoxExpandAll.AutoSize = true;
			this.m_checkBoxExpandAll.Location = new System.Drawing.Point(484, 60);
			this.m_checkBoxExpandAll.Name = "m_checkBoxExpandAll";
			this.m_checkBoxExpandAll.Size = new System.Drawing.Size(140, 17);
			this.m_checkBoxExpandAll.TabIndex = 4;
			this.m_checkBoxExpandAll.Text = "Automatisch 'Expand all'";
			this.m_checkBoxExpandAll.UseVisualStyleBackColor = true;
			// 
			// m_diagDataRequestsListBox
			// 
			this.m_diagDataRequestsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_diagDataRequestsListBox.CheckOnClick = true;
			this.m_diagDataRequestsListBox.ColumnWidth = 200;
			this.m_diagDataRequestsListBox.ContextMenuStrip = this.m_diagDataListBoxContextMenuStrip;
			this.m_diagDataRequestsListBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_diagDataRequestsListBox.FormattingEnabled = true;
			this.m_diagDataRequestsListBox.IntegralHeight = false;
			this.m_diagDataRequestsListBox.Location = new System.Drawing.Point(12, 31);
			this.m_diagDataRequestsListBox.MultiColumn = true;
			this.m_diagDataRequestsListBox.Name = "m_diagDataRequestsListBox";
			this.m_diagDataRequestsListBox.Size = new System.Drawing.Size(465, 116);
			this.m_diagDataRequestsListBox.TabIndex = 2;
			// 
			// m_diagDataListBoxContextMenuStrip
			// 
			this.m_diagDataListBoxContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.selectAllToolStripMenuItem,
				this.deselectAllToolStripMenuItem});
			this.m_diagDataListBoxContextMenuStrip.Name = "m_diagDataListBoxContextMenuStrip";
			this.m_diagDataListBoxContextMenuStrip.Size = new System.Drawing.Size(134, 48);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.selectAllToolStripMenuItem.Text = "Select all";
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// deselectAllToolStripMenuItem
			// 
			this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
			this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
			this.deselectAllToolStripMenuItem.Text = "Deselect all";
			this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
			// 
			// nodeTextBox2
			// 
			this.nodeTextBox2.DataPropertyName = "Text";
			this.nodeTextBox2.IncrementalSearchEnabled = true;
			this.nodeTextBox2.LeftMargin = 3;
			this.nodeTextBox2.ParentColumn = null;
			// 
			// nodeTextBox1
			// 
			this.nodeTextBox1.IncrementalSearchEnabled = true;
			this.nodeTextBox1.LeftMargin = 3;
			this.nodeTextBox1.ParentColumn = null;
			// 
			// TestDeviceDiagDataCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(480, 350);
			this.Controls.Add(this.leGroupBox1);
			this.Name = "TestDeviceDiagDataCtrl";
			this.Size = new System.Drawing.Size(677, 500);
			this.leGroupBox1.ResumeLayout(false);
			this.leGroupBox1.PerformLayout();
			this.m_diagDataTreeViewContextMenuStrip.ResumeLayout(false);
			this.m_diagDataListBoxContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
