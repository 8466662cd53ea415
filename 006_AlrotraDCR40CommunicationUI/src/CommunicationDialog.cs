/*
 * Shows a dialog for editing the serial port settings of a communication configuration. The
 * constructor that takes a lookup builds the controls and fills the port and baud rate lists.
 * StdComConfig has to be set before the form loads, because the load handler takes the serial
 * interface from it and copies that interface's values into the controls. After that, every
 * selection or radio button change writes straight into the same interface object and sets
 * IsDirty. The OK, Cancel and default buttons do not commit anything separately.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.StdProtocol.BusInformation;
using System.Text.RegularExpressions;
using SerialConfig = Alrotra.StdProtocol.BusInformation.SerialInterfaceBase;

namespace Alrotra.DCR40.Communication.UI
{
    public class CommunicationDialog : Ixmerix.UIControlLibrary.ExtendedForm
    {
        private LeStdComConfig _stdComConfig = null;
        /// <summary>
        /// Assigned only when the form loads. While it is null, every change handler ignores input,
        /// so control events raised before load change nothing.
        /// </summary>
        private SerialInterface _serialInterface = null;

        /// <summary>
        /// Does not call InitializeComponent, so all control fields stay null. Only the lookup
        /// constructor produces a usable dialog.
        /// </summary>
        public CommunicationDialog()
        {
        }

        public CommunicationDialog(Lookup lookup)
            : base(lookup)
        {
            // InitControls fills and tags controls that InitializeComponent creates, so it must
            // run second.
            InitializeComponent();
            InitControls();
        }


        public LeStdComConfig StdComConfig
        {
            get { return _stdComConfig; }
            set { _stdComConfig = value; }
        }

        public ComInterface ComInterface { get; set; }

        /// <summary>
        /// Set to true by each handler that writes into the serial interface and by the default
        /// settings button. It is reset to false at the end of loading.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Loads configured serial ports to serial port selection controls
        /// </summary>
        private void InitControls()
        {
            // Ports are keyed by number so they can be listed numerically. For example, COM2 comes
            // before COM10, which a plain string sort would reverse.
            Dictionary<int, string> serialPortNames = new Dictionary<int, string>();
            List<string> otherPortNames = new List<string>();

            foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
            {
                // The first run of digits in the name is the sort key, e.g. "COM12" gives 12. A name
                // without a usable number, or whose number is already taken, is listed after the
                // numbered ports. A name reported twice is listed once.
                Match match = Regex.Match(portName, @"\d+");
                int portNumber;
                if (match.Success && int.TryParse(match.Value, out portNumber) && !serialPortNames.ContainsKey(portNumber))
                {
                    serialPortNames.Add(portNumber, portName);
                }
                else if (!serialPortNames.ContainsValue(portName) && !otherPortNames.Contains(portName))
                {
                    otherPortNames.Add(portName);
                }
            }

            // Sorts the keys ascending. For reported ports COM3, COM12 and COM1, the keys 1, 3 and
            // 12 list them as COM1, COM3, COM12.
            List<int> keyList = serialPortNames.Keys.ToList();
            keyList.Sort();

            foreach (int key in keyList)
            {
                selectedPortSelect.Items.Add(serialPortNames[key]);
            }
            // Ports without a usable number follow the numbered ones, in the order they were
            // reported.
            selectedPortSelect.Items.AddRange(otherPortNames.ToArray());

            // load baud_rates to baudRateSelectControl
            foreach (SerialConfig.eBaudRate baudRate in Enum.GetValues(typeof(SerialConfig.eBaudRate)))
            {
                // Items are stored as int values. OnBaudRateSelectionChanged casts SelectedItem
                // back to int, and UpdateControls selects an item by the configured rate.
                baudRateSelect.Items.Add((int)baudRate);
            }

            // Each Tag holds the value its button stands for. The shared CheckedChanged handlers
            // and UpdateControls read these Tags, so they must be set before the form loads.
            sevenDataBitRadioButton.Tag = 7;
            eightDataBitRadioButton.Tag = 8;
            oneStopBitRadioButton.Tag = System.IO.Ports.StopBits.One;
            twoStopBitRadioButton.Tag = System.IO.Ports.StopBits.Two;
            evenParityRadioButton.Tag = System.IO.Ports.Parity.Even;
            oddParityRadioButton.Tag = System.IO.Ports.Parity.Odd;
            noneParityRadioButton.Tag = System.IO.Ports.Parity.None;
        }

        /// <summary>
        /// Sets controls to default / current settings
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnCommunicationDialogLoad(object sender, EventArgs e)
        {
            if (_stdComConfig != null)
            {
                // If the configuration holds no serial interface and this returns null, the
                // controls stay empty and every handler ignores input.
                _serialInterface = _stdComConfig.GetInterface<SerialInterface>();
                UpdateControls();
            }
            // Needed because UpdateControls changes controls while the interface is set, and the
            // handlers it triggers mark the dialog dirty.
            IsDirty = false;
        }

        /// <summary>
        /// Updates controls according to configured communication settings
        /// </summary>
        private void UpdateControls()
        {
            if (_serialInterface != null)
            {
                selectedPortSelect.SelectedItem = _serialInterface.PortName;
                baudRateSelect.SelectedItem = _serialInterface.BaudRate;
                // Any data bit count other than 7 checks the 8 button. When that button's state
                // changes, its handler writes 8 back, so a configured 6 becomes 8.
                sevenDataBitRadioButton.Checked = _serialInterface.DataBits == (int)sevenDataBitRadioButton.Tag;
                eightDataBitRadioButton.Checked = !sevenDataBitRadioButton.Checked;
                // Likewise, any stop bit value other than Two is shown as One and, through the
                // handler, written back as One.
                twoStopBitRadioButton.Checked = _serialInterface.StopBits == (System.IO.Ports.StopBits)twoStopBitRadioButton.Tag;
                oneStopBitRadioButton.Checked = !twoStopBitRadioButton.Checked;
                // Parity values other than None, Even and Odd leave all three buttons unchecked,
                // and the configured value is not changed.
                noneParityRadioButton.Checked = _serialInterface.Parity == (System.IO.Ports.Parity)noneParityRadioButton.Tag;
                evenParityRadioButton.Checked = _serialInterface.Parity == (System.IO.Ports.Parity)evenParityRadioButton.Tag;
                oddParityRadioButton.Checked = _serialInterface.Parity == (System.IO.Ports.Parity)oddParityRadioButton.Tag;
            }
        }

        /// <summary>
        /// Sets the standard settings to serial communication
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnDefaultSettingsBtnClick(object sender, EventArgs e)
        {
            // Writes the standard values first, then lets UpdateControls mirror them. The handlers
            // this fires write the same values again. The selected port is left unchanged.
            _serialInterface.BaudRate = 115200;
            _serialInterface.DataBits = 8;
            _serialInterface.StopBits = System.IO.Ports.StopBits.One;
            _serialInterface.Parity = System.IO.Ports.Parity.None;

            UpdateControls();
            IsDirty = true;
        }

        /// <summary>
        /// Gets notified if another serial port is selected
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnSelectedPortSelectionChanged(object sender, EventArgs e)
        {
            if (_serialInterface != null)
            {
                // Writes the new port name into the interface at once; OK and Cancel only set the
                // dialog result.
                _serialInterface.PortName = (string)selectedPortSelect.SelectedItem;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Gets notified if another baud rate is selected
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnBaudRateSelectionChanged(object sender, EventArgs e)
        {
            if (_serialInterface != null)
            {
                _serialInterface.BaudRate = (int)baudRateSelect.SelectedItem;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Gets notified if another data bit is selected
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnDataBitRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (_serialInterface != null)
            {
                RadioButton dataBitRadioBtn = sender as RadioButton;
                // Switching buttons raises CheckedChanged twice, once for the button being cleared
                // and once for the one being checked. Only the checked one writes, so each switch
                // stores one value.
                if (dataBitRadioBtn != null && dataBitRadioBtn.Checked)
                {
                    _serialInterface.DataBits = (int)dataBitRadioBtn.Tag;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets notified if another stop bit is selected
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnStopBitRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (_serialInterface != null)
            {
                RadioButton stopBitRadioBtn = sender as RadioButton;
                // The check on Checked skips the event from the button being cleared.
                if (stopBitRadioBtn != null && stopBitRadioBtn.Checked)
                {
                    _serialInterface.StopBits = (System.IO.Ports.StopBits)stopBitRadioBtn.Tag;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Gets notified if another parity is selected
        /// </summary>
        /// <param name="sender">The object which raised the event.</param> 
        /// <param name="e">The event arguments.</param>
        private void OnParityRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (_serialInterface != null)
            {
                RadioButton parityRadioBtn = sender as RadioButton;
                // The three parity buttons share this handler. Their Tags hold None, Even and Odd.
                if (parityRadioBtn != null && parityRadioBtn.Checked)
                {
                    _serialInterface.Parity = (System.IO.Ports.Parity)parityRadioBtn.Tag;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only during an explicit dispose, and only if it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and subscribes the handlers: SelectedIndexChanged for both combo
        /// boxes, CheckedChanged for every radio button, Click for the default button, and Load for
        /// the form. OK and Cancel close the form only through their DialogResult values. The form
        /// is shown topmost and centered on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            this.CommunicationTabControl = new System.Windows.Forms.TabControl();
            this.propertiesTabPage = new System.Windows.Forms.TabPage();
            this.serialSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.parityRadioGroupBox = new System.Windows.Forms.GroupBox();
            this.oddParityRadioButton = new System.Windows.Forms.RadioButton();
            this.evenParityRadioButton = new System.Windows.Forms.RadioButton();
            this.noneParityRadioButton = new System.Windows.Forms.RadioButton();
            this.stopBitsRadioGroupBox = new System.Windows.Forms.GroupBox();
            this.twoStopBitRadioButton = new System.Windows.Forms.RadioButton();
            this.oneStopBitRadioButton = new System.Windows.Forms.RadioButton();
            this.parityLabel = new System.Windows.Forms.Label();
            this.stopBitsLabel = new System.Windows.Forms.Label();
            this.DataBitsLabel = new System.Windows.Forms.Label();
            this.dataBitsRadioGroup = new System.Windows.Forms.GroupBox();
            this.eightDataBitRadioButton = new System.Windows.Forms.RadioButton();
            this.sevenDataBitRadioButton = new System.Windows.Forms.RadioButton();
            this.baudRateLabel = new System.Windows.Forms.Label();
            this.baudRateSelect = new System.Windows.Forms.ComboBox();
            this.serialPortsGroupBox = new System.Windows.Forms.GroupBox();
            this.selectedPortLabel = new System.Windows.Forms.Label();
            this.selectedPortSelect = new System.Windows.Forms.ComboBox();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.defaultSettingsBtn = new System.Windows.Forms.Button();
            this.CommunicationTabControl.SuspendLayout();
            this.propertiesTabPage.SuspendLayout();
            this.serialSettingsGroupBox.SuspendLayout();
            this.parityRadioGroupBox.SuspendLayout();
            this.stopBitsRadioGroupBox.SuspendLayout();
            this.dataBitsRadioGroup.SuspendLayout();
            this.serialPortsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommunicationTabControl
            // 
            this.CommunicationTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CommunicationTabControl.Controls.Add(this.propertiesTabPage);
            this.CommunicationTabControl.Location = new System.Drawing.Point(12, 10);
            this.CommunicationTabControl.Name = "CommunicationTabControl";
            this.CommunicationTabControl.SelectedIndex = 0;
            this.CommunicationTabControl.Size = new System.Drawing.Size(614, 285);
            this.CommunicationTabControl.TabIndex = 0;
            // 
            // propertiesTabPage
            // 
            this.propertiesTabPage.Controls.Add(this.serialSettingsGroupBox);
            this.propertiesTabPage.Controls.Add(this.serialPortsGroupBox);
            this.propertiesTabPage.Location = new System.Drawing.Point(4, 22);
            this.propertiesTabPage.Name = "propertiesTabPage";
            this.propertiesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.propertiesTabPage.Size = new System.Drawing.Size(606, 259);
            this.propertiesTabPage.TabIndex = 0;
            this.propertiesTabPage.Text = "Properties";
            this.propertiesTabPage.UseVisualStyleBackColor = true;
            // 
            // serialSettingsGroupBox
            // 
            this.serialSettingsGroupBox.Controls.Add(this.parityRadioGroupBox);
            this.serialSettingsGroupBox.Controls.Add(this.stopBitsRadioGroupBox);
            this.serialSettingsGroupBox.Controls.Add(this.parityLabel);
            this.serialSettingsGroupBox.Controls.Add(this.stopBitsLabel);
            this.serialSettingsGroupBox.Controls.Add(this.DataBitsLabel);
            this.serialSettingsGroupBox.Controls.Add(this.dataBitsRadioGroup);
            this.serialSettingsGroupBox.Controls.Add(this.baudRateLabel);
            this.serialSettingsGroupBox.Controls.Add(this.baudRateSelect);
            this.serialSettingsGroupBox.Location = new System.Drawing.Point(3, 64);
            this.serialSettingsGroupBox.Name = "serialSettingsGroupBox";
            this.serialSettingsGroupBox.Size = new System.Drawing.Size(597, 189);
            this.serialSettingsGroupBox.TabIndex = 1;
            this.serialSettingsGroupBox.TabStop = false;
            this.serialSettingsGroupBox.Text = "Settings";
            // 
            // parityRadioGroupBox
            // 
            this.parityRadioGroupBox.Controls.Add(this.oddParityRadioButton);
            this.parityRadioGroupBox.Controls.Add(this.evenParityRadioButton);
            this.parityRadioGroupBox.Controls.Add(this.noneParityRadioButton);
            this.parityRadioGroupBox.Location = new System.Drawing.Point(75, 127);
            this.parityRadioGroupBox.Name = "parityRadioGroupBox";
            this.parityRadioGroupBox.Size = new System.Drawing.Size(244, 41);
            this.parityRadioGroupBox.TabIndex = 3;
            this.parityRadioGroupBox.TabStop = false;
            // 
            // oddParityRadioButton
            // 
            this.oddParityRadioButton.AutoSize = true;
            this.oddParityRadioButton.Location = new System.Drawing.Point(192, 16);
            this.oddParityRadioButton.Name = "oddParityRadioButton";
            this.oddParityRadioButton.Size = new System.Drawing.Size(43, 17);
            this.oddParityRadioButton.TabIndex = 2;
            this.oddParityRadioButton.TabStop = true;
            this.oddParityRadioButton.Text = "odd";
            this.oddParityRadioButton.UseVisualStyleBackColor = true;
            this.oddParityRadioButton.CheckedChanged += new System.EventHandler(this.OnParityRadioButtonCheckedChanged);
            // 
            // evenParityRadioButton
            // 
            this.evenParityRadioButton.AutoSize = true;
            this.evenParityRadioButton.Location = new System.Drawing.Point(109, 16);
            this.evenParityRadioButton.Name = "evenParityRadioButton";
            this.evenParityRadioButton.Size = new System.Drawing.Size(49, 17);
            this.evenParityRadioButton.TabIndex = 1;
            this.evenParityRadioButton.TabStop = true;
            this.evenParityRadioButton.Text = "even";
            this.evenParityRadioButton.UseVisualStyleBackColor = true;
            this.evenParityRadioButton.CheckedChanged += new System.EventHandler(this.OnParityRadioButtonCheckedChanged);
            // 
            // noneParityRadioButton
            // 
            this.noneParityRadioButton.AutoSize = true;
            this.noneParityRadioButton.Location = new System.Drawing.Point(23, 16);
            this.noneParityRadioButton.Name = "noneParityRadioButton";
            this.noneParityRadioButton.Size = new System.Drawing.Size(49, 17);
            this.noneParityRadioButton.TabIndex = 0;
            this.noneParityRadioButton.TabStop = true;
            this.noneParityRadioButton.Text = "none";
            this.noneParityRadioButton.UseVisualStyleBackColor = true;
            this.noneParityRadioButton.CheckedChanged += new System.EventHandler(this.OnParityRadioButtonCheckedChanged);
            // 
            // stopBitsRadioGroupBox
            // 
            this.stopBitsRadioGroupBox.Controls.Add(this.twoStopBitRadioButton);
            this.stopBitsRadioGroupBox.Controls.Add(this.oneStopBitRadioButton);
            this.stopBitsRadioGroupBox.Location = new System.Drawing.Point(75, 87);
            this.stopBitsRadioGroupBox.Name = "stopBitsRadioGroupBox";
            this.stopBitsRadioGroupBox.Size = new System.Drawing.Size(244, 41);
            this.stopBitsRadioGroupBox.TabIndex = 2;
            this.stopBitsRadioGroupBox.TabStop = false;
            // 
            // twoStopBitRadioButton
            // 
            this.twoStopBitRadioButton.AutoSize = true;
            this.twoStopBitRadioButton.Location = new System.Drawing.Point(109, 16);
            this.twoStopBitRadioButton.Name = "twoStopBitRadioButton";
            this.twoStopBitRadioButton.Size = new System.Drawing.Size(46, 17);
            this.twoStopBitRadioButton.TabIndex = 1;
            this.twoStopBitRadioButton.TabStop = true;
            this.twoStopBitRadioButton.Text = "2 Bit";
            this.twoStopBitRadioButton.UseVisualStyleBackColor = true;
            this.twoStopBitRadioButton.CheckedChanged += new System.EventHandler(this.OnStopBitRadioButtonCheckedChanged);
            // 
            // oneStopBitRadioButton
            // 
            this.oneStopBitRadioButton.AutoSize = true;
            this.oneStopBitRadioButton.Location = new System.Drawing.Point(23, 16);
            this.oneStopBitRadioButton.Name = "oneStopBitRadioButton";
            this.oneStopBitRadioButton.Size = new System.Drawing.Size(46, 17);
            this.oneStopBitRadioButton.TabIndex = 0;
            this.oneStopBitRadioButton.TabStop = true;
            this.oneStopBitRadioButton.Text = "1 Bit";
            this.oneStopBitRadioButton.UseVisualStyleBackColor = true;
            this.oneStopBitRadioButton.CheckedChanged += new System.EventHandler(this.OnStopBitRadioButtonCheckedChanged);
            // 
            // parityLabel
            // 
            this.parityLabel.AutoSize = true;
            this.parityLabel.Location = new System.Drawing.Point(14, 145);
            this.parityLabel.Name = "parityLabel";
            this.parityLabel.Size = new System.Drawing.Size(33, 13);
            this.parityLabel.TabIndex = 3;
            this.parityLabel.Text = "Parity";
            // 
            // stopBitsLabel
            // 
            this.stopBitsLabel.AutoSize = true;
            this.stopBitsLabel.Location = new System.Drawing.Point(14, 105);
            this.stopBitsLabel.Name = "stopBitsLabel";
            this.stopBitsLabel.Size = new System.Drawing.Size(49, 13);
            this.stopBitsLabel.TabIndex = 2;
            this.stopBitsLabel.Text = "Stop Bits";
            // 
            // DataBitsLabel
            // 
            this.DataBitsLabel.AutoSize = true;
            this.DataBitsLabel.Location = new System.Drawing.Point(14, 65);
            this.DataBitsLabel.Name = "DataBitsLabel";
            this.DataBitsLabel.Size = new System.Drawing.Size(50, 13);
            this.DataBitsLabel.TabIndex = 1;
            this.DataBitsLabel.Text = "Data Bits";
            // 
            // dataBitsRadioGroup
            // 
            this.dataBitsRadioGroup.Controls.Add(this.eightDataBitRadioButton);
            this.dataBitsRadioGroup.Controls.Add(this.sevenDataBitRadioButton);
            this.dataBitsRadioGroup.Location = new System.Drawing.Point(75, 47);
            this.dataBitsRadioGroup.Name = "dataBitsRadioGroup";
            this.dataBitsRadioGroup.Size = new System.Drawing.Size(244, 41);
            this.dataBitsRadioGroup.TabIndex = 1;
            this.dataBitsRadioGroup.TabStop = false;
            // 
            // eightDataBitRadioButton
            // 
            this.eightDataBitRadioButton.AutoSize = true;
            this.eightDataBitRadioButton.Location = new System.Drawing.Point(109, 16);
            this.eightDataBitRadioButton.Name = "eightDataBitRadioButton";
            this.eightDataBitRadioButton.Size = new System.Drawing.Size(46, 17);
            this.eightDataBitRadioButton.TabIndex = 1;
            this.eightDataBitRadioButton.TabStop = true;
            this.eightDataBitRadioButton.Text = "8 Bit";
            this.eightDataBitRadioButton.UseVisualStyleBackColor = true;
            this.eightDataBitRadioButton.CheckedChanged += new System.EventHandler(this.OnDataBitRadioButtonCheckedChanged);
            // 
            // sevenDataBitRadioButton
            // 
            this.sevenDataBitRadioButton.AutoSize = true;
            this.sevenDataBitRadioButton.Location = new System.Drawing.Point(23, 16);
            this.sevenDataBitRadioButton.Name = "sevenDataBitRadioButton";
            this.sevenDataBitRadioButton.Size = new System.Drawing.Size(46, 17);
            this.sevenDataBitRadioButton.TabIndex = 0;
            this.sevenDataBitRadioButton.TabStop = true;
            this.sevenDataBitRadioButton.Text = "7 Bit";
            this.sevenDataBitRadioButton.UseVisualStyleBackColor = true;
            this.sevenDataBitRadioButton.CheckedChanged += new System.EventHandler(this.OnDataBitRadioButtonCheckedChanged);
            // 
            // baudRateLabel
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.Location = new System.Drawing.Point(14, 25);
            this.baudRateLabel.Name = "baudRateLabel";
            this.baudRateLabel.Size = new System.Drawing.Size(58, 13);
            this.baudRateLabel.TabIndex = 0;
            this.baudRateLabel.Text = "Baud Rate";
            // 
            // baudRateSelect
            // 
            this.baudRateSelect.FormattingEnabled = true;
            this.baudRateSelect.Location = new System.Drawing.Point(75, 22);
            this.baudRateSelect.Name = "baudRateSelect";
            this.baudRateSelect.Size = new System.Drawing.Size(120, 21);
            this.baudRateSelect.TabIndex = 0;
            this.baudRateSelect.SelectedIndexChanged += new System.EventHandler(this.OnBaudRateSelectionChanged);
            // 
            // serialPortsGroupBox
            // 
            this.serialPortsGroupBox.Controls.Add(this.selectedPortLabel);
            this.serialPortsGroupBox.Controls.Add(this.selectedPortSelect);
            this.serialPortsGroupBox.Location = new System.Drawing.Point(3, 6);
            this.serialPortsGroupBox.Name = "serialPortsGroupBox";
            this.serialPortsGroupBox.Size = new System.Drawing.Size(597, 52);
            this.serialPortsGroupBox.TabIndex = 0;
            this.serialPortsGroupBox.TabStop = false;
            this.serialPortsGroupBox.Text = "Serial devices";
            // 
            // selectedPortLabel
            // 
            this.selectedPortLabel.AutoSize = true;
            this.selectedPortLabel.Location = new System.Drawing.Point(14, 22);
            this.selectedPortLabel.Name = "selectedPortLabel";
            this.selectedPortLabel.Size = new System.Drawing.Size(49, 13);
            this.selectedPortLabel.TabIndex = 0;
            this.selectedPortLabel.Text = "Selected";
            // 
            // selectedPortSelect
            // 
            this.selectedPortSelect.FormattingEnabled = true;
            this.selectedPortSelect.Location = new System.Drawing.Point(75, 19);
            this.selectedPortSelect.Name = "selectedPortSelect";
            this.selectedPortSelect.Size = new System.Drawing.Size(120, 21);
            this.selectedPortSelect.TabIndex = 1;
            this.selectedPortSelect.SelectedIndexChanged += new System.EventHandler(this.OnSelectedPortSelectionChanged);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(551, 301);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(470, 301);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // defaultSettingsBtn
            // 
            this.defaultSettingsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.defaultSettingsBtn.Location = new System.Drawing.Point(304, 301);
            this.defaultSettingsBtn.Name = "defaultSettingsBtn";
            this.defaultSettingsBtn.Size = new System.Drawing.Size(160, 23);
            this.defaultSettingsBtn.TabIndex = 3;
            this.defaultSettingsBtn.Text = "Default Settings";
            this.defaultSettingsBtn.UseVisualStyleBackColor = true;
            this.defaultSettingsBtn.Click += new System.EventHandler(this.OnDefaultSettingsBtnClick);
            // 
            // CommunicationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(634, 336);
            this.Controls.Add(this.defaultSettingsBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.CommunicationTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CommunicationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication Properties";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.OnCommunicationDialogLoad);
            this.CommunicationTabControl.ResumeLayout(false);
            this.propertiesTabPage.ResumeLayout(false);
            this.serialSettingsGroupBox.ResumeLayout(false);
            this.serialSettingsGroupBox.PerformLayout();
            this.parityRadioGroupBox.ResumeLayout(false);
            this.parityRadioGroupBox.PerformLayout();
            this.stopBitsRadioGroupBox.ResumeLayout(false);
            this.stopBitsRadioGroupBox.PerformLayout();
            this.dataBitsRadioGroup.ResumeLayout(false);
            this.dataBitsRadioGroup.PerformLayout();
            this.serialPortsGroupBox.ResumeLayout(false);
            this.serialPortsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose passes straight to
        /// the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl CommunicationTabControl;
        private System.Windows.Forms.TabPage propertiesTabPage;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button defaultSettingsBtn;
        private System.Windows.Forms.GroupBox serialPortsGroupBox;
        private System.Windows.Forms.Label selectedPortLabel;
        private System.Windows.Forms.ComboBox selectedPortSelect;
        private System.Windows.Forms.GroupBox serialSettingsGroupBox;
        private System.Windows.Forms.ComboBox baudRateSelect;
        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.GroupBox dataBitsRadioGroup;
        private System.Windows.Forms.Label DataBitsLabel;
        private System.Windows.Forms.Label parityLabel;
        private System.Windows.Forms.Label stopBitsLabel;
        private System.Windows.Forms.GroupBox parityRadioGroupBox;
        private System.Windows.Forms.GroupBox stopBitsRadioGroupBox;
        private System.Windows.Forms.RadioButton sevenDataBitRadioButton;
        private System.Windows.Forms.RadioButton eightDataBitRadioButton;
        private System.Windows.Forms.RadioButton oneStopBitRadioButton;
        private System.Windows.Forms.RadioButton twoStopBitRadioButton;
        private System.Windows.Forms.RadioButton oddParityRadioButton;
        private System.Windows.Forms.RadioButton evenParityRadioButton;
        private System.Windows.Forms.RadioButton noneParityRadioButton;
    }
}
