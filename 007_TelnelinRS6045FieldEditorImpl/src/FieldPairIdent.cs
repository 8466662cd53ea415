/*
 * Identifies a field pair by an id path string from which protection set, bank and pair number are
 * read. Setting Id converts the string with PathTool and fills those numbers and their display
 * texts, or resets them all to zero and empty text when the id is null or empty or no path comes
 * back. The encoded name is cloned on assignment so later changes to the caller's array do not
 * reach this object.
 */
using Telnelin.RS6045.FieldEditor;

using Telnelin.Parameter;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class FieldPairIdent : FieldPairIdentBase
    {
        public override string Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;

                Telnelin.Parameter.Path path = null;
                if ( !string.IsNullOrEmpty( m_id ) )
                {
                    Telnelin.Parameter.PathTool.ConvertPath( m_id, out path );
                }

                if ( path != null )
                {
                    // The instance values are cast down to ushort and byte to fit these
                    // properties.
                    ProtSet = (ushort)path.GetInstance( "ProtSet" );
                    ProtSetDisp = path.GetInstanceDisplay( "ProtSet" );
                    Bank = (byte)path.GetInstance( "Bank" );
                    Number = (byte)path.GetInstance( "FP" );
                    NumberDisp = path.GetInstanceDisplay( "FP" );
                }
                else
                {
                    ProtSet = 0;
                    ProtSetDisp = string.Empty;
                    Bank = 0;
                    Number = 0;
                    NumberDisp = string.Empty;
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
                if ( value != null )
                {
                    m_encodedName = (byte[])value.Clone(); 
                }
                else
                {
                    m_encodedName = null;
                }
            }
        }

        /// <summary>
        /// After the base constructor runs, the source's encoded name goes through the EncodedName
        /// setter so this object holds its own clone.
        /// </summary>
        public FieldPairIdent( IFieldPairIdent fieldPairIdent) : base( fieldPairIdent)
        {
            if ( fieldPairIdent != null )
            {
                EncodedName = fieldPairIdent.EncodedName;
            }
        }

        public FieldPairIdent( string id )
        {
            // Assigning through the property rather than the field runs the parsing, so ProtSet,
            // Bank and Number match the id.
            Id = id;
        }

        public FieldPairIdent() { }
    }
}
