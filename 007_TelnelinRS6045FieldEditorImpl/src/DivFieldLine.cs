/*
 * Two Field subclasses draw a field's viewport points as a 2-pixel polyline: one in the color
 * table's "ProposedContour" color, the other in a color fixed at construction. The base
 * constructor loads the beams, but the points keep zero positions until Refresh transforms them,
 * so Refresh must run before drawing.
 */
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor;
using Telnelin.UIControlLibrary;
using System.Drawing;

namespace Telnelin.RS6045.FieldEditorImpl
{
    /// <summary>
    /// Represents a field line (e.g. ellipse shaped).
    /// </summary>
    public class DivFieldLine : Field
    {
        public DivFieldLine(IBeamMapping beamLayer, FieldBeams fieldBeams, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile, int fieldIndex)
            : base(beamLayer, fieldBeams, null, fieldAccessProfile, parameterAccessProfile, fieldIndex)
        {
        }

        public override void Draw(Graphics g, ColorTable colorTable)
        {
            // m_VPData is null when LoadBeamData received no beam layer or no beams.
            if (m_VPData == null)
            {
                return;
            }
            // The first and last points are both the field start point, so the line closes there.
            GDIWrapper.DrawPolyline(g, VPData.Points, colorTable.GetColor("ProposedContour"), 2);
        }
    }

    /// <summary>
    /// Represents a field line (e.g. ellipse shaped).
    /// </summary>
    public class DivFieldLineCustom : Field
    {
        Color color;

        public DivFieldLineCustom(IBeamMapping beamLayer, FieldBeams fieldBeams, Color color, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile, int fieldIndex)
            : base(beamLayer, fieldBeams, null, fieldAccessProfile, parameterAccessProfile, fieldIndex)
        {
            this.color = color;
        }

        /// <summary>
        /// This overload overrides nothing, so calls through Draw(g, colorTable) reach the empty
        /// base version.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (m_VPData == null)
            {
                return;
            }
            GDIWrapper.DrawPolyline(g, VPData.Points, color, 2);
        }
    }
}
