/*
 * A protective field that takes its radius limits from the field access profile and draws itself
 * in one of three modes. The path-based constructor sets only identity and limits, while the
 * record-based one also loads beam data into the base field. Drawing uses the base class's
 * viewport points and reference contour, and is skipped while those points are missing or invalid.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class ProtectionField : Field
    {
        public ProtectionField(
            string idBase,
            FieldAccessProfile fieldAccessProfile,
            ParameterAccessProfile parameterAccessProfile)
            : base(
                  idBase,
                  fieldAccessProfile,
                  parameterAccessProfile
                  )
        {
            // Protective fields use the profile's protective maximum radius together with the
            // shared minimum radius.
            m_minRadius = fieldAccessProfile.MinBeamRadius;
            m_maxRadius = fieldAccessProfile.MaxProtBeamRadius;
        }

        public ProtectionField(
            IBeamMapping beamLayer,
            FieldBeams fieldBeams, 
            IFieldRecordIdent recordIdent, 
            FieldAccessProfile fieldAccessProfile,
            ParameterAccessProfile parameterAccessProfile,
            int fieldIndex)
            : base(
                  recordIdent,
                  fieldAccessProfile,
                  parameterAccessProfile,
                  fieldIndex)
        {
            m_minRadius = fieldAccessProfile.MinBeamRadius;
            m_maxRadius = fieldAccessProfile.MaxProtBeamRadius;

            LoadBeamData(beamLayer, fieldBeams);
        }

        public override void Draw(Graphics g, ColorTable colorTable, eFieldDrawMode mode, FieldIdent fieldIdent)
        {
            if(m_VPData == null || !m_VPData.Valid)
            {
                return;
            }

            switch (mode)
            {
                case eFieldDrawMode.ActiveArea:
                    // The reference contour area is filled first and closed toward the field's
                    // first viewport point, so the field area filled next paints over it where
                    // they overlap.
                    m_refContour.DrawActiveArea(g, colorTable.GetColor("RefContourPFArea"), m_VPData.Points[0]);

                    using (SolidBrush brush = new SolidBrush(colorTable.GetColor("ProtectionFieldArea")))
                    {
                        g.FillPolygon(
                            brush,
                            m_VPData.Points
                        );
                    }
                    break;

                case eFieldDrawMode.ActiveLine:
                    // The field outline is drawn before the reference contour lines, so those
                    // lines stay visible on top.
                    using (Pen pen = new Pen(colorTable.GetColor("ProtectionFieldActiveLine"), 2))
                    {
                        pen.LineJoin = LineJoin.Bevel;
                        g.DrawPolygon(
                            pen,
                            m_VPData.Points
                        );
                    }

                    m_refContour.DrawActiveLine(g, colorTable.GetColor("RefContourPFLine"));
                    break;

                case eFieldDrawMode.Line:
                // Any mode other than the two above draws only the field outline.
                default:
                    using (Pen pen = new Pen(colorTable.GetColor("ProtectionFieldLine"), 2))
                    {
                        pen.LineJoin = LineJoin.Bevel;
                        g.DrawPolygon(
                            pen,
                            m_VPData.Points
                        );
                    }
                    break;
            }
        }
    }
}
