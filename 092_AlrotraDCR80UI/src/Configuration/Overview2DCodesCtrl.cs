/*
 * A WinForms configuration page that binds three symbology enable check boxes, an image-transform
 * selector and two numeric decode settings to parameter keys through ParameterControlService. Each
 * "..." button lets the user jump to that symbology's detailed settings. The constructor builds
 * the designer layout first and then binds each group box, so every parameter control exists
 * before it is bound. The buttons carry tree-node keys in their Tag, and one shared click handler
 * looks that key up in the inherited TreeView and selects the node. Subscriptions to EventClient
 * follow the parent: they are attached when the page is placed in a parent and detached when it is
 * removed.
 */
using System;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.DCR80UI.Properties;


namespace Alrotra.DCR80UI.Configuration
{
    /// <summary>
    /// User control which shows a list with all currently enabled 
    /// 2d-codes on that reading gate is active.
    /// </summary>
    /// <remarks>
    /// Additionally the properties of the 2d-codes and important parameters 
    /// for the decoding process are shown.
    /// </remarks>
    public class Overview2DCodesCtrl : ConfigBaseCtrl
    {
        #region Designer Fields

        /// <summary>
        /// Disposed in Dispose when it is non-null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Ixmerix.UIControlLibrary.LeGroupBox overview2DCodesGroupBox;
        private System.Windows.Forms.TableLayoutPanel overview2DCodeTable;
        private System.Windows.Forms.Panel codeDataMatrixPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeDataMatrixEnabledCtrl;
        private System.Windows.Forms.Panel codeAztecPanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeAztecEnabledCtrl;
        private System.Windows.Forms.Panel codeQRCodePanel;
        private Ixmerix.UIControlLibrary.CheckParamCtrl codeQRCodeEnabledCtrl;
        private System.Windows.Forms.Button codeDataMatrixBtn;
        private System.Windows.Forms.Button codeAztecBtn;
        private System.Windows.Forms.Button codeQRCodeBtn;
        private Ixmerix.UIControlLibrary.LeGroupBox properties2DCodesGroupBox;
        private Ixmerix.UIControlLibrary.SelectParamCtrl imageTransformCtrl;
        private Ixmerix.UIControlLibrary.LeGroupBox decodePropertiesGroupBox;
        private Ixmerix.UIControlLibrary.NumericParamCtrl ignoreDuplicateCodeCtrl;
        private Ixmerix.UIControlLibrary.NumericParamCtrl maxCandidateDecodesPerReadCtrl;

        #endregion

        #region Constructor

        /// <summary>
        /// Class constructor
        /// </summary>
        public Overview2DCodesCtrl(Lookup lookup)
            : base(lookup)
        {
            // Must run first, because the Initialize methods below dereference the
            // designer-created fields and would throw a NullReferenceException otherwise.
            InitializeComponent();

            InitializeOverview2DGroupBox();

            InitializeProperties2DGroupBox();

            InitializeCommonPropertiesGroupBox();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Overidden <see cref="Control.OnParentChanged"/> method.
        /// </summary>
        /// <param name="e">Event Arguments</param>
        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the page has just been placed in a host, so the handlers are
            // attached and all modified markers start cleared.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;

                EventClient.OnParameterValueChanged += OnParmeterValueChanged;

                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Detaching on removal stops EventClient's events from holding delegates to this
                // page and invoking its handlers while it is not shown.
                EventClient.OnAfterSave -= OnAfterSave;

                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            // The base call raises ParentChanged, so listeners run after the subscriptions above
            // are already in place.
            base.OnParentChanged(e);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the overview 2d code group box
        /// </summary>
        /// <remarks>
        /// Highlights enabled 2d-codes and places the property controls on it.
        /// </remarks>
        private void InitializeOverview2DGroupBox()
        {
            overview2DCodesGroupBox.Text = Resources.overview_2D_Codes;

            // create 2d-code check box parameter control
            ParameterControlService.InitParameterControl(codeDataMatrixEnabledCtrl,
                                                         "decode.group2DCodes.data_matrix.data_matrix_symbology_enable");

            ParameterControlService.InitParameterControl(codeAztecEnabledCtrl,
                                                         "decode.group2DCodes.code_aztec.code_aztec_symbology_enable");

            ParameterControlService.InitParameterControl(codeQRCodeEnabledCtrl,
                                                         "decode.group2DCodes.qr_code.qr_code_symbology_enable");

            // The buttons' Click events were already wired to codeTypeSettingsBtn_Click in
            // InitializeComponent; this only supplies the keys they navigate to.
            InitCodeTypeSettingsButtons();
        }

        /// <summary>
        /// Inits the code type settings buttons.
        /// </summary>
        private void InitCodeTypeSettingsButtons()
        {
            // Each Tag is a node Name key that codeTypeSettingsBtn_Click passes to
            // TreeView.Nodes.Find, so it must equal the Name of a node in the navigation tree.
            codeDataMatrixBtn.Tag = "Config-Decode-2DCodes-DataMatrix";

            codeAztecBtn.Tag = "Config-Decode-2DCodes-Aztec";

            codeQRCodeBtn.Tag = "Config-Decode-2DCodes-QRCode";
        }

        /// <summary>
        /// Event handler for the code type settings button click.
        /// </summary>
        /// <remarks>
        /// Selects the tree view node whose key is stored in the tag
        /// of the clicked button.
        /// </remarks>
        /// <param name="sender">Sender object (Button)</param>
        /// <param name="e">Event Arguments</param>
        private void codeTypeSettingsBtn_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = null;
            string nodeKey = String.Empty;

            // Casting sender lets one handler serve all three buttons.
            var button = sender as Button;
            var tv = TreeView;

            if (button == null)
            {
                return;
            }

            // With no button or no tree view, the click does nothing.
            if (tv == null)
            {
                return;
            }

            nodeKey = button.Tag as string;

            // An empty key skips the search and leaves the selection unchanged.
            if (nodeKey != String.Empty)
            {
                // Passing true searches nested nodes too, so a key such as
                // "Config-Decode-2DCodes-QRCode" is found below its parent; if several nodes share
                // the name, the first match wins.
                var tn = tv.Nodes.Find(nodeKey, true);
                if (tn.Length != 0)
                {
                    selectedNode = tn[0];
                }
            }

            if (selectedNode != null)
            {
                // Assigning SelectedNode moves the tree's selection to that node; when nothing
                // matched, the tree keeps its current selection.
                tv.SelectedNode = selectedNode;
            }
        }

        /// <summary>
        /// Initializes the properties 2d groups box
        /// </summary>
        /// <remarks>
        /// Places the property controls on it.
        /// </remarks>
        private void InitializeProperties2DGroupBox()
        {
            // The localized resource text replaces the literal title set in InitializeComponent,
            // because this method runs after it.
            properties2DCodesGroupBox.Text =
                Resources.properties_2D_Codes;

            // create select parameter control
            ParameterControlService.InitParameterControl(imageTransformCtrl, "decode.properties.image_transform");
        }

        /// <summary>
        /// Initializes the common properties group box
        /// </summary>
        /// <remarks>
        /// Places the common controls for all 2D-codes on it.
        /// </remarks>
        private void InitializeCommonPropertiesGroupBox()
        {
            decodePropertiesGroupBox.Text = Resources.common_decode_properties;

            ParameterControlService.InitParameterControl(maxCandidateDecodesPerReadCtrl,
                                                         "decode.properties.maximum_candidate_decodes_per_read");
            // Only this binding passes the extra "ms" argument, the unit of the duplicate-code
            // value.
            ParameterControlService.InitParameterControl(ignoreDuplicateCodeCtrl,
                                                         "decode.properties.ignore_duplicate_code", "ms");

        }
        #endregion

        #region Auto-Generated Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When called from the finalizer, disposing is false and only the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Three 36-pixel table rows each hold a panel with an enable check box and a "..." button
        /// at x 290. The group boxes stack at y 10, 155 and 216. SuspendLayout/ResumeLayout and
        /// BeginInit/EndInit bracket the property assignments, so layout and initialization run
        /// once at the end rather than after every change.
        /// </summary>
        private void InitializeComponent() {
            this.overview2DCodesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.overview2DCodeTable = new System.Windows.Forms.TableLayoutPanel();
            this.codeDataMatrixPanel = new System.Windows.Forms.Panel();
            this.codeDataMatrixBtn = new System.Windows.Forms.Button();
            this.codeDataMatrixEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeAztecPanel = new System.Windows.Forms.Panel();
            this.codeAztecBtn = new System.Windows.Forms.Button();
            this.codeAztecEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.codeQRCodePanel = new System.Windows.Forms.Panel();
            this.codeQRCodeBtn = new System.Windows.Forms.Button();
            this.codeQRCodeEnabledCtrl = new Ixmerix.UIControlLibrary.CheckParamCtrl();
            this.properties2DCodesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.imageTransformCtrl = new Ixmerix.UIControlLibrary.SelectParamCtrl();
            this.decodePropertiesGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.ignoreDuplicateCodeCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.maxCandidateDecodesPerReadCtrl = new Ixmerix.UIControlLibrary.NumericParamCtrl();
            this.overview2DCodesGroupBox.SuspendLayout();
            this.overview2DCodeTable.SuspendLayout();
            this.codeDataMatrixPanel.SuspendLayout();
            this.codeAztecPanel.SuspendLayout();
            this.codeQRCodePanel.SuspendLayout();
            this.properties2DCodesGroupBox.SuspendLayout();
            this.decodePropertiesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreDuplicateCodeCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // overview2DCodesGroupBox
            // 
            this.overview2DCodesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.overview2DCodesGroupBox.Controls.Add(this.overview2DCodeTable);
            this.overview2DCodesGroupBox.Location = new System.Drawing.Point(10, 10);
            this.overview2DCodesGroupBox.Name = "overview2DCodesGroupBox";
            this.overview2DCodesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.overview2DCodesGroupBox.Size = new System.Drawing.Size(680, 139);
            this.overview2DCodesGroupBox.TabIndex = 5;
            this.overview2DCodesGroupBox.Text = "2D-Code Symbologies";
            // 
            // overview2DCodeTable
            // 
            this.overview2DCodeTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.overview2DCodeTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.overview2DCodeTable.ColumnCount = 1;
            this.overview2DCodeTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.overview2DCodeTable.Controls.Add(this.codeDataMatrixPanel, 0, 0);
            this.overview2DCodeTable.Controls.Add(this.codeAztecPanel, 0, 1);
            this.overview2DCodeTable.Controls.Add(this.codeQRCodePanel, 0, 2);
            this.overview2DCodeTable.Location = new System.Drawing.Point(5, 22);
            this.overview2DCodeTable.Name = "overview2DCodeTable";
            this.overview2DCodeTable.RowCount = 3;
            this.overview2DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview2DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview2DCodeTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.overview2DCodeTable.Size = new System.Drawing.Size(670, 112);
            this.overview2DCodeTable.TabIndex = 1;
            // 
            // codeDataMatrixPanel
            // 
            this.codeDataMatrixPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeDataMatrixPanel.Controls.Add(this.codeDataMatrixBtn);
            this.codeDataMatrixPanel.Controls.Add(this.codeDataMatrixEnabledCtrl);
            this.codeDataMatrixPanel.Location = new System.Drawing.Point(4, 4);
            this.codeDataMatrixPanel.Name = "codeDataMatrixPanel";
            this.codeDataMatrixPanel.Size = new System.Drawing.Size(662, 30);
            this.codeDataMatrixPanel.TabIndex = 2;
            // 
            // codeDataMatrixBtn
            // 
            this.codeDataMatrixBtn.Location = new System.Drawing.Point(290, 4);
            this.codeDataMatrixBtn.Name = "codeDataMatrixBtn";
            this.codeDataMatrixBtn.Size = new System.Drawing.Size(35, 23);
            this.codeDataMatrixBtn.TabIndex = 2;
            this.codeDataMatrixBtn.Text = "...";
            this.codeDataMatrixBtn.UseVisualStyleBackColor = true;
            this.codeDataMatrixBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeDataMatrixEnabledCtrl
            // 
            this.codeDataMatrixEnabledCtrl.AutoSize = true;
            this.codeDataMatrixEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeDataMatrixEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeDataMatrixEnabledCtrl.Name = "codeDataMatrixEnabledCtrl";
            this.codeDataMatrixEnabledCtrl.Size = new System.Drawing.Size(300, 24);
            this.codeDataMatrixEnabledCtrl.TabIndex = 0;
            // 
            // codeAztecPanel
            // 
            this.codeAztecPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeAztecPanel.Controls.Add(this.codeAztecBtn);
            this.codeAztecPanel.Controls.Add(this.codeAztecEnabledCtrl);
            this.codeAztecPanel.Location = new System.Drawing.Point(4, 41);
            this.codeAztecPanel.Name = "codeAztecPanel";
            this.codeAztecPanel.Size = new System.Drawing.Size(662, 30);
            this.codeAztecPanel.TabIndex = 2;
            // 
            // codeAztecBtn
            // 
            this.codeAztecBtn.Location = new System.Drawing.Point(290, 4);
            this.codeAztecBtn.Name = "codeAztecBtn";
            this.codeAztecBtn.Size = new System.Drawing.Size(35, 23);
            this.codeAztecBtn.TabIndex = 2;
            this.codeAztecBtn.Text = "...";
            this.codeAztecBtn.UseVisualStyleBackColor = true;
            this.codeAztecBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeAztecEnabledCtrl
            // 
            this.codeAztecEnabledCtrl.AutoSize = true;
            this.codeAztecEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeAztecEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeAztecEnabledCtrl.Name = "codeAztecEnabledCtrl";
            this.codeAztecEnabledCtrl.Size = new System.Drawing.Size(300, 24);
            this.codeAztecEnabledCtrl.TabIndex = 0;
            // 
            // codeQRCodePanel
            // 
            this.codeQRCodePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.codeQRCodePanel.Controls.Add(this.codeQRCodeBtn);
            this.codeQRCodePanel.Controls.Add(this.codeQRCodeEnabledCtrl);
            this.codeQRCodePanel.Location = new System.Drawing.Point(4, 78);
            this.codeQRCodePanel.Name = "codeQRCodePanel";
            this.codeQRCodePanel.Size = new System.Drawing.Size(662, 30);
            this.codeQRCodePanel.TabIndex = 2;
            // 
            // codeQRCodeBtn
            // 
            this.codeQRCodeBtn.Location = new System.Drawing.Point(290, 4);
            this.codeQRCodeBtn.Name = "codeQRCodeBtn";
            this.codeQRCodeBtn.Size = new System.Drawing.Size(35, 23);
            this.codeQRCodeBtn.TabIndex = 2;
            this.codeQRCodeBtn.Text = "...";
            this.codeQRCodeBtn.UseVisualStyleBackColor = true;
            this.codeQRCodeBtn.Click += new System.EventHandler(this.codeTypeSettingsBtn_Click);
            // 
            // codeQRCodeEnabledCtrl
            // 
            this.codeQRCodeEnabledCtrl.AutoSize = true;
            this.codeQRCodeEnabledCtrl.BackColor = System.Drawing.Color.Transparent;
            this.codeQRCodeEnabledCtrl.Location = new System.Drawing.Point(3, 3);
            this.codeQRCodeEnabledCtrl.Name = "codeQRCodeEnabledCtrl";
            this.codeQRCodeEnabledCtrl.Size = new System.Drawing.Size(300, 24);
            this.codeQRCodeEnabledCtrl.TabIndex = 0;
            // 
            // properties2DCodesGroupBox
            // 
            this.properties2DCodesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.properties2DCodesGroupBox.Controls.Add(this.imageTransformCtrl);
            this.properties2DCodesGroupBox.Location = new System.Drawing.Point(10, 155);
            this.properties2DCodesGroupBox.Name = "properties2DCodesGroupBox";
            this.properties2DCodesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.properties2DCodesGroupBox.Size = new System.Drawing.Size(680, 55);
            this.properties2DCodesGroupBox.TabIndex = 6;
            this.properties2DCodesGroupBox.Text = "2D Code Properties";
            // 
            // imageTransformCtrl
            // 
            this.imageTransformCtrl.AutoSize = true;
            this.imageTransformCtrl.BackColor = System.Drawing.Color.Transparent;
            this.imageTransformCtrl.BindHelpToControl = true;
            this.imageTransformCtrl.EditCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imageTransformCtrl.EditCtrl.FormattingEnabled = true;
            this.imageTransformCtrl.EditCtrl.Location = new System.Drawing.Point(240, 2);
            this.imageTransformCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.imageTransformCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.imageTransformCtrl.EditCtrl.Size = new System.Drawing.Size(120, 21);
            this.imageTransformCtrl.EditCtrl.TabIndex = 4;
            this.imageTransformCtrl.Location = new System.Drawing.Point(60, 22);
            this.imageTransformCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.imageTransformCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.imageTransformCtrl.Name = "imageTransformCtrl";
            this.imageTransformCtrl.ParamCtrlEnabled = true;
            this.imageTransformCtrl.ParamStatusLeft = 209;
            this.imageTransformCtrl.Size = new System.Drawing.Size(370, 24);
            this.imageTransformCtrl.TabIndex = 2;
            // 
            // decodePropertiesGroupBox
            // 
            this.decodePropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.decodePropertiesGroupBox.AutoScroll = true;
            this.decodePropertiesGroupBox.Controls.Add(this.ignoreDuplicateCodeCtrl);
            this.decodePropertiesGroupBox.Controls.Add(this.maxCandidateDecodesPerReadCtrl);
            this.decodePropertiesGroupBox.Location = new System.Drawing.Point(10, 216);
            this.decodePropertiesGroupBox.Name = "decodePropertiesGroupBox";
            this.decodePropertiesGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.decodePropertiesGroupBox.Size = new System.Drawing.Size(680, 87);
            this.decodePropertiesGroupBox.TabIndex = 7;
            this.decodePropertiesGroupBox.Text = "decodeProperties";
            // 
            // ignoreDuplicateCodeCtrl
            // 
            this.ignoreDuplicateCodeCtrl.AutoSize = true;
            this.ignoreDuplicateCodeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.ignoreDuplicateCodeCtrl.BindHelpToControl = true;
            this.ignoreDuplicateCodeCtrl.EditCtrl.AutoSize = true;
            this.ignoreDuplicateCodeCtrl.EditCtrl.Location = new System.Drawing.Point(240, 2);
            this.ignoreDuplicateCodeCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ignoreDuplicateCodeCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.ignoreDuplicateCodeCtrl.EditCtrl.Size = new System.Drawing.Size(90, 20);
            this.ignoreDuplicateCodeCtrl.EditCtrl.TabIndex = 4;
            this.ignoreDuplicateCodeCtrl.Location = new System.Drawing.Point(60, 54);
            this.ignoreDuplicateCodeCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.ignoreDuplicateCodeCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.ignoreDuplicateCodeCtrl.Name = "ignoreDuplicateCodeCtrl";
            this.ignoreDuplicateCodeCtrl.ParamCtrlEnabled = true;
            this.ignoreDuplicateCodeCtrl.ParamStatusLeft = 209;
            this.ignoreDuplicateCodeCtrl.Size = new System.Drawing.Size(370, 24);
            this.ignoreDuplicateCodeCtrl.TabIndex = 1;
            // 
            // maxCandidateDecodesPerReadCtrl
            // 
            this.maxCandidateDecodesPerReadCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.BackColor = System.Drawing.Color.Transparent;
            this.maxCandidateDecodesPerReadCtrl.BindHelpToControl = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.AutoSize = true;
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Location = new System.Drawing.Point(240, 2);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.Size = new System.Drawing.Size(90, 20);
            this.maxCandidateDecodesPerReadCtrl.EditCtrl.TabIndex = 4;
            this.maxCandidateDecodesPerReadCtrl.Location = new System.Drawing.Point(60, 22);
            this.maxCandidateDecodesPerReadCtrl.Margin = new System.Windows.Forms.Padding(0);
            this.maxCandidateDecodesPerReadCtrl.MinimumSize = new System.Drawing.Size(0, 24);
            this.maxCandidateDecodesPerReadCtrl.Name = "maxCandidateDecodesPerReadCtrl";
            this.maxCandidateDecodesPerReadCtrl.ParamCtrlEnabled = true;
            this.maxCandidateDecodesPerReadCtrl.ParamStatusLeft = 209;
            this.maxCandidateDecodesPerReadCtrl.Size = new System.Drawing.Size(370, 24);
            this.maxCandidateDecodesPerReadCtrl.TabIndex = 0;
            // 
            // Overview2DCodesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(450, 320);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.decodePropertiesGroupBox);
            this.Controls.Add(this.properties2DCodesGroupBox);
            this.Controls.Add(this.overview2DCodesGroupBox);
            this.Name = "Overview2DCodesCtrl";
            this.Size = new System.Drawing.Size(700, 472);
            this.overview2DCodesGroupBox.ResumeLayout(false);
            this.overview2DCodeTable.ResumeLayout(false);
            this.codeDataMatrixPanel.ResumeLayout(false);
            this.codeDataMatrixPanel.PerformLayout();
            this.codeAztecPanel.ResumeLayout(false);
            this.codeAztecPanel.PerformLayout();
            this.codeQRCodePanel.ResumeLayout(false);
            this.codeQRCodePanel.PerformLayout();
            this.properties2DCodesGroupBox.ResumeLayout(false);
            this.properties2DCodesGroupBox.PerformLayout();
            this.decodePropertiesGroupBox.ResumeLayout(false);
            this.decodePropertiesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreDuplicateCodeCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCandidateDecodesPerReadCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
