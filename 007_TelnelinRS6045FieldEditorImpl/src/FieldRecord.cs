using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;


namespace Telnelin.RS6045.FieldEditorImpl
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    /// <summary>
    /// Represents a set of warn and protection fields.
    /// </summary>
    public class FieldRecord : IFieldRecord
    {
        ///<summary>The record identification.</summary>
        private IFieldRecordIdent m_ident;

        /// <summary>
        /// The record identification.
        /// </summary>
        public IFieldRecordIdent Ident
        {
            get { return m_ident; }
        }

        /// <summary>
        /// The fields of this record.
        /// </summary>
        private Dictionary<eFieldType, Field[]> m_fields;

        public Dictionary<eFieldType, Field[]> Fields
        {
            get { return m_fields; }
            set { m_fields = value; }
        }

        /// <summary>
        /// Setting the type keeps the field number, so the number must be valid for the new type
        /// before SelField is read.
        /// </summary>
        public eFieldType SelFieldType
        {
            get { return m_selFieldType; }
            set { m_selFieldType = value; }
        }

        int m_selFieldNumber = 0;
        public int SelFieldNumber
        {
            get { return m_selFieldNumber; }
            set { m_selFieldNumber = value; }
        }

        ///<summary>The type of the selected field.</summary>
        private eFieldType m_selFieldType = eFieldType.Protection;

        /// <summary>
        /// The getter throws if the type is missing from Fields or the number is out of range. The
        /// setter stores only the type and number, not the field instance.
        /// </summary>
        public Field SelField
        {
            get
            {
                return GetFieldByTypeAndNumber(m_selFieldType, m_selFieldNumber);
            }
            set
            {
                eFieldType type = value.Type;
                int number = value.FieldNumber;
                if (m_selFieldType != type || m_selFieldNumber != number)
                {
                    m_selFieldType = type;
                    m_selFieldNumber = number;
                }
            }
        }

        /// <summary>
        /// Constructs a new FieldRecord instance.
        /// </summary>
        /// <param name="ident"></param>
        public FieldRecord(IFieldRecordIdent ident)
        {
            m_ident = ident;
        }

        /// <summary>
        /// Constructs a new instance of FieldRecord.
        /// </summary>
        public FieldRecord()
        {
        }

        /// <summary>
        /// Gets the field with the given number from a certain type.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public Field GetFieldByTypeAndNumber(eFieldType type, int fieldNumber)
        {
            // A negative number gives null; any other number is used as the array index without a
            // range check.
            if (fieldNumber >= 0)
            {
                return Fields[type][fieldNumber];
            }
            return null;
        }

        /// <summary>
        /// Refreshes the viewport data of all fields.
        /// </summary>
        /// <param name="transformVP"></param>
        public void Refresh(ITransformVP transformVP)
        {
            // Both the Warning and Protection keys must be present. Entries are cast to
            // WarningField and ProtectionField, so other field classes in these arrays throw an
            // InvalidCastException.
            foreach (WarningField warning in Fields[eFieldType.Warning])
            {
                if (warning != null)
                {
                    warning.Refresh(transformVP);
                }
            }

            foreach (ProtectionField prot in Fields[eFieldType.Protection])
            {
                if (prot != null)
                {
                    prot.Refresh(transformVP);
                }
            }
        }

        /// <summary>
        /// Draws the selected field with the mode 'active area'.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="colorTable"></param>
        public void DrawFieldAreas(Graphics g, ColorTable colorTable)
        {
            // Fields that are not selected are drawn first and the selected field last, so the
            // selected field ends up on top.
            DrawFieldsExceptSelected(g, colorTable, eFieldDrawMode.ActiveArea);
            Field selectedField = SelField;
            if (selectedField != null)
            {
                selectedField.Draw(g, colorTable, eFieldDrawMode.ActiveArea, selectedField.Ident);
            }
        }

        /// <summary>
        /// Draws the fields of this record.
        /// The field with the ident of the cursor position is drawn
        /// with mode 'active'.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="colorTable"></param>
        public void DrawFieldLines(Graphics g, ColorTable colorTable, eFieldDrawMode mode)
        {
            if (mode == eFieldDrawMode.ActiveLine)
            {
                DrawFieldsExceptSelected(g, colorTable, mode);
                Field selectedField = SelField;
                if (selectedField != null)
                {
                    selectedField.Draw(g, colorTable, mode, selectedField.Ident);
                }
            }
            else
            {
                foreach (WarningField warning in Fields[eFieldType.Warning])
                {
                    if (warning != null)
                    {
                        warning.Draw(g, colorTable, mode, warning.Ident);
                    }
                }

                foreach (ProtectionField prot in Fields[eFieldType.Protection])
                {
                    if (prot != null)
                    {
                        prot.Draw(g, colorTable, mode, prot.Ident);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the marks of the selected field.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="mode"></param>
        public void DrawMarks(Graphics g, eMarkDrawMode mode)
        {
            if (mode != eMarkDrawMode.None)
            {
                Field selectedField = SelField;
                if (selectedField != null && selectedField.BeamData != null)
                {
                    selectedField.DrawMarks(g, mode);
                }
            }
        }

        private void DrawFieldsExceptSelected(Graphics g, ColorTable colorTable, eFieldDrawMode mode)
        {
            // Arrays are drawn back to front, so lower-numbered fields are painted over
            // higher-numbered ones. Warning fields go first and lie underneath protection fields.
            foreach (WarningField warning in Fields[eFieldType.Warning].Reverse())
            {
                if (warning != null && warning != SelField)
                {
                    warning.Draw(g, colorTable, mode, warning.Ident);
                }
            }

            foreach (ProtectionField prot in Fields[eFieldType.Protection].Reverse())
            {
                if (prot != null && prot != SelField)
                {
                    prot.Draw(g, colorTable, mode, prot.Ident);
                }
            }
        }
    }
}
