/*
 * Checks that confirming the serial port settings dialog writes the typed port name and baud rate
 * back into the SerialInterface it was given through SerialPortSettings. The form is built, edited
 * and clicked inside UiThread.Run.
 */
using System.Windows.Forms;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.SerialInterface.UI;
using Xunit;
using TestSupport;

namespace Comm.Tests
{
    public class SerialSettingsTests
    {
        /// <summary>The serial settings form stores a typed port (a pty is not listed) and the baud rate in the child's serial interface.</summary>
        [Fact]
        public void SettingsForm_Ok_StoresPortAndBaudRateInTheInterface()
        {
            UiThread.Run(() =>
            {
                SerialInterface serial = new SerialInterface { PortName = "COM1", BaudRate = 9600 };
                using (SerialPortSettingsForm form = new SerialPortSettingsForm(null, null))
                {
                    form.PortNames = new[] { "COM1", "COM2" };
                    form.SerialPortSettings = new SerialPortSettings(serial);
                    form.Show();
                    // The port is typed in rather than picked from PortNames, so a name outside
                    // that list must be kept as entered.
                    form.Controls.Find("m_cboPort", true)[0].Text = "/tmp/comm/host";
                    form.Controls.Find("m_cboBaudRate", true)[0].Text = "19200";
                    ((Button)form.Controls.Find("m_btnOk", true)[0]).PerformClick();
                }
                Assert.Equal("/tmp/comm/host", serial.PortName);
                Assert.Equal(19200, serial.BaudRate);
            });
        }
    }
}
