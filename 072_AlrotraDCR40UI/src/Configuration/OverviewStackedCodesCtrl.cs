/*
 * Builds a configuration page with a group box holding two checkboxes bound by parameter key to
 * the stacked GS1 DataBar enable settings, plus a button that selects another node in the
 * navigation tree. The constructor must run InitializeComponent before
 * InitializeOverviewStackedGroupBox, because the latter configures controls the former creates.
 * Event subscriptions follow the page's parenting: handlers are added when it is attached and
 * removed when it is detached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Alrotra.DCR40UI.Properties;

namespace Alrotra.DCR40UI.Configuration
{
    /// <summary>
    /// Overview page for the stacked codes (017's node "Config-Decode-StackedCodes"): the enable
    /// checkboxes of the stacked GS1 DataBar variants and a "..." button that jumps to the GS1
    /// DataBar settings page in the tree. Written in the form of Overview2DCodesCtrl; the page
    /// itself was missing.
    /// </summary>
    public class OverviewStackedCodesCtrl : ConfigBaseCtrl
    {
        private IContainer components;
        private LeGroupBox overviewStackedCodesGroupBox;
        private CheckParamCtrl codeGS1OmniStackedEnabledCtrl;
        private CheckParamCtrl codeGS1ExpandedStackedEnabledCtrl;
        private Button codeGS1DataBarBtn;

        public OverviewStackedCodesCtrl(Lookup lookup) : base(lookup)
        {
            InitializeComponent();
            InitializeOverviewStackedGroupBox();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Each attach adds and each detach removes the same two handlers, so they stay paired
            // as long as attach and detach alternate.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // Runs on every attach, right after the handlers are hooked.
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }
            base.OnParentChanged(e);
        }

        private void InitializeOverviewStackedGroupBox()
        {
            // Replaces the designer's fixed title with the resource string.
            overviewStackedCodesGroupBox.Text = Resources.overview_stacked_Codes;

            // Each checkbox is tied to its setting only through this key string, passed to the
            // parameter service as it stands.
            ParameterControlService.InitParameterControl(codeGS1OmniStackedEnabledCtrl,
                "symbology.gs1_databar.gs1_databar_omni_stacked_symbology_enable");
            ParameterControlService.InitParameterControl(codeGS1ExpandedStackedEnabledCtrl,
                "symbology.gs1_databar.gs1_databar_expanded_stacked_symbology_enable");

            // the Name key of the GS1 DataBar node in 017's tree
            codeGS1DataBarBtn.Tag = "Config-Decode-1DCodes-GS1DataBar";
        }

        /// <summary>
        /// Reads the target node key from the sender's Tag, so any button whose Tag holds a node
        /// Name can use this handler. It returns quietly when the sender is not a Button, there is
        /// no TreeView, the Tag is empty, or no node matches.
        /// </summary>
        private void codeTypeSettingsBtn_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            var treeview = TreeView;
            if (button == null || treeview == null)
                return;

            var nodeIdToFind = button.Tag as string;
            if (!string.IsNullOrEmpty(nodeIdToFind))
            {
                // TreeNodeCollection.Find matches node Name keys at every depth; only the first
                // match is selected.
                var arr = treeview.Nodes.Find(nodeIdToFind, searchAllChildren: true);
                if (arr.Length != 0)
                    treeview.SelectedNode = arr[0];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the group box and its children at fixed positions, wires the button's Click to
        /// codeTypeSettingsBtn_Click, and sets a title that InitializeOverviewStackedGroupBox later
        /// overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            overviewStackedCodesGroupBox = new LeGroupBox();
            codeGS1OmniStackedEnabledCtrl = new CheckParamCtrl();
            codeGS1ExpandedStackedEnabledCtrl = new CheckParamCtrl();
            codeGS1DataBarBtn = new Button();
            overviewStackedCodesGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // overviewStackedCodesGroupBox
            // 
            overviewStackedCodesGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            overviewStackedCodesGroupBox.Controls.Add(codeGS1OmniStackedEnabledCtrl);
            overviewStackedCodesGroupBox.Controls.Add(codeGS1ExpandedStackedEnabledCtrl);
            overviewStackedCodesGroupBox.Controls.Add(codeGS1DataBarBtn);
            overviewStackedCodesGroupBox.Location = new Point(10, 10);
            overviewStackedCodesGroupBox.Name = "overviewStackedCodesGroupBox";
            overviewStackedCodesGroupBox.Padding = new Padding(2);
            overviewStackedCodesGroupBox.Size = new Size(680, 90);
            overviewStackedCodesGroupBox.TabIndex = 0;
            overviewStackedCodesGroupBox.Text = "Stacked Code Symbologies";
            // 
            // codeGS1OmniStackedEnabledCtrl
            // 
            codeGS1OmniStackedEnabledCtrl.AutoSize = true;
            codeGS1OmniStackedEnabledCtrl.BackColor = Color.Transparent;
            codeGS1OmniStackedEnabledCtrl.Location = new Point(8, 24);
            codeGS1OmniStackedEnabledCtrl.Name = "codeGS1OmniStackedEnabledCtrl";
            codeGS1OmniStackedEnabledCtrl.Size = new Size(300, 24);
            codeGS1OmniStackedEnabledCtrl.TabIndex = 0;
            // 
            // codeGS1ExpandedStackedEnabledCtrl
            // 
            codeGS1ExpandedStackedEnabledCtrl.AutoSize = true;
            codeGS1ExpandedStackedEnabledCtrl.BackColor = Color.Transparent;
            codeGS1ExpandedStackedEnabledCtrl.Location = new Point(8, 54);
            codeGS1ExpandedStackedEnabledCtrl.Name = "codeGS1ExpandedStackedEnabledCtrl";
            codeGS1ExpandedStackedEnabledCtrl.Size = new Size(300, 24);
            codeGS1ExpandedStackedEnabledCtrl.TabIndex = 1;
            // 
            // codeGS1DataBarBtn
            // 
            codeGS1DataBarBtn.Location = new Point(420, 24);
            codeGS1DataBarBtn.Name = "codeGS1DataBarBtn";
            codeGS1DataBarBtn.Size = new Size(35, 23);
            codeGS1DataBarBtn.TabIndex = 2;
            codeGS1DataBarBtn.Text = "...";
            codeGS1DataBarBtn.UseVisualStyleBackColor = true;
            codeGS1DataBarBtn.Click += codeTypeSettingsBtn_Click;
            // 
            // OverviewStackedCodesCtrl
            // 
            AutoScroll = true;
            Controls.Add(overviewStackedCodesGroupBox);
            Name = "OverviewStackedCodesCtrl";
            Size = new Size(700, 472);
            overviewStackedCodesGroupBox.ResumeLayout(false);
            overviewStackedCodesGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
