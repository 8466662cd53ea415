namespace Telnelin.RS6045.Telegrams.Constant
{
    /// <summary>
    /// The values are sent to the device as numbers and are grouped by hundreds, so existing values
    /// must never be renumbered.
    /// </summary>
    public enum OperationMode
    {
        Normal = 0,

        InitCalib = 1,

        /// <summary>
        /// APD-Arbeitspunkt ermitteln
        /// -> FPGA: APD-Regelung einschalten
        /// </summary>
        ApdWorkingPoint = 2,

        /// <summary>
        /// Sendebetrieb
        /// -> FPGA: MeasureControler-Data muss vorher gesetzt worden sein
        ///         Impuswinkel + für alle Impulse Lichtmenge gemäß FPGA/Tables/Sendeimpuls.c
        ///         Impulsfolge für alle Impulse gemäß FPGA/Tables/Sendeimpuls.c
        ///               Start bis Ende (Impulsanzahl, Länge)
        ///         These values can only be set for AWGroup-Power if state DEF_APP_MEAS_MODE is active!
        ///         Send-Impulse autom. in den Messablauf einfügen: on/off
        ///         Bei Referenzmessungen: Baustein enthaelt Systemcontrollerdaten:
        ///         Fehlercodes 1..5: siehe Datei FPGA/Common/RessourcenMonitorig.h
        ///             - Code 4 wenn Zähler ungleich 0 (Dokument 457642 - InitCalib.docx / 4.11.1)
        ///         Bank selection -1: no bank selection + 0<=bank_selection<16 -> bank selection
        /// </summary>
        TransmitMode = 3,

        /// <summary>
        /// U=U0 -> FPGA: Dialog-Daten für ApdMeasController
        /// </summary>
        MeasureMode = 4,

        DetectTdcResoulution = 5,

        SetTdcResoulution = 6,

        /// <summary>
        /// Starts the 1xx group; 2xx and 3xx hold the remaining groups.
        /// </summary>
        InitRefCalib = 101,

        /// <summary>
        /// Referenzkalibrierung
        /// </summary>
        RefCalib = 203,

        /// <summary>
        /// Ablauf gemäß Kapitel Referenzkalibrierung im Dokument 
        /// 3.2 Operation modes
        /// 457642 - InitCalib.docx
        /// </summary>
        DetectWalkErrorTable = 204,

        /// <summary>
        /// Grenzen bei Monitorkomponenten gemäß Kapitel Referenzkalibrierung im Dokument 3.2 Operation modes ermitteln
        /// 457642 - InitCalib.docx
        /// </summary>
        CalcMonitorLimits = 205,

        DetectRange = 206,

        /// <summary>
        /// Reserved slots keep their numbers, so they must not be reused or shifted.
        /// </summary>
        Reserverd207 = 207,

        Reserved208 = 208,

        Reserved209 = 209,

        /// <summary>
        /// The 30x values shift or adjust the APD table; the names give the direction and step.
        /// </summary>
        ShiftApdTableP100 = 301,

        ShiftApdTableP1000 = 302,

        ShiftApdTableM100 = 303,

        ShiftApdTableM1000 = 304,

        AdjApdWorkingPoint = 305,

        ShiftApdTableVari = 306,
    };
}
