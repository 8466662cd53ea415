/*
 * Groups a scanner's beam angle table with its beam offsets.
 */
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    public interface IBeamLayer
    {
        IBeamAngles BeamAngles { get; }
        IBeamOffsets BeamOffsets { get; }
    }
}
