/*
 * Shows six numeric editors for common decode properties in one group box, each tied to a
 * parameter key through the parameter control service. The constructor builds the designer layout
 * first, then sets the localized group title and binds the editors. Event subscriptions follow
 * attachment: gaining a parent subscribes to save and value-change events and sets the panel
 * caption, and losing it unsubscribes.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;

namespace Alrotra.BCL148UI.Configuration
{
    public partial class DecodePropertiesCtrl : ConfigBaseCtrl
    {
        public DecodePropertiesCtrl(Lookup lookup)
            : base(lookup)
        {           
            // Must run before the binding call, because binding uses the editor fields this
            // creates; in the other order they would still be null.
            InitializeComponent();
            InitializeCommonPropertiesGroupBox();
            Logger.Debug("Control started");
        }
        #region overriders
        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                this.EventClient.OnAfterSave += this.OnAfterSave;
                this.EventClient.OnParameterValueChanged += this.OnParameterValueChanged;
                m_parentAppPanel.CaptionPanel.Text = "Decode - Common Properties";
            }
            else
            {
                // Removing the same handlers added above means a detached control stops receiving
                // service events.
                this.EventClient.OnAfterSave -= this.OnAfterSave;
                this.EventClient.OnParameterValueChanged -= this.OnParameterValueChanged;
            }
            base.OnParentChanged(e);
        }
        #endregion
        #region private function
        private void InitializeCommonPropertiesGroupBox()
        {
            this.decodeProperteisGroupBox.Text = DataService.GetString("decode.property");
            // Each editor is tied to one key under the group's "decode.property" prefix.
            this.ParameterControlService.InitParameterControl(this.quietZoneSizeCtrl, "decode.property.ptx_quiet_zone_size");
            this.ParameterControlService.InitParameterControl(this.maxElementRelationCtrl, "decode.property.max_element_relation");
            this.ParameterControlService.InitParameterControl(this.maxInterCharGapCtrl, "decode.property.scn_max_inter_char_gap");
            this.ParameterControlService.InitParameterControl(this.scansBetweenInfoCtrl, "decode.property.scans_between_labels");
            this.ParameterControlService.InitParameterControl(this.patternWidthTolreanceCtrl, "decode.property.pattern_width_tolerance");
            this.ParameterControlService.InitParameterControl(this.equalScansCtrl, "decode.property.equal_decode_result");
        }
        #endregion
    }
}
