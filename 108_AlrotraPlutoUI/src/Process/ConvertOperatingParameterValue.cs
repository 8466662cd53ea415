using System;
using System.Drawing;

using Alrotra.Telegrams.RS.Pluto;



namespace Alrotra.PlutoUI.Process
{
    using Alrotra.Ui.Technical.Led;
    // Konvertiert die Byte-Werte in Werte für die Belegung der GUI-Elemente
    public class ConvertOperatingParameterValue
    {
        #region public static members

        /// <summary>
        /// The "_OFF" colours below are the dimmed phase of the same LED. A blinking LED alternates
        /// between the DetermineLedColorOn and DetermineLedColorOff results.
        /// </summary>
        public readonly static Color COLOR_STATE_RED            = Color.Red;
        public readonly static Color COLOR_STATE_GREEN          = Color.FromArgb(0, 255, 0);
        public readonly static Color COLOR_STATE_BLUE           = Color.FromArgb(100, 100, 255);
        public readonly static Color COLOR_STATE_YELLOW         = Color.Yellow;
        public readonly static Color COLOR_STATE_GREEN_YELLOW   = Color.GreenYellow;
        public readonly static Color COLOR_STATE_WHITE          = Color.White;
        public readonly static Color COLOR_STATE_GRAY           = Color.LightGray;
        public readonly static Color COLOR_STATE_RED_OFF        = Color.FromArgb(85, 0, 0);
        public readonly static Color COLOR_STATE_YELLOW_OFF     = Color.FromArgb(85, 85, 0);
        public readonly static Color COLOR_STATE_BLUE_OFF       = Color.FromArgb(0, 0, 85);
        public readonly static Color COLOR_STATE_GREEN_OFF      = Color.FromArgb(0, 85, 0);

        /// <summary>
        /// This green is darker than COLOR_STATE_GREEN and is used only for the free field state.
        /// </summary>
        public readonly static Color COLOR_FIELD_STATE_GREEN    = Color.FromArgb(0, 210, 0);

        /// <summary>
        /// Comes from the UI control library, so it follows the disabled text box colour used
        /// there.
        /// </summary>
        public readonly static Color COLOR_STATE_UNDEF          = Ixmerix.UIControlLibrary.Konstanten.colorTextBoxDisabled;

        /// <summary>
        /// Placeholder text for "no error".
        /// </summary>
        public readonly static string NO_ERROR_STATE            = "---";
        #endregion

        public ConvertOperatingParameterValue() { }


        #region public static functions

        /// <summary>
        /// Rückgabe der Farbe für den eingeschalteten Zustand der Plutoanzeige
        /// aus den von PLC übertragenen Plutodaten
        /// </summary>
        /// <param name="data">TeleOperatingParameterRes</param>
        /// <param name="transmittedLedNo">die von PLC gelieferte Led Bezeichnung</param>
        /// <returns>liefert die Anzeigefarbe</returns>
        public static Color DetermineLedColorOn(TeleOperatingParameterRes data, int transmittedLedNo)
        {
            // LED numbers 1 to 5 are the numbers sent by the controller. Any other number falls
            // through to plain white.
            switch (transmittedLedNo)
            {
                // LED 1 is treated as bicolour: red while the green element is off, otherwise
                // green.
                case 1:
                    if (DetermineLedState(data.Content.LED1G.State) == LedCtrl.eLedState.Off)
                        return COLOR_STATE_RED;
                    else
                        return COLOR_STATE_GREEN;
                case 2: return COLOR_STATE_YELLOW;
                case 3: return COLOR_STATE_BLUE;
                case 4:
                    // Blue and green both active mixes to white. Otherwise green wins if it is
                    // active, and blue is the fallback even when both elements are off.
                    if (DetermineLedState(data.Content.LED4B.State) != LedCtrl.eLedState.Off && DetermineLedState(data.Content.LED4G.State) != LedCtrl.eLedState.Off)
                        return COLOR_STATE_WHITE;
                    else
                        if (DetermineLedState(data.Content.LED4G.State) != LedCtrl.eLedState.Off)
                            return COLOR_STATE_GREEN;
                        else
                            return COLOR_STATE_BLUE;
                case 5:
                    // Yellow and green both active gives green-yellow. Otherwise green wins if it
                    // is active, and yellow is the fallback even when both elements are off.
                    if (DetermineLedState(data.Content.LED5Y.State) != LedCtrl.eLedState.Off && DetermineLedState(data.Content.LED5G.State) != LedCtrl.eLedState.Off)
                        return COLOR_STATE_GREEN_YELLOW;
                    else
                        if (DetermineLedState(data.Content.LED5G.State) != LedCtrl.eLedState.Off)
                            return COLOR_STATE_GREEN;
                        else
                            return COLOR_STATE_YELLOW;
                default: return Color.White;
            }
        }


        /// <summary>
        /// Rückgabe der Farbe für den ausgeschalteten Zustand der Plutoanzeige
        /// aus den von PLC übertragenen Plutodaten
        /// </summary>
        /// <param name="data">TeleOperatingParameterRes</param>
        /// <param name="transmittedLedNo">die von PLC gelieferte Led Bezeichnung</param>
        /// <returns>liefert die Anzeigefarbe</returns>
        public static Color DetermineLedColorOff(TeleOperatingParameterRes data, int transmittedLedNo)
        {
            // This mirrors DetermineLedColorOn case by case. It must be kept in step with that
            // method so the two blink phases belong to the same LED.
            switch (transmittedLedNo)
            {
                case 1:
                    if (DetermineLedState(data.Content.LED1G.State) == LedCtrl.eLedState.Off)
                        return COLOR_STATE_RED_OFF;
                    else
                        return COLOR_STATE_GREEN_OFF;
                case 2: return COLOR_STATE_YELLOW_OFF;
                case 3: return COLOR_STATE_BLUE_OFF;
                case 4:
                    // When blue and green are both active, the off phase is full blue rather than
                    // a dimmed colour. The next branch tests LED4G, as the on method does.
                    if (DetermineLedState(data.Content.LED4B.State) != LedCtrl.eLedState.Off && DetermineLedState(data.Content.LED4G.State) != LedCtrl.eLedState.Off)
                        return COLOR_STATE_BLUE;
                    else
                        if (DetermineLedState(data.Content.LED4G.State) != LedCtrl.eLedState.Off)
                            return COLOR_STATE_GREEN_OFF;
                        else
                            return COLOR_STATE_BLUE_OFF;
                case 5:
                    // When yellow and green are both active, the off phase is full yellow.
                    if (DetermineLedState(data.Content.LED5Y.State) != LedCtrl.eLedState.Off && DetermineLedState(data.Content.LED5G.State) != LedCtrl.eLedState.Off)
                        return COLOR_STATE_YELLOW;
                    else
                        if (DetermineLedState(data.Content.LED5G.State) != LedCtrl.eLedState.Off)
                            return COLOR_STATE_GREEN_OFF;
                        else
                            return COLOR_STATE_YELLOW_OFF;
                default: return Color.White;
            }
        }


        /// <summary>
        /// Rückgabe des Plutozustandes
        /// </summary>
        /// <param name="ledState">der von PLC übertragene Ledstatus</param>
        /// <returns>eLedState</returns>
        public static LedCtrl.eLedState DetermineLedState(TeleOperatingParameterRes.CLed.eLedState ledState)
        {
            // The four timeN codes all count as blinking. Their rate is resolved separately by
            // DetermineBlinkInterval. Unknown codes are shown as off.
            switch (ledState)
            {
                case TeleOperatingParameterRes.CLed.eLedState.Off: return LedCtrl.eLedState.Off;
                case TeleOperatingParameterRes.CLed.eLedState.On: return LedCtrl.eLedState.On;
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod0:
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod1:
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod2:
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod3: return LedCtrl.eLedState.Blinking;
                default: return LedCtrl.eLedState.Off;
            }
        }


        /// <summary>
        /// Rückgabe des Plutozustandes
        /// </summary>
        /// <param name="ledState">der von PLC übertragene Ledstatus</param>
        /// <param name="tele">die übergebene Nachricht</param>
        /// <returns>liefert Blink-Intervall</returns>
        public static int DetermineBlinkInterval(TeleOperatingParameterRes.CLed.eLedState ledState, TeleOperatingParameterRes tele)
        {
            switch (ledState)
            {
                // Half of the matching cycle time gives one on or off phase. For example, a cycle
                // time of 1000 gives an interval of 500. The cast truncates, so a cycle of 1
                // yields 0.
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod0: return (int)(tele.Content.LedCycleTime0 / 2);
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod1: return (int)(tele.Content.LedCycleTime1 / 2);
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod2: return (int)(tele.Content.LedCycleTime2 / 2);
                case TeleOperatingParameterRes.CLed.eLedState.BlinkPeriod3: return (int)(tele.Content.LedCycleTime3 / 2);
                // Steady states return 0, meaning no blink interval.
                default: return 0;
            }
        }

        /// <summary>
        /// Rückgabe der Farbe für die Plutoanzeige
        /// aus der von PLC übertragenen Nachricht
        /// </summary>
        /// <param name="free">Eingangszustand mit free ist true bzw. busy ist false</param>
        /// <returns>liefert die Anzeigefarbe</returns>
        public static Color DetermineFieldStateColor(bool free)
        {
            // True means the field is free (green), false means it is busy (red).
            if(free)
                return COLOR_FIELD_STATE_GREEN;
            else
                return COLOR_STATE_RED;
        }


        /// <summary>
        /// Rückgabe der Farbe für die Endstufe
        /// aus der von PLC übertragenen Nachricht
        /// </summary>
        /// <param name="isError">UIEnd_V1 ist true bzw. aus ist false</param>
        /// <returns>liefert die Anzeigefarbe</returns>
        public static Color DetermineErrorStateColor(bool isError)
        {
            // The output stage shows red on error and light gray otherwise.
            if(isError)
                return COLOR_STATE_RED;
            else
                return COLOR_STATE_GRAY;
        }
        #endregion

    }

}
