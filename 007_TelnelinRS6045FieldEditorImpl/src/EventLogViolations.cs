/*
 * Turns event-log violations, each with Begin, Nearby and End points, into three-point viewport
 * polylines and draws them in the EventLogPFViolation color. Setting Violations rebuilds the
 * polylines and refreshes the canvas, and VPSettingsChanged rebuilds them after the view changes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class EventLogViolations : IEventLogViolations
    {
        #region Members
        private ITransformVP m_transformVP;
        private IUpdateVP m_updateVP;

        private IBeamMapping m_beamLayer;

        private EventLogViolation[] m_eventLogViolations;
        private List<PolyLine> m_polyLinesVP;
        #endregion Members

        #region IEventLogViolations
        public EventLogViolation[] Violations
        {
            get { return m_eventLogViolations; }
            set
            {
                // Setting the array transforms and refreshes at once, and a null or empty array
                // clears the drawn lines.
                m_eventLogViolations = value;
                Transform2VP(m_transformVP);
                m_updateVP.Refresh();
            }
        }

        public List<PolyLine> PolyLinesVP
        {
            get { return m_polyLinesVP; }
        }
        #endregion IEventLogViolations

        #region Constructor
        /// <summary>
        /// The canvas serves both as the coordinate transform and as the refresh target.
        /// </summary>
        public EventLogViolations(ICanvas canvas, IBeamMapping beamLayer)
        {
            m_transformVP = canvas;
            m_updateVP = canvas;
            m_beamLayer = beamLayer;
            
            m_polyLinesVP = new List<PolyLine>(5);
        }
        #endregion Constructor

        public void Transform2VP(ITransformVP transformVP)
        {
            if (m_polyLinesVP.Count > 0)
            {
                m_polyLinesVP.Clear();
            }

            if (m_eventLogViolations == null || m_eventLogViolations.Length == 0)
            {
                return;
            }
            
            PolyLine currentPolyLine = null;

            for (int i = 0; i < m_eventLogViolations.Length; i++)
            {
                // Points are added in Begin, Nearby, End order, so each violation is drawn as two
                // connected segments through the nearby point.
                currentPolyLine = new PolyLine(3);

                currentPolyLine.Add(transformVP.TransformE2VP(m_eventLogViolations[i].Begin).ToPoint());
                currentPolyLine.Add(transformVP.TransformE2VP(m_eventLogViolations[i].Nearby).ToPoint());
                currentPolyLine.Add(transformVP.TransformE2VP(m_eventLogViolations[i].End).ToPoint());
                m_polyLinesVP.Add(currentPolyLine);
            }
        }

        public void VPSettingsChanged(ITransformVP transformVP)
        {
            // Uses the transform stored at construction, and the argument is not used.
            Transform2VP(m_transformVP);
        }

        public void Draw(Graphics g, ColorTable colorTable)
        {
            if (m_polyLinesVP == null || m_polyLinesVP.Count <= 0)
            {
                return;
            }

            // Uses a 3-pixel pen with round joins, so the corner at the nearby point is rounded.
            using (Pen pen = new Pen(colorTable.GetColor(ColorTable.EventLogPFViolation), 3f))
            {
                pen.LineJoin = LineJoin.Round;

                foreach (PolyLine polyLine in m_polyLinesVP)
                {
                    if (polyLine == null) continue;

                    // DrawLines needs at least two points, and every line built here has three.
                    if (polyLine.Count >= 2)
                    {
                        g.DrawLines(pen, polyLine.ToArray());
                    }
                }
            }
        }
    }
}
