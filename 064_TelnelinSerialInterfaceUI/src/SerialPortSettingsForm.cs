/*
 * Shows a fixed dialog of six labelled combo boxes that take their values from an
 * ISerialPortSettings object when SerialPortSettings is assigned, and writes them back into that
 * same object when OK is pressed. PortNames only fills the port list. The port and baud boxes are
 * editable and the rest are pick-only, so OkClick checks just the port text and the baud number.
 * If either check fails, OkClick resets the form's DialogResult so the dialog stays open. Values
 * reach the settings object only through OkClick.
 */
namespace Telnelin.SerialInterface.UI
{
    using System;
    using System.Globalization;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Ixmerix.UIControlLibrary.Comm;
    using Telnelin.Services;

    /// <summary>
    /// Dialog that edits the serial settings of a child's connection: port, baud rate, data bits,
    /// parity, stop bits and handshake. The port list offers the local ports (PortNames) but takes
    /// any typed name (a pseudo-terminal is not listed). OK writes the values through
    /// SerialPortSettings into the interface it wraps; Cancel leaves them unchanged.
    /// </summary>
    public class SerialPortSettingsForm : Form
    {
        /// <summary>
        /// These are shown as invariant-culture strings, but the baud box is editable, so any
        /// positive integer typed in also passes OkClick.
        /// </summary>
        private static readonly int[] BaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        /// <summary>
        /// Stored as boxed ints, so SelectedItem finds m_settings.DataBits by value equality; a
        /// setting outside 7 and 8 has no matching item.
        /// </summary>
        private static readonly int[] DataBitValues = { 7, 8 };

        /// <summary>
        /// Editable (DropDown) so a port name that PortNames does not list can still be typed or
        /// shown.
        /// </summary>
        private readonly ComboBox m_cboPort = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Name = "m_cboPort" };
        private readonly ComboBox m_cboBaudRate = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Name = "m_cboBaudRate" };
        /// <summary>
        /// Pick-only boxes: their Text can't be edited, so OkClick reads SelectedItem and skips a
        /// box left without a selection.
        /// </summary>
        private readonly ComboBox m_cboDataBits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "m_cboDataBits" };
        private readonly ComboBox m_cboParity = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "m_cboParity" };
        private readonly ComboBox m_cboStopBits = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "m_cboStopBits" };
        private readonly ComboBox m_cboHandshake = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "m_cboHandshake" };
        /// <summary>
        /// The button assigns OK to the form before its Click handlers run, which lets OkClick
        /// replace it with None to cancel the close.
        /// </summary>
        private readonly Button m_btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Name = "m_btnOk" };
        private readonly Button m_btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Name = "m_btnCancel" };

        /// <summary>
        /// Null until SerialPortSettings is assigned; in that case OkClick still validates but
        /// writes nothing.
        /// </summary>
        private ISerialPortSettings m_settings;

        public SerialPortSettingsForm(Lookup lookup, CultureInfo language)
        {
            Text = "Serial port settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Sized for six 30-pixel rows starting at y 10 and the buttons at y 200.
            ClientSize = new System.Drawing.Size(300, 235);

            foreach (int rate in BaudRates)
                m_cboBaudRate.Items.Add(rate.ToString(CultureInfo.InvariantCulture));
            foreach (int bits in DataBitValues)
                m_cboDataBits.Items.Add(bits);
            // The enum values themselves are the items, so OkClick casts SelectedItem straight
            // back to Parity, StopBits or Handshake.
            m_cboParity.Items.AddRange(new object[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space });
            m_cboStopBits.Items.AddRange(new object[] { StopBits.One, StopBits.OnePointFive, StopBits.Two });
            m_cboHandshake.Items.AddRange(new object[] { Handshake.None, Handshake.XOnXOff, Handshake.RequestToSend, Handshake.RequestToSendXOnXOff });

            AddRow(0, "Port", m_cboPort);
            AddRow(1, "Baud rate", m_cboBaudRate);
            AddRow(2, "Data bits", m_cboDataBits);
            AddRow(3, "Parity", m_cboParity);
            AddRow(4, "Stop bits", m_cboStopBits);
            AddRow(5, "Handshake", m_cboHandshake);

            m_btnOk.SetBounds(120, 200, 80, 26);
            m_btnCancel.SetBounds(210, 200, 80, 26);
            m_btnOk.Click += OkClick;
            Controls.Add(m_btnOk);
            Controls.Add(m_btnCancel);
            AcceptButton = m_btnOk;
            CancelButton = m_btnCancel;
        }

        /// <summary>The port names offered in the port list.</summary>
        public string[] PortNames
        {
            // Write-only; null just leaves the list empty.
            set
            {
                m_cboPort.Items.Clear();
                if (value != null)
                    m_cboPort.Items.AddRange(value);
            }
        }

        /// <summary>The settings edited; the controls show its values when it is set.</summary>
        public ISerialPortSettings SerialPortSettings
        {
            get { return m_settings; }
            set
            {
                m_settings = value;
                if (m_settings == null)
                    return;
                // Set through Text rather than SelectedItem, so a port name missing from the list
                // still appears.
                m_cboPort.Text = Convert.ToString(m_settings.PortName, CultureInfo.InvariantCulture);
                m_cboBaudRate.Text = m_settings.BaudRate.ToString(CultureInfo.InvariantCulture);
                // Each pick-only box is matched by Equals against its items, so only a value that
                // is in the list gets selected.
                m_cboDataBits.SelectedItem = m_settings.DataBits;
                m_cboParity.SelectedItem = m_settings.Parity;
                m_cboStopBits.SelectedItem = m_settings.StopBits;
                m_cboHandshake.SelectedItem = m_settings.Handshake;
            }
        }

        private void AddRow(int row, string label, Control control)
        {
            // AutoSize is off so the fixed 90-pixel width keeps every label the same size.
            Label text = new Label { Text = label, AutoSize = false };
            // The label sits 3 pixels lower than its control; for row 2 the label top is 73 and
            // the combo box top is 70.
            text.SetBounds(10, 13 + row * 30, 90, 20);
            control.SetBounds(110, 10 + row * 30, 180, 21);
            Controls.Add(text);
            Controls.Add(control);
        }

        /// <summary>Writes the values; a port name left empty or a baud rate that is no number keeps the dialog open.</summary>
        private void OkClick(object sender, EventArgs e)
        {
            int baudRate;
            // For example, "9600" parses to 9600 and passes, while "0", "-1", "9.6k" or a blank
            // port name fail and keep the dialog open.
            if (string.IsNullOrEmpty(m_cboPort.Text.Trim())
                || !int.TryParse(m_cboBaudRate.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out baudRate) || baudRate <= 0)
            {
                // None cancels the close that the OK button's DialogResult had started.
                DialogResult = DialogResult.None;
                return;
            }
            if (m_settings != null)
            {
                // The trimmed text is stored, so " COM3 " is saved as "COM3".
                m_settings.PortName = m_cboPort.Text.Trim();
                m_settings.BaudRate = baudRate;
                // A box with no selection keeps the value the settings already held.
                if (m_cboDataBits.SelectedItem != null)
                    m_settings.DataBits = (int)m_cboDataBits.SelectedItem;
                if (m_cboParity.SelectedItem != null)
                    m_settings.Parity = (Parity)m_cboParity.SelectedItem;
                if (m_cboStopBits.SelectedItem != null)
                    m_settings.StopBits = (StopBits)m_cboStopBits.SelectedItem;
                if (m_cboHandshake.SelectedItem != null)
                    m_settings.Handshake = (Handshake)m_cboHandshake.SelectedItem;
            }
        }
    }
}
