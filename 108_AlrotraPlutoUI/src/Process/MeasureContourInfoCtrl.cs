/*
 * A WinForms panel that shows a device's process state: the selected field text, an error number
 * and description, colored state boxes and five LEDs. ShowInfoData takes an operating-parameter
 * response, turns its state image into display values through GetRelevantProcessInfoValues and
 * writes them into the text boxes. It then sets each LED's on-color, off-color, blink interval and
 * state. LEDs 1, 4 and 5 each read one of two telegram LED fields, depending on which on-color was
 * chosen. ResetDisplay clears the texts, sets the state boxes to the undefined color and switches
 * every LED off.
 */
using System;
using System.Text;
using Alrotra.Telegrams.RS.Base;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.PlutoUI.Properties;
using Telnelin.Xml;
using System.Drawing;

using Alrotra.Telegrams.RS.Pluto;
using Telnelin.Services;
using System.Windows.Forms;


namespace Alrotra.PlutoUI.Process
{
    using Alrotra.Ui.Technical.Led;
    public partial class MeasureContourInfoCtrl : ProcessInfoBaseCtrl, IProcessInfoBaseCtrl
    {
        /// <summary>
        /// Width of the selected-field box after layout and language setup. FillDisplayData widens
        /// that box for long text but never makes it narrower than this width.
        /// </summary>
        private Int32 m_defaultCtrlWidth;

        public MeasureContourInfoCtrl(Lookup lookup)
            : base(lookup)
        {
            InitializeComponent();

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }
            // Read after InitializeComponent and the language switch, so it holds the width that
            // the resources produced.
            m_defaultCtrlWidth = m_txtSelectedFt.Width;
        }

        /// <summary>
        /// Show the header text
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The header is set again each time the control becomes visible, so it follows the
            // current language.
            if (Visible)
            {
                ShowHeaderText();
            }
        }

        public void InitDisplay()
        {
        }
        
        private void ShowHeaderText()
        {
            // The header changes only when the direct parent is a DtmColumn; under any other
            // parent nothing happens.
            Ixmerix.UIControlLibrary.DtmColumn dtmColumn = this.Parent as Ixmerix.UIControlLibrary.DtmColumn;
            if (dtmColumn != null)
                dtmColumn.Header.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("SensorDisplay", m_cultureSwitcher.Language);
        }

        
        /// <summary>
        /// Show the info data
        /// </summary>
        public void ShowInfoData(TeleOperatingParameterRes data)
        {
        
            // Text and colors are filled before the LEDs are touched, so the state boxes update
            // even when no LED changes.
            ProcessInfoValues values = GetRelevantProcessInfoValues(data.Content.StateImage);
            FillDisplayData(values);

            // Set when any LED's new state differs from its current one; this decides whether all
            // LEDs are first switched off.
            bool blinkUpdatePossible = false;
            // Current states are saved before any LED property is changed, so each comparison
            // below is made against the state shown before this update.
            LedCtrl.eLedState led1ActualState = ledCtrl1.State;
            LedCtrl.eLedState led2ActualState = ledCtrl2.State;
            LedCtrl.eLedState led3ActualState = ledCtrl3.State;
            LedCtrl.eLedState led4ActualState = ledCtrl4.State;
            LedCtrl.eLedState led5ActualState = ledCtrl5.State;


            // Index 1 selects LED 1's colors. The branch below reads LED1G when the on-color is
            // green and LED1R in every other case.
            ledCtrl1.Color = ConvertOperatingParameterValue.DetermineLedColorOn(data, 1);
            ledCtrl1.SpecialOffColor = ConvertOperatingParameterValue.DetermineLedColorOff(data, 1);
            // Two leds are one led depending on red and green color
            if (ledCtrl1.Color == ConvertOperatingParameterValue.COLOR_STATE_GREEN)
            {
                ledCtrl1.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED1G.State, data);
                LedCtrl.eLedState led1newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED1G.State);
                if (led1ActualState != led1newState) blinkUpdatePossible = true;
                led1ActualState = led1newState;
            }
            else
            {
                ledCtrl1.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED1R.State, data);
                LedCtrl.eLedState led1newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED1R.State);
                if (led1ActualState != led1newState) blinkUpdatePossible = true;
                led1ActualState = led1newState;
            }

            // LED 2 and LED 3 each map to a single telegram LED field, so they need no color
            // branch.
            ledCtrl2.Color = ConvertOperatingParameterValue.DetermineLedColorOn(data, 2);
            ledCtrl2.SpecialOffColor = ConvertOperatingParameterValue.DetermineLedColorOff(data, 2);
            ledCtrl2.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED2.State, data);
            LedCtrl.eLedState led2newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED2.State);
            if (led2ActualState != led2newState) blinkUpdatePossible = true;
            led2ActualState = led2newState;

            ledCtrl3.Color = ConvertOperatingParameterValue.DetermineLedColorOn(data, 3);
            ledCtrl3.SpecialOffColor = ConvertOperatingParameterValue.DetermineLedColorOff(data, 3);
            ledCtrl3.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED3.State, data);
            LedCtrl.eLedState led3newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED3.State);
            if (led3ActualState != led3newState) blinkUpdatePossible = true;
            led3ActualState = led3newState;

            // LED 4 reads LED4B when its on-color is blue and LED4G in every other case.
            ledCtrl4.Color = ConvertOperatingParameterValue.DetermineLedColorOn(data, 4);
            ledCtrl4.SpecialOffColor = ConvertOperatingParameterValue.DetermineLedColorOff(data, 4);
            if (ledCtrl4.Color == ConvertOperatingParameterValue.COLOR_STATE_BLUE)
            {
                ledCtrl4.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED4B.State, data);
                LedCtrl.eLedState led4newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED4B.State);
                if (led4ActualState != led4newState) blinkUpdatePossible = true;
                led4ActualState = led4newState;
            }
            else
            {
                ledCtrl4.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED4G.State, data);
                LedCtrl.eLedState led4newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED4G.State);
                if (led4ActualState != led4newState) blinkUpdatePossible = true;
                led4ActualState = led4newState;
            }

            // LED 5 reads LED5Y when its on-color is yellow and LED5G in every other case.
            ledCtrl5.Color = ConvertOperatingParameterValue.DetermineLedColorOn(data, 5);
            ledCtrl5.SpecialOffColor = ConvertOperatingParameterValue.DetermineLedColorOff(data, 5);
            // Two leds are one led depending on yellow and green color
            if (ledCtrl5.Color == ConvertOperatingParameterValue.COLOR_STATE_YELLOW)
            {
                ledCtrl5.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED5Y.State, data);
                LedCtrl.eLedState led5newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED5Y.State);
                if (led5ActualState != led5newState) blinkUpdatePossible = true;
                led5ActualState = led5newState;
            }
            else
            {
                ledCtrl5.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(data.Content.LED5G.State, data);
                LedCtrl.eLedState led5newState = ConvertOperatingParameterValue.DetermineLedState(data.Content.LED5G.State);
                if (led5ActualState != led5newState) blinkUpdatePossible = true;
                led5ActualState = led5newState;
            }

            // Example: if only LED 2 goes from Off to a blinking state, all five LEDs are set Off
            // first and then each gets its new state. Even unchanged LEDs pass through Off this
            // way. If no state changed, the LEDs are not switched off.
            if (blinkUpdatePossible)
                TurnLedsOff();
            // States are assigned last, after the colors and blink intervals are already in place.
            ledCtrl1.State = led1ActualState;
            ledCtrl2.State = led2ActualState;
            ledCtrl3.State = led3ActualState;
            ledCtrl4.State = led4ActualState;
            ledCtrl5.State = led5ActualState;
        }
        
        private void TurnLedsOff()
        {
            ledCtrl1.State = LedCtrl.eLedState.Off;
            ledCtrl2.State = LedCtrl.eLedState.Off;
            ledCtrl3.State = LedCtrl.eLedState.Off;
            ledCtrl4.State = LedCtrl.eLedState.Off;
            ledCtrl5.State = LedCtrl.eLedState.Off;
        }


        /// <summary>
        /// Clears three texts, sets six state boxes to the undefined color and switches the LEDs
        /// off. The selected-field box keeps its back color and its current width.
        /// </summary>
        public void ResetDisplay()
        {
            m_txtSelectedFt.Text = String.Empty;
            m_txtErrorState.Text = String.Empty;

            m_txtRichError.Text = String.Empty;
            
            m_txtSfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtWfState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtWf2State.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;

            m_txtOssdState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtResInterlockState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;
            m_txtErrorState.BackColor = ConvertOperatingParameterValue.COLOR_STATE_UNDEF;

            TurnLedsOff();
        }

        private void FillDisplayData(ProcessInfoValues values)
        {
            // Example: with a default width of 120, text that measures 180 makes the box 180 wide,
            // and text that measures 90 leaves it at 120. A later short text shrinks the box back
            // to the default width.
            Int32 newWidth = TextRenderer.MeasureText(values.SelectedFpText, m_txtSelectedFt.Font).Width;
            if (newWidth < m_defaultCtrlWidth)
                newWidth = m_defaultCtrlWidth;
            m_txtSelectedFt.Width = newWidth;

            m_txtSelectedFt.Text = values.SelectedFpText;
            m_txtErrorState.Text = values.ErrorNumberText;
           
            // The rich box is only rewritten when the description differs, so the same text is not
            // reassigned on every update.
            if (values.ErrorDescription != m_txtRichError.Text)
                m_txtRichError.Text = values.ErrorDescription;

            // The same fixed grey that the designer gives the rich error box.
            m_txtSelectedFt.BackColor = Color.FromArgb(210,210,210);
            m_txtSfState.BackColor = values.PfColor;
            m_txtWfState.BackColor = values.Wf1Color;
            m_txtWf2State.BackColor = values.Wf2Color;

            // Every color comes from the values built from the state image; ResetDisplay later
            // replaces them with the undefined color.
            m_txtOssdState.BackColor = values.OssdColor;
            m_txtResInterlockState.BackColor = values.ResInterlockColor;
            m_txtErrorState.BackColor = values.ErrorColor;
        }

        /// <summary>
        /// Attached in the designer to the Enter event of the read-only state boxes and the
        /// selected-field box. It hands focus to the selected-field label.
        /// </summary>
        private void TextBox_Enter(object sender, EventArgs e)
        {
            m_lblSelectedFt.Focus();
        }
    }
}
