/*
 * Simulates a device front panel with two DIP switches, a four-digit seven-segment display and
 * fourteen LEDs. Each public property stores its value in a backing field and then calls
 * UpdateState, which repaints every indicator from all stored fields at once. Power gates the
 * whole panel: while it is false the indicators read blank or off, but the other stored values are
 * kept and appear as soon as Power is set true. Setters change child controls directly, so they
 * must be called on the control's UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alrotra.Ui.Technical;
using Alrotra.Ui.Technical.Led;


namespace Alrotra.MC6040UI.Diagnosis
{
    public partial class VirtualDeviceCtrl : DeviceControl
    {
        private int m_ValDip1;
        /// <summary>
        /// This value reaches the first DIP switch only while Power is true; otherwise the switch
        /// shows 0.
        /// </summary>
        public int Dip1
        {
            get { return m_ValDip1; }
            set
            {
                m_ValDip1 = value;
                UpdateState();
            }
        }

        private int m_ValDip2;
        public int Dip2
        {
            get { return m_ValDip2; }
            set
            {
                m_ValDip2 = value;
                UpdateState();
            }
        }

        private bool m_ValPower;
        /// <summary>
        /// Power is the master switch. Setting it re-renders the whole panel, lighting indicators
        /// from the stored values when true and clearing them when false.
        /// </summary>
        public bool Power
        {
            get { return m_ValPower; }
            set
            {
                m_ValPower = value;
                UpdateState();
            }
        }

        private bool m_ValWa;
        public bool Wa
        {
            get { return m_ValWa; }
            set
            {
                m_ValWa = value;
                UpdateState();
            }
        }


        private bool m_ValOssd;
        /// <summary>
        /// Unlike the other LEDs, this one is lit whenever Power is on and shows its state by
        /// color: true gives lime and false gives red.
        /// </summary>
        public bool Ossd
        {
            get { return m_ValOssd; }
            set
            {
                m_ValOssd = value;
                UpdateState();
            }
        }


        private bool m_ValError;
        public bool Error
        {
            get { return m_ValError; }
            set
            {
                m_ValError = value;
                UpdateState();
            }
        }


        private string m_ValDisplay;
        /// <summary>
        /// Display must stay non-null while Power is true, because UpdateState calls Trim on it.
        /// The constructor starts it as an empty string, which matches this default.
        /// </summary>
        [DefaultValue("")]
        public string Display
        {
            get { return m_ValDisplay; }
            set
            {
                m_ValDisplay = value;
                UpdateState();
            }
        }



        private bool m_ValSensor1;
        public bool Sensor1
        {
            get { return m_ValSensor1; }
            set
            {
                m_ValSensor1 = value;
                UpdateState();
            }
        }

        private bool m_ValBwsOssd;
        public bool BwsOssd
        {
            get { return m_ValBwsOssd; }
            set
            {
                m_ValBwsOssd = value;
                UpdateState();
            }
        }



        private bool m_ValMutingEnable;
        public bool MutingEnable
        {
            get { return m_ValMutingEnable; }
            set
            {
                m_ValMutingEnable = value;
                UpdateState();
            }
        }

        private bool m_ValMuting;
        public bool Muting
        {
            get { return m_ValMuting; }
            set
            {
                m_ValMuting = value;
                UpdateState();
            }
        }



        /// <summary>
        /// These are the backing fields for Ms1 to Ms4, Ready and Reset. Like the others, they
        /// reach the screen only through UpdateState.
        /// </summary>
        private bool m_ValReset;
        private bool m_ValReady;
        private bool m_ValMs4;
        private bool m_ValMs3;
        private bool m_ValMs2;
        private bool m_ValMs1;

        public bool Ms1
        {
            get { return m_ValMs1; }
            set
            {
                m_ValMs1 = value;
                UpdateState();
            }
        }

        public bool Ms2
        {
            get { return m_ValMs2; }
            set
            {
                m_ValMs2 = value;
                UpdateState();
            }
        }

        public bool Ms3
        {
            get { return m_ValMs3; }
            set
            {
                m_ValMs3 = value;
                UpdateState();
            }
        }

        public bool Ms4
        {
            get { return m_ValMs4; }
            set
            {
                m_ValMs4 = value;
                UpdateState();
            }
        }

        public bool Ready
        {
            get { return m_ValReady; }
            set
            {
                m_ValReady = value;
                UpdateState();
            }
        }

        public bool Reset
        {
            get { return m_ValReset; }
            set
            {
                m_ValReset = value;
                UpdateState();
            }
        }


        /// <summary>
        /// UpdateState is not called here, so the designer's initial look, with LEDs on and the
        /// display reading "E 89", stays until the first property is set.
        /// </summary>
        public VirtualDeviceCtrl()
        {
            m_ValDisplay = String.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// Every indicator is rewritten on each call, whichever property changed. The result
        /// therefore depends only on the current fields, not on the order in which setters ran.
        /// </summary>
        private void UpdateState()
        {
            if (m_ValPower == true)
            {
                this.m_Dip2.Value = this.m_ValDip2;
                this.m_Dip1.Value = this.m_ValDip1;
                m_Power.State = LedCtrl.eLedState.On;
                m_Wa.State = (this.m_ValWa == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Ossd.Color = (this.m_ValOssd == true) ? Color.Lime : Color.Red;
                m_Ossd.State = LedCtrl.eLedState.On;
                m_Error.State = (this.m_ValError == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                // Leading and trailing NUL characters are trimmed, so "E 89\0\0" becomes "E 89".
                // Embedded NULs and spaces are kept.
                m_Display.Value = this.m_ValDisplay.Trim('\0');
                m_Sensor1.State = (this.m_ValSensor1 == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_BwsOssd.State = (this.m_ValBwsOssd == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_MutingEnable.State = (this.m_ValMutingEnable == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Muting.State = (this.m_ValMuting == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Reset.State = (this.m_ValReset == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Ready.State = (this.m_ValReady == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Ms4.State = (this.m_ValMs4 == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Ms3.State = (this.m_ValMs3 == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Ms2.State = (this.m_ValMs2 == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
                m_Ms1.State = (this.m_ValMs1 == true) ? LedCtrl.eLedState.On : LedCtrl.eLedState.Off;
            }
            else
            {
                // Only the displayed controls are cleared; the m_Val fields keep their values. The
                // Ossd LED keeps its last color and is only switched off.
                m_Dip2.Value = m_Dip1.Value = 0;
                m_Power.State = LedCtrl.eLedState.Off;
                m_Wa.State = LedCtrl.eLedState.Off;
                m_Ossd.State = LedCtrl.eLedState.Off;
                m_Error.State = LedCtrl.eLedState.Off;
                m_Display.Value = String.Empty;
                m_Sensor1.State = LedCtrl.eLedState.Off;
                m_BwsOssd.State = LedCtrl.eLedState.Off;
                m_MutingEnable.State = LedCtrl.eLedState.Off;
                m_Muting.State = LedCtrl.eLedState.Off;
                m_Reset.State = LedCtrl.eLedState.Off;
                m_Ready.State = LedCtrl.eLedState.Off;
                m_Ms4.State = LedCtrl.eLedState.Off;
                m_Ms3.State = LedCtrl.eLedState.Off;
                m_Ms2.State = LedCtrl.eLedState.Off;
                m_Ms1.State = LedCtrl.eLedState.Off;
            }
        }

    }
}
