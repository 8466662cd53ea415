/*
 * A dialog that edits the serial settings of one device's LeStdComConfig. The constructor builds
 * the controls, then InitControls fills the port and baud lists and stores in each radio button's
 * Tag the value it stands for. When the form loads, the SerialInterface taken from StdComConfig is
 * copied into the controls. From then on, every change handler writes its value straight into that
 * interface object and sets IsDirty. StdComConfig must therefore be assigned before the dialog is
 * shown, because the Load handler is the only place that reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telnelin.Services;
using Alrotra.StdProtocol.BusInformation;

namespace Alrotra.CR50.Communication.UI
{

    /// <summary>
    /// Dialog to edit serial communication properties for one device. The dialog
    /// returns the changed <see cref="LeStdComConfig"/> instance 
    /// </summary>
    public class CommunicationDialog : Ixmerix.UIControlLibrary.ExtendedForm
    {
        /// <summary>
        /// Dependency resolver to access logger for exceptions and trace used in main application
        /// </summary>
        readonly Lookup lookup;

        /// <summary>
        /// Standard communication configuration of one device that is manipulated
        /// in this dialog.
        /// </summary>
        LeStdComConfig stdComConfig;

        ComInterface comInterface;

        /// <summary>
        /// Communication interface of the device currently used in the standard communication
        /// configuration. Scanner can only uses one serial interface so this dialog only
        /// handles one serial interface configuration at any time.
        /// </summary>
        SerialInterface serialInterface;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components;

        /// <summary>
        /// These controls are created and wired to their handlers in InitializeComponent. The radio
        /// buttons get their Tag values later, in InitControls, so the handlers can read the
        /// setting from whichever button raised the event.
        /// </summary>
        Button defaultSettingsBtn;
        Button okBtn;
        Button cancelBtn;
        TabControl CommunicationTabControl;
        TabPage propertiesTabPage;
        GroupBox serialSettingsGroupBox;
        GroupBox parityRadioGroupBox;
        RadioButton oddParityRadioButton;
        RadioButton evenParityRadioButton;
        RadioButton noneParityRadioButton;
        GroupBox stopBitsRadioGroupBox;
        RadioButton twoStopBitRadioButton;
        RadioButton oneStopBitRadioButton;
        Label parityLabel;
        Label stopBitsLabel;
        Label DataBitsLabel;
        GroupBox dataBitsRadioGroup;
        RadioButton eightDataBitRadioButton;
        RadioButton sevenDataBitRadioButton;
        Label baudRateLabel;
        ComboBox baudRateSelect;
        GroupBox serialPortsGroupBox;
        Label selectedPortLabel;
        ComboBox selectedPortSelect;

        /// <summary>
        /// Standard constructors that creates a new dialog instance. Use the
        /// <see cref="LeStdComConfig"/> property to pass a standard communication description
        /// to the dialog.
        /// </summary>
        public CommunicationDialog(Lookup lookup)
            : base(lookup)
        {
            this.lookup = lookup;

            InitializeComponent();
            // InitControls fills and tags controls that InitializeComponent creates, so it has to
            // run second.
            InitControls();
        }

        /// <summary>
        /// Standard communication description of one device.
        /// </summary>
        public LeStdComConfig StdComConfig
        {
            get { return stdComConfig; }
            set { stdComConfig = value; }
        }

        public ComInterface ComInterface
        {
            get { return comInterface; }
            set { comInterface = value; }
        }

        /// <summary>
        /// Tracks dialog state. If the user hits OK, the dialog result is 
        /// positive. In that case call this method to see if any data has changed.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Initialize drop down fields
        /// </summary>
        void InitControls()
        {
            // Serial ports
            Dictionary<int, string> ports = new Dictionary<int, string>();
            // Names that cannot be keyed by a number go here and are listed after the numbered
            // ports, in the order the system reports them.
            List<string> otherPorts = new List<string>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                // The first run of digits in the name is the sort key. Names without a usable number,
                // or whose number is already taken, are listed after the numbered ports. A name
                // reported twice is listed once.
                if (ports.ContainsValue(portName) || otherPorts.Contains(portName))
                {
                    continue;
                }
                // The first run of digits becomes the key, for example "COM12" gives "12" and key
                // 12.
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(portName, @"\d+");
                int nr;
                // TryParse fails for a digit run too large for an int, and a second name with the
                // same number (say "COM3" and "TTY3") finds the key taken, so both of those cases
                // go to otherPorts.
                if (match.Success && int.TryParse(match.Value, out nr) && !ports.ContainsKey(nr))
                {
                    ports.Add(nr, portName);
                }
                else
                {
                    otherPorts.Add(portName);
                }
            }

            // Get an ordered list of the serial port numbers
            List<int> orderedPortNumbers = ports.Keys.ToList();
            // The sort is numeric, so COM2 comes before COM10; a plain string sort would put COM10
            // first.
            orderedPortNumbers.Sort();

            // Add the serial ports to the drop down field starting with the smallest numbers
            foreach (int nr in orderedPortNumbers)
            {
                selectedPortSelect.Items.Add(ports[nr]);
            }
            foreach (string portName in otherPorts)
            {
                selectedPortSelect.Items.Add(portName);
            }

            // Fill in the baud rate selection
            foreach (SerialInterfaceBase.eBaudRate baudRate in Enum.GetValues(typeof(SerialInterfaceBase.eBaudRate)))
            {
                // The items are boxed ints, so OnBaudRateSelectionChanged casts SelectedItem back
                // with (int) and UpdateControls selects by int value.
                baudRateSelect.Items.Add((int)baudRate);
            }

            // Fill in the data bits selection
            sevenDataBitRadioButton.Tag = 7;
            // The Tag types (int here, StopBits and Parity below) must match the casts in
            // UpdateControls and the CheckedChanged handlers, because unboxing to a different type
            // throws.
            eightDataBitRadioButton.Tag = 8;

            // Fill in stop bits selection
            oneStopBitRadioButton.Tag = StopBits.One;
            twoStopBitRadioButton.Tag = StopBits.Two;

            // Fill in parity settings
            evenParityRadioButton.Tag = Parity.Even;
            oddParityRadioButton.Tag = Parity.Odd;
            noneParityRadioButton.Tag = Parity.None;
        }

        /// <summary>
        /// Initialize dialog controls with the current contents of the
        /// <see cref="StdComConfig"/>.
        /// </summary>
        void OnCommunicationDialogLoad(object sender, EventArgs e)
        {
            // Check if we have any data to view
            if (stdComConfig != null)
            {
                // Get the current communication interface settings
                serialInterface = stdComConfig.GetInterface<SerialInterface>();
                // UpdateControls runs while serialInterface is already set, so the change handlers
                // fire and write the same values back, setting IsDirty on the way.
                UpdateControls();
            }
            // Resetting IsDirty here, after UpdateControls, wipes out the changes the handlers
            // reported while the controls were being filled, so only user edits count.
            IsDirty = false;
        }

        /// <summary>
        /// Update the dialog controls with the current data values
        /// </summary>
        void UpdateControls()
        {
            if (serialInterface != null)
            {
                selectedPortSelect.SelectedItem = serialInterface.PortName;
                baudRateSelect.SelectedItem = serialInterface.BaudRate;
                // Any data-bit value other than 7 checks the 8-bit button instead. That button's
                // handler then writes 8, so a stored value of, say, 5 becomes 8 when the dialog
                // loads.
                sevenDataBitRadioButton.Checked = serialInterface.DataBits == (int)sevenDataBitRadioButton.Tag;
                eightDataBitRadioButton.Checked = sevenDataBitRadioButton.Checked == false;
                // Any stop-bit value other than Two checks the one-bit button in the same way, and
                // its handler then writes StopBits.One back.
                twoStopBitRadioButton.Checked = serialInterface.StopBits == (StopBits)twoStopBitRadioButton.Tag;
                oneStopBitRadioButton.Checked = twoStopBitRadioButton.Checked == false;
                // Only None, Even and Odd have a button. Any other parity leaves all three
                // unchecked, so no handler fires and the stored value stays unchanged.
                noneParityRadioButton.Checked = serialInterface.Parity == (Parity)noneParityRadioButton.Tag;
                evenParityRadioButton.Checked = serialInterface.Parity == (Parity)evenParityRadioButton.Tag;
                oddParityRadioButton.Checked = serialInterface.Parity == (Parity)oddParityRadioButton.Tag;
            }
        }

        /// <summary>
        /// Reset to default settings that are
        /// BaudRate 9600 bps, Data Bit 8, Stop Bit 1, Parity None
        /// </summary>
        void OnDefaultSettingsBtnClick(object sender, EventArgs e)
        {
            // Without an interface there is nothing to reset, and IsDirty stays as it is.
            if (serialInterface == null)
            {
                return;
            }

            // Set default values
            serialInterface.BaudRate = 9600;
            serialInterface.DataBits = 8;
            serialInterface.StopBits = StopBits.One;
            serialInterface.Parity = Parity.None;

            // And update the controls with new values
            UpdateControls();
            // Set even when every value already matched the defaults, so pressing the button
            // always counts as a change.
            IsDirty = true;
        }

        /// <summary>
        /// Change selected port setting
        /// </summary>
        void OnSelectedPortSelectionChanged(object sender, EventArgs e)
        {
            if (serialInterface != null)
            {
                // The selection is written even when it names the same port as before. Loading the
                // dialog triggers this and sets IsDirty, which the Load handler clears afterwards.
                serialInterface.PortName = (string)selectedPortSelect.SelectedItem;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Change selected baud rate
        /// </summary>
        void OnBaudRateSelectionChanged(object sender, EventArgs e)
        {
            if (serialInterface != null)
            {
                // Unboxes the int added in InitControls. The list holds nothing else, so the cast
                // matches any item that can be selected.
                serialInterface.BaudRate = (int)baudRateSelect.SelectedItem;
                IsDirty = true;
            }
        }

        /// <summary>
        /// Change selected data bits setting
        /// </summary>
        void OnDataBitRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (serialInterface != null)
            {
                RadioButton button = sender as RadioButton;
                // CheckedChanged fires on the button being cleared as well as the one being set.
                // Only the newly checked button writes its Tag, so every choice leads to a single
                // write.
                if (button != null && button.Checked == true)
                {
                    serialInterface.DataBits = (int)button.Tag;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Change selected stop bits setting
        /// </summary>
        void OnStopBitRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (serialInterface != null)
            {
                RadioButton button = sender as RadioButton;
                // Same rule as for the data bits: the one-bit and two-bit buttons share this
                // handler, and only the checked one writes.
                if (button != null && button.Checked == true)
                {
                    serialInterface.StopBits = (StopBits)button.Tag;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Change selected parity setting
        /// </summary>
        void OnParityRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (serialInterface != null)
            {
                RadioButton button = sender as RadioButton;
                // The three parity buttons share this handler. Choosing one raises events on both
                // the old and the new button, and the Checked test keeps only the new one.
                if (button != null && button.Checked == true)
                {
                    serialInterface.Parity = (Parity)button.Tag;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose; a finalizer call skips it and
            // goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        void InitializeComponent()
        {
            this.defaultSettingsBtn = new Button();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.CommunicationTabControl = new TabControl();
            this.propertiesTabPage = new TabPage();
            this.serialSettingsGroupBox = new GroupBox();
            this.parityRadioGroupBox = new GroupBox();
            this.oddParityRadioButton = new RadioButton();
            this.evenParityRadioButton = new RadioButton();
            this.noneParityRadioButton = new RadioButton();
            this.stopBitsRadioGroupBox = new GroupBox();
            this.twoStopBitRadioButton = new RadioButton();
            this.oneStopBitRadioButton = new RadioButton();
            this.parityLabel = new Label();
            this.stopBitsLabel = new Label();
            this.DataBitsLabel = new Label();
            this.dataBitsRadioGroup = new GroupBox();
            this.eightDataBitRadioButton = new RadioButton();
            this.sevenDataBitRadioButton = new RadioButton();
            this.baudRateLabel = new Label();
            this.baudRateSelect = new ComboBox();
            this.serialPortsGroupBox = new GroupBox();
            this.selectedPortLabel = new Label();
            this.selectedPortSelect = new ComboBox();
            this.CommunicationTabControl.SuspendLayout();
            this.propertiesTabPage.SuspendLayout();
            this.serialSettingsGroupBox.SuspendLayout();
            this.parityRadioGroupBox.SuspendLayout();
            this.stopBitsRadioGroupBox.SuspendLayout();
            this.dataBitsRadioGroup.SuspendLayout();
            this.serialPortsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaultSettingsBtn
            // 
            this.defaultSettingsBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.defaultSettingsBtn.Location = new Point(300, 301);
            this.defaultSettingsBtn.Name = "defaultSettingsBtn";
            this.defaultSettingsBtn.Size = new Size(160, 23);
            this.defaultSettingsBtn.TabIndex = 3;
            this.defaultSettingsBtn.Text = "Default Settings";
            this.defaultSettingsBtn.UseVisualStyleBackColor = true;
            this.defaultSettingsBtn.Click += new EventHandler(this.OnDefaultSettingsBtnClick);
            // 
            // okBtn
            // 
            this.okBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(466, 301);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(547, 301);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // CommunicationTabControl
            // 
            this.CommunicationTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CommunicationTabControl.Controls.Add(this.propertiesTabPage);
            this.CommunicationTabControl.Location = new Point(12, 10);
            this.CommunicationTabControl.Name = "CommunicationTabControl";
            this.CommunicationTabControl.SelectedIndex = 0;
            this.CommunicationTabControl.Size = new Size(614, 285);
            this.CommunicationTabControl.TabIndex = 0;
            // 
            // propertiesTabPage
            // 
            this.propertiesTabPage.Controls.Add(this.serialSettingsGroupBox);
            this.propertiesTabPage.Controls.Add(this.serialPortsGroupBox);
            this.propertiesTabPage.Location = new Point(4, 22);
            this.propertiesTabPage.Name = "propertiesTabPage";
            this.propertiesTabPage.Padding = new Padding(3);
            this.propertiesTabPage.Size = new Size(606, 259);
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
            this.serialSettingsGroupBox.Location = new Point(3, 64);
            this.serialSettingsGroupBox.Name = "serialSettingsGroupBox";
            this.serialSettingsGroupBox.Size = new Size(597, 189);
            this.serialSettingsGroupBox.TabIndex = 1;
            this.serialSettingsGroupBox.TabStop = false;
            this.serialSettingsGroupBox.Text = "Settings";
            // 
            // parityRadioGroupBox
            // 
            this.parityRadioGroupBox.Controls.Add(this.oddParityRadioButton);
            this.parityRadioGroupBox.Controls.Add(this.evenParityRadioButton);
            this.parityRadioGroupBox.Controls.Add(this.noneParityRadioButton);
            this.parityRadioGroupBox.Location = new Point(75, 127);
            this.parityRadioGroupBox.Name = "parityRadioGroupBox";
            this.parityRadioGroupBox.Size = new Size(244, 41);
            this.parityRadioGroupBox.TabIndex = 3;
            this.parityRadioGroupBox.TabStop = false;
            // 
            // oddParityRadioButton
            // 
            this.oddParityRadioButton.AutoSize = true;
            this.oddParityRadioButton.Location = new Point(192, 16);
            this.oddParityRadioButton.Name = "oddParityRadioButton";
            this.oddParityRadioButton.Size = new Size(43, 17);
            this.oddParityRadioButton.TabIndex = 2;
            this.oddParityRadioButton.TabStop = true;
            this.oddParityRadioButton.Text = "odd";
            this.oddParityRadioButton.UseVisualStyleBackColor = true;
            this.oddParityRadioButton.CheckedChanged += new EventHandler(this.OnParityRadioButtonCheckedChanged);
            // 
            // evenParityRadioButton
            // 
            this.evenParityRadioButton.AutoSize = true;
            this.evenParityRadioButton.Location = new Point(109, 16);
            this.evenParityRadioButton.Name = "evenParityRadioButton";
            this.evenParityRadioButton.Size = new Size(49, 17);
            this.evenParityRadioButton.TabIndex = 1;
            this.evenParityRadioButton.TabStop = true;
            this.evenParityRadioButton.Text = "even";
            this.evenParityRadioButton.UseVisualStyleBackColor = true;
            this.evenParityRadioButton.CheckedChanged += new EventHandler(this.OnParityRadioButtonCheckedChanged);
            // 
            // noneParityRadioButton
            // 
            this.noneParityRadioButton.AutoSize = true;
            this.noneParityRadioButton.Location = new Point(23, 16);
            this.noneParityRadioButton.Name = "noneParityRadioButton";
            this.noneParityRadioButton.Size = new Size(49, 17);
            this.noneParityRadioButton.TabIndex = 0;
            this.noneParityRadioButton.TabStop = true;
            this.noneParityRadioButton.Text = "none";
            this.noneParityRadioButton.UseVisualStyleBackColor = true;
            this.noneParityRadioButton.CheckedChanged += new EventHandler(this.OnParityRadioButtonCheckedChanged);
            // 
            // stopBitsRadioGroupBox
            // 
            this.stopBitsRadioGroupBox.Controls.Add(this.twoStopBitRadioButton);
            this.stopBitsRadioGroupBox.Controls.Add(this.oneStopBitRadioButton);
            this.stopBitsRadioGroupBox.Location = new Point(75, 87);
            this.stopBitsRadioGroupBox.Name = "stopBitsRadioGroupBox";
            this.stopBitsRadioGroupBox.Size = new Size(244, 41);
            this.stopBitsRadioGroupBox.TabIndex = 2;
            this.stopBitsRadioGroupBox.TabStop = false;
            // 
            // twoStopBitRadioButton
            // 
            this.twoStopBitRadioButton.AutoSize = true;
            this.twoStopBitRadioButton.Location = new Point(109, 16);
            this.twoStopBitRadioButton.Name = "twoStopBitRadioButton";
            this.twoStopBitRadioButton.Size = new Size(46, 17);
            this.twoStopBitRadioButton.TabIndex = 1;
            this.twoStopBitRadioButton.TabStop = true;
            this.twoStopBitRadioButton.Text = "2 Bit";
            this.twoStopBitRadioButton.UseVisualStyleBackColor = true;
            this.twoStopBitRadioButton.CheckedChanged += new EventHandler(this.OnStopBitRadioButtonCheckedChanged);
            // 
            // oneStopBitRadioButton
            // 
            this.oneStopBitRadioButton.AutoSize = true;
            this.oneStopBitRadioButton.Location = new Point(23, 16);
            this.oneStopBitRadioButton.Name = "oneStopBitRadioButton";
            this.oneStopBitRadioButton.Size = new Size(46, 17);
            this.oneStopBitRadioButton.TabIndex = 0;
            this.oneStopBitRadioButton.TabStop = true;
            this.oneStopBitRadioButton.Text = "1 Bit";
            this.oneStopBitRadioButton.UseVisualStyleBackColor = true;
            this.oneStopBitRadioButton.CheckedChanged += new EventHandler(this.OnStopBitRadioButtonCheckedChanged);
            // 
            // parityLabel
            // 
            this.parityLabel.AutoSize = true;
            this.parityLabel.Location = new Point(14, 145);
            this.parityLabel.Name = "parityLabel";
            this.parityLabel.Size = new Size(33, 13);
            this.parityLabel.TabIndex = 3;
            this.parityLabel.Text = "Parity";
            // 
            // stopBitsLabel
            // 
            this.stopBitsLabel.AutoSize = true;
            this.stopBitsLabel.Location = new Point(14, 105);
            this.stopBitsLabel.Name = "stopBitsLabel";
            this.stopBitsLabel.Size = new Size(49, 13);
            this.stopBitsLabel.TabIndex = 2;
            this.stopBitsLabel.Text = "Stop Bits";
            // 
            // DataBitsLabel
            // 
            this.DataBitsLabel.AutoSize = true;
            this.DataBitsLabel.Location = new Point(14, 65);
            this.DataBitsLabel.Name = "DataBitsLabel";
            this.DataBitsLabel.Size = new Size(50, 13);
            this.DataBitsLabel.TabIndex = 1;
            this.DataBitsLabel.Text = "Data Bits";
            // 
            // dataBitsRadioGroup
            // 
            this.dataBitsRadioGroup.Controls.Add(this.eightDataBitRadioButton);
            this.dataBitsRadioGroup.Controls.Add(this.sevenDataBitRadioButton);
            this.dataBitsRadioGroup.Location = new Point(75, 47);
            this.dataBitsRadioGroup.Name = "dataBitsRadioGroup";
            this.dataBitsRadioGroup.Size = new Size(244, 41);
            this.dataBitsRadioGroup.TabIndex = 1;
            this.dataBitsRadioGroup.TabStop = false;
            // 
            // eightDataBitRadioButton
            // 
            this.eightDataBitRadioButton.AutoSize = true;
            this.eightDataBitRadioButton.Location = new Point(109, 16);
            this.eightDataBitRadioButton.Name = "eightDataBitRadioButton";
            this.eightDataBitRadioButton.Size = new Size(46, 17);
            this.eightDataBitRadioButton.TabIndex = 1;
            this.eightDataBitRadioButton.TabStop = true;
            this.eightDataBitRadioButton.Text = "8 Bit";
            this.eightDataBitRadioButton.UseVisualStyleBackColor = true;
            this.eightDataBitRadioButton.CheckedChanged += new EventHandler(this.OnDataBitRadioButtonCheckedChanged);
            // 
            // sevenDataBitRadioButton
            // 
            this.sevenDataBitRadioButton.AutoSize = true;
            this.sevenDataBitRadioButton.Location = new Point(23, 16);
            this.sevenDataBitRadioButton.Name = "sevenDataBitRadioButton";
            this.sevenDataBitRadioButton.Size = new Size(46, 17);
            this.sevenDataBitRadioButton.TabIndex = 0;
            this.sevenDataBitRadioButton.TabStop = true;
            this.sevenDataBitRadioButton.Text = "7 Bit";
            this.sevenDataBitRadioButton.UseVisualStyleBackColor = true;
            this.sevenDataBitRadioButton.CheckedChanged += new EventHandler(this.OnDataBitRadioButtonCheckedChanged);
            // 
            // baudRateLabel
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.Location = new Point(14, 25);
            this.baudRateLabel.Name = "baudRateLabel";
            this.baudRateLabel.Size = new Size(58, 13);
            this.baudRateLabel.TabIndex = 0;
            this.baudRateLabel.Text = "Baud Rate";
            // 
            // baudRateSelect
            // 
            this.baudRateSelect.FormattingEnabled = true;
            this.baudRateSelect.Location = new Point(75, 22);
            this.baudRateSelect.Name = "baudRateSelect";
            this.baudRateSelect.Size = new Size(120, 21);
            this.baudRateSelect.TabIndex = 0;
            this.baudRateSelect.SelectedIndexChanged += new EventHandler(this.OnBaudRateSelectionChanged);
            // 
            // serialPortsGroupBox
            // 
            this.serialPortsGroupBox.Controls.Add(this.selectedPortLabel);
            this.serialPortsGroupBox.Controls.Add(this.selectedPortSelect);
            this.serialPortsGroupBox.Location = new Point(3, 6);
            this.serialPortsGroupBox.Name = "serialPortsGroupBox";
            this.serialPortsGroupBox.Size = new Size(597, 52);
            this.serialPortsGroupBox.TabIndex = 0;
            this.serialPortsGroupBox.TabStop = false;
            this.serialPortsGroupBox.Text = "Serial devices";
            // 
            // selectedPortLabel
            // 
            this.selectedPortLabel.AutoSize = true;
            this.selectedPortLabel.Location = new Point(14, 22);
            this.selectedPortLabel.Name = "selectedPortLabel";
            this.selectedPortLabel.Size = new Size(49, 13);
            this.selectedPortLabel.TabIndex = 0;
            this.selectedPortLabel.Text = "Selected";
            // 
            // selectedPortSelect
            // 
            this.selectedPortSelect.FormattingEnabled = true;
            this.selectedPortSelect.Location = new Point(75, 19);
            this.selectedPortSelect.Name = "selectedPortSelect";
            this.selectedPortSelect.Size = new Size(120, 21);
            this.selectedPortSelect.TabIndex = 1;
            this.selectedPortSelect.SelectedIndexChanged += new EventHandler(this.OnSelectedPortSelectionChanged);
            // 
            // CommunicationDialog
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(634, 336);
            this.Controls.Add(this.CommunicationTabControl);
            this.Controls.Add(this.defaultSettingsBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CommunicationDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Communication Properties";
            this.TopMost = true;
            this.Load += new EventHandler(this.OnCommunicationDialogLoad);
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
    }
}
