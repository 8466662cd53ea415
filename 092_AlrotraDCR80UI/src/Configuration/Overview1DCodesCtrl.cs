/*
 * A settings page that binds eleven check boxes, one for each 1D symbology's enable flag, to
 * dotted parameter paths through ParameterControlService. It also binds a selector for 1D
 * aggressiveness and two numeric fields for common decode properties. The constructor first builds
 * the designer layout, then replaces the group captions with resource strings and binds each
 * control. Each symbology row has a "..." button whose Tag holds a navigation-tree node name, and
 * clicking it selects that node in the inherited TreeView. Handlers on EventClient are attached
 * when the page gains a parent and detached when it loses one.
 */
using System;
using System.Windows.Forms;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;

namespace Alrotra.DCR80UI.Configuration
{
    /// <summary>
    /// This class serves to allow the user to enable and disable use of certain 1D barcode symbologies for decoding.
    /// </summary>
    public class Overview1DCodesCtrl : ConfigBaseCtrl
    {
        #region Initialialisation

        /// <summary>
        /// Constructor.
        /// </summary>
        public Overview1DCodesCtrl(Lookup lookup) : base(lookup)
        {
            // This must run first, because the Initialize* calls below read fields that only
            // InitializeComponent assigns; reordering would dereference null controls.
            InitializeComponent();

            InitializeOverview1DGroupBox();
            
            InitializeProperties1DGroupBox();
           
            InitializeCommonPropertiesGroupBox();
        }

        /// <summary>
        /// Subscribes 'OnParameterValueChanged' and 'OnAfterSave'.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the page has just been placed in a container. Subscribing
            // here and unsubscribing in the else branch keeps exactly one subscription per
            // attachment, so re-parenting the page repeatedly does not stack duplicate handlers.
            if (this.Parent != null)
            {
                this.EventClient.OnAfterSave += OnAfterSave;
                this.EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // This runs on every attach, after the handlers are in place, so the page starts
                // each showing with its modified markers reset.
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                this.EventClient.OnAfterSave -= OnAfterSave;
                this.EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            // The base call raises ParentChanged for outside listeners once the subscriptions
            // already match the new parent state.
            base.OnParentChanged(e);
        }

        #endregion

        #region Control Events

        #region "1D Codes" GroupBox

        /// <summary>
        /// Inits "1D Codes" GroupBox and its controls.
        /// </summary>
        private void InitializeOverview1DGroupBox()
        {
            // The caption replaces the designer placeholder text "leGroupBox1" with a localised
            // resource string.
            overview1DCodesGroupBox.Text = Properties.Resources.overview_1D_Codes;

            // Each call pairs a control with a parameter path, and the path string must match the
            // parameter key exactly for the binding to find its value.
            this.ParameterControlService.InitParameterControl(codeInt2o5EnabledCtrl, "decode.group1DCodes.int_2_o_5.int_2_o_5_symbology_enable");
            this.ParameterControlService.InitParameterControl(code128EnabledCtrl, "decode.group1DCodes.code_128.code_128_symbology_enable");
            this.ParameterControlService.InitParameterControl(code39EnabledCtrl, "decode.group1DCodes.code_39.code_39_symbology_enable");
            this.ParameterControlService.InitParameterControl(code32EnabledCtrl, "decode.group1DCodes.code_32.code_32_symbology_enable");
            this.ParameterControlService.InitParameterControl(codeUPCEANEnabledCtrl, "decode.group1DCodes.upc_ean.upc_ean_symbology_enable");
            this.ParameterControlService.InitParameterControl(codeGS1OmniEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_omni_symbology_enable");
            this.ParameterControlService.InitParameterControl(codeGS1LimitedEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_limited_symbology_enable");
            this.ParameterControlService.InitParameterControl(codeGS1ExpandedEnabledCtrl, "decode.group1DCodes.gs1_databar.gs1_databar_expanded_symbology_enable");
            this.ParameterControlService.InitParameterControl(codabarEnabledCtrl, "decode.group1DCodes.codabar.codabar_symbology_enable");
            this.ParameterControlService.InitParameterControl(code93EnabledCtrl, "decode.group1DCodes.code_93.code_93_symbology_enable");
            this.ParameterControlService.InitParameterControl(codeMSIPlesseyEnabledCtrl, "decode.group1DCodes.msi_plessey.msi_plessey_symbology_enable");

            // Tags are set after the controls are bound; the click handler reads them only when a
            // button is pressed.
            InitCodeTypeSettingsButtons();
        }

        /// <summary>
        /// Sets the tag of the codeTypeSettingsButtons to the node tag of the respective 1D codes in the navigation tree.
        /// </summary>
        private void InitCodeTypeSettingsButtons()
        {
            // The Tag strings must equal TreeNode.Name values, because the click handler finds
            // nodes with TreeNodeCollection.Find, which matches on Name.
            codeInt2o5Btn.Tag = "Config-Decode-1DCodes-Int2o5";
            // The chained assignment sends all three GS1 DataBar variants to one shared settings
            // node.
            codeGS1ExpandedBtn.Tag = codeGS1LimitedBtn.Tag = codeGS1OmniBtn.Tag = "Config-Decode-1DCodes-GS1DataBar";
            // Code 32 and Code 39 also share one node, so both buttons open the same page.
            code32Btn.Tag = code39Btn.Tag = "Config-Decode-1DCodes-Code39";
            codeUPCEANBtn.Tag = "Config-Decode-1DCodes-CodeUpcEAN";
            code128Btn.Tag = "Config-Decode-1DCodes-Code128";
            codabarBtn.Tag = "Config-Decode-1DCodes-Codabar";
            code93Btn.Tag = "Config-Decode-1DCodes-Code93";
            codeMSIPlesseyBtn.Tag = "Config-Decode-1DCodes-MsiPlessey";
        }

        /// <summary>
        /// Opens settings page of pressed code type and sets tree node selection.
        /// </summary>
        /// <param name="sender">Object that contains the event data.</param>
        /// <param name="e">Event arguments.</param>
        private void codeTypeSettingsBtn_Click(Object sender, EventArgs e)
        {
            // node stays null unless a match is found, and a null node means the click changes
            // nothing.
            TreeNode node = null;
            String configNodeName = String.Empty;

            Button button = sender as Button;
            LeTreeView treeView = this.TreeView;

            // The handler is shared by all eleven buttons, so any other sender is ignored.
            if (button == null)
            {
                return;
            }

            // With no tree available there is nothing to select, and the click is dropped.
            if (treeView == null)
            {
                return;
            }

            configNodeName = button.Tag as String;

            // An empty Tag skips the search entirely and leaves node null.
            if (configNodeName != String.Empty)
            {
                // Passing true searches every level of the tree; if several nodes share the name,
                // only the first one returned is used.
                TreeNode[] nodes = treeView.Nodes.Find(configNodeName, true);
                if (nodes.Length > 0)
                {
                    node = nodes[0];
                }
            }


            if (node != null)
            {
                // Selecting the node is the only action taken here, and any page switch comes from
                // the tree's own selection handling.
                treeView.SelectedNode = node;
            }
        }

        #endregion

        #region "1D Codes Properties" GroupBox

        /// <summary>
        /// Inits "1D Codes Properties" and its controls.
        /// </summary>
        private void InitializeProperties1DGroupBox()
        {
            properties1DCodesGroupBox.Text = Properties.Resources.properties_1D_Codes;
            // The aggressiveness selector is a drop-down list, so it only offers the values the
            // bound parameter provides.
            this.ParameterControlService.InitParameterControl(barcodeAgressivenessCtrl, "decode.properties.1d_barcode_aggressiveness");
        }

        #endregion

        #region "Common Decode Properties" GroupBox

        /// <summary>
        /// Inits "Common Decode Properties" and its controls.
        /// </summary>
        private void InitializeCommonPropertiesGroupBox()
        {
            decodePropertiesGroupBox.Text = Properties.Resources.common_decode_properties;
            // Both numeric fields sit in the "Common Decode Properties" box, and the
            // maximum-candidates field is placed above the duplicate field.
            this.ParameterControlService.InitParameterControl(maxCandidateDecodesPerReadCtrl, "decode.properties.maximum_candidate_decodes_per_read");
            // Only this binding passes the extra "ms" argument, which sets it apart from the other
            // numeric field.
            this.ParameterControlService.InitParameterControl(ignoreDuplicateCodeCtrl, "decode.properties.ignore_duplicate_code", "ms");
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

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
            // components is null unless the designer adds non-control components, so the check
            // avoids a null dereference while the child controls are disposed through
            // base.Dispose.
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
            this.overview1DCodesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.overview1DCodeTable = new System.Windows.Forms.TableLayoutPanel();
            this.codeInt2o5Panel = new System.Windows.Forms.Panel();
            this.codeInt2o5Btn = new System.Windows.Forms.Button();
            this.codeInt2o5EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code128Panel = new System.Windows.Forms.Panel();
            this.code128Btn = new System.Windows.Forms.Button();
            this.code128EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeUPCEANPanel = new System.Windows.Forms.Panel();
            this.codeUPCEANBtn = new System.Windows.Forms.Button();
            this.codeUPCEANEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code39Panel = new System.Windows.Forms.Panel();
            this.code39Btn = new System.Windows.Forms.Button();
            this.code39EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code32Panel = new System.Windows.Forms.Panel();
            this.code32Btn = new System.Windows.Forms.Button();
            this.code32EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1OmniPanel = new System.Windows.Forms.Panel();
            this.codeGS1OmniBtn = new System.Windows.Forms.Button();
            this.codeGS1OmniEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1LimitedPanel = new System.Windows.Forms.Panel();
            this.codeGS1LimitedBtn = new System.Windows.Forms.Button();
            this.codeGS1LimitedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codabarPanel = new System.Windows.Forms.Panel();
            this.codabarBtn = new System.Windows.Forms.Button();
            this.codabarEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeGS1ExpandedPanel = new System.Windows.Forms.Panel();
            this.codeGS1ExpandedBtn = new System.Windows.Forms.Button();
            this.codeGS1ExpandedEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.code93Panel = new System.Windows.Forms.Panel();
            this.code93Btn = new System.Windows.Forms.Button();
            this.code93EnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeMSIPlesseyPanel = new System.Windows.Forms.Panel();
            this.codeMSIPlesseyBtn = new System.Windows.Forms.Button();
            this.codeMSIPlesseyEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.properties1DCodesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.barcodeAgressivenessCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.decodePropertiesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ignoreDuplicateCodeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxCandidateDecodesPerReadCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.overview1DCodesGroupBox.SuspendLayout();
            this.overview1DCodeTable.SuspendLayout();
            this.codeInt2o5Panel.SuspendLayout();
            this.code128Panel.SuspendLayout();
            this.codeUPCEANPanel.SuspendLayout();
            this.code39Panel.SuspendLayout();
            this.code32Panel.SuspendLayout();
            this.codeGS1OmniPanel.SuspendLayout();
            this.codeGS1LimitedPanel.SuspendLayout();
            this.codabarPanel.SuspendLayout();
            this.codeGS1ExpandedPanel.SuspendLayout();
            this.code93Panel.SuspendLayout();
            this.codeMSIPlesseyPanel.SuspendLayout();
            this.properties1DCodesGroupBox.SuspendLayout();
            this.decodePropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreDuplicateCodeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // overview1DCodesGroupBox
            // 
            this.overview1DCodesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.overview1DCodesGroupBox.Controls.Add(this.overview1DCodeTable);
            this.overview1DCodesGroupBox.Location = new System.Drawing.Point(10, 10);
            this.overview1DCodesGroupBox.Name = "overview1DCodesGroupBox";
            this.overview1DCodesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.overview1DCodesGroupBox.Size = new System.Drawing.Size(680, 250);
            this.overview1DCodesGroupBox.TabIndex = 0;
            this.overview1DCodesGroupBox.Text = "leGroupBox1";
            // 
            // overview1DCodeTable
            // 
            this.overview1DCodeTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.overview1DCodeTable.AutoScroll = true;
            this.overview1DCodeTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.overview1DCodeTable.ColumnCount = 2;
            this.overview1DCodeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.overview1DCodeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.overview1DCodeTable.Controls.Add(this.codeInt2o5Panel, 0, 0);
            this.overview1DCodeTable.Controls.Add(this.code128Panel, 0, 1);
            this.overview1DCodeTable.Controls.Add(this.codeUPCEANPanel, 0, 2);
            this.overview1DCodeTable.Controls.Add(this.code39Panel, 1, 0);
            this.overview1DCodeTable.Controls.Add(this.code32Panel, 1, 1);
            this.overview1DCodeTable.Controls.Add(this.codeGS1OmniPanel, 1, 2);
            this.overview1DCodeTable.Controls.Add(this.codeGS1LimitedPanel, 1, 3);
            this.overview1DCodeTable.Controls.Add(this.codabarPanel, 0, 3);
            this.overview1DCodeTable.Controls.Add(this.codeGS1ExpandedPanel, 1, 4);
            this.overview1DCodeTable.Controls.Add(this.code93Panel, 0, 4);
            this.overview1DCodeTable.Controls.Add(this.codeMSIPlesseyPanel, 0, 5);
            this.overview1DCodeTable.Location = new System.Drawing.Point(5, 22);
            this.overview1DCodeTable.Name = "overview1DCodeTable";
            this.overview1DCodeTable.RowCount = 6;
            this.overview1DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview1DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview1DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview1DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview1DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview1DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview1DCodeTable.Size = new System.Drawing.Size(670, 223);
            this.overview1DCodeTable.TabIndex = 1;
            // 
            // codeInt2o5Panel
            // 
            this.codeInt2o5Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeInt2o5Panel.Controls.Add(this.codeInt2o5Btn);
            this.codeInt2o5Panel.Controls.Add(this.codeInt2o5EnabledCtrl);
            this.codeInt2o5Panel.Location = new System.Drawing.Point(4, 4);
            this.codeInt2o5Panel.Name = "codeInt2o5Panel";
            this.codeInt2o5Panel.Size = new System.Drawing.Size(327, 30);
            this.codeInt2o5Panel.TabIndex = 0;
            // 
            // codeInt2o5Btn
            // 
            this.codeInt2o5Btn.Location = new System.Drawing.Point(270, 4);
            this.codeInt2o5Btn.Name = "codeInt2o5Btn";
            this.codeInt2o5Btn.Size = new System.Drawing.Size(35, 23);
            this.codeInt2o5Btn.TabIndex = 1;
            this.codeInt2o5Btn.Text = "...";
            this.codeInt2o5Btn.UseVisualStyleBackColor = true;
            this.codeInt2o5Btn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeInt2o5EnabledCtrl
            // 
            this.codeInt2o5EnabledCtrl.AutoSize = true;
            this.codeInt2o5EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeInt2o5EnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeInt2o5EnabledCtrl.Name = "codeInt2o5EnabledCtrl";
            this.codeInt2o5EnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codeInt2o5EnabledCtrl.TabIndex = 0;
            // 
            // code128Panel
            // 
            this.code128Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code128Panel.Controls.Add(this.code128Btn);
            this.code128Panel.Controls.Add(this.code128EnabledCtrl);
            this.code128Panel.Location = new System.Drawing.Point(4, 41);
            this.code128Panel.Name = "code128Panel";
            this.code128Panel.Size = new System.Drawing.Size(327, 30);
            this.code128Panel.TabIndex = 0;
            // 
            // code128Btn
            // 
            this.code128Btn.Location = new System.Drawing.Point(270, 4);
            this.code128Btn.Name = "code128Btn";
            this.code128Btn.Size = new System.Drawing.Size(35, 23);
            this.code128Btn.TabIndex = 1;
            this.code128Btn.Text = "...";
            this.code128Btn.UseVisualStyleBackColor = true;
            this.code128Btn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // code128EnabledCtrl
            // 
            this.code128EnabledCtrl.AutoSize = true;
            this.code128EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code128EnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.code128EnabledCtrl.Name = "code128EnabledCtrl";
            this.code128EnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.code128EnabledCtrl.TabIndex = 0;
            // 
            // codeUPCEANPanel
            // 
            this.codeUPCEANPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeUPCEANPanel.Controls.Add(this.codeUPCEANBtn);
            this.codeUPCEANPanel.Controls.Add(this.codeUPCEANEnabledCtrl);
            this.codeUPCEANPanel.Location = new System.Drawing.Point(4, 78);
            this.codeUPCEANPanel.Name = "codeUPCEANPanel";
            this.codeUPCEANPanel.Size = new System.Drawing.Size(327, 30);
            this.codeUPCEANPanel.TabIndex = 0;
            // 
            // codeUPCEANBtn
            // 
            this.codeUPCEANBtn.Location = new System.Drawing.Point(270, 4);
            this.codeUPCEANBtn.Name = "codeUPCEANBtn";
            this.codeUPCEANBtn.Size = new System.Drawing.Size(35, 23);
            this.codeUPCEANBtn.TabIndex = 1;
            this.codeUPCEANBtn.Text = "...";
            this.codeUPCEANBtn.UseVisualStyleBackColor = true;
            this.codeUPCEANBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeUPCEANEnabledCtrl
            // 
            this.codeUPCEANEnabledCtrl.AutoSize = true;
            this.codeUPCEANEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeUPCEANEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeUPCEANEnabledCtrl.Name = "codeUPCEANEnabledCtrl";
            this.codeUPCEANEnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codeUPCEANEnabledCtrl.TabIndex = 0;
            // 
            // code39Panel
            // 
            this.code39Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code39Panel.Controls.Add(this.code39Btn);
            this.code39Panel.Controls.Add(this.code39EnabledCtrl);
            this.code39Panel.Location = new System.Drawing.Point(338, 4);
            this.code39Panel.Name = "code39Panel";
            this.code39Panel.Size = new System.Drawing.Size(328, 30);
            this.code39Panel.TabIndex = 0;
            // 
            // code39Btn
            // 
            this.code39Btn.Location = new System.Drawing.Point(270, 4);
            this.code39Btn.Name = "code39Btn";
            this.code39Btn.Size = new System.Drawing.Size(35, 23);
            this.code39Btn.TabIndex = 1;
            this.code39Btn.Text = "...";
            this.code39Btn.UseVisualStyleBackColor = true;
            this.code39Btn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // code39EnabledCtrl
            // 
            this.code39EnabledCtrl.AutoSize = true;
            this.code39EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code39EnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.code39EnabledCtrl.Name = "code39EnabledCtrl";
            this.code39EnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.code39EnabledCtrl.TabIndex = 0;
            // 
            // code32Panel
            // 
            this.code32Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code32Panel.Controls.Add(this.code32Btn);
            this.code32Panel.Controls.Add(this.code32EnabledCtrl);
            this.code32Panel.Location = new System.Drawing.Point(338, 41);
            this.code32Panel.Name = "code32Panel";
            this.code32Panel.Size = new System.Drawing.Size(328, 30);
            this.code32Panel.TabIndex = 0;
            // 
            // code32Btn
            // 
            this.code32Btn.Location = new System.Drawing.Point(270, 4);
            this.code32Btn.Name = "code32Btn";
            this.code32Btn.Size = new System.Drawing.Size(35, 23);
            this.code32Btn.TabIndex = 1;
            this.code32Btn.Text = "...";
            this.code32Btn.UseVisualStyleBackColor = true;
            this.code32Btn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // code32EnabledCtrl
            // 
            this.code32EnabledCtrl.AutoSize = true;
            this.code32EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code32EnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.code32EnabledCtrl.Name = "code32EnabledCtrl";
            this.code32EnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.code32EnabledCtrl.TabIndex = 0;
            // 
            // codeGS1OmniPanel
            // 
            this.codeGS1OmniPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGS1OmniPanel.Controls.Add(this.codeGS1OmniBtn);
            this.codeGS1OmniPanel.Controls.Add(this.codeGS1OmniEnabledCtrl);
            this.codeGS1OmniPanel.Location = new System.Drawing.Point(338, 78);
            this.codeGS1OmniPanel.Name = "codeGS1OmniPanel";
            this.codeGS1OmniPanel.Size = new System.Drawing.Size(328, 30);
            this.codeGS1OmniPanel.TabIndex = 0;
            // 
            // codeGS1OmniBtn
            // 
            this.codeGS1OmniBtn.Location = new System.Drawing.Point(270, 4);
            this.codeGS1OmniBtn.Name = "codeGS1OmniBtn";
            this.codeGS1OmniBtn.Size = new System.Drawing.Size(35, 23);
            this.codeGS1OmniBtn.TabIndex = 1;
            this.codeGS1OmniBtn.Text = "...";
            this.codeGS1OmniBtn.UseVisualStyleBackColor = true;
            this.codeGS1OmniBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeGS1OmniEnabledCtrl
            // 
            this.codeGS1OmniEnabledCtrl.AutoSize = true;
            this.codeGS1OmniEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1OmniEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeGS1OmniEnabledCtrl.Name = "codeGS1OmniEnabledCtrl";
            this.codeGS1OmniEnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codeGS1OmniEnabledCtrl.TabIndex = 0;
            // 
            // codeGS1LimitedPanel
            // 
            this.codeGS1LimitedPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGS1LimitedPanel.Controls.Add(this.codeGS1LimitedBtn);
            this.codeGS1LimitedPanel.Controls.Add(this.codeGS1LimitedEnabledCtrl);
            this.codeGS1LimitedPanel.Location = new System.Drawing.Point(338, 115);
            this.codeGS1LimitedPanel.Name = "codeGS1LimitedPanel";
            this.codeGS1LimitedPanel.Size = new System.Drawing.Size(328, 30);
            this.codeGS1LimitedPanel.TabIndex = 0;
            // 
            // codeGS1LimitedBtn
            // 
            this.codeGS1LimitedBtn.Location = new System.Drawing.Point(270, 4);
            this.codeGS1LimitedBtn.Name = "codeGS1LimitedBtn";
            this.codeGS1LimitedBtn.Size = new System.Drawing.Size(35, 23);
            this.codeGS1LimitedBtn.TabIndex = 1;
            this.codeGS1LimitedBtn.Text = "...";
            this.codeGS1LimitedBtn.UseVisualStyleBackColor = true;
            this.codeGS1LimitedBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeGS1LimitedEnabledCtrl
            // 
            this.codeGS1LimitedEnabledCtrl.AutoSize = true;
            this.codeGS1LimitedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1LimitedEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeGS1LimitedEnabledCtrl.Name = "codeGS1LimitedEnabledCtrl";
            this.codeGS1LimitedEnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codeGS1LimitedEnabledCtrl.TabIndex = 0;
            // 
            // codabarPanel
            // 
            this.codabarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codabarPanel.Controls.Add(this.codabarBtn);
            this.codabarPanel.Controls.Add(this.codabarEnabledCtrl);
            this.codabarPanel.Location = new System.Drawing.Point(4, 115);
            this.codabarPanel.Name = "codabarPanel";
            this.codabarPanel.Size = new System.Drawing.Size(327, 30);
            this.codabarPanel.TabIndex = 0;
            // 
            // codabarBtn
            // 
            this.codabarBtn.Location = new System.Drawing.Point(270, 4);
            this.codabarBtn.Name = "codabarBtn";
            this.codabarBtn.Size = new System.Drawing.Size(35, 23);
            this.codabarBtn.TabIndex = 1;
            this.codabarBtn.Text = "...";
            this.codabarBtn.UseVisualStyleBackColor = true;
            this.codabarBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codabarEnabledCtrl
            // 
            this.codabarEnabledCtrl.AutoSize = true;
            this.codabarEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codabarEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codabarEnabledCtrl.Name = "codabarEnabledCtrl";
            this.codabarEnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codabarEnabledCtrl.TabIndex = 0;
            // 
            // codeGS1ExpandedPanel
            // 
            this.codeGS1ExpandedPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeGS1ExpandedPanel.Controls.Add(this.codeGS1ExpandedBtn);
            this.codeGS1ExpandedPanel.Controls.Add(this.codeGS1ExpandedEnabledCtrl);
            this.codeGS1ExpandedPanel.Location = new System.Drawing.Point(338, 152);
            this.codeGS1ExpandedPanel.Name = "codeGS1ExpandedPanel";
            this.codeGS1ExpandedPanel.Size = new System.Drawing.Size(328, 30);
            this.codeGS1ExpandedPanel.TabIndex = 0;
            // 
            // codeGS1ExpandedBtn
            // 
            this.codeGS1ExpandedBtn.Location = new System.Drawing.Point(270, 4);
            this.codeGS1ExpandedBtn.Name = "codeGS1ExpandedBtn";
            this.codeGS1ExpandedBtn.Size = new System.Drawing.Size(35, 23);
            this.codeGS1ExpandedBtn.TabIndex = 1;
            this.codeGS1ExpandedBtn.Text = "...";
            this.codeGS1ExpandedBtn.UseVisualStyleBackColor = true;
            this.codeGS1ExpandedBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeGS1ExpandedEnabledCtrl
            // 
            this.codeGS1ExpandedEnabledCtrl.AutoSize = true;
            this.codeGS1ExpandedEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeGS1ExpandedEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeGS1ExpandedEnabledCtrl.Name = "codeGS1ExpandedEnabledCtrl";
            this.codeGS1ExpandedEnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codeGS1ExpandedEnabledCtrl.TabIndex = 0;
            // 
            // code93Panel
            // 
            this.code93Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.code93Panel.Controls.Add(this.code93Btn);
            this.code93Panel.Controls.Add(this.code93EnabledCtrl);
            this.code93Panel.Location = new System.Drawing.Point(4, 152);
            this.code93Panel.Name = "code93Panel";
            this.code93Panel.Size = new System.Drawing.Size(327, 30);
            this.code93Panel.TabIndex = 0;
            // 
            // code93Btn
            // 
            this.code93Btn.Location = new System.Drawing.Point(270, 4);
            this.code93Btn.Name = "code93Btn";
            this.code93Btn.Size = new System.Drawing.Size(35, 23);
            this.code93Btn.TabIndex = 1;
            this.code93Btn.Text = "...";
            this.code93Btn.UseVisualStyleBackColor = true;
            this.code93Btn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // code93EnabledCtrl
            // 
            this.code93EnabledCtrl.AutoSize = true;
            this.code93EnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.code93EnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.code93EnabledCtrl.Name = "code93EnabledCtrl";
            this.code93EnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.code93EnabledCtrl.TabIndex = 0;
            // 
            // codeMSIPlesseyPanel
            // 
            this.codeMSIPlesseyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.codeMSIPlesseyPanel.Controls.Add(this.codeMSIPlesseyBtn);
            this.codeMSIPlesseyPanel.Controls.Add(this.codeMSIPlesseyEnabledCtrl);
            this.codeMSIPlesseyPanel.Location = new System.Drawing.Point(4, 189);
            this.codeMSIPlesseyPanel.Name = "codeMSIPlesseyPanel";
            this.codeMSIPlesseyPanel.Size = new System.Drawing.Size(327, 30);
            this.codeMSIPlesseyPanel.TabIndex = 0;
            // 
            // codeMSIPlesseyBtn
            // 
            this.codeMSIPlesseyBtn.Location = new System.Drawing.Point(270, 4);
            this.codeMSIPlesseyBtn.Name = "codeMSIPlesseyBtn";
            this.codeMSIPlesseyBtn.Size = new System.Drawing.Size(35, 23);
            this.codeMSIPlesseyBtn.TabIndex = 1;
            this.codeMSIPlesseyBtn.Text = "...";
            this.codeMSIPlesseyBtn.UseVisualStyleBackColor = true;
            this.codeMSIPlesseyBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeMSIPlesseyEnabledCtrl
            // 
            this.codeMSIPlesseyEnabledCtrl.AutoSize = true;
            this.codeMSIPlesseyEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeMSIPlesseyEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeMSIPlesseyEnabledCtrl.Name = "codeMSIPlesseyEnabledCtrl";
            this.codeMSIPlesseyEnabledCtrl.Size = new System.Drawing.Size(200, 24);
            this.codeMSIPlesseyEnabledCtrl.TabIndex = 0;
            // 
            // properties1DCodesGroupBox
            // 
            this.properties1DCodesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.properties1DCodesGroupBox.Controls.Add(this.barcodeAgressivenessCtrl);
            this.properties1DCodesGroupBox.Location = new System.Drawing.Point(10, 270);
            this.properties1DCodesGroupBox.Name = "properties1DCodesGroupBox";
            this.properties1DCodesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.properties1DCodesGroupBox.Size = new System.Drawing.Size(680, 55);
            this.properties1DCodesGroupBox.TabIndex = 5;
            this.properties1DCodesGroupBox.Text = "1D Code Properties";
            // 
            // barcodeAgressivenessCtrl
            // 
            this.barcodeAgressivenessCtrl.AutoSize = true;
            this.barcodeAgressivenessCtrl.BackColor = System.Drawing.Color.Transparent;
            this.barcodeAgressivenessCtrl.BindHelpToControl = true;
            // 
            // >
            // 
            this.barcodeAgressivenessCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.barcodeAgressivenessCtrl.EditCtrl.FormattingEnabled = true;
            this.barcodeAgressivenessCtrl.EditCtrl.Location = new System.Drawing.Point(220, 2);
            this.barcodeAgressivenessCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.barcodeAgressivenessCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.barcodeAgressivenessCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.barcodeAgressivenessCtrl.EditCtrl.TabIndex = 4;
            this.barcodeAgressivenessCtrl.Location = new System.Drawing.Point(60, 22);
            this.barcodeAgressivenessCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.barcodeAgressivenessCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.barcodeAgressivenessCtrl.Name = "barcodeAgressivenessCtrl";
            this.barcodeAgressivenessCtrl.ParamCtrlEnabled = true;
            this.barcodeAgressivenessCtrl.ParamStatusLeft = 189;
            this.barcodeAgressivenessCtrl.Size = new System.Drawing.Size(370, 24);
            this.barcodeAgressivenessCtrl.TabIndex = 1;
            // 
            // decodePropertiesGroupBox
            // 
            this.decodePropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.decodePropertiesGroupBox.Controls.Add(this.ignoreDuplicateCodeCtrl);
            this.decodePropertiesGroupBox.Controls.Add(this.maxCandidateDecodesPerReadCtrl);
            this.decodePropertiesGroupBox.Location = new System.Drawing.Point(10, 335);
            this.decodePropertiesGroupBox.Name = "decodePropertiesGroupBox";
            this.decodePropertiesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.decodePropertiesGroupBox.Size = new System.Drawing.Size(680, 87);
            this.decodePropertiesGroupBox.TabIndex = 6;
            this.decodePropertiesGroupBox.Text = "decodeProperties";
            // 
            // ignoreDuplicateCodeCtrl
            // 
            this.ignoreDuplicateCodeCtrl.AutoSize = true;
            this.ignoreDuplicateCodeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ignoreDuplicateCodeCtrl.BindHelpToControl = true;
            // 
            // >
            // 
            this.ignoreDuplicateCodeCtrl.EditCtrl.AutoSize = true;
            this.ignoreDuplicateCodeCtrl.EditCtrl.Location = new System.Drawing.Point(220, 2);
            this.ignoreDuplicateCodeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ignoreDuplicateCodeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.ignoreDuplicateCodeCtrl.EditCtrl.Size = new System.Drawing.Size(90, 20);
            this.ignoreDuplicateCodeCtrl.EditCtrl.TabIndex = 4;
            this.ignoreDuplicateCodeCtrl.Location = new System.Drawing.Point(60, 54);
            this.ignoreDuplicateCodeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ignoreDuplicateCodeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ignoreDuplicateCodeCtrl.Name = "ignoreDuplicateCodeCtrl";
            this.ignoreDuplicateCodeCtrl.ParamCtrlEnabled = true;
            this.ignoreDuplicateCodeCtrl.ParamStatusLeft = 189;
            this.ignoreDuplicateCodeCtrl.Size = new System.Drawing.Size(370, 24);
            this.ignoreDuplicateCodeCtrl.TabIndex = 1;
            // 
            // maxCandidateDecodesPerReadCtrl
            // 
            this.maxCandidateDecodesPerReadCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxCandidateDecodesPerReadCtrl.BindHelpToControl = true;
            // 
            // >
            // 
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Location = new System.Drawing.Point(220, 2);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Size = new System.Drawing.Size(90, 20);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.TabIndex = 4;
            this.maxCandidateDecodesPerReadCtrl.Location = new System.Drawing.Point(60, 22);
            this.maxCandidateDecodesPerReadCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxCandidateDecodesPerReadCtrl.Name = "maxCandidateDecodesPerReadCtrl";
            this.maxCandidateDecodesPerReadCtrl.ParamCtrlEnabled = true;
            this.maxCandidateDecodesPerReadCtrl.ParamStatusLeft = 189;
            this.maxCandidateDecodesPerReadCtrl.Size = new System.Drawing.Size(370, 24);
            this.maxCandidateDecodesPerReadCtrl.TabIndex = 0;
            // 
            // Overview1DCodesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(660, 430);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.decodePropertiesGroupBox);
            this.Controls.Add(this.properties1DCodesGroupBox);
            this.Controls.Add(this.overview1DCodesGroupBox);
            this.Name = "Overview1DCodesCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.overview1DCodesGroupBox.ResumeLayout(false);
            this.overview1DCodeTable.ResumeLayout(false);
            this.codeInt2o5Panel.ResumeLayout(false);
            this.codeInt2o5Panel.PerformLayout();
            this.code128Panel.ResumeLayout(false);
            this.code128Panel.PerformLayout();
            this.codeUPCEANPanel.ResumeLayout(false);
            this.codeUPCEANPanel.PerformLayout();
            this.code39Panel.ResumeLayout(false);
            this.code39Panel.PerformLayout();
            this.code32Panel.ResumeLayout(false);
            this.code32Panel.PerformLayout();
            this.codeGS1OmniPanel.ResumeLayout(false);
            this.codeGS1OmniPanel.PerformLayout();
            this.codeGS1LimitedPanel.ResumeLayout(false);
            this.codeGS1LimitedPanel.PerformLayout();
            this.codabarPanel.ResumeLayout(false);
            this.codabarPanel.PerformLayout();
            this.codeGS1ExpandedPanel.ResumeLayout(false);
            this.codeGS1ExpandedPanel.PerformLayout();
            this.code93Panel.ResumeLayout(false);
            this.code93Panel.PerformLayout();
            this.codeMSIPlesseyPanel.ResumeLayout(false);
            this.codeMSIPlesseyPanel.PerformLayout();
            this.properties1DCodesGroupBox.ResumeLayout(false);
            this.properties1DCodesGroupBox.PerformLayout();
            this.decodePropertiesGroupBox.ResumeLayout(false);
            this.decodePropertiesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreDuplicateCodeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The fields below are assigned only in InitializeComponent and stay null until the
        /// constructor has called it.
        /// </summary>
        private Ixmerix.UIControlLibrary.LeGroupBox overview1DCodesGroupBox;
        private System.Windows.Forms.TableLayoutPanel overview1DCodeTable;
        private System.Windows.Forms.Panel codeInt2o5Panel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeInt2o5EnabledCtrl;

        private System.Windows.Forms.Panel code128Panel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code128EnabledCtrl;
        private System.Windows.Forms.Panel codeUPCEANPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeUPCEANEnabledCtrl;
        private System.Windows.Forms.Panel codeGS1OmniPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1OmniEnabledCtrl;
        private System.Windows.Forms.Panel codeGS1LimitedPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1LimitedEnabledCtrl;
        private System.Windows.Forms.Panel codeGS1ExpandedPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeGS1ExpandedEnabledCtrl;
        private System.Windows.Forms.Panel code39Panel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code39EnabledCtrl;
        private System.Windows.Forms.Panel code32Panel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code32EnabledCtrl;
        private System.Windows.Forms.Panel codabarPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codabarEnabledCtrl;
        private System.Windows.Forms.Panel code93Panel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl code93EnabledCtrl;
        private System.Windows.Forms.Panel codeMSIPlesseyPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeMSIPlesseyEnabledCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox properties1DCodesGroupBox;
        private Ixmerix.UIControlLibrary.SelectParamCtrl barcodeAgressivenessCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox decodePropertiesGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl ignoreDuplicateCodeCtrl;
        /// <summary>
        /// Every button is wired in InitializeComponent to codeTypeSettingsBtn_Click, and
        /// InitCodeTypeSettingsButtons gives each one its destination in Tag.
        /// </summary>
        private System.Windows.Forms.Button codeInt2o5Btn;
        private System.Windows.Forms.Button code128Btn;
        private System.Windows.Forms.Button codeUPCEANBtn;
        private System.Windows.Forms.Button codeGS1OmniBtn;
        private System.Windows.Forms.Button codeGS1LimitedBtn;
        private System.Windows.Forms.Button codeGS1ExpandedBtn;
        private System.Windows.Forms.Button code39Btn;
        private System.Windows.Forms.Button code32Btn;
        private System.Windows.Forms.Button codabarBtn;
        private System.Windows.Forms.Button code93Btn;
        private System.Windows.Forms.Button codeMSIPlesseyBtn;
        /// <summary>
        /// This field is bound to the maximum candidate decodes per read parameter and appears
        /// first in the common decode properties box.
        /// </summary>
        private Ixmerix.UIControlLibrary.NumericParamCtrl maxCandidateDecodesPerReadCtrl;

        #endregion
    }
}
