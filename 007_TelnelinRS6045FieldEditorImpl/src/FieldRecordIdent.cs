/*
 * Holds a field record identifier built from a parameter path and splits that path into protective
 * set number, bank and record number fragments, kept in the base class's fragment dictionary.
 * Every constructor stores the access profile first, because the Id setter reads from it which
 * parameter holds the record number and whether banks are used.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using Telnelin.Common;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.Geometric;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;

using Fragment = Telnelin.RS6045.FieldEditor.Fragment;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class FieldRecordIdent : FieldRecordIdentBase
    {
        /// <summary>
        /// Read by the Id setter and by derived field idents, so it must be assigned before Id is
        /// set.
        /// </summary>
        protected ParameterAccessProfile m_parameterAccessProfile;

        public override string Id
        {
            get
            {
                return m_id;
            }

            set
            {                
                m_id = value;

                Path idPath = null;

                // A null or empty id skips parsing and falls through to the default fragments
                // below.
                if (!string.IsNullOrEmpty(m_id))
                {
                    PathTool.ConvertPath(m_id, out idPath);
                }

                if (idPath != null)
                {
                    ushort wpmNum = (ushort)idPath.GetInstance("ProtSet");
                    string wpmNumDisplay = idPath.GetInstanceDisplay("ProtSet");

                    // The record number is read from whichever parameter name the profile
                    // supplies, and the cast keeps only its low byte.
                    byte fieldIndex = (byte)idPath.GetInstance(m_parameterAccessProfile.ParameterFR);
                    string fieldIndexDisp = idPath.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR);

                    byte bank = 0;
                    // Without bank usage the bank fragment stays 0, even when the path carries a
                    // bank instance.
                    if(m_parameterAccessProfile.BankUsage)
                    {
                        bank = (byte)idPath.GetInstance("Bank");
                    }

                    m_fragmentsDict = new Dictionary<string, Fragment>()
                    {
                        { "ProtSet", new Fragment("ProtSet", wpmNum, wpmNumDisplay) },
                        { "Bank", new Fragment("Bank", bank, string.Empty) },
                        { "Number", new Fragment("Number", fieldIndex, fieldIndexDisp) }
                    };
                }
                else
                {
                    // When the path cannot be converted, the dictionary still gets all three keys,
                    // with zero numbers and empty display text, so lookups by key keep working.
                    ushort wpmNum = 0;
                    string wpmNumDisplay = string.Empty;
                    byte fieldIndex = 0;
                    string fieldIndexDisp = string.Empty;
                    byte bank = 0;

                    m_fragmentsDict = new Dictionary<string, Fragment>()
                    {
                        { "ProtSet", new Fragment("ProtSet", wpmNum, wpmNumDisplay) },
                        { "Bank", new Fragment("Bank", bank, string.Empty) },
                        { "Number", new Fragment("Number", fieldIndex, fieldIndexDisp) }
                    };
                }
            }
        }

        public override string Name
        {
            set
            {
                m_name = value;
            }
        }

        public override byte[] EncodedName
        {
            set
            {
                if (value != null)
                {
                    // The array is copied, so later changes to the caller's array do not alter
                    // this ident.
                    m_encodedName = (byte[])value.Clone();
                }
                else
                {
                    m_encodedName = null;
                }
            }
        }

        public FieldRecordIdent(IFieldRecordIdent fieldRecordIdent, ParameterAccessProfile parameterAccessProfile)
            : base(fieldRecordIdent)
        {
            m_parameterAccessProfile = parameterAccessProfile;

            if (fieldRecordIdent != null)
            {
                // Goes through the setter, so the source's name bytes are cloned rather than
                // shared.
                EncodedName = fieldRecordIdent.EncodedName;
            }
        }

        public FieldRecordIdent(string id, ParameterAccessProfile parameterAccessProfile)
            : base()
        {
            m_parameterAccessProfile = parameterAccessProfile;

            Id = id;
        }

        /// <summary>
        /// Leaves Id unset; derived classes assign it after the profile is stored.
        /// </summary>
        public FieldRecordIdent(ParameterAccessProfile parameterAccessProfile)
            : base()
        {
            m_parameterAccessProfile = parameterAccessProfile;
        }
    }
}
