/*
 * Translates LED and field-state values reported by the device into WinForms colours, LED display
 * states and blink intervals for the UI. Each method is static and independent: the caller passes
 * one telegram value and gets the matching display value, and LED numbers, states or cycle times
 * outside the cases handled fall back to white, Off or 0.
 */
using System.Drawing;
using Ixmerix.UIControlLibrary;

using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045UI.Process
{
    public class ConvertOperatingParameterValue
    {
        #region Konvertierung von Werten vom Geraet
        public static readonly Color COLOR_STATE_GREEN = Color.FromArgb(0, 210, 0);
        public static readonly Color COLOR_STATE_RED = Color.Red;
        /// <summary>
        /// The undefined state reuses the read-only text box colour from Konstanten, so it looks
        /// like an empty display field.
        /// </summary>
        public static readonly Color COLOR_STATE_UNDEF = Konstanten.colorReadOnlyTextBox;

        public static Color DetermineLedColor(int transmittedLedNo)
        {
            // LED numbers repeat every four, so 1 and 5 give the same blue, 2 and 6 orange, 3 and
            // 7 green, 4 and 8 red; 0, 9 or negative numbers fall to white.
            switch (transmittedLedNo)
            {
                case 1:
                case 5:
                    return Color.FromArgb(100, 100, 255);
                case 2:
                case 6:
                    return Color.Orange;
                case 3:
                case 7:
                    return Color.FromArgb(0, 255, 0);
                case 4:
                case 8:
                    return Color.FromArgb(255, 0, 0);
                default:
                    return Color.White;
            }
        }

        public static LedCtrl.eLedState DetermineLedState(TeleOperatingParameterRes.CLed.eLedState eState)
        {
            // All four blink-cycle variants collapse to a single Blinking state; which cycle was
            // meant is recovered separately by DetermineBlinkInterval.
            switch (eState)
            {
                case TeleOperatingParameterRes.CLed.eLedState.Off: return LedCtrl.eLedState.Off;
                case TeleOperatingParameterRes.CLed.eLedState.On: return LedCtrl.eLedState.On;
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle0T:
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle1T:
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle2T:
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle3T:
                    return LedCtrl.eLedState.Blinking;
                default: return LedCtrl.eLedState.Off;
            }
        }

        public static int DetermineBlinkInterval(TeleOperatingParameterRes.CLed.eLedState eState, TeleOperatingParameterRes tele)
        {
            // The interval is half the matching cycle time, truncated by the int cast, e.g.
            // LedCycleTime2 = 1000 gives 500; Off, On and unknown states give 0.
            switch (eState)
            {
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle0T: return (int)(tele.Content.LedCycleTime0 / 2);
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle1T: return (int)(tele.Content.LedCycleTime1 / 2);
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle2T: return (int)(tele.Content.LedCycleTime2 / 2);
                case TeleOperatingParameterRes.CLed.eLedState.BlinkCycle3T: return (int)(tele.Content.LedCycleTime3 / 2);
                default: return 0;
            }
        }

        public static Color DetermineFieldStateColor(bool free)
        {
            // True (free) shows green and false shows red.
            if (free)
            {
                return COLOR_STATE_GREEN;
            }
            else
            {
                return COLOR_STATE_RED;
            }
        }
        #endregion
    }
}
