/*
 * Read-only access to a field's type and its number.
 */
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    public interface IField
    {
        eFieldType Type { get; }
        int FieldNumber { get; }
    }
}
