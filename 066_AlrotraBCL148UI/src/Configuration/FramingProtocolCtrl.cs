/*
 * Binds the framing parameters of serial_0 to select and numeric edit controls and keeps a two-row
 * frame preview in step with them. The constructor builds the designer controls, registers
 * UpdateMessageFrame as the service's update callback, then binds each control by its parameter id
 * and hooks its change event to the same rebuild. UpdateMessageFrame reads only the current editor
 * states, copying prefix and postfix texts and turning address and checksum slots on or off by the
 * selected indices. While the page has a parent it listens to the event client, clears the
 * modified flags and refreshes every control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;

namespace Alrotra.BCL148UI.Configuration
{
    /// <summary>
    /// Settings page for the framing parameters of serial_0 (Host Interface > "Framing Protocol..."),
    /// bound through the page's ParameterControlService; the two message-frame rows preview the
    /// resulting layout. Laid out as the CR1xx framing page.
    /// </summary>
    public class FramingProtocolCtrl : ConfigBaseCtrl
    {
        private System.ComponentModel.IContainer components = null;
        private LeGroupBox transmitGroupBox;
        private LeGroupBox receiveGroupBox;
        private LeGroupBox addressSettingsGroupBox;
        /// <summary>
        /// The seven transmit selectors; their texts and indices fill the Transmit row of the
        /// preview.
        /// </summary>
        private SelectParamCtrl tx_prefix1Ctrl;
        private SelectParamCtrl tx_prefix2Ctrl;
        private SelectParamCtrl tx_prefix3Ctrl;
        private SelectParamCtrl tx_postfix1Ctrl;
        private SelectParamCtrl tx_postfix2Ctrl;
        private SelectParamCtrl tx_postfix3Ctrl;
        private SelectParamCtrl tx_bccModeCtrl;
        /// <summary>
        /// The seven receive selectors, declared out of order; they fill the Receive row.
        /// </summary>
        private SelectParamCtrl rx_prefix1Ctrl;
        private SelectParamCtrl rx_prefix2Ctrl;
        private SelectParamCtrl rx_postfix2Ctrl;
        private SelectParamCtrl rx_postfix3Ctrl;
        private SelectParamCtrl rx_postfix1Ctrl;
        private SelectParamCtrl rx_prefix3Ctrl;
        private SelectParamCtrl rx_bccModeCtrl;
        /// <summary>
        /// Its SelectedIndex chooses which address labels UpdateMessageFrame shows, and its options
        /// come from the bound parameter.
        /// </summary>
        private SelectParamCtrl addressFormatCtrl;
        /// <summary>
        /// Its value is written into the address labels for formats 1, 2 and 4; formats 3, 0 and 5
        /// ignore it.
        /// </summary>
        private NumericParamCtrl addressValueCtrl;
        private LeGroupBox messageFrameGroupBox;
        /// <summary>
        /// The preview rows: each label's position in the row is its order of addition in
        /// InitializeComponent.
        /// </summary>
        private FlowLayoutPanel transmitMessagePanel;
        private Label messageFrameTxLabel;
        private Label txPrefix1Label;
        private Label txPrefix2Label;
        private Label txPrefix3Label;
        private Label txAutoAddressLabel;
        private Label txAddress1Label;
        private Label txAddress2Label;
        private Label txDataLabel;
        private Label txBcc1Label;
        private Label txBcc2Label;
        private Label txPostfix1Label;
        private Label txPostfix2Label;
        private Label txPostfix3Label;
        private Label txBcc3Label;
        private Label txBcc4Label;
        private FlowLayoutPanel receiveMessagePanel;
        private Label messageFrameRxLabel;
        private Label rxPrefix1Label;
        private Label rxPrefix2Label;
        private Label rxPrefix3Label;
        private Label rxAutoAddressLabel;
        private Label rxAddress1Label;
        private Label rxAddress2Label;
        private Label rxDataLabel;
        private Label rxBcc1Label;
        private Label rxBcc2Label;
        private Label rxPostfix1Label;
        private Label rxPostfix2Label;
        private Label rxPostfix3Label;
        private Label rxBcc3Label;
        private Label rxBcc4Label;
        /// <summary>
        /// The timing controls have no change handler here, so editing them leaves the preview as
        /// it is.
        /// </summary>
        private LeGroupBox timingGroupBox;
        private NumericParamCtrl interMessageTimeoutCtrl;
        private NumericParamCtrl NumberOfTransmissionsCtrl;
        private NumericParamCtrl interCharacterTimeoutCtrl;

        /// <summary>
        /// InitializeComponent has to run first, because every Init method below reads and binds
        /// controls it creates.
        /// </summary>
        public FramingProtocolCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();
            // Set before the controls are bound, so every UpdateControls call, including the one on
            // attach, rebuilds the preview from the refreshed values.
            ParameterControlService.UpdateControlsCallback = UpdateMessageFrame;

            // Each Init method replaces the group box's designer placeholder caption with a
            // DataService string, then binds that box's controls.
            InitializeReceiveGroupBox();
            InitializeTransmitGroupBox();
            InitializeAddressSettingsGroupBox();
            InitializeTimingGroupBox();

            // Only the group caption is looked up; the row titles "Receive" and "Transmit" keep
            // the text set in InitializeComponent.
            messageFrameGroupBox.Text = DataService.GetString("communication.serial_0.framing.message_frame");
        }

        /// <summary>
        /// Handlers are attached only while the page has a parent; the page opens with no field
        /// flagged as modified.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                EventClient.OnAfterSave += OnAfterSave;
                EventClient.OnParameterValueChanged += OnParameterValueChanged;
                // The flags are cleared before UpdateControls, and that call also rebuilds the
                // preview through the callback set in the constructor.
                ParameterControlService.ResetAllModifiedStates();
                ParameterControlService.UpdateControls();
            }
            else
            {
                // Detaching is the counterpart of the subscription above, so the page stops
                // receiving these events while it has no parent.
                EventClient.OnAfterSave -= OnAfterSave;
                EventClient.OnParameterValueChanged -= OnParameterValueChanged;
            }

            // The base call comes last, so handlers of ParentChanged see the page already
            // subscribed and refreshed.
            base.OnParentChanged(e);
        }

        #region Controls
        /// <summary>
        /// Binds the control and puts its name above its editor, as wide as the editor; any change
        /// rebuilds the preview.
        /// </summary>
        private void InitParamCtrl(SelectParamCtrl paramCtrl, string id)
        {
            // Binding comes first; the layout below then moves the name relative to the editor
            // position the designer set.
            ParameterControlService.InitParameterControl(paramCtrl, id);
            PlaceNameAboveEditor(paramCtrl);
            // Only select controls get this: the name is made exactly as wide as the combo, 50 for
            // a prefix or postfix, 90 for a checksum mode and 228 for the address format.
            paramCtrl.ParamNameCtrl.Width = paramCtrl.EditCtrl.Width;
            // Every selection change rebuilds the whole preview, not only the label that belongs
            // to this control.
            paramCtrl.EditCtrl.SelectedIndexChanged += OnFramingParameter_Changed;
        }

        /// <summary>
        /// Same binding and layout as the select overload, but the name keeps its own width and
        /// ValueChanged triggers the rebuild.
        /// </summary>
        private void InitParamCtrl(NumericParamCtrl paramCtrl, string id)
        {
            ParameterControlService.InitParameterControl(paramCtrl, id);
            PlaceNameAboveEditor(paramCtrl);
            paramCtrl.EditCtrl.ValueChanged += OnFramingParameter_Changed;
        }

        /// <summary>
        /// For a control whose editor sits at (31, 24) in an 89-wide control, the name moves to x
        /// 31, may be at most 58 wide, and the status marker moves to y 22.
        /// </summary>
        private static void PlaceNameAboveEditor(ParamCtrlBase paramCtrl)
        {
            paramCtrl.ParamNameCtrl.Left = paramCtrl.EditCtrlBase.Left;
            // The height limit keeps the name from reaching down into the editor, and the width
            // limit keeps it inside the control's right edge.
            paramCtrl.ParamNameCtrl.MaximumSize = new Size(paramCtrl.Width - paramCtrl.ParamNameCtrl.Left, paramCtrl.EditCtrlBase.Top - paramCtrl.ParamNameCtrl.Top);
            paramCtrl.ParamStatus.Top = paramCtrl.EditCtrlBase.Top - 2;
        }

        private void InitializeReceiveGroupBox()
        {
            receiveGroupBox.Text = DataService.GetString("communication.serial_0.framing.rx");

            // In the designer these seven sit in one row at x 11, 100, 189, 278, 367, 456 and 545,
            // each 89 apart, with the checksum mode last and wider.
            InitParamCtrl(rx_prefix1Ctrl, "communication.serial_0.framing.rx.prefix1");
            InitParamCtrl(rx_prefix2Ctrl, "communication.serial_0.framing.rx.prefix2");
            InitParamCtrl(rx_prefix3Ctrl, "communication.serial_0.framing.rx.prefix3");

            InitParamCtrl(rx_postfix1Ctrl, "communication.serial_0.framing.rx.postfix1");
            InitParamCtrl(rx_postfix2Ctrl, "communication.serial_0.framing.rx.postfix2");
            InitParamCtrl(rx_postfix3Ctrl, "communication.serial_0.framing.rx.postfix3");

            InitParamCtrl(rx_bccModeCtrl, "communication.serial_0.framing.rx.bcc_mode");
        }

        private void InitializeTransmitGroupBox()
        {
            transmitGroupBox.Text = DataService.GetString("communication.serial_0.framing.tx");

            // Same row positions and id pattern as the receive box, with "tx" in place of "rx".
            InitParamCtrl(tx_prefix1Ctrl, "communication.serial_0.framing.tx.prefix1");
            InitParamCtrl(tx_prefix2Ctrl, "communication.serial_0.framing.tx.prefix2");
            InitParamCtrl(tx_prefix3Ctrl, "communication.serial_0.framing.tx.prefix3");

            InitParamCtrl(tx_postfix1Ctrl, "communication.serial_0.framing.tx.postfix1");
            InitParamCtrl(tx_postfix2Ctrl, "communication.serial_0.framing.tx.postfix2");
            InitParamCtrl(tx_postfix3Ctrl, "communication.serial_0.framing.tx.postfix3");

            InitParamCtrl(tx_bccModeCtrl, "communication.serial_0.framing.tx.bcc_mode");
        }

        private void InitializeAddressSettingsGroupBox()
        {
            addressSettingsGroupBox.Text = DataService.GetString("communication.serial_0.framing.address_settings");

            // Bound through the select overload, so a format change rebuilds the preview at once.
            InitParamCtrl(addressFormatCtrl, "communication.serial_0.framing.addressformat");
            // Uses the numeric overload, so each value change updates the address labels.
            InitParamCtrl(addressValueCtrl, "communication.serial_0.framing.ini_soft_address");
        }

        /// <summary>
        /// The timing controls keep their designer layout, with the name inline; the preview does
        /// not show timing.
        /// </summary>
        private void InitializeTimingGroupBox()
        {
            timingGroupBox.Text = DataService.GetString("communication.serial_0.framing.timing");

            // Only the two timeout controls get the extra "ms" argument; the transmission count is
            // bound without one.
            ParameterControlService.InitParameterControl(interMessageTimeoutCtrl, "communication.serial_0.framing.inter_message_timeout", "ms");
            ParameterControlService.InitParameterControl(interCharacterTimeoutCtrl, "communication.serial_0.framing.inter_character_timeout", "ms");
            ParameterControlService.InitParameterControl(NumberOfTransmissionsCtrl, "communication.serial_0.framing.no_of_transmissions");
        }
        #endregion
        #region Message Frame
        /// <summary>
        /// Every label's text and visibility is set again from the current editor states, so the
        /// result does not depend on earlier calls or on which control changed.
        /// </summary>
        private void UpdateMessageFrame()
        {
            // The combo's Text is the displayed item, so the preview shows the chosen prefix as
            // listed in the selector.
            rxPrefix1Label.Text = rx_prefix1Ctrl.EditCtrl.Text;
            // Index 0 is treated as "none". The text is still copied, but the label stays hidden.
            rxPrefix1Label.Visible = rx_prefix1Ctrl.EditCtrl.SelectedIndex > 0;

            rxPrefix2Label.Text = rx_prefix2Ctrl.EditCtrl.Text;
            rxPrefix2Label.Visible = rx_prefix2Ctrl.EditCtrl.SelectedIndex > 0;

            rxPrefix3Label.Text = rx_prefix3Ctrl.EditCtrl.Text;
            rxPrefix3Label.Visible = rx_prefix3Ctrl.EditCtrl.SelectedIndex > 0;

            txPrefix1Label.Text = tx_prefix1Ctrl.EditCtrl.Text;
            txPrefix1Label.Visible = tx_prefix1Ctrl.EditCtrl.SelectedIndex > 0;

            txPrefix2Label.Text = tx_prefix2Ctrl.EditCtrl.Text;
            txPrefix2Label.Visible = tx_prefix2Ctrl.EditCtrl.SelectedIndex > 0;

            txPrefix3Label.Text = tx_prefix3Ctrl.EditCtrl.Text;
            txPrefix3Label.Visible = tx_prefix3Ctrl.EditCtrl.SelectedIndex > 0;

            // The address labels are hidden before the switch, so a format change never leaves the
            // previous format's labels showing. An index the switch does not list shows no
            // address.
            rxAddress1Label.Visible = false;
            rxAddress2Label.Visible = false;
            rxAutoAddressLabel.Visible = false;

            txAddress1Label.Visible = false;
            txAddress2Label.Visible = false;
            txAutoAddressLabel.Visible = false;

            // Only one case turns labels on, so at most one address form appears at a time.
            switch (addressFormatCtrl.EditCtrl.SelectedIndex)
            {
                case 1:
                    // Shows the numeric value as the control holds it, for example 7 as "7".
                    rxAddress1Label.Text = string.Format("{0}", addressValueCtrl.EditCtrl.Value);
                    // Format 1 shows the value in a single AD1 slot in both rows.
                    rxAddress1Label.Visible = true;

                    txAddress1Label.Text = string.Format("{0}", addressValueCtrl.EditCtrl.Value);
                    txAddress1Label.Visible = true;
                    break;

                case 2:
                    // Splits the address into tens and units digits. For example 42 becomes '4'
                    // and '2', and 123 becomes '12' and '3'. The int cast drops any fraction
                    // before the division.
                    rxAddress1Label.Text = string.Format("'{0}'", (int)addressValueCtrl.EditCtrl.Value / 10);
                    // A negative value, if the control allows one, would give '0' and '-7' for -7,
                    // since the C# remainder keeps the sign of the dividend.
                    rxAddress1Label.Visible = true;

                    rxAddress2Label.Text = string.Format("'{0}'", (int)addressValueCtrl.EditCtrl.Value % 10);
                    rxAddress2Label.Visible = true;

                    txAddress1Label.Text = string.Format("'{0}'", (int)addressValueCtrl.EditCtrl.Value / 10);
                    txAddress1Label.Visible = true;

                    txAddress2Label.Text = string.Format("'{0}'", (int)addressValueCtrl.EditCtrl.Value % 10);
                    txAddress2Label.Visible = true;
                    break;

                case 3:
                    // Format 3 shows only the AUTO slot, and the address value is not read.
                    rxAutoAddressLabel.Visible = true;
                    txAutoAddressLabel.Visible = true;
                    break;

                case 4:
                    // For example, value 7 shows as "S7".
                    rxAddress1Label.Text = string.Format("S{0}", (int)(addressValueCtrl.EditCtrl.Value));
                    // The cast drops any fraction, so 7.9 would show as "S7", unlike format 1,
                    // which passes the value unconverted.
                    rxAddress1Label.Visible = true;

                    txAddress1Label.Text = string.Format("S{0}", (int)(addressValueCtrl.EditCtrl.Value));
                    txAddress1Label.Visible = true;
                    break;

                // Formats 0 and 5 show no address.
                case 0:
                    break;

                case 5:
                    break;
            }

            // Postfixes follow the same rule as prefixes: text always copied, label shown only for
            // an index above 0.
            rxPostfix1Label.Text = rx_postfix1Ctrl.EditCtrl.Text;
            rxPostfix1Label.Visible = rx_postfix1Ctrl.EditCtrl.SelectedIndex > 0;

            rxPostfix2Label.Text = rx_postfix2Ctrl.EditCtrl.Text;
            rxPostfix2Label.Visible = rx_postfix2Ctrl.EditCtrl.SelectedIndex > 0;

            rxPostfix3Label.Text = rx_postfix3Ctrl.EditCtrl.Text;
            rxPostfix3Label.Visible = rx_postfix3Ctrl.EditCtrl.SelectedIndex > 0;

            txPostfix1Label.Text = tx_postfix1Ctrl.EditCtrl.Text;
            txPostfix1Label.Visible = tx_postfix1Ctrl.EditCtrl.SelectedIndex > 0;

            txPostfix2Label.Text = tx_postfix2Ctrl.EditCtrl.Text;
            txPostfix2Label.Visible = tx_postfix2Ctrl.EditCtrl.SelectedIndex > 0;

            txPostfix3Label.Text = tx_postfix3Ctrl.EditCtrl.Text;
            txPostfix3Label.Visible = tx_postfix3Ctrl.EditCtrl.SelectedIndex > 0;

            // All four slots are hidden first, so index 0 or any index not listed shows no
            // checksum.
            rxBcc1Label.Visible = false;
            rxBcc2Label.Visible = false;
            rxBcc3Label.Visible = false;
            rxBcc4Label.Visible = false;
            // The mode index is compared by number only, so the order of the items in the selector
            // decides which slots a mode gets.
            switch (rx_bccModeCtrl.EditCtrl.SelectedIndex)
            {
                // BCC1 and BCC2 sit between DATA and PO1 in the panel order; BCC3 and BCC4 sit
                // after PO3. These modes show one checksum slot before the postfix.
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                    rxBcc1Label.Visible = true;
                    break;

                // These modes show two checksum slots before the postfix.
                case 5:
                // For example, mode 7 with PR1 and PO1 selected reads PR1, DATA, BCC, BCC, PO1 in
                // the Receive row.
                case 7:
                    rxBcc1Label.Visible = true;
                    rxBcc2Label.Visible = true;
                    break;

                // These modes show one checksum slot after the postfix; 9 and 11 below show two.
                case 8:
                case 10:
                    rxBcc3Label.Visible = true;
                    break;

                case 9:
                case 11:
                    rxBcc3Label.Visible = true;
                    rxBcc4Label.Visible = true;
                    break;

                // Index 0 leaves all four checksum slots hidden by the reset just above.
                case 0:
                    break;
            }

            // Reset of the Transmit slots, for the same reason as the receive reset.
            txBcc1Label.Visible = false;
            txBcc2Label.Visible = false;
            txBcc3Label.Visible = false;
            txBcc4Label.Visible = false;
            // This uses the same index-to-slot mapping as the receive switch, so keep the two in
            // step.
            switch (tx_bccModeCtrl.EditCtrl.SelectedIndex)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                    txBcc1Label.Visible = true;
                    break;

                case 5:
                case 7:
                    txBcc1Label.Visible = true;
                    txBcc2Label.Visible = true;
                    break;

                case 8:
                case 10:
                    txBcc3Label.Visible = true;
                    break;

                case 9:
                case 11:
                    txBcc3Label.Visible = true;
                    txBcc4Label.Visible = true;
                    break;

                // Index 0 leaves all four Transmit checksum slots hidden.
                case 0:
                    break;
            }
        }

        /// <summary>
        /// Shared handler for the select and numeric edit controls that feed the preview.
        /// </summary>
        private void OnFramingParameter_Changed(object sender, EventArgs evArgs)
        {
            // The sender is not used; any framing edit leads to the same full rebuild.
            UpdateMessageFrame();
        }
        #endregion
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from a
            // finalizer; the child controls are disposed through the base class's Controls
            // collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes after the local cleanup so the control's own disposal runs last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Controls.Add in each FlowLayoutPanel is the order of the preview. The flow
        /// layout ignores the Location values and closes the gap left by a hidden label, so a
        /// reorder here changes the preview.
        /// </summary>
        private void InitializeComponent()
        {
            this.transmitGroupBox = new LeGroupBox();
            this.tx_prefix1Ctrl = new SelectParamCtrl();
            this.tx_prefix2Ctrl = new SelectParamCtrl();
            this.tx_postfix3Ctrl = new SelectParamCtrl();
            this.tx_prefix3Ctrl = new SelectParamCtrl();
            this.tx_bccModeCtrl = new SelectParamCtrl();
            this.tx_postfix1Ctrl = new SelectParamCtrl();
            this.tx_postfix2Ctrl = new SelectParamCtrl();
            this.receiveGroupBox = new LeGroupBox();
            this.rx_prefix1Ctrl = new SelectParamCtrl();
            this.rx_prefix2Ctrl = new SelectParamCtrl();
            this.rx_postfix2Ctrl = new SelectParamCtrl();
            this.rx_postfix3Ctrl = new SelectParamCtrl();
            this.rx_postfix1Ctrl = new SelectParamCtrl();
            this.rx_prefix3Ctrl = new SelectParamCtrl();
            this.rx_bccModeCtrl = new SelectParamCtrl();
            this.addressSettingsGroupBox = new LeGroupBox();
            this.addressValueCtrl = new NumericParamCtrl();
            this.addressFormatCtrl = new SelectParamCtrl();
            this.messageFrameGroupBox = new LeGroupBox();
            this.receiveMessagePanel = new FlowLayoutPanel();
            this.messageFrameRxLabel = new Label();
            this.rxPrefix1Label = new Label();
            this.rxPrefix2Label = new Label();
            this.rxPrefix3Label = new Label();
            this.rxAutoAddressLabel = new Label();
            this.rxAddress1Label = new Label();
            this.rxAddress2Label = new Label();
            this.rxDataLabel = new Label();
            this.rxBcc1Label = new Label();
            this.rxBcc2Label = new Label();
            this.rxPostfix1Label = new Label();
            this.rxPostfix2Label = new Label();
            this.rxPostfix3Label = new Label();
            this.rxBcc3Label = new Label();
            this.rxBcc4Label = new Label();
            this.transmitMessagePanel = new FlowLayoutPanel();
            this.messageFrameTxLabel = new Label();
            this.txPrefix1Label = new Label();
            this.txPrefix2Label = new Label();
            this.txPrefix3Label = new Label();
            this.txAutoAddressLabel = new Label();
            this.txAddress1Label = new Label();
            this.txAddress2Label = new Label();
            this.txDataLabel = new Label();
            this.txBcc1Label = new Label();
            this.txBcc2Label = new Label();
            this.txPostfix1Label = new Label();
            this.txPostfix2Label = new Label();
            this.txPostfix3Label = new Label();
            this.txBcc3Label = new Label();
            this.txBcc4Label = new Label();
            this.timingGroupBox = new LeGroupBox();
            this.NumberOfTransmissionsCtrl = new NumericParamCtrl();
            this.interMessageTimeoutCtrl = new NumericParamCtrl();
            this.interCharacterTimeoutCtrl = new NumericParamCtrl();
            this.transmitGroupBox.SuspendLayout();
            this.receiveGroupBox.SuspendLayout();
            this.addressSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressValueCtrl.EditCtrl)).BeginInit();
            this.messageFrameGroupBox.SuspendLayout();
            this.receiveMessagePanel.SuspendLayout();
            this.transmitMessagePanel.SuspendLayout();
            this.timingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfTransmissionsCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interMessageTimeoutCtrl.EditCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interCharacterTimeoutCtrl.EditCtrl)).BeginInit();
            this.SuspendLayout();
            // 
            // transmitGroupBox
            // 
            this.transmitGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.transmitGroupBox.Controls.Add(this.tx_prefix1Ctrl);
            this.transmitGroupBox.Controls.Add(this.tx_prefix2Ctrl);
            this.transmitGroupBox.Controls.Add(this.tx_postfix3Ctrl);
            this.transmitGroupBox.Controls.Add(this.tx_prefix3Ctrl);
            this.transmitGroupBox.Controls.Add(this.tx_bccModeCtrl);
            this.transmitGroupBox.Controls.Add(this.tx_postfix1Ctrl);
            this.transmitGroupBox.Controls.Add(this.tx_postfix2Ctrl);
            this.transmitGroupBox.Location = new Point(10, 179);
            this.transmitGroupBox.Name = "transmitGroupBox";
            this.transmitGroupBox.Padding = new Padding(2);
            this.transmitGroupBox.Size = new Size(680, 72);
            this.transmitGroupBox.TabIndex = 1;
            this.transmitGroupBox.Text = "transmitGroupBox";
            // 
            // tx_prefix1Ctrl
            // 
            this.tx_prefix1Ctrl.AutoSize = true;
            this.tx_prefix1Ctrl.BackColor = Color.Transparent;
            this.tx_prefix1Ctrl.BindHelpToControl = true;
            this.tx_prefix1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_prefix1Ctrl.EditCtrl.FormattingEnabled = true;
            this.tx_prefix1Ctrl.EditCtrl.Location = new Point(31, 24);
            this.tx_prefix1Ctrl.EditCtrl.Margin = new Padding(0);
            this.tx_prefix1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_prefix1Ctrl.EditCtrl.Size = new Size(50, 21);
            this.tx_prefix1Ctrl.EditCtrl.TabIndex = 4;
            this.tx_prefix1Ctrl.Location = new Point(11, 19);
            this.tx_prefix1Ctrl.Margin = new Padding(0);
            this.tx_prefix1Ctrl.MinimumSize = new Size(0, 24);
            this.tx_prefix1Ctrl.Name = "tx_prefix1Ctrl";
            this.tx_prefix1Ctrl.ParamCtrlEnabled = true;
            this.tx_prefix1Ctrl.ParamStatusLeft = 0;
            this.tx_prefix1Ctrl.Size = new Size(89, 45);
            this.tx_prefix1Ctrl.TabIndex = 0;
            // 
            // tx_prefix2Ctrl
            // 
            this.tx_prefix2Ctrl.AutoSize = true;
            this.tx_prefix2Ctrl.BackColor = Color.Transparent;
            this.tx_prefix2Ctrl.BindHelpToControl = true;
            this.tx_prefix2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_prefix2Ctrl.EditCtrl.FormattingEnabled = true;
            this.tx_prefix2Ctrl.EditCtrl.Location = new Point(31, 24);
            this.tx_prefix2Ctrl.EditCtrl.Margin = new Padding(0);
            this.tx_prefix2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_prefix2Ctrl.EditCtrl.Size = new Size(50, 21);
            this.tx_prefix2Ctrl.EditCtrl.TabIndex = 4;
            this.tx_prefix2Ctrl.Location = new Point(100, 19);
            this.tx_prefix2Ctrl.Margin = new Padding(0);
            this.tx_prefix2Ctrl.MinimumSize = new Size(0, 24);
            this.tx_prefix2Ctrl.Name = "tx_prefix2Ctrl";
            this.tx_prefix2Ctrl.ParamCtrlEnabled = true;
            this.tx_prefix2Ctrl.ParamStatusLeft = 0;
            this.tx_prefix2Ctrl.Size = new Size(89, 45);
            this.tx_prefix2Ctrl.TabIndex = 1;
            // 
            // tx_postfix3Ctrl
            // 
            this.tx_postfix3Ctrl.AutoSize = true;
            this.tx_postfix3Ctrl.BackColor = Color.Transparent;
            this.tx_postfix3Ctrl.BindHelpToControl = true;
            this.tx_postfix3Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_postfix3Ctrl.EditCtrl.FormattingEnabled = true;
            this.tx_postfix3Ctrl.EditCtrl.Location = new Point(31, 24);
            this.tx_postfix3Ctrl.EditCtrl.Margin = new Padding(0);
            this.tx_postfix3Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_postfix3Ctrl.EditCtrl.Size = new Size(50, 21);
            this.tx_postfix3Ctrl.EditCtrl.TabIndex = 4;
            this.tx_postfix3Ctrl.Location = new Point(456, 19);
            this.tx_postfix3Ctrl.Margin = new Padding(0);
            this.tx_postfix3Ctrl.MinimumSize = new Size(0, 24);
            this.tx_postfix3Ctrl.Name = "tx_postfix3Ctrl";
            this.tx_postfix3Ctrl.ParamCtrlEnabled = true;
            this.tx_postfix3Ctrl.ParamStatusLeft = 0;
            this.tx_postfix3Ctrl.Size = new Size(89, 45);
            this.tx_postfix3Ctrl.TabIndex = 5;
            // 
            // tx_prefix3Ctrl
            // 
            this.tx_prefix3Ctrl.AutoSize = true;
            this.tx_prefix3Ctrl.BackColor = Color.Transparent;
            this.tx_prefix3Ctrl.BindHelpToControl = true;
            this.tx_prefix3Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_prefix3Ctrl.EditCtrl.FormattingEnabled = true;
            this.tx_prefix3Ctrl.EditCtrl.Location = new Point(31, 24);
            this.tx_prefix3Ctrl.EditCtrl.Margin = new Padding(0);
            this.tx_prefix3Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_prefix3Ctrl.EditCtrl.Size = new Size(50, 21);
            this.tx_prefix3Ctrl.EditCtrl.TabIndex = 4;
            this.tx_prefix3Ctrl.Location = new Point(189, 19);
            this.tx_prefix3Ctrl.Margin = new Padding(0);
            this.tx_prefix3Ctrl.MinimumSize = new Size(0, 24);
            this.tx_prefix3Ctrl.Name = "tx_prefix3Ctrl";
            this.tx_prefix3Ctrl.ParamCtrlEnabled = true;
            this.tx_prefix3Ctrl.ParamStatusLeft = 0;
            this.tx_prefix3Ctrl.Size = new Size(89, 45);
            this.tx_prefix3Ctrl.TabIndex = 2;
            // 
            // tx_bccModeCtrl
            // 
            this.tx_bccModeCtrl.AutoSize = true;
            this.tx_bccModeCtrl.BackColor = Color.Transparent;
            this.tx_bccModeCtrl.BindHelpToControl = true;
            this.tx_bccModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_bccModeCtrl.EditCtrl.FormattingEnabled = true;
            this.tx_bccModeCtrl.EditCtrl.Location = new Point(31, 24);
            this.tx_bccModeCtrl.EditCtrl.Margin = new Padding(0);
            this.tx_bccModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_bccModeCtrl.EditCtrl.Size = new Size(90, 21);
            this.tx_bccModeCtrl.EditCtrl.TabIndex = 4;
            this.tx_bccModeCtrl.Location = new Point(545, 19);
            this.tx_bccModeCtrl.Margin = new Padding(0);
            this.tx_bccModeCtrl.MinimumSize = new Size(0, 24);
            this.tx_bccModeCtrl.Name = "tx_bccModeCtrl";
            this.tx_bccModeCtrl.ParamCtrlEnabled = true;
            this.tx_bccModeCtrl.ParamStatusLeft = 0;
            this.tx_bccModeCtrl.Size = new Size(129, 45);
            this.tx_bccModeCtrl.TabIndex = 6;
            // 
            // tx_postfix1Ctrl
            // 
            this.tx_postfix1Ctrl.AutoSize = true;
            this.tx_postfix1Ctrl.BackColor = Color.Transparent;
            this.tx_postfix1Ctrl.BindHelpToControl = true;
            this.tx_postfix1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_postfix1Ctrl.EditCtrl.FormattingEnabled = true;
            this.tx_postfix1Ctrl.EditCtrl.Location = new Point(31, 24);
            this.tx_postfix1Ctrl.EditCtrl.Margin = new Padding(0);
            this.tx_postfix1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_postfix1Ctrl.EditCtrl.Size = new Size(50, 21);
            this.tx_postfix1Ctrl.EditCtrl.TabIndex = 4;
            this.tx_postfix1Ctrl.Location = new Point(278, 19);
            this.tx_postfix1Ctrl.Margin = new Padding(0);
            this.tx_postfix1Ctrl.MinimumSize = new Size(0, 24);
            this.tx_postfix1Ctrl.Name = "tx_postfix1Ctrl";
            this.tx_postfix1Ctrl.ParamCtrlEnabled = true;
            this.tx_postfix1Ctrl.ParamStatusLeft = 0;
            this.tx_postfix1Ctrl.Size = new Size(89, 45);
            this.tx_postfix1Ctrl.TabIndex = 3;
            // 
            // tx_postfix2Ctrl
            // 
            this.tx_postfix2Ctrl.AutoSize = true;
            this.tx_postfix2Ctrl.BackColor = Color.Transparent;
            this.tx_postfix2Ctrl.BindHelpToControl = true;
            this.tx_postfix2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tx_postfix2Ctrl.EditCtrl.FormattingEnabled = true;
            this.tx_postfix2Ctrl.EditCtrl.Location = new Point(31, 24);
            this.tx_postfix2Ctrl.EditCtrl.Margin = new Padding(0);
            this.tx_postfix2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.tx_postfix2Ctrl.EditCtrl.Size = new Size(50, 21);
            this.tx_postfix2Ctrl.EditCtrl.TabIndex = 4;
            this.tx_postfix2Ctrl.Location = new Point(367, 19);
            this.tx_postfix2Ctrl.Margin = new Padding(0);
            this.tx_postfix2Ctrl.MinimumSize = new Size(0, 24);
            this.tx_postfix2Ctrl.Name = "tx_postfix2Ctrl";
            this.tx_postfix2Ctrl.ParamCtrlEnabled = true;
            this.tx_postfix2Ctrl.ParamStatusLeft = 0;
            this.tx_postfix2Ctrl.Size = new Size(89, 45);
            this.tx_postfix2Ctrl.TabIndex = 4;
            // 
            // receiveGroupBox
            // 
            this.receiveGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.receiveGroupBox.Controls.Add(this.rx_prefix1Ctrl);
            this.receiveGroupBox.Controls.Add(this.rx_prefix2Ctrl);
            this.receiveGroupBox.Controls.Add(this.rx_postfix2Ctrl);
            this.receiveGroupBox.Controls.Add(this.rx_postfix3Ctrl);
            this.receiveGroupBox.Controls.Add(this.rx_postfix1Ctrl);
            this.receiveGroupBox.Controls.Add(this.rx_prefix3Ctrl);
            this.receiveGroupBox.Controls.Add(this.rx_bccModeCtrl);
            this.receiveGroupBox.Location = new Point(10, 100);
            this.receiveGroupBox.Name = "receiveGroupBox";
            this.receiveGroupBox.Padding = new Padding(2);
            this.receiveGroupBox.Size = new Size(680, 72);
            this.receiveGroupBox.TabIndex = 0;
            this.receiveGroupBox.Text = "receiveGroupBox";
            // 
            // rx_prefix1Ctrl
            // 
            this.rx_prefix1Ctrl.AutoSize = true;
            this.rx_prefix1Ctrl.BackColor = Color.Transparent;
            this.rx_prefix1Ctrl.BindHelpToControl = true;
            this.rx_prefix1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_prefix1Ctrl.EditCtrl.FormattingEnabled = true;
            this.rx_prefix1Ctrl.EditCtrl.Location = new Point(31, 24);
            this.rx_prefix1Ctrl.EditCtrl.Margin = new Padding(0);
            this.rx_prefix1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_prefix1Ctrl.EditCtrl.Size = new Size(50, 21);
            this.rx_prefix1Ctrl.EditCtrl.TabIndex = 4;
            this.rx_prefix1Ctrl.Location = new Point(11, 19);
            this.rx_prefix1Ctrl.Margin = new Padding(0);
            this.rx_prefix1Ctrl.MinimumSize = new Size(0, 24);
            this.rx_prefix1Ctrl.Name = "rx_prefix1Ctrl";
            this.rx_prefix1Ctrl.ParamCtrlEnabled = true;
            this.rx_prefix1Ctrl.ParamStatusLeft = 0;
            this.rx_prefix1Ctrl.Size = new Size(89, 45);
            this.rx_prefix1Ctrl.TabIndex = 0;
            // 
            // rx_prefix2Ctrl
            // 
            this.rx_prefix2Ctrl.AutoSize = true;
            this.rx_prefix2Ctrl.BackColor = Color.Transparent;
            this.rx_prefix2Ctrl.BindHelpToControl = true;
            this.rx_prefix2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_prefix2Ctrl.EditCtrl.FormattingEnabled = true;
            this.rx_prefix2Ctrl.EditCtrl.Location = new Point(31, 24);
            this.rx_prefix2Ctrl.EditCtrl.Margin = new Padding(0);
            this.rx_prefix2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_prefix2Ctrl.EditCtrl.Size = new Size(50, 21);
            this.rx_prefix2Ctrl.EditCtrl.TabIndex = 4;
            this.rx_prefix2Ctrl.Location = new Point(100, 19);
            this.rx_prefix2Ctrl.Margin = new Padding(0);
            this.rx_prefix2Ctrl.MinimumSize = new Size(0, 24);
            this.rx_prefix2Ctrl.Name = "rx_prefix2Ctrl";
            this.rx_prefix2Ctrl.ParamCtrlEnabled = true;
            this.rx_prefix2Ctrl.ParamStatusLeft = 0;
            this.rx_prefix2Ctrl.Size = new Size(89, 45);
            this.rx_prefix2Ctrl.TabIndex = 1;
            // 
            // rx_postfix2Ctrl
            // 
            this.rx_postfix2Ctrl.AutoSize = true;
            this.rx_postfix2Ctrl.BackColor = Color.Transparent;
            this.rx_postfix2Ctrl.BindHelpToControl = true;
            this.rx_postfix2Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_postfix2Ctrl.EditCtrl.FormattingEnabled = true;
            this.rx_postfix2Ctrl.EditCtrl.Location = new Point(31, 24);
            this.rx_postfix2Ctrl.EditCtrl.Margin = new Padding(0);
            this.rx_postfix2Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_postfix2Ctrl.EditCtrl.Size = new Size(50, 21);
            this.rx_postfix2Ctrl.EditCtrl.TabIndex = 4;
            this.rx_postfix2Ctrl.Location = new Point(367, 19);
            this.rx_postfix2Ctrl.Margin = new Padding(0);
            this.rx_postfix2Ctrl.MinimumSize = new Size(0, 24);
            this.rx_postfix2Ctrl.Name = "rx_postfix2Ctrl";
            this.rx_postfix2Ctrl.ParamCtrlEnabled = true;
            this.rx_postfix2Ctrl.ParamStatusLeft = 0;
            this.rx_postfix2Ctrl.Size = new Size(89, 45);
            this.rx_postfix2Ctrl.TabIndex = 4;
            // 
            // rx_postfix3Ctrl
            // 
            this.rx_postfix3Ctrl.AutoSize = true;
            this.rx_postfix3Ctrl.BackColor = Color.Transparent;
            this.rx_postfix3Ctrl.BindHelpToControl = true;
            this.rx_postfix3Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_postfix3Ctrl.EditCtrl.FormattingEnabled = true;
            this.rx_postfix3Ctrl.EditCtrl.Location = new Point(31, 24);
            this.rx_postfix3Ctrl.EditCtrl.Margin = new Padding(0);
            this.rx_postfix3Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_postfix3Ctrl.EditCtrl.Size = new Size(50, 21);
            this.rx_postfix3Ctrl.EditCtrl.TabIndex = 4;
            this.rx_postfix3Ctrl.Location = new Point(456, 19);
            this.rx_postfix3Ctrl.Margin = new Padding(0);
            this.rx_postfix3Ctrl.MinimumSize = new Size(0, 24);
            this.rx_postfix3Ctrl.Name = "rx_postfix3Ctrl";
            this.rx_postfix3Ctrl.ParamCtrlEnabled = true;
            this.rx_postfix3Ctrl.ParamStatusLeft = 0;
            this.rx_postfix3Ctrl.Size = new Size(89, 45);
            this.rx_postfix3Ctrl.TabIndex = 5;
            // 
            // rx_postfix1Ctrl
            // 
            this.rx_postfix1Ctrl.AutoSize = true;
            this.rx_postfix1Ctrl.BackColor = Color.Transparent;
            this.rx_postfix1Ctrl.BindHelpToControl = true;
            this.rx_postfix1Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_postfix1Ctrl.EditCtrl.FormattingEnabled = true;
            this.rx_postfix1Ctrl.EditCtrl.Location = new Point(31, 24);
            this.rx_postfix1Ctrl.EditCtrl.Margin = new Padding(0);
            this.rx_postfix1Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_postfix1Ctrl.EditCtrl.Size = new Size(50, 21);
            this.rx_postfix1Ctrl.EditCtrl.TabIndex = 4;
            this.rx_postfix1Ctrl.Location = new Point(278, 19);
            this.rx_postfix1Ctrl.Margin = new Padding(0);
            this.rx_postfix1Ctrl.MinimumSize = new Size(0, 24);
            this.rx_postfix1Ctrl.Name = "rx_postfix1Ctrl";
            this.rx_postfix1Ctrl.ParamCtrlEnabled = true;
            this.rx_postfix1Ctrl.ParamStatusLeft = 0;
            this.rx_postfix1Ctrl.Size = new Size(89, 45);
            this.rx_postfix1Ctrl.TabIndex = 3;
            // 
            // rx_prefix3Ctrl
            // 
            this.rx_prefix3Ctrl.AutoSize = true;
            this.rx_prefix3Ctrl.BackColor = Color.Transparent;
            this.rx_prefix3Ctrl.BindHelpToControl = true;
            this.rx_prefix3Ctrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_prefix3Ctrl.EditCtrl.FormattingEnabled = true;
            this.rx_prefix3Ctrl.EditCtrl.Location = new Point(31, 24);
            this.rx_prefix3Ctrl.EditCtrl.Margin = new Padding(0);
            this.rx_prefix3Ctrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_prefix3Ctrl.EditCtrl.Size = new Size(50, 21);
            this.rx_prefix3Ctrl.EditCtrl.TabIndex = 4;
            this.rx_prefix3Ctrl.Location = new Point(189, 19);
            this.rx_prefix3Ctrl.Margin = new Padding(0);
            this.rx_prefix3Ctrl.MinimumSize = new Size(0, 24);
            this.rx_prefix3Ctrl.Name = "rx_prefix3Ctrl";
            this.rx_prefix3Ctrl.ParamCtrlEnabled = true;
            this.rx_prefix3Ctrl.ParamStatusLeft = 0;
            this.rx_prefix3Ctrl.Size = new Size(89, 45);
            this.rx_prefix3Ctrl.TabIndex = 2;
            // 
            // rx_bccModeCtrl
            // 
            this.rx_bccModeCtrl.AutoSize = true;
            this.rx_bccModeCtrl.BackColor = Color.Transparent;
            this.rx_bccModeCtrl.BindHelpToControl = true;
            this.rx_bccModeCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.rx_bccModeCtrl.EditCtrl.FormattingEnabled = true;
            this.rx_bccModeCtrl.EditCtrl.Location = new Point(31, 24);
            this.rx_bccModeCtrl.EditCtrl.Margin = new Padding(0);
            this.rx_bccModeCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.rx_bccModeCtrl.EditCtrl.Size = new Size(90, 21);
            this.rx_bccModeCtrl.EditCtrl.TabIndex = 4;
            this.rx_bccModeCtrl.Location = new Point(545, 19);
            this.rx_bccModeCtrl.Margin = new Padding(0);
            this.rx_bccModeCtrl.MinimumSize = new Size(0, 24);
            this.rx_bccModeCtrl.Name = "rx_bccModeCtrl";
            this.rx_bccModeCtrl.ParamCtrlEnabled = true;
            this.rx_bccModeCtrl.ParamStatusLeft = 0;
            this.rx_bccModeCtrl.Size = new Size(129, 45);
            this.rx_bccModeCtrl.TabIndex = 6;
            // 
            // addressSettingsGroupBox
            // 
            this.addressSettingsGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.addressSettingsGroupBox.Controls.Add(this.addressValueCtrl);
            this.addressSettingsGroupBox.Controls.Add(this.addressFormatCtrl);
            this.addressSettingsGroupBox.Location = new Point(10, 258);
            this.addressSettingsGroupBox.Name = "addressSettingsGroupBox";
            this.addressSettingsGroupBox.Padding = new Padding(2);
            this.addressSettingsGroupBox.Size = new Size(680, 72);
            this.addressSettingsGroupBox.TabIndex = 2;
            this.addressSettingsGroupBox.Text = "addressSettingsGroupBox";
            // 
            // addressValueCtrl
            // 
            this.addressValueCtrl.AutoSize = true;
            this.addressValueCtrl.BackColor = Color.Transparent;
            this.addressValueCtrl.BindHelpToControl = true;
            this.addressValueCtrl.EditCtrl.AutoSelect = true;
            this.addressValueCtrl.EditCtrl.AutoSize = true;
            this.addressValueCtrl.EditCtrl.Location = new Point(31, 24);
            this.addressValueCtrl.EditCtrl.Margin = new Padding(0);
            this.addressValueCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.addressValueCtrl.EditCtrl.Size = new Size(50, 20);
            this.addressValueCtrl.EditCtrl.TabIndex = 4;
            this.addressValueCtrl.Location = new Point(278, 19);
            this.addressValueCtrl.Margin = new Padding(0);
            this.addressValueCtrl.MinimumSize = new Size(0, 24);
            this.addressValueCtrl.Name = "addressValueCtrl";
            this.addressValueCtrl.ParamCtrlEnabled = true;
            this.addressValueCtrl.ParamStatusLeft = 0;
            this.addressValueCtrl.Size = new Size(89, 45);
            this.addressValueCtrl.TabIndex = 1;
            // 
            // addressFormatCtrl
            // 
            this.addressFormatCtrl.AutoSize = true;
            this.addressFormatCtrl.BackColor = Color.Transparent;
            this.addressFormatCtrl.BindHelpToControl = true;
            this.addressFormatCtrl.EditCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.addressFormatCtrl.EditCtrl.FormattingEnabled = true;
            this.addressFormatCtrl.EditCtrl.Location = new Point(31, 24);
            this.addressFormatCtrl.EditCtrl.Margin = new Padding(0);
            this.addressFormatCtrl.EditCtrl.Name = "m_cmbEditCtrl";
            this.addressFormatCtrl.EditCtrl.Size = new Size(228, 21);
            this.addressFormatCtrl.EditCtrl.TabIndex = 4;
            this.addressFormatCtrl.Location = new Point(11, 19);
            this.addressFormatCtrl.Margin = new Padding(0);
            this.addressFormatCtrl.MinimumSize = new Size(0, 24);
            this.addressFormatCtrl.Name = "addressFormatCtrl";
            this.addressFormatCtrl.ParamCtrlEnabled = true;
            this.addressFormatCtrl.ParamStatusLeft = 0;
            this.addressFormatCtrl.Size = new Size(268, 45);
            this.addressFormatCtrl.TabIndex = 0;
            // 
            // messageFrameGroupBox
            // 
            this.messageFrameGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.messageFrameGroupBox.Controls.Add(this.receiveMessagePanel);
            this.messageFrameGroupBox.Controls.Add(this.transmitMessagePanel);
            this.messageFrameGroupBox.Location = new Point(10, 10);
            this.messageFrameGroupBox.Name = "messageFrameGroupBox";
            this.messageFrameGroupBox.Padding = new Padding(2);
            this.messageFrameGroupBox.Size = new Size(680, 83);
            this.messageFrameGroupBox.TabIndex = 3;
            this.messageFrameGroupBox.Text = "messageFrameGroupBox";
            // 
            // receiveMessagePanel
            // 
            this.receiveMessagePanel.Controls.Add(this.messageFrameRxLabel);
            this.receiveMessagePanel.Controls.Add(this.rxPrefix1Label);
            this.receiveMessagePanel.Controls.Add(this.rxPrefix2Label);
            this.receiveMessagePanel.Controls.Add(this.rxPrefix3Label);
            this.receiveMessagePanel.Controls.Add(this.rxAutoAddressLabel);
            this.receiveMessagePanel.Controls.Add(this.rxAddress1Label);
            this.receiveMessagePanel.Controls.Add(this.rxAddress2Label);
            this.receiveMessagePanel.Controls.Add(this.rxDataLabel);
            this.receiveMessagePanel.Controls.Add(this.rxBcc1Label);
            this.receiveMessagePanel.Controls.Add(this.rxBcc2Label);
            this.receiveMessagePanel.Controls.Add(this.rxPostfix1Label);
            this.receiveMessagePanel.Controls.Add(this.rxPostfix2Label);
            this.receiveMessagePanel.Controls.Add(this.rxPostfix3Label);
            this.receiveMessagePanel.Controls.Add(this.rxBcc3Label);
            this.receiveMessagePanel.Controls.Add(this.rxBcc4Label);
            this.receiveMessagePanel.Location = new Point(8, 26);
            this.receiveMessagePanel.Name = "receiveMessagePanel";
            this.receiveMessagePanel.Size = new Size(663, 22);
            this.receiveMessagePanel.TabIndex = 0;
            // 
            // messageFrameRxLabel
            // 
            this.messageFrameRxLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.messageFrameRxLabel.Location = new Point(3, 0);
            this.messageFrameRxLabel.Name = "messageFrameRxLabel";
            this.messageFrameRxLabel.Size = new Size(100, 20);
            this.messageFrameRxLabel.TabIndex = 0;
            this.messageFrameRxLabel.Text = "Receive";
            this.messageFrameRxLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rxPrefix1Label
            // 
            this.rxPrefix1Label.BackColor = Color.FromArgb(182, 236, 182);
            this.rxPrefix1Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxPrefix1Label.Location = new Point(109, 0);
            this.rxPrefix1Label.Name = "rxPrefix1Label";
            this.rxPrefix1Label.Size = new Size(35, 20);
            this.rxPrefix1Label.TabIndex = 1;
            this.rxPrefix1Label.Text = "PR1";
            this.rxPrefix1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxPrefix2Label
            // 
            this.rxPrefix2Label.BackColor = Color.FromArgb(182, 236, 182);
            this.rxPrefix2Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxPrefix2Label.Location = new Point(150, 0);
            this.rxPrefix2Label.Name = "rxPrefix2Label";
            this.rxPrefix2Label.Size = new Size(35, 20);
            this.rxPrefix2Label.TabIndex = 2;
            this.rxPrefix2Label.Text = "PR2";
            this.rxPrefix2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxPrefix3Label
            // 
            this.rxPrefix3Label.BackColor = Color.FromArgb(182, 236, 182);
            this.rxPrefix3Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxPrefix3Label.Location = new Point(191, 0);
            this.rxPrefix3Label.Name = "rxPrefix3Label";
            this.rxPrefix3Label.Size = new Size(35, 20);
            this.rxPrefix3Label.TabIndex = 3;
            this.rxPrefix3Label.Text = "PR3";
            this.rxPrefix3Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxAutoAddressLabel
            // 
            this.rxAutoAddressLabel.BackColor = Color.FromArgb(191, 223, 255);
            this.rxAutoAddressLabel.BorderStyle = BorderStyle.FixedSingle;
            this.rxAutoAddressLabel.Location = new Point(232, 0);
            this.rxAutoAddressLabel.Name = "rxAutoAddressLabel";
            this.rxAutoAddressLabel.Size = new Size(40, 20);
            this.rxAutoAddressLabel.TabIndex = 4;
            this.rxAutoAddressLabel.Text = "AUTO";
            this.rxAutoAddressLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxAddress1Label
            // 
            this.rxAddress1Label.BackColor = Color.FromArgb(191, 223, 255);
            this.rxAddress1Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxAddress1Label.Location = new Point(278, 0);
            this.rxAddress1Label.Name = "rxAddress1Label";
            this.rxAddress1Label.Size = new Size(30, 20);
            this.rxAddress1Label.TabIndex = 5;
            this.rxAddress1Label.Text = "AD1";
            this.rxAddress1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxAddress2Label
            // 
            this.rxAddress2Label.BackColor = Color.FromArgb(191, 223, 255);
            this.rxAddress2Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxAddress2Label.Location = new Point(314, 0);
            this.rxAddress2Label.Name = "rxAddress2Label";
            this.rxAddress2Label.Size = new Size(30, 20);
            this.rxAddress2Label.TabIndex = 6;
            this.rxAddress2Label.Text = "AD2";
            this.rxAddress2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxDataLabel
            // 
            this.rxDataLabel.BackColor = Color.FromArgb(236, 188, 188);
            this.rxDataLabel.BorderStyle = BorderStyle.FixedSingle;
            this.rxDataLabel.Location = new Point(350, 0);
            this.rxDataLabel.Name = "rxDataLabel";
            this.rxDataLabel.Size = new Size(40, 20);
            this.rxDataLabel.TabIndex = 7;
            this.rxDataLabel.Text = "DATA";
            this.rxDataLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxBcc1Label
            // 
            this.rxBcc1Label.BackColor = Color.FromArgb(255, 223, 175);
            this.rxBcc1Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxBcc1Label.Location = new Point(396, 0);
            this.rxBcc1Label.Name = "rxBcc1Label";
            this.rxBcc1Label.Size = new Size(30, 20);
            this.rxBcc1Label.TabIndex = 8;
            this.rxBcc1Label.Text = "BCC";
            this.rxBcc1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxBcc2Label
            // 
            this.rxBcc2Label.BackColor = Color.FromArgb(255, 223, 175);
            this.rxBcc2Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxBcc2Label.Location = new Point(432, 0);
            this.rxBcc2Label.Name = "rxBcc2Label";
            this.rxBcc2Label.Size = new Size(30, 20);
            this.rxBcc2Label.TabIndex = 9;
            this.rxBcc2Label.Text = "BCC";
            this.rxBcc2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxPostfix1Label
            // 
            this.rxPostfix1Label.BackColor = Color.FromArgb(231, 231, 199);
            this.rxPostfix1Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxPostfix1Label.Location = new Point(468, 0);
            this.rxPostfix1Label.Name = "rxPostfix1Label";
            this.rxPostfix1Label.Size = new Size(35, 20);
            this.rxPostfix1Label.TabIndex = 10;
            this.rxPostfix1Label.Text = "PO1";
            this.rxPostfix1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxPostfix2Label
            // 
            this.rxPostfix2Label.BackColor = Color.FromArgb(231, 231, 199);
            this.rxPostfix2Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxPostfix2Label.Location = new Point(509, 0);
            this.rxPostfix2Label.Name = "rxPostfix2Label";
            this.rxPostfix2Label.Size = new Size(35, 20);
            this.rxPostfix2Label.TabIndex = 11;
            this.rxPostfix2Label.Text = "PO2";
            this.rxPostfix2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxPostfix3Label
            // 
            this.rxPostfix3Label.BackColor = Color.FromArgb(231, 231, 199);
            this.rxPostfix3Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxPostfix3Label.Location = new Point(550, 0);
            this.rxPostfix3Label.Name = "rxPostfix3Label";
            this.rxPostfix3Label.Size = new Size(35, 20);
            this.rxPostfix3Label.TabIndex = 12;
            this.rxPostfix3Label.Text = "PO3";
            this.rxPostfix3Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxBcc3Label
            // 
            this.rxBcc3Label.BackColor = Color.FromArgb(255, 223, 175);
            this.rxBcc3Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxBcc3Label.Location = new Point(591, 0);
            this.rxBcc3Label.Name = "rxBcc3Label";
            this.rxBcc3Label.Size = new Size(30, 20);
            this.rxBcc3Label.TabIndex = 13;
            this.rxBcc3Label.Text = "BCC";
            this.rxBcc3Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rxBcc4Label
            // 
            this.rxBcc4Label.BackColor = Color.FromArgb(255, 223, 175);
            this.rxBcc4Label.BorderStyle = BorderStyle.FixedSingle;
            this.rxBcc4Label.Location = new Point(627, 0);
            this.rxBcc4Label.Name = "rxBcc4Label";
            this.rxBcc4Label.Size = new Size(30, 20);
            this.rxBcc4Label.TabIndex = 14;
            this.rxBcc4Label.Text = "BCC";
            this.rxBcc4Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // transmitMessagePanel
            // 
            this.transmitMessagePanel.Controls.Add(this.messageFrameTxLabel);
            this.transmitMessagePanel.Controls.Add(this.txPrefix1Label);
            this.transmitMessagePanel.Controls.Add(this.txPrefix2Label);
            this.transmitMessagePanel.Controls.Add(this.txPrefix3Label);
            this.transmitMessagePanel.Controls.Add(this.txAutoAddressLabel);
            this.transmitMessagePanel.Controls.Add(this.txAddress1Label);
            this.transmitMessagePanel.Controls.Add(this.txAddress2Label);
            this.transmitMessagePanel.Controls.Add(this.txDataLabel);
            this.transmitMessagePanel.Controls.Add(this.txBcc1Label);
            this.transmitMessagePanel.Controls.Add(this.txBcc2Label);
            this.transmitMessagePanel.Controls.Add(this.txPostfix1Label);
            this.transmitMessagePanel.Controls.Add(this.txPostfix2Label);
            this.transmitMessagePanel.Controls.Add(this.txPostfix3Label);
            this.transmitMessagePanel.Controls.Add(this.txBcc3Label);
            this.transmitMessagePanel.Controls.Add(this.txBcc4Label);
            this.transmitMessagePanel.Location = new Point(8, 53);
            this.transmitMessagePanel.Name = "transmitMessagePanel";
            this.transmitMessagePanel.Size = new Size(663, 22);
            this.transmitMessagePanel.TabIndex = 1;
            // 
            // messageFrameTxLabel
            // 
            this.messageFrameTxLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.messageFrameTxLabel.Location = new Point(3, 0);
            this.messageFrameTxLabel.Name = "messageFrameTxLabel";
            this.messageFrameTxLabel.Size = new Size(100, 20);
            this.messageFrameTxLabel.TabIndex = 0;
            this.messageFrameTxLabel.Text = "Transmit";
            this.messageFrameTxLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txPrefix1Label
            // 
            this.txPrefix1Label.BackColor = Color.FromArgb(182, 236, 182);
            this.txPrefix1Label.BorderStyle = BorderStyle.FixedSingle;
            this.txPrefix1Label.Location = new Point(109, 0);
            this.txPrefix1Label.Name = "txPrefix1Label";
            this.txPrefix1Label.Size = new Size(35, 20);
            this.txPrefix1Label.TabIndex = 1;
            this.txPrefix1Label.Text = "PR1";
            this.txPrefix1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txPrefix2Label
            // 
            this.txPrefix2Label.BackColor = Color.FromArgb(182, 236, 182);
            this.txPrefix2Label.BorderStyle = BorderStyle.FixedSingle;
            this.txPrefix2Label.Location = new Point(150, 0);
            this.txPrefix2Label.Name = "txPrefix2Label";
            this.txPrefix2Label.Size = new Size(35, 20);
            this.txPrefix2Label.TabIndex = 2;
            this.txPrefix2Label.Text = "PR2";
            this.txPrefix2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txPrefix3Label
            // 
            this.txPrefix3Label.BackColor = Color.FromArgb(182, 236, 182);
            this.txPrefix3Label.BorderStyle = BorderStyle.FixedSingle;
            this.txPrefix3Label.Location = new Point(191, 0);
            this.txPrefix3Label.Name = "txPrefix3Label";
            this.txPrefix3Label.Size = new Size(35, 20);
            this.txPrefix3Label.TabIndex = 3;
            this.txPrefix3Label.Text = "PR3";
            this.txPrefix3Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txAutoAddressLabel
            // 
            this.txAutoAddressLabel.BackColor = Color.FromArgb(191, 223, 255);
            this.txAutoAddressLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txAutoAddressLabel.Location = new Point(232, 0);
            this.txAutoAddressLabel.Name = "txAutoAddressLabel";
            this.txAutoAddressLabel.Size = new Size(40, 20);
            this.txAutoAddressLabel.TabIndex = 4;
            this.txAutoAddressLabel.Text = "AUTO";
            this.txAutoAddressLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txAddress1Label
            // 
            this.txAddress1Label.BackColor = Color.FromArgb(191, 223, 255);
            this.txAddress1Label.BorderStyle = BorderStyle.FixedSingle;
            this.txAddress1Label.Location = new Point(278, 0);
            this.txAddress1Label.Name = "txAddress1Label";
            this.txAddress1Label.Size = new Size(30, 20);
            this.txAddress1Label.TabIndex = 5;
            this.txAddress1Label.Text = "AD1";
            this.txAddress1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txAddress2Label
            // 
            this.txAddress2Label.BackColor = Color.FromArgb(191, 223, 255);
            this.txAddress2Label.BorderStyle = BorderStyle.FixedSingle;
            this.txAddress2Label.Location = new Point(314, 0);
            this.txAddress2Label.Name = "txAddress2Label";
            this.txAddress2Label.Size = new Size(30, 20);
            this.txAddress2Label.TabIndex = 6;
            this.txAddress2Label.Text = "AD2";
            this.txAddress2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txDataLabel
            // 
            this.txDataLabel.BackColor = Color.FromArgb(236, 188, 188);
            this.txDataLabel.BorderStyle = BorderStyle.FixedSingle;
            this.txDataLabel.Location = new Point(350, 0);
            this.txDataLabel.Name = "txDataLabel";
            this.txDataLabel.Size = new Size(40, 20);
            this.txDataLabel.TabIndex = 7;
            this.txDataLabel.Text = "DATA";
            this.txDataLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txBcc1Label
            // 
            this.txBcc1Label.BackColor = Color.FromArgb(255, 223, 175);
            this.txBcc1Label.BorderStyle = BorderStyle.FixedSingle;
            this.txBcc1Label.Location = new Point(396, 0);
            this.txBcc1Label.Name = "txBcc1Label";
            this.txBcc1Label.Size = new Size(30, 20);
            this.txBcc1Label.TabIndex = 8;
            this.txBcc1Label.Text = "BCC";
            this.txBcc1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txBcc2Label
            // 
            this.txBcc2Label.BackColor = Color.FromArgb(255, 223, 175);
            this.txBcc2Label.BorderStyle = BorderStyle.FixedSingle;
            this.txBcc2Label.Location = new Point(432, 0);
            this.txBcc2Label.Name = "txBcc2Label";
            this.txBcc2Label.Size = new Size(30, 20);
            this.txBcc2Label.TabIndex = 9;
            this.txBcc2Label.Text = "BCC";
            this.txBcc2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txPostfix1Label
            // 
            this.txPostfix1Label.BackColor = Color.FromArgb(231, 231, 199);
            this.txPostfix1Label.BorderStyle = BorderStyle.FixedSingle;
            this.txPostfix1Label.Location = new Point(468, 0);
            this.txPostfix1Label.Name = "txPostfix1Label";
            this.txPostfix1Label.Size = new Size(35, 20);
            this.txPostfix1Label.TabIndex = 10;
            this.txPostfix1Label.Text = "PO1";
            this.txPostfix1Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txPostfix2Label
            // 
            this.txPostfix2Label.BackColor = Color.FromArgb(231, 231, 199);
            this.txPostfix2Label.BorderStyle = BorderStyle.FixedSingle;
            this.txPostfix2Label.Location = new Point(509, 0);
            this.txPostfix2Label.Name = "txPostfix2Label";
            this.txPostfix2Label.Size = new Size(35, 20);
            this.txPostfix2Label.TabIndex = 11;
            this.txPostfix2Label.Text = "PO2";
            this.txPostfix2Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txPostfix3Label
            // 
            this.txPostfix3Label.BackColor = Color.FromArgb(231, 231, 199);
            this.txPostfix3Label.BorderStyle = BorderStyle.FixedSingle;
            this.txPostfix3Label.Location = new Point(550, 0);
            this.txPostfix3Label.Name = "txPostfix3Label";
            this.txPostfix3Label.Size = new Size(35, 20);
            this.txPostfix3Label.TabIndex = 12;
            this.txPostfix3Label.Text = "PO3";
            this.txPostfix3Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txBcc3Label
            // 
            this.txBcc3Label.BackColor = Color.FromArgb(255, 223, 175);
            this.txBcc3Label.BorderStyle = BorderStyle.FixedSingle;
            this.txBcc3Label.Location = new Point(591, 0);
            this.txBcc3Label.Name = "txBcc3Label";
            this.txBcc3Label.Size = new Size(30, 20);
            this.txBcc3Label.TabIndex = 13;
            this.txBcc3Label.Text = "BCC";
            this.txBcc3Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txBcc4Label
            // 
            this.txBcc4Label.BackColor = Color.FromArgb(255, 223, 175);
            this.txBcc4Label.BorderStyle = BorderStyle.FixedSingle;
            this.txBcc4Label.Location = new Point(627, 0);
            this.txBcc4Label.Name = "txBcc4Label";
            this.txBcc4Label.Size = new Size(30, 20);
            this.txBcc4Label.TabIndex = 14;
            this.txBcc4Label.Text = "BCC";
            this.txBcc4Label.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timingGroupBox
            // 
            this.timingGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.timingGroupBox.Controls.Add(this.NumberOfTransmissionsCtrl);
            this.timingGroupBox.Controls.Add(this.interMessageTimeoutCtrl);
            this.timingGroupBox.Controls.Add(this.interCharacterTimeoutCtrl);
            this.timingGroupBox.Location = new Point(10, 337);
            this.timingGroupBox.Name = "timingGroupBox";
            this.timingGroupBox.Padding = new Padding(2);
            this.timingGroupBox.Size = new Size(680, 100);
            this.timingGroupBox.TabIndex = 2;
            this.timingGroupBox.Text = "timingGroupBox";
            // 
            // NumberOfTransmissionsCtrl
            // 
            this.NumberOfTransmissionsCtrl.AutoSize = true;
            this.NumberOfTransmissionsCtrl.BackColor = Color.Transparent;
            this.NumberOfTransmissionsCtrl.BindHelpToControl = true;
            this.NumberOfTransmissionsCtrl.EditCtrl.AutoSelect = true;
            this.NumberOfTransmissionsCtrl.EditCtrl.AutoSize = true;
            this.NumberOfTransmissionsCtrl.EditCtrl.Location = new Point(273, 2);
            this.NumberOfTransmissionsCtrl.EditCtrl.Margin = new Padding(0);
            this.NumberOfTransmissionsCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.NumberOfTransmissionsCtrl.EditCtrl.Size = new Size(73, 20);
            this.NumberOfTransmissionsCtrl.EditCtrl.TabIndex = 4;
            this.NumberOfTransmissionsCtrl.Location = new Point(14, 70);
            this.NumberOfTransmissionsCtrl.Margin = new Padding(0);
            this.NumberOfTransmissionsCtrl.MinimumSize = new Size(0, 24);
            this.NumberOfTransmissionsCtrl.Name = "NumberOfTransmissionsCtrl";
            this.NumberOfTransmissionsCtrl.ParamCtrlEnabled = true;
            this.NumberOfTransmissionsCtrl.ParamStatusLeft = 242;
            this.NumberOfTransmissionsCtrl.Size = new Size(372, 24);
            this.NumberOfTransmissionsCtrl.TabIndex = 3;
            // 
            // interMessageTimeoutCtrl
            // 
            this.interMessageTimeoutCtrl.AutoSize = true;
            this.interMessageTimeoutCtrl.BackColor = Color.Transparent;
            this.interMessageTimeoutCtrl.BindHelpToControl = true;
            this.interMessageTimeoutCtrl.EditCtrl.AutoSelect = true;
            this.interMessageTimeoutCtrl.EditCtrl.AutoSize = true;
            this.interMessageTimeoutCtrl.EditCtrl.Location = new Point(273, 2);
            this.interMessageTimeoutCtrl.EditCtrl.Margin = new Padding(0);
            this.interMessageTimeoutCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.interMessageTimeoutCtrl.EditCtrl.Size = new Size(74, 20);
            this.interMessageTimeoutCtrl.EditCtrl.TabIndex = 4;
            this.interMessageTimeoutCtrl.Location = new Point(14, 22);
            this.interMessageTimeoutCtrl.Margin = new Padding(0);
            this.interMessageTimeoutCtrl.MinimumSize = new Size(0, 24);
            this.interMessageTimeoutCtrl.Name = "interMessageTimeoutCtrl";
            this.interMessageTimeoutCtrl.ParamCtrlEnabled = true;
            this.interMessageTimeoutCtrl.ParamStatusLeft = 242;
            this.interMessageTimeoutCtrl.Size = new Size(372, 24);
            this.interMessageTimeoutCtrl.TabIndex = 1;
            // 
            // interCharacterTimeoutCtrl
            // 
            this.interCharacterTimeoutCtrl.AutoSize = true;
            this.interCharacterTimeoutCtrl.BackColor = Color.Transparent;
            this.interCharacterTimeoutCtrl.BindHelpToControl = true;
            this.interCharacterTimeoutCtrl.EditCtrl.AutoSelect = true;
            this.interCharacterTimeoutCtrl.EditCtrl.AutoSize = true;
            this.interCharacterTimeoutCtrl.EditCtrl.Location = new Point(273, 2);
            this.interCharacterTimeoutCtrl.EditCtrl.Margin = new Padding(0);
            this.interCharacterTimeoutCtrl.EditCtrl.Name = "m_numEditCtrl";
            this.interCharacterTimeoutCtrl.EditCtrl.Size = new Size(73, 20);
            this.interCharacterTimeoutCtrl.EditCtrl.TabIndex = 4;
            this.interCharacterTimeoutCtrl.Location = new Point(14, 46);
            this.interCharacterTimeoutCtrl.Margin = new Padding(0);
            this.interCharacterTimeoutCtrl.MinimumSize = new Size(0, 24);
            this.interCharacterTimeoutCtrl.Name = "interCharacterTimeoutCtrl";
            this.interCharacterTimeoutCtrl.ParamCtrlEnabled = true;
            this.interCharacterTimeoutCtrl.ParamStatusLeft = 242;
            this.interCharacterTimeoutCtrl.Size = new Size(372, 24);
            this.interCharacterTimeoutCtrl.TabIndex = 2;
            // 
            // FramingProtocolCtrl
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(700, 300);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.messageFrameGroupBox);
            this.Controls.Add(this.timingGroupBox);
            this.Controls.Add(this.addressSettingsGroupBox);
            this.Controls.Add(this.receiveGroupBox);
            this.Controls.Add(this.transmitGroupBox);
            this.Name = "FramingProtocolCtrl";
            this.Size = new Size(700, 450);
            this.transmitGroupBox.ResumeLayout(false);
            this.transmitGroupBox.PerformLayout();
            this.receiveGroupBox.ResumeLayout(false);
            this.receiveGroupBox.PerformLayout();
            this.addressSettingsGroupBox.ResumeLayout(false);
            this.addressSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressValueCtrl.EditCtrl)).EndInit();
            this.messageFrameGroupBox.ResumeLayout(false);
            this.receiveMessagePanel.ResumeLayout(false);
            this.transmitMessagePanel.ResumeLayout(false);
            this.timingGroupBox.ResumeLayout(false);
            this.timingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumberOfTransmissionsCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interMessageTimeoutCtrl.EditCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interCharacterTimeoutCtrl.EditCtrl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
