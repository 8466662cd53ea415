/*
 * Holds a warning field and a protection field as one pair and tracks which of them is selected
 * through a field type. The selected field comes from GetFieldByType and the partner from
 * RelField, which map each type to opposite members, so when both are set they name different
 * fields. Refresh and the draw methods pass the viewport transform, graphics and colours on to
 * each non-null field, drawing the related field before the selected one so the selected one ends
 * up on top.
 */
using System.Drawing;

using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class FieldPair : IFieldPair
    {
        public IFieldPairIdent Ident { get { return m_ident; } }

        IFieldPairIdent m_ident;

        public ProtectionField ProtectionField { get { return m_protectionField; } set { m_protectionField = value; } }
        
        ProtectionField m_protectionField;

        public WarningField WarningField { get { return m_warningField; } set { m_warningField = value; } }
        
        WarningField m_warningField;

        /// <summary>
        /// A new array is built on each call with the warning field first, then the protection
        /// field; an entry is null where that field is unset.
        /// </summary>
        public Field[] Fields { get { return new Field[] { m_warningField, m_protectionField }; } }

        public eFieldType SelFieldType { get { return m_selFieldType; } set { m_selFieldType = value; } }

        /// <summary>
        /// With the default type vfh this yields the protection field.
        /// </summary>
        public Field SelField { get { return GetFieldByType( m_selFieldType ); } }

        IField IFieldPair.SelField { get { return GetFieldByType( m_selFieldType ); } }

        /// <summary>
        /// Gives the partner of SelField: for vfh the warning field, for sichtfeld the protection
        /// field; any other type gives null.
        /// </summary>
        public Field RelField
        {
            get 
            {
                switch ( m_selFieldType )
                {
                    case eFieldType.vfh:
                        return m_warningField;
                    case eFieldType.sichtfeld:
                        return m_protectionField;
                    default:
                        return null;
                }
            }
        }

        eFieldType m_selFieldType = eFieldType.vfh;

        public FieldPair( IFieldPairIdent ident )
        {
            m_ident = ident;
        }

        /// <summary>
        /// Leaves Ident null, and both fields stay null until assigned.
        /// </summary>
        public FieldPair() { }

        public Field GetFieldByType( eFieldType type )
        {
            switch ( type )
            {
                case eFieldType.vfh:
                    return m_protectionField;
                case eFieldType.sichtfeld:
                    return m_warningField;
                default:
                    return null;
            }
        }

        public void Refresh( Telnelin.FieldEditor.ITransformVP transformVP )
        {
            if ( m_warningField != null )
            {
                m_warningField.Refresh( transformVP );
            }

            if ( m_protectionField != null )
            {
                m_protectionField.Refresh( transformVP );
            }
        }

        public void DrawFieldAreas( Graphics g, ColorTable colorTable )
        {
            Field field;

            // The related area is filled first so the selected area, drawn second, covers any
            // overlap.
            field = RelField;
            if ( field != null )
            {
                field.Draw( g, colorTable, eFieldDrawMode.FillColor );
            }

            field = SelField;
            if ( field != null )
            {
                field.Draw( g, colorTable, eFieldDrawMode.FillColor );
            }
        }

        public void DrawFieldLines( Graphics g, ColorTable colorTable, eFieldDrawMode mode )
        {
            // im Modus eFieldDrawMode.ActiveLine wird nur das aktive Feldpaar gezeichnet
            if ( mode == eFieldDrawMode.ActiveLine )
            {
                Field field;

                field = RelField;
                if ( field != null ) { field.Draw( g, colorTable, mode ); }

                field = SelField;
                if ( field != null ) { field.Draw( g, colorTable, mode ); }
            }
            else
            {
                // zeichnet ganze Feldlinien
                if ( m_warningField != null )
                {
                    m_warningField.Draw( g, colorTable, mode );
                }

                if ( m_protectionField != null )
                {
                    m_protectionField.Draw( g, colorTable, mode );
                }
            }
        }

        public void DrawMarks( Graphics g, eMarkDrawMode mode )
        {
            // Maßketten zeichnen
            if ( mode != eMarkDrawMode.None )
            {
                Field field = SelField;
                if ( field != null )
                {
                    // Dimension chains need beam data, so a selected field without it is skipped
                    // without drawing anything.
                    if ( field.BeamData != null )
                    {
                        field.DrawMarks( g, mode );
                    }
                }
            }
        }
    }
}
