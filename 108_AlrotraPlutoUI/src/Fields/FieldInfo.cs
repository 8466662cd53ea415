/*
 * Immutable pair of a field type and a field number, fixed in the constructor and exposed only
 * through read-only properties.
 */
using Telnelin.FieldEditor;

namespace Alrotra.PlutoUI.Fields
{
    public class FieldInfo
    {
        eFieldType m_selFieldType;
        int m_selFieldNumber;

        public Telnelin.FieldEditor.eFieldType SelFieldType { get { return m_selFieldType; } }
        public int SelFieldNumber { get { return m_selFieldNumber; } }

        public FieldInfo(Telnelin.FieldEditor.eFieldType selFieldType, int selFieldNumber)
        {
            this.m_selFieldType = selFieldType;
            this.m_selFieldNumber = selFieldNumber;
        }
    }
}
