/*
 * Builds a configuration page for one-dimensional barcode types, with one row per type holding an
 * enable checkbox and a "..." button. The constructor first builds the designer controls, then
 * binds each checkbox and the candidate-decodes numeric field to a parameter path, and tags each
 * button with a tree-node key. Clicking a button selects the matching node in the shared tree
 * view. Event handlers are attached while the page has a parent and detached when it loses it.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Alrotra.DCR40UI.Properties;
using Telnelin.Services;

namespace Alrotra.DCR40UI.Configuration
{
    public partial class Overview1DCodesCtrl : ConfigBaseCtrl
    {
        public Overview1DCodesCtrl(Lookup lookup):base(lookup)
        {
            // Must run first: the two setup calls below use the fields this creates, which are
            // still null before it runs.
            InitializeComponent();
            InitializeOverview1DGroupBox();
            InitializeCommonPropertiesGroupBox();
        }

        #region "Events"

        protected override void OnParentChanged(EventArgs e)
        {
            // A non-null Parent means the page has just been placed on screen; null means it was
            // removed.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParmeterValueChanged;
                // Modified flags are cleared each time the page is attached, so it starts with no
                // pending edits marked.
                ParameterControlService.ResetAllModifiedStates();
            }
            else
            {
                // Removing the handlers stops the event source from keeping a reference to a page
                // that is no longer shown.
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParmeterValueChanged;
            }

            base.OnParentChanged(e);
        }

        #endregion

        #region "Overview 1D Codes Setup"

        private void InitializeOverview1DGroupBox()
        {
            overview1DCodesGroupBox.Text = Resources.overview_1D_Codes;

            #region "CheckBox Param"

            // Each call pairs a checkbox with the dotted parameter path of its type's enable flag.
            ParameterControlService.InitParameterControl(
                codeInt2o5EnabledCtrl, @"symbology.int_2_o_5.int_2_o_5_symbology_enable");
            ParameterControlService.InitParameterControl(
                code128EnabledCtrl, @"symbology.code_128.code_128_symbology_enable");
            ParameterControlService.InitParameterControl(
                code39EnabledCtrl, @"symbology.code_39.code_39_symbology_enable");
            ParameterControlService.InitParameterControl(
                code32EnabledCtrl, @"symbology.code_32.code_32_symbology_enable");
            ParameterControlService.InitParameterControl(
                codeUPCEANEnabledCtrl, @"symbology.upc_ean.upc_ean_symbology_enable");
            ParameterControlService.InitParameterControl(
                codeGS1OmniEnabledCtrl, @"symbology.gs1_databar.gs1_databar_omni_symbology_enable");
            ParameterControlService.InitParameterControl(
                codeGS1LimitedEnabledCtrl, @"symbology.gs1_databar.gs1_databar_limited_symbology_enable");
            ParameterControlService.InitParameterControl(
                codeGS1ExpandedEnabledCtrl, @"symbology.gs1_databar.gs1_databar_expanded_symbology_enable");
            ParameterControlService.InitParameterControl(
                codabarEnabledCtrl, @"symbology.codabar.codabar_symbology_enable");
            ParameterControlService.InitParameterControl(
                code93EnabledCtrl, @"symbology.code_93.code_93_symbology_enable");
            ParameterControlService.InitParameterControl(
                codeMSIPlesseyEnabledCtrl, @"symbology.msi_plessey.msi_plessey_symbology_enable");

            #endregion

            InitCodeTypeSettingsButtons();
        }

        /// <summary>
        /// Each Tag is the key of a tree node, which the shared click handler looks up.
        /// </summary>
        private void InitCodeTypeSettingsButtons()
        {
            codeInt2o5Btn.Tag = @"Config-Decode-1DCodes-Int2o5";
            // Code 32 has no page of its own here; its button opens the Code 39 node.
            code32Btn.Tag = code39Btn.Tag = @"Config-Decode-1DCodes-Code39";
            codeUPCEANBtn.Tag = @"Config-Decode-1DCodes-CodeUpcEAN";
            code128Btn.Tag = @"Config-Decode-1DCodes-Code128";
            codabarBtn.Tag = @"Config-Decode-1DCodes-Codabar";
            code93Btn.Tag = @"Config-Decode-1DCodes-Code93";
            // All three DataBar variants lead to the same GS1 DataBar node.
            codeGS1ExpandedBtn.Tag = codeGS1LimitedBtn.Tag = codeGS1OmniBtn.Tag = @"Config-Decode-1DCodes-GS1DataBar";
            codeMSIPlesseyBtn.Tag = @"Config-Decode-1DCodes-MsiPlessey";
        }

        #endregion

        #region "Code Type Settings"

        /// <summary>
        /// Every "..." button uses this one handler; only the Tag on the sender tells which page to
        /// open.
        /// </summary>
        private void codeTypeSettingsBtn_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = null;
            var codeTypeSettingsButton = sender as Button;
            var treeViewCtrl = TreeView;

            if (codeTypeSettingsButton == null)
            {
                return;
            }

            if (treeViewCtrl == null)
            {
                return;
            }

            string tag = codeTypeSettingsButton.Tag as string;
            if (tag != string.Empty)
            {
                // The true argument searches nested nodes too, not just the top level; when
                // several nodes share the key, the first match is used.
                var filteredNodes = treeViewCtrl.Nodes.Find(tag, true);
                if (filteredNodes.Length > 0)
                {
                    selectedNode = filteredNodes[0];
                }
            }
           
            // When no node matches, the current tree selection is left unchanged.
            if (selectedNode != null)
            {
                treeViewCtrl.SelectedNode = selectedNode;
            }
        }

        #endregion

        #region "Common decode Properties"

        private void InitializeCommonPropertiesGroupBox()
        {
            decodePropertiesGroupBox.Text = Resources.common_decode_properties;

            // The numeric field is bound the same way as the checkboxes, to the decoder's
            // candidate-decodes parameter.
            ParameterControlService.InitParameterControl(
                maxCandidateDecodesPerReadCtrl, @"decoder.operational_parameters.maximum_candidate_decodes_per_read");
        }

        #endregion
    }
}
