/*
 * Represents a warning field that takes its beam-radius limit from the profile's warning maximum
 * and draws itself in warning colors. Draw chooses the colors from the draw mode, the field index
 * and the IsWfAsPf flag. Nothing is drawn until the viewport data is valid.
 */
using System;
using System.Drawing;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
  public class WarningField : Field
    {
    /// <summary>
    /// Selects the color names ending in "AsPF" for the main area, active line and line.
    /// </summary>
    bool m_isWfAsPf;

    /// <summary>IsWfAsPf</summary>
    [Obsolete("Is handled by the new fieldType/fieldrecord feature, but must be still switchable at runtime (RSL400!)")]
    public bool IsWfAsPf
      {
      get { return m_isWfAsPf; }
      set { m_isWfAsPf = value; }
      }

    public WarningField(string idBase, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile)
      : base(idBase, fieldAccessProfile, parameterAccessProfile)
      {
      m_maxRadius = fieldAccessProfile.MaxWarnBeamRadius;
      }
    public WarningField(IBeamMapping beamLayer, FieldBeams fieldBeams, IFieldRecordIdent recordIdent,
      FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile, int fieldIndex)
      : base(beamLayer, fieldBeams, recordIdent, fieldAccessProfile, parameterAccessProfile, fieldIndex)
      {
      // The warning limit is assigned before the beams load. The other constructor loads no beams.
      m_maxRadius = fieldAccessProfile.MaxWarnBeamRadius;
      LoadBeamData(beamLayer, fieldBeams);
      }

    public override void Draw(Graphics g, ColorTable colorTable, eFieldDrawMode mode, FieldIdent fieldIdent)
      {
      // Without valid viewport points there is no polygon to fill or outline.
      if(m_VPData == null || !m_VPData.Valid)
        return;
      switch(mode)
        {
      case eFieldDrawMode.ActiveArea:
          m_refContour.DrawActiveArea(g, colorTable.GetColor("RefContourWFArea"), m_VPData.Points[0]);
          Color areaColor;
          // Any field with an index above 0 uses the second area color whatever IsWfAsPf says.
          // Index 0 chooses between the AsPF color and the normal color.
          if(fieldIdent.FieldIndex > 0)
            areaColor = colorTable.GetColor("WarningFieldAreaSecond");
          else
            areaColor = m_isWfAsPf ? colorTable.GetColor("WarningFieldAsPFArea") : colorTable.GetColor("WarningFieldArea");
          // Each brush and pen is a GDI object, disposed in finally once its single draw call
          // ends.
          SolidBrush fillBrush = new SolidBrush(areaColor);
          try { g.FillPolygon(fillBrush, m_VPData.Points); }
          finally { fillBrush?.Dispose(); }
          break;
      case eFieldDrawMode.ActiveLine:
          // The outline is 2 px wide with bevel joins, and the reference contour line is drawn
          // over it afterwards.
          Pen activeLinePen = new Pen(m_isWfAsPf ? colorTable.GetColor("WarningFieldAsPFActiveLine") : colorTable.GetColor("WarningFieldActiveLine"),2);
          try
          {
          activeLinePen.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
          g.DrawPolygon(activeLinePen, m_VPData.Points);
          }
          finally
          {
          activeLinePen?.Dispose();
          }
          m_refContour.DrawActiveLine(g, colorTable.GetColor("RefContourWFLine"));
          break;
      // Line mode also serves as the fallback for any mode not handled above.
      case eFieldDrawMode.Line:
      default:
          Pen linePen = new Pen(m_isWfAsPf ? colorTable.GetColor("WarningFieldAsPFLine") : colorTable.GetColor("WarningFieldLine"), 2);
          try
          {
          linePen.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;
          g.DrawPolygon(linePen, m_VPData.Points);
          }
          finally
          {
          linePen?.Dispose();
          }
          break;
        }
      }
    }

}
