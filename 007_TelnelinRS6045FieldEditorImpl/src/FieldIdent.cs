/*
 * Identifies one field within a field record by adding a field type and a zero-based field index
 * to the record ident. The path constructor builds the contour path from the type and, when the
 * profile uses field sets, reads the set instance back from that path. The record constructor
 * takes the index as given. Equality and ordering check the record ident first and then the type,
 * and the text form appends the type as a character, plus the one-based index for field sets.
 */
using System;

using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class FieldIdent : FieldRecordIdent, IFieldIdent
    {
        public eFieldType Type
        {
            get;
            set;
        }

        public int FieldIndex
        {
            get;
        }

        public FieldIdent(string idBase, eFieldType type, ParameterAccessProfile parameterAccessProfile)
            : base(parameterAccessProfile)
        {
            Type = type;

            if (Type == eFieldType.PreFieldContour)
            {
                Id = Parameter.PathTool.JoinPath(idBase, "PFCont");
            }
            else
            {
                Id = Parameter.PathTool.JoinPath(idBase, "WFCont");
            }

            if (Id != null)
            {
                string field = string.Empty;
                if (Type.Equals(eFieldType.PreFieldContour) && m_parameterAccessProfile.IsFieldSet)
                {
                    field = "PFSet";
                }
                else if (m_parameterAccessProfile.IsFieldSet)
                {
                    field = "WFSet";
                }

                if (!string.IsNullOrEmpty(field))
                {
                    // Path instances are one-based and FieldIndex is zero-based, so a set instance
                    // of 3 gives index 2; without field sets FieldIndex keeps its default of 0.
                    FieldIndex = GetInstanceIndexFromId(field) - 1;
                }
            }
        }

        public FieldIdent(IFieldRecordIdent recordIdent, eFieldType type, ParameterAccessProfile parameterAccessProfile, int fieldIndex)
            : base(recordIdent, parameterAccessProfile)
        {
            Type = type;
            FieldIndex = fieldIndex;
        }

        /// <summary>
        /// FieldIndex is not compared, so two idents with the same record and type but different
        /// indices are equal.
        /// </summary>
        public virtual bool Equals(FieldIdent other)
        {
            bool retval = base.Equals(other);

            if(retval && Type != other.Type)
            {
                retval = false;
            }

            return retval;
        }

        public override int CompareTo(object o)
        {
            int retVal = base.CompareTo(o);

            if(retVal == 0)
            {
                FieldIdent otherFieldIdent = o as FieldIdent;
                // An object that matches on the record but is not a field ident sorts after this
                // one.
                if(otherFieldIdent == null)
                {
                    return 1;
                }

                // The difference is kept signed, so types 1 and 2 give -1.
                return (int)Type - (int)otherFieldIdent.Type;
            }

            return retVal;            
        }

        public override string ToString()
        {
            string txt = base.ToString();
            if (!m_parameterAccessProfile.IsFieldSet)
            {
                return string.Format("{0}{1}", txt, (char)Type);
            }
            else
            {
                // With field sets the index is shown one-based again, so FieldIndex 2 appends "3"
                // after the type character.
                return string.Format("{0}{1}{2}", txt, (char)Type, FieldIndex + 1);
            }
        }
    }
}
