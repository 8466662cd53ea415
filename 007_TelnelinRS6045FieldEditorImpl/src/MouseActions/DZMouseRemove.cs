/*
 * Deletes from the danger zone on a click. A hovered segment removes its whole polyline, and a
 * hovered mark removes just that point. A polyline left with exactly one point is then removed as
 * well. Every click that finds a hovered line ends in FinishChange, which rewrites the zone and
 * repaints.
 */
using System;
using System.Collections.Generic;

using Telnelin.Geometric;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor;


namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class DZMouseRemove : HandleDZMouseAction
	{
        public DZMouseRemove(IChangeHandler changeHandler)
            :base(changeHandler)
        {
            m_canvasEvents.MouseClick += new System.Windows.Forms.MouseEventHandler(MouseClick);
        }

        public override void MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PolyLineD curPolyline = HitLineSI;
            if (curPolyline == null)
                return;

            // remove whole structure (shape or line)
            if (m_iHitShape >= 0)
            {
                RemoveShape(curPolyline);
            }
            else if (m_iHitMark >= 0 && m_iHitMark < curPolyline.Count)
            {   // remove mark
                curPolyline.RemoveAt(m_iHitMark);

                // remove empty SI struct
                if (curPolyline.Count == 1)
                    RemoveShape(curPolyline);
            }

            FinishChange();
        }

        private void RemoveShape(PolyLineD hitLineSI)
        {
            // The hit indices are reset because they would otherwise point at a polyline that is
            // no longer in the list.
            hitLineSI.Clear();
            m_dangerZone.PolyLinesSI.Remove(hitLineSI);

            m_iHitLine = -1;
            m_iHitShape = -1;
            m_iHitMark = -1;
        }
	}
}
