/*
 * Manages shown field records: the selection, the record list, removing records from view, and the
 * combined extent of all fields.
 */
using Telnelin.Common;
using Telnelin.Geometric;
using Telnelin.FieldEditor;
using System.Collections.Generic;


namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldCollection
    {
        RectangleD GetAggregateFieldExtension();
        IFieldRecordIdent SelRecordIdent { get; }
        bool RemoveFieldRecordFromView(IFieldRecordIdent recordIdent);
        void RemoveAll();

        IList<IFieldRecordIdent> GetFieldRecords();
    }
}
