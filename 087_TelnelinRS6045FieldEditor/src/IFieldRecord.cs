using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    /// <summary>
    /// Interface that represents a RS6045FieldRecord.
    /// </summary>
    public interface IFieldRecord
    {
        /// <summary>
        /// Identity of the record by protective set, bank and number.
        /// </summary>
        IFieldRecordIdent Ident { get; }

        /// <summary>
        /// Type and number of the field chosen for this record.
        /// </summary>
        eFieldType SelFieldType { get; }

        int SelFieldNumber { get; }
    }
}
