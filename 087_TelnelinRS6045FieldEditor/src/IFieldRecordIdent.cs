/*
 * Contract for record identities: id, name, encoded bytes and fragment dictionary, plus lookups of
 * a fragment's index or display text from the fragments or from the id.
 */
using System.Collections.Generic;

namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldRecordIdent
    {
        string Id { get; }

        string Name { get; }

        byte[] EncodedName { get; }

        Dictionary<string, Fragment> FragmentsDict { get; }

        int GetInstanceIndex(string fragment);

        string GetInstanceDisplay(string fragment);

        int GetInstanceIndexFromId(string fragment);

        string GetInstanceDisplayFromId(string fragment);
    }
}
