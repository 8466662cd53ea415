/*
 * Configuration page with enable switches for Data Matrix, Aztec and QR Code decoding, a "..."
 * button per row that jumps to that symbology's page in the tree view, and a numeric field for the
 * maximum candidate decodes per read. The constructor builds the controls, then binds each
 * parameter control to its parameter key through ParameterControlService. While the page has a
 * parent it listens to the event client for saves and value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR40.TransactionService;
using Telnelin.TransactionService;
using Alrotra.DCR40UI.Properties;

namespace Alrotra.DCR40UI.Configuration
{
    public class Overview2DCodesCtrl : ConfigBaseCtrl
    {
        private IContainer components;
        private LeGroupBox overview2DCodesGroupBox;
        private TableLayoutPanel overview2DCodeTable;
        private Panel codeDataMatrixPanel;
        private CheckParamCtrl codeDataMatrixEnabledCtrl;
        private Panel codeAztecPanel;
        private CheckParamCtrl codeAztecEnabledCtrl;
        private Panel codeQRCodePanel;
        private CheckParamCtrl codeQRCodeEnabledCtrl;
        private Button codeDataMatrixBtn;
        private Button codeAztecBtn;
        private Button codeQRCodeBtn;
        private LeGroupBox decodePropertiesGroupBox;
        private NumericParamCtrl maxCandidateDecodesPerReadCtrl;

        /// <summary>
        /// InitializeComponent must run first, because the later Init methods overwrite the group
        /// box headings it sets and bind the controls it creates.
        /// </summary>
        public Overview2DCodesCtrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();

            InitializeOverview2DGroupBox();
            InitializeCommonPropertiesGroupBox();
        }

        /// <summary>
        /// Handlers are attached only while the control has a parent and removed on detach, so
        /// re-parenting does not stack duplicate subscriptions. Each attach also clears the
        /// modified markers of the bound parameter controls.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        #region 2D-Code Symbologies GroupBox handling
        private void InitializeOverview2DGroupBox()
        {
            // set heading
            overview2DCodesGroupBox.Text = Resources.overview_2D_Codes;

            // data matrix
            ParameterControlService.InitParameterControl(codeDataMatrixEnabledCtrl,
                "symbology.data_matrix.data_matrix_symbology_enable");
            // aztec
            ParameterControlService.InitParameterControl(codeAztecEnabledCtrl,
                "symbology.code_aztec.code_aztec_symbology_enable");
            // QR-Code
            ParameterControlService.InitParameterControl(codeQRCodeEnabledCtrl,
                "symbology.qr_code.qr_code_symbology_enable");

            // settings for code types
            InitCodeTypeSettingsButtons();
        }

        private void InitCodeTypeSettingsButtons()
        {
            // Set the search tag, the tree view nodes have been tagged with.
            codeDataMatrixBtn.Tag = "Config-Decode-2DCodes-DataMatrix";
            codeAztecBtn.Tag = "Config-Decode-2DCodes-Aztec";
            codeQRCodeBtn.Tag = "Config-Decode-2DCodes-QRCode";
        }

        /// <summary>
        /// All three "..." buttons share this Click handler. It reads the node key from the clicked
        /// button's Tag, searches the whole tree, not only the top-level nodes, for a node with
        /// that name, and selects the first match. For example, clicking the Aztec button selects
        /// the node named "Config-Decode-2DCodes-Aztec".
        /// </summary>
        private void codeTypeSettingsBtn_Click(object sender, EventArgs e)
        {
            TreeNode nodeToSelect = null;
            var button = sender as Button;
            var treeview = TreeView;

            if (button == null)
                return;
            if (treeview == null)
                return;
            
            var nodeIdToFind = button.Tag as string;
            // An empty tag skips the search. If no node matches, nodeToSelect stays null and the
            // current selection is left unchanged.
            if(nodeIdToFind != string.Empty)
            {
                var arr = treeview.Nodes.Find(nodeIdToFind, searchAllChildren: true);
                if (arr.Length != 0)
                {
                    nodeToSelect = arr[0];
                }
            }

            if(nodeToSelect != null)
                treeview.SelectedNode = nodeToSelect;
        }

        #endregion

        #region Decode Properties GroupBox handling
        private void InitializeCommonPropertiesGroupBox()
        {
            decodePropertiesGroupBox.Text = Resources.common_decode_properties;

            // Max candidates
            ParameterControlService.InitParameterControl(maxCandidateDecodesPerReadCtrl,
                "decoder.operational_parameters.maximum_candidate_decodes_per_read");
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Each symbology row sits in a 36-pixel table row, and
        /// each row's button is wired to the shared click handler. Layout is suspended while
        /// properties are set and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            overview2DCodesGroupBox = new LeGroupBox();
            overview2DCodeTable = new TableLayoutPanel();
            codeDataMatrixPanel = new Panel();
            codeDataMatrixBtn = new Button();
            codeDataMatrixEnabledCtrl = new CheckParamCtrl();
            codeAztecPanel = new Panel();
            codeAztecBtn = new Button();
            codeAztecEnabledCtrl = new CheckParamCtrl();
            codeQRCodePanel = new Panel();
            codeQRCodeBtn = new Button();
            codeQRCodeEnabledCtrl = new CheckParamCtrl();
            decodePropertiesGroupBox = new LeGroupBox();
            maxCandidateDecodesPerReadCtrl = new NumericParamCtrl();
            overview2DCodesGroupBox.SuspendLayout();
            overview2DCodeTable.SuspendLayout();
            codeDataMatrixPanel.SuspendLayout();
            codeAztecPanel.SuspendLayout();
            codeQRCodePanel.SuspendLayout();
            decodePropertiesGroupBox.SuspendLayout();
            ((ISupportInitialize)maxCandidateDecodesPerReadCtrl.EditCtrl).BeginInit();
            SuspendLayout();
            // 
            // overview2DCodesGroupBox
            // 
            overview2DCodesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            overview2DCodesGroupBox.Controls.Add(overview2DCodeTable);
            overview2DCodesGroupBox.Location = new Point(10, 10);
            overview2DCodesGroupBox.Name = "overview2DCodesGroupBox";
            overview2DCodesGroupBox.Padding = new Padding(2);
            overview2DCodesGroupBox.Size = new Size(680, 139);
            overview2DCodesGroupBox.TabIndex = 5;
            overview2DCodesGroupBox.Text = "2D-Code Symbologies";
            // 
            // overview2DCodeTable
            // 
            overview2DCodeTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            overview2DCodeTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            overview2DCodeTable.ColumnCount = 1;
            overview2DCodeTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            overview2DCodeTable.Controls.Add(codeDataMatrixPanel, 0, 0);
            overview2DCodeTable.Controls.Add(codeAztecPanel, 0, 1);
            overview2DCodeTable.Controls.Add(codeQRCodePanel, 0, 2);
            overview2DCodeTable.Location = new Point(5, 22);
            overview2DCodeTable.Name = "overview2DCodeTable";
            overview2DCodeTable.RowCount = 3;
            overview2DCodeTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            overview2DCodeTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            overview2DCodeTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            overview2DCodeTable.Size = new Size(670, 112);
            overview2DCodeTable.TabIndex = 1;
            // 
            // codeDataMatrixPanel
            // 
            codeDataMatrixPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            codeDataMatrixPanel.Controls.Add(codeDataMatrixBtn);
            codeDataMatrixPanel.Controls.Add(codeDataMatrixEnabledCtrl);
            codeDataMatrixPanel.Location = new Point(4, 4);
            codeDataMatrixPanel.Name = "codeDataMatrixPanel";
            codeDataMatrixPanel.Size = new Size(662, 30);
            codeDataMatrixPanel.TabIndex = 2;
            // 
            // codeDataMatrixBtn
            // 
            codeDataMatrixBtn.Location = new Point(290, 4);
            codeDataMatrixBtn.Name = "codeDataMatrixBtn";
            codeDataMatrixBtn.Size = new Size(35, 23);
            codeDataMatrixBtn.TabIndex = 2;
            codeDataMatrixBtn.Text = "...";
            codeDataMatrixBtn.UseVisualStyleBackColor = true;
            codeDataMatrixBtn.Click += codeTypeSettingsBtn_Click;
            // 
            // codeDataMatrixEnabledCtrl
            // 
            codeDataMatrixEnabledCtrl.AutoSize = true;
            codeDataMatrixEnabledCtrl.BackColor = Color.Transparent;
            codeDataMatrixEnabledCtrl.Location = new Point(3, 3);
            codeDataMatrixEnabledCtrl.Name = "codeDataMatrixEnabledCtrl";
            codeDataMatrixEnabledCtrl.Size = new Size(300, 24);
            codeDataMatrixEnabledCtrl.TabIndex = 0;
            // 
            // codeAztecPanel
            // 
            codeAztecPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            codeAztecPanel.Controls.Add(codeAztecBtn);
            codeAztecPanel.Controls.Add(codeAztecEnabledCtrl);
            codeAztecPanel.Location = new Point(4, 41);
            codeAztecPanel.Name = "codeAztecPanel";
            codeAztecPanel.Size = new Size(662, 30);
            codeAztecPanel.TabIndex = 2;
            // 
            // codeAztecBtn
            // 
            codeAztecBtn.Location = new Point(290, 4);
            codeAztecBtn.Name = "codeAztecBtn";
            codeAztecBtn.Size = new Size(35, 23);
            codeAztecBtn.TabIndex = 2;
            codeAztecBtn.Text = "...";
            codeAztecBtn.UseVisualStyleBackColor = true;
            codeAztecBtn.Click += codeTypeSettingsBtn_Click;
            // 
            // codeAztecEnabledCtrl
            // 
            codeAztecEnabledCtrl.AutoSize = true;
            codeAztecEnabledCtrl.BackColor = Color.Transparent;
            codeAztecEnabledCtrl.Location = new Point(3, 3);
            codeAztecEnabledCtrl.Name = "codeAztecEnabledCtrl";
            codeAztecEnabledCtrl.Size = new Size(300, 24);
            codeAztecEnabledCtrl.TabIndex = 0;
            // 
            // codeQRCodePanel
            // 
            codeQRCodePanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            codeQRCodePanel.Controls.Add(codeQRCodeBtn);
            codeQRCodePanel.Controls.Add(codeQRCodeEnabledCtrl);
            codeQRCodePanel.Location = new Point(4, 78);
            codeQRCodePanel.Name = "codeQRCodePanel";
            codeQRCodePanel.Size = new Size(662, 30);
            codeQRCodePanel.TabIndex = 2;
            // 
            // codeQRCodeBtn
            // 
            codeQRCodeBtn.Location = new Point(290, 4);
            codeQRCodeBtn.Name = "codeQRCodeBtn";
            codeQRCodeBtn.Size = new Size(35, 23);
            codeQRCodeBtn.TabIndex = 2;
            codeQRCodeBtn.Text = "...";
            codeQRCodeBtn.UseVisualStyleBackColor = true;
            codeQRCodeBtn.Click += codeTypeSettingsBtn_Click;
            // 
            // codeQRCodeEnabledCtrl
            // 
            codeQRCodeEnabledCtrl.AutoSize = true;
            codeQRCodeEnabledCtrl.BackColor = Color.Transparent;
            codeQRCodeEnabledCtrl.Location = new Point(3, 3);
            codeQRCodeEnabledCtrl.Name = "codeQRCodeEnabledCtrl";
            codeQRCodeEnabledCtrl.Size = new Size(300, 24);
            codeQRCodeEnabledCtrl.TabIndex = 0;
            // 
            // decodePropertiesGroupBox
            // 
            decodePropertiesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            decodePropertiesGroupBox.AutoScroll = true;
            decodePropertiesGroupBox.Controls.Add(maxCandidateDecodesPerReadCtrl);
            decodePropertiesGroupBox.Location = new Point(10, 155);
            decodePropertiesGroupBox.Name = "decodePropertiesGroupBox";
            decodePropertiesGroupBox.Padding = new Padding(2);
            decodePropertiesGroupBox.Size = new Size(680, 55);
            decodePropertiesGroupBox.TabIndex = 7;
            decodePropertiesGroupBox.Text = "decodeProperties";
            // 
            // maxCandidateDecodesPerReadCtrl
            // 
            maxCandidateDecodesPerReadCtrl.AutoSize = true;
            maxCandidateDecodesPerReadCtrl.BackColor = Color.Transparent;
            maxCandidateDecodesPerReadCtrl.BindHelpToControl = true;
            maxCandidateDecodesPerReadCtrl.EditCtrl.AutoSize = true;
            maxCandidateDecodesPerReadCtrl.EditCtrl.Location = new Point(240, 2);
            maxCandidateDecodesPerReadCtrl.EditCtrl.Margin = new Padding(0);
            maxCandidateDecodesPerReadCtrl.EditCtrl.Name = "m_numEditCtrl";
            maxCandidateDecodesPerReadCtrl.EditCtrl.Size = new Size(90, 20);
            maxCandidateDecodesPerReadCtrl.EditCtrl.TabIndex = 4;
            maxCandidateDecodesPerReadCtrl.Location = new Point(60, 22);
            maxCandidateDecodesPerReadCtrl.Margin = new Padding(0);
            maxCandidateDecodesPerReadCtrl.MinimumSize = new Size(0, 24);
            maxCandidateDecodesPerReadCtrl.Name = "maxCandidateDecodesPerReadCtrl";
            maxCandidateDecodesPerReadCtrl.ParamCtrlEnabled = true;
            maxCandidateDecodesPerReadCtrl.ParamStatusLeft = 209;
            maxCandidateDecodesPerReadCtrl.Size = new Size(370, 24);
            maxCandidateDecodesPerReadCtrl.TabIndex = 0;
            // 
            // Overview2DCodesCtrl
            // 
            AutoScroll = true;
            AutoScrollMinSize = new Size(450, 320);
            Controls.Add(decodePropertiesGroupBox);
            Controls.Add(overview2DCodesGroupBox);
            Name = "Overview2DCodesCtrl";
            Size = new Size(700, 472);
            overview2DCodesGroupBox.ResumeLayout(false);
            overview2DCodeTable.ResumeLayout(false);
            codeDataMatrixPanel.ResumeLayout(false);
            codeDataMatrixPanel.PerformLayout();
            codeAztecPanel.ResumeLayout(false);
            codeAztecPanel.PerformLayout();
            codeQRCodePanel.ResumeLayout(false);
            codeQRCodePanel.PerformLayout();
            decodePropertiesGroupBox.ResumeLayout(false);
            decodePropertiesGroupBox.PerformLayout();
            ((ISupportInitialize)maxCandidateDecodesPerReadCtrl.EditCtrl).EndInit();
            ResumeLayout(false);
        }
    }
}
