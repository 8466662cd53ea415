/*
 * Read-only beam angles by index, with a degree-to-index lookup.
 */
namespace Telnelin.RS6045.FieldEditor
{
    public interface IBeamAngles
    {
        int Length { get; }

        double this[int index] { get;} 
        double[] Values { get; }

        int IndexAtDeg(double deg);
    }
}
