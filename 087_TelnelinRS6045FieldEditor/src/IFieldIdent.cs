/*
 * Extends a field record identity with the field's type.
 */
namespace Telnelin.RS6045.FieldEditor
{
    using System;

    public interface IFieldIdent : IFieldRecordIdent
    {
        Telnelin.FieldEditor.eFieldType Type { get; }
    }
}
