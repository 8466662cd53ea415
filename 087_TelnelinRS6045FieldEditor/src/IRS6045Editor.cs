namespace Telnelin.RS6045.FieldEditor
{
    using Telnelin.Common;
    using Telnelin.Geometric;
    using Telnelin.FieldEditor;
    using System.Collections.Generic;

    /// <summary>
    /// Allgemeiner Datentyp für einen Sensortyp (z.B. RS11, RS6045)
    /// </summary>
    public interface IRS6045Editor
    {
        IBeamLayer BeamLayer { get; }                  // Gibt die Struktur des Scanners an wie Winkellayout, Offsets etc.
        IMeasureContour MeasureContour { get; }        // Sichere Konturerfassung

        /// <summary>
        /// beams holds one FieldBeams array per field type. recordIdent picks the record to show.
        /// </summary>
        void DisplayMonitoredFieldRecord(IFieldRecordIdent recordIdent, Dictionary<eFieldType, FieldBeams[]> beams, bool isWfAsPf);
    }
}
