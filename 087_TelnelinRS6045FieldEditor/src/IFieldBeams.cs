/*
 * Read-only, index-based access to a fixed number of beams.
 */
namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldBeams
    {
        int Length { get; }
        IFieldBeam this[int index] { get; }

    }
}
