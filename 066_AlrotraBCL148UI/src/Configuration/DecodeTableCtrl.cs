/*
 * Drives the decode-table configuration page: eight code rows, each with a type selector, a
 * length-mode checkbox and three length fields, plus two completeness parameters. The constructor
 * builds the designer layout and then binds every row by name convention, deriving child names
 * such as "code3TypeCtrl" from the row panel "code3Panel". Bound parameter keys follow the same
 * pattern, such as "decode.code3.length2". UpdateControls keeps each row's separator text and
 * combined length status in line with its parameters. It runs through the service callback and
 * whenever the control is attached to a parent.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using System.Diagnostics;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Diagnostics.CodeAnalysis;

namespace Alrotra.BCL148UI.Configuration
{
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors"), SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]

    public partial class DecodeTableCtrl : ConfigBaseCtrl
    {
        public DecodeTableCtrl(Lookup lookup)
            : base(lookup)
        {
            // Must run first, because every later step looks up or changes the designer-created
            // controls.
            InitializeComponent();

            // Registers this page's refresh routine so that the parameter service can re-sync row
            // separators and length status after it updates values.
            ParameterControlService.UpdateControlsCallback = UpdateControls;

            InitializeCodeTableGroupPanel();
            InitializeCompletenesGroupPanel();

            Logger.Debug("Control started");
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Subscribes to events only while the control is attached and unsubscribes on detach.
            // Re-attaching therefore does not leave duplicate handlers, and a detached page is not
            // kept alive by the event client.
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParameterValueChanged;
                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }
            base.OnParentChanged(e);
        }

        private void InitializeCodeTableGroupPanel()
        {
            codeTableGroupBox.Text = DataService.GetString("codeTable");
            codeTypeLabel.Text = DataService.GetString("decode.code1.type");

            // Only the eight code row panels are Panel children of the group box; the header
            // labels are skipped by the type filter.
            foreach (Panel codePanel in codeTableGroupBox.Controls.OfType<Panel>())
            {
                InitializeCodePanel(codePanel);
            }
            // With the designer sizes, this is 670 + 2*5 = 680 wide, and the scroll minimum below
            // becomes 680 + 2*10 = 700.
            codeTableGroupBox.MinimumSize = new Size(code1Panel.Width + 2 * code1Panel.Left, codeTableGroupBox.Height);
            AutoScrollMinSize = new Size(codeTableGroupBox.MinimumSize.Width + 2 * codeTableGroupBox.Left, AutoScrollMinSize.Height);
        }

        private void InitializeCodePanel(Panel codePanel)
        {
            // Strips "Panel" from the row name, so "code3Panel" becomes "code3", the prefix for
            // all child names and parameter keys in that row.
            string ctrlId = Regex.Replace(codePanel.Name, "Panel", string.Empty);

            SelectParamCtrl typeCtrl = codePanel.Controls[ctrlId + "TypeCtrl"] as SelectParamCtrl;
            CheckParamCtrl lenghtModeCtrl = codePanel.Controls[ctrlId + "LengthModeCtrl"] as CheckParamCtrl;
            Panel lengthPanel = codePanel.Controls[ctrlId + "LengthPanel"] as Panel;
            Button propertiesButton = codePanel.Controls[ctrlId + "PropertiesButton"] as Button;

            // Each lookup yields null when no child has the expected name, and that part of the
            // row is then left unbound.
            if (typeCtrl != null)
                InitializeTypeCtrl(typeCtrl, ctrlId);

            if (lenghtModeCtrl != null)
                InitializeLengthModeCtrl(lenghtModeCtrl, ctrlId);

            if (lengthPanel != null)
                InitializeCodeLengthPanel(lengthPanel, ctrlId);
        }

        private void InitializeTypeCtrl(SelectParamCtrl typeCtrl, string codeId)
        {
            if (typeCtrl != null)
            {
                ParameterControlService.InitParameterControl(typeCtrl, "decode." + codeId + ".type");

                typeCtrl.ParamNameCtrl.Text = DataService.GetString("decode." + codeId);
            }
        }

        private void InitializeLengthModeCtrl(CheckParamCtrl lengthModeCtrl, string codeId)
        {
            if (lengthModeCtrl != null)
            {
                ParameterControlService.InitParameterControl(lengthModeCtrl, "decode." + codeId + ".length_mode");
                lengthModeCtrl.CheckBox.Text = string.Empty;
                // Updates the separator whenever the user toggles the mode, not only on a service
                // refresh.
                lengthModeCtrl.CheckBox.CheckedChanged += UpdateCodeLengthModeState;
            }
        }

        private void InitializeCodeLengthPanel(Panel codeLengthPanel, string codeId)
        {
            if (codeLengthPanel == null)
                return;

            var lengthStatus = codeLengthPanel.Controls[codeId + "LengthStatus"] as ParamStatusPicture;
            // Controls are laid out to the right of the status picture: with its Left of 2 and
            // Right of 28, placement starts at x = 30.
            int offsetLeft = lengthStatus != null ? lengthStatus.Left + lengthStatus.Right : 0;

            NumericParamCtrl lengthCtrl = null;
            Label separator = null;

            // Places, from left to right, length1, separator1, length2, separator2 and length3,
            // advancing offsetLeft after each one.
            for (int i = 0; i < 3; i++)
            {
                lengthCtrl = codeLengthPanel.Controls[string.Format("{0}Length{1}Ctrl", codeId, i + 1)] as NumericParamCtrl;
                InitializeCodeLengthCtrl(lengthCtrl, codeId, i + 1, ref offsetLeft);

                if (i < 2)
                {
                    separator = codeLengthPanel.Controls[string.Format("{0}LengthSeparator{1}", codeId, i + 1)] as Label;
                    InitializeCodeLengthSeparator(separator, ref offsetLeft);
                }
            }
            // After the loop, lengthCtrl holds the third length control, so the panel ends at that
            // control's right edge plus a margin equal to the status picture's left inset.
            if (lengthStatus != null && lengthCtrl != null)
                codeLengthPanel.Width = lengthStatus.Left + lengthCtrl.Right;
        }

        private void InitializeCodeLengthCtrl(NumericParamCtrl lengthCtrl, string codeId, int index, ref int offsetLeft)
        {
            if (lengthCtrl != null)
            {
                ParameterControlService.InitParameterControl(lengthCtrl, "decode." + codeId + ".length" + index);

                // The per-field name, status and unit are hidden, so the row's shared status
                // picture is the only indicator for all three lengths.
                lengthCtrl.ParamNameCtrl.Visible = false;
                lengthCtrl.ParamStatus.Visible = false;
                lengthCtrl.Unit.Visible = false;

                lengthCtrl.EditCtrl.Left = 2;
                // With an edit box of 35 and Left 2, each length control becomes 39 wide. With
                // designer separator widths, the fields sit at x 30, 82 and 133, and the panel
                // width becomes 2 + 172 = 174.
                lengthCtrl.Width = lengthCtrl.EditCtrl.Width + 2 * lengthCtrl.EditCtrl.Left;
                lengthCtrl.Left = offsetLeft;
                offsetLeft += lengthCtrl.Width;

                lengthCtrl.EditCtrl.ValueChanged += LengthValueChanged;
            }
        }

        private void InitializeCodeLengthSeparator(Label separator, ref int offset)
        {
            separator.Left = offset;
            offset += separator.Width;
        }

        private void InitializeCompletenesGroupPanel()
        {
            completenessGroupBox.Text = DataService.GetString("completeness");

            ParameterControlService.InitParameterControl(labelsToDecodeCtrl, "decode.property.labels_to_decode");
            ParameterControlService.InitParameterControl(equalScansCtrl, "decode.property.equal_decode_result");
        }

        /// <summary>
        /// Rows are handled one by one in a fixed order, and Refresh repaints once after all eight
        /// are updated.
        /// </summary>
        private void UpdateControls()
        {
            UpdateCodeLengthModeState(code1LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code1LengthStatus);

            UpdateCodeLengthModeState(code2LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code2LengthStatus);

            UpdateCodeLengthModeState(code3LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code3LengthStatus);

            UpdateCodeLengthModeState(code4LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code4LengthStatus);

            UpdateCodeLengthModeState(code5LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code5LengthStatus);

            UpdateCodeLengthModeState(code6LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code6LengthStatus);

            UpdateCodeLengthModeState(code7LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code7LengthStatus);

            UpdateCodeLengthModeState(code8LengthModeCtrl.CheckBox, null);
            UpdateLengthStatus(code8LengthStatus);

            Refresh();
        }

        private void UpdateCodeLengthModeState(object sender, EventArgs evArgs)
        {
            // Works only when sender is the CheckBox inside a CheckParamCtrl, which holds both for
            // the event handler and for the direct calls in UpdateControls.
            CheckParamCtrl lenghtModeCtrl = (sender as CheckBox).Parent as CheckParamCtrl;
            if (lenghtModeCtrl != null)
            {
                // "code3LengthModeCtrl" becomes "code3LengthSeparator1". The search is recursive
                // because the separator sits inside the row's length panel, not directly in the
                // row panel.
                var separator1 = lenghtModeCtrl.Parent.Controls
                    .Find(Regex.Replace(lenghtModeCtrl.Name, "ModeCtrl", "Separator1"), true)
                    .FirstOrDefault() as Label;

                if (separator1 != null)
                    separator1.Text = (lenghtModeCtrl.CheckBox.Checked) ? "-" : ",";
            }
        }

        private void LengthValueChanged(object sender, EventArgs evArgs)
        {
            NumericParamCtrl lengthCtrl = (sender as NumericUpDown).Parent as NumericParamCtrl;
            if (lengthCtrl != null)
            {
                // Goes from the edit box up to its NumericParamCtrl and then to the length panel,
                // and recomputes the status picture in that panel.
                UpdateLengthStatus(lengthCtrl.Parent.Controls.OfType<ParamStatusPicture>().FirstOrDefault());
            }
        }

        private void UpdateLengthStatus(ParamStatusPicture lengthStatus)
        {
            bool modified = false;
            bool diffFromDefault = false;
            // ORs the flags of all length controls in the panel, so if only length2 is modified,
            // the shared picture still shows Modified. With no length controls, both flags end
            // false.
            foreach (NumericParamCtrl lengthCtrl in lengthStatus.Parent.Controls.OfType<NumericParamCtrl>())
            {
                modified = modified || lengthCtrl.ParamStatus.Modified;
                diffFromDefault = diffFromDefault || lengthCtrl.ParamStatus.DifferntFromDefault;
            }
            lengthStatus.Modified = modified;
            lengthStatus.DifferntFromDefault = diffFromDefault;
        }

        private void OnDecodePropertiesButtonClick(object sender, EventArgs e)
        {
            // Searches the whole tree for the properties node and changes nothing when that node
            // is absent.
            var propertiesNode = TreeView.Nodes.Find("Config-Decode-Properties", true).FirstOrDefault();
            if (propertiesNode != null)
            {
                TreeView.SelectedNode = propertiesNode;
            }
        }
    }
}
