/*
 * Inserts a mark into the hovered danger-zone polyline when the user clicks near one of its
 * segments. The base hit test gives m_iHitShape as the index of the hit segment's end point, so
 * the new point goes in between that segment's two points. The new point is whatever
 * Trigonometrie.CalcPt2LineJunction returns for the segment and the click position in SI
 * coordinates. Polylines that already hold DZMaxMarks points are left unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.Geometric;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class DZMouseInsertMark : HandleDZMouseAction
	{
        public DZMouseInsertMark(IChangeHandler changeHandler)
            :base(changeHandler)
        {
            m_canvasEvents.MouseClick += new MouseEventHandler(MouseClick);
        }

        public override void MouseClick(object sender, MouseEventArgs e)
        {
            PolyLineD curPolyline = HitLineSI;
            if (curPolyline == null || curPolyline.Count >= DZMaxMarks)
                return;

            // get shape (less than N-1 shapes)
            if (m_iHitShape > 0 && m_iHitShape < curPolyline.Count)
            {
                Point curPoint = e.Location;

                // calculate intermediate point
                PointD ptSI = m_transformVP.TransformVP2E((PointD)curPoint);
                // Example: m_iHitShape 3 means the segment from point 2 to point 3; the new point
                // is inserted at index 3, and the old point 3 moves to index 4.
                PointD ptAnchor1 = Trigonometrie.CalcPt2LineJunction(curPolyline[m_iHitShape-1], curPolyline[m_iHitShape], ptSI);
                if (ptAnchor1 != null)
                {
                    // insert intermediate mark
                    curPolyline.Insert(m_iHitShape, ptAnchor1);
                    FinishChange();
                }
            }
        }
	}
}
