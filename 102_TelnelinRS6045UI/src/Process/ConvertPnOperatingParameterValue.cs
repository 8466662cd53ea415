/*
 * Derives one colour, one display state and one blink interval from a group of three LEDs in the
 * PN operating-parameter response, so the UI can show the whole group as a single LED. The colour
 * comes from the on/off pattern of LED1..LED3, the state from the highest-priority state among the
 * three, and the interval from the first of them that is blinking. The private helpers map one
 * LED's telegram state to a display state or to half of the telegram's matching cycle time, which
 * the public methods combine.
 */
using Telnelin.RS6045.Telegrams;
using System.Drawing;

namespace Telnelin.RS6045UI.Process
{
    public class ConvertPnOperatingParameterValue
    {
        #region Konvertierung von Werten vom Geraet
        /// <summary>
        /// A null group is shown as white; all other cases are decided by which of the three LEDs
        /// isLedActive reports as active.
        /// </summary>
        public static Color DetermineLedColor(TelePnOperatingParameterRes.CLedGroup ledGroup)
        {
            if (ledGroup == null)
            {
                return Color.White;
            }

            // No LED active: white.
            if (! ledGroup.isLedActive(ledGroup.LED1) &&
                ! ledGroup.isLedActive(ledGroup.LED2) &&
                ! ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.White;
            }
            // Only LED3 active gives orange; only LED2 gives red; LED2 and LED3 together give the
            // mixed orange-yellow (255, 200, 0).
            if (!ledGroup.isLedActive(ledGroup.LED1) &&
                !ledGroup.isLedActive(ledGroup.LED2) &&
                ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.Orange;
            }
            if (!ledGroup.isLedActive(ledGroup.LED1) &&
                ledGroup.isLedActive(ledGroup.LED2) &&
                !ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.Red;
            }
            if (!ledGroup.isLedActive(ledGroup.LED1) &&
                ledGroup.isLedActive(ledGroup.LED2) &&
                ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.FromArgb(255, 200, 0);
            }

            // With LED1 active: alone green, with LED3 yellow, with LED2 orange, and all three
            // together also yellow, so LED1+LED3 and LED1+LED2+LED3 look the same.
            if (ledGroup.isLedActive(ledGroup.LED1) &&
                !ledGroup.isLedActive(ledGroup.LED2) &&
                !ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.FromArgb(0, 255, 0);
            }
            if (ledGroup.isLedActive(ledGroup.LED1) &&
                !ledGroup.isLedActive(ledGroup.LED2) &&
                ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.FromArgb(255, 255, 0);
            }

            if (ledGroup.isLedActive(ledGroup.LED1) &&
                ledGroup.isLedActive(ledGroup.LED2) &&
                !ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.Orange;
            }
            if (ledGroup.isLedActive(ledGroup.LED1) &&
                ledGroup.isLedActive(ledGroup.LED2) &&
                ledGroup.isLedActive(ledGroup.LED3))
            {
                return Color.FromArgb(255, 255, 0);
            }

            return Color.White;
        }

        /// <summary>
        /// Each LED is mapped separately, then the group takes the strongest state: any Blinking
        /// wins over any On, which wins over Off. Example: LED1 On, LED2 BlinkCycle2T, LED3 Off
        /// gives Blinking.
        /// </summary>
        public static LedCtrl.eLedState DetermineLedState(TelePnOperatingParameterRes.CLedGroup ledGroup)
        {
            LedCtrl.eLedState state1 = getLedState(ledGroup.LED1);
            LedCtrl.eLedState state2 = getLedState(ledGroup.LED2);
            LedCtrl.eLedState state3 = getLedState(ledGroup.LED3);
            // Blinken?
            if (state1 == LedCtrl.eLedState.Blinking ||
                state2 == LedCtrl.eLedState.Blinking ||
                state3 == LedCtrl.eLedState.Blinking)
            {
                return LedCtrl.eLedState.Blinking;
            }
            // Leuchten?
            if (state1 == LedCtrl.eLedState.On ||
                state2 == LedCtrl.eLedState.On ||
                state3 == LedCtrl.eLedState.On)
            {
                return LedCtrl.eLedState.On;
            }
            return LedCtrl.eLedState.Off;
        }

        /// <summary>
        /// Same mapping as in the non-PN converter; values outside the six listed states are
        /// treated as Off.
        /// </summary>
        static private LedCtrl.eLedState getLedState(TelePnOperatingParameterRes.CLedGroup.eLedState eState)
        {
            switch (eState)
            {
                case TelePnOperatingParameterRes.CLedGroup.eLedState.Off: return LedCtrl.eLedState.Off;
                case TelePnOperatingParameterRes.CLedGroup.eLedState.On: return LedCtrl.eLedState.On;
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle0T:
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle1T:
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle2T:
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle3T:
                    return LedCtrl.eLedState.Blinking;
                default: return LedCtrl.eLedState.Off;
            }
        }

        /// <summary>
        /// LEDs are checked in order LED1, LED2, LED3 and the first non-zero interval is returned,
        /// so if LED1 blinks with cycle 0 and LED3 with cycle 3, LED1's half cycle wins. An LED
        /// that is On or Off yields 0 and is skipped; so is a blinking LED whose cycle time is
        /// below 2, because half of it truncates to 0.
        /// </summary>
        public static int DetermineBlinkInterval(TelePnOperatingParameterRes.CLedGroup ledGroup, TelePnOperatingParameterRes tele)
        {
            // Blinken?
            int blinkInterval = 0;
            blinkInterval = getLedBlinkInterval(ledGroup.LED1, tele);
            if (blinkInterval != 0)
            {
                return blinkInterval;
            }
            blinkInterval = getLedBlinkInterval(ledGroup.LED2, tele);
            if (blinkInterval != 0)
            {
                return blinkInterval;
            }
            blinkInterval = getLedBlinkInterval(ledGroup.LED3, tele);
            if (blinkInterval != 0)
            {
                return blinkInterval;
            }
            return 0;
        }

        /// <summary>
        /// Returns half of the telegram's cycle time for the given blink cycle, e.g. LedCycleTime1
        /// = 800 gives 400; non-blinking states give 0.
        /// </summary>
        static private int getLedBlinkInterval(TelePnOperatingParameterRes.CLedGroup.eLedState eState, TelePnOperatingParameterRes tele)
        {
            switch (eState)
            {
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle0T: return (int)(tele.Content.LedCycleTime0 / 2);
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle1T: return (int)(tele.Content.LedCycleTime1 / 2);
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle2T: return (int)(tele.Content.LedCycleTime2 / 2);
                case TelePnOperatingParameterRes.CLedGroup.eLedState.BlinkCycle3T: return (int)(tele.Content.LedCycleTime3 / 2);
                default: return 0;
            }
        }
        #endregion
    }
}
