/*
 * Beam radius, status flag access, and a read-only checksum.
 */
namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldBeam
    {
        // Status
        ushort Radius { get; set; }
        byte Status { get; set; }
        byte Crc8 { get; }

        bool CheckState(BeamStates state);
        void SetState(BeamStates state, bool value);
    }
}
