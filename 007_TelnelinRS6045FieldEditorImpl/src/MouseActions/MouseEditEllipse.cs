/*
 * Lets the user reshape the selected field into an ellipse centred on the origin of the field
 * coordinates, with the cursor position giving its two semi-axes. A left click while waiting for
 * input copies the selected field into the working beams through StartChange, enters the changing
 * state and starts listening to mouse moves. Each move then refits every beam between FirstIdx and
 * LastIdx to the ellipse. The next click of any button detaches the move handler and calls
 * FinishChange, which commits only if the last drawn change line was found visible.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.Geometric;


using Telnelin.UIControlLibrary;
using System.Diagnostics.CodeAnalysis;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
    public class MouseEditEllipse : MouseEditField
    {
        /// <summary>
        /// Lower bound for the X semi-axis and the value Y takes when it is exactly zero; read once
        /// from the profile's MinRectangleWidth in the constructor.
        /// </summary>
        private double MIN_ELLIPSE_WIDTH;

        public MouseEditEllipse(IChangeHandler changeHandler)
            : base(changeHandler)
        {
            if (m_canvasEvents != null)
            {
                m_canvasEvents.MouseClick += new MouseEventHandler(MouseClick);
            }

            MIN_ELLIPSE_WIDTH = changeHandler.FieldAccessProfile.MinRectangleWidth;
        }

        #region MouseActions
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "Throws exception if not wanted")]
        public override void MouseClick(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left click starts an edit, but while changing any button ends it, so a right
            // click commits as well.
            if (MouseState == eMouseState.ExpectationOfInput)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    StartChange();

                    // With no field selected the state stays at ExpectationOfInput and no move
                    // handler is attached.
                    if (m_selectedField == null)
                        return;

                    MouseState = eMouseState.Changing;
                    m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);

                    // The clicked position is applied at once so the trace matches the cursor
                    // before any move.
                    CalcEllipse(e.Location);
                }
            }
            else
            { // Stop changing
                // Removing a newly created delegate works because delegates with the same target
                // and method compare equal.
                m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);
                MouseState = eMouseState.ExpectationOfInput;

                // FinishChange commits only when m_bValid is true, which DrawChangeLine sets from
                // the last painted trace; otherwise it cancels and resets the working beams.
                FinishChange();
            }

            m_updateVP.Invalidate();
        }

        /// <summary>
        /// Turns a viewport point into ellipse semi-axes and fits each beam to that ellipse,
        /// writing into m_changedBeams, which keeps its values from one call to the next.
        /// </summary>
        private void CalcEllipse(Point pT)
        {
            // Calculate Position in Contour
            PointD pR = m_transformVP.TransformVP2E((PointD)pT);
            pR.X = Math.Round(pR.X, 4);
            pR.Y = Math.Round(pR.Y, 4);

            // The test uses the magnitude but a too-large value becomes the positive bound: with
            // MaxRadius 500 and MIN_ELLIPSE_WIDTH 20, a cursor at (-700, 0) gives A = 500 and B =
            // 20. Remaining negative values are fine because FindEllipseSegmentIntersections takes
            // absolute values.
            if (Math.Abs(pR.X) > m_selectedField.MaxRadius)
            {
                pR.X = m_selectedField.MaxRadius;
            }
            else if (Math.Abs(pR.X) < MIN_ELLIPSE_WIDTH)
            {
                pR.X = MIN_ELLIPSE_WIDTH;
            }

            // A cursor on the X axis would give B = 0, so Y then takes the same lower bound as X.
            if (Math.Abs(pR.Y) > m_selectedField.MaxRadius)
            {
                pR.Y = m_selectedField.MaxRadius;
            }
            else if (pR.Y == 0)
            {
                pR.Y = MIN_ELLIPSE_WIDTH;
            }

            // Beams outside FirstIdx..LastIdx are reset, yet every beam ends up switched off and
            // marked Changed, so all of them take part in the polyline built by CreatePolyLine.
            for (int i = 0; i < m_changedBeams.Length; i++)
            {
                
                PointD offset = m_beamLayer.BeamOffsets[i];
                if (i >= m_beamLayer.FirstIdx && i <= m_beamLayer.LastIdx)
                {
                    var firstPoint = new PointD(offset.X,offset.Y);
                    // The segment runs from the beam's own offset along its angle for the working
                    // MaxRadius copied in StartChange, so an ellipse point farther out than that
                    // is not found.
                    var secondPoint = new PointD(offset.X + m_changedBeams.MaxRadius * Math.Cos(m_beamLayer.BeamAngles[i]),offset.Y + m_changedBeams.MaxRadius*Math.Sin(m_beamLayer.BeamAngles[i]));

                    var intersections = FindEllipseSegmentIntersections(pR.X, pR.Y, firstPoint, secondPoint);
                    // Without a single hit the beam keeps its radius from the previous call or
                    // from StartChange's copy, and RestrictBeamRadius still bounds it.
                    if (intersections != null)
                    {
                        m_changedBeams[i].CalcRadiusFromXY(intersections.X, intersections.Y, m_beamLayer.BeamOffsets[i]);
                        m_changedBeams[i].SortedAngle = m_beamLayer.CalculateSortedAngleForPoint(intersections);
                    }

                    m_beamLayer.RestrictBeamRadius(i, m_changedBeams);

                }
                else
                {
                    m_changedBeams[i].Reset();
                }

                // Each beam is switched off here; only the two end beams are switched back on
                // after the loop, each followed by a fresh CalcCrc as after every state change in
                // this method.
                m_changedBeams[i].SetState(BeamStates.SwitchOnOff, false);
                m_changedBeams[i].Changed = true;
                m_changedBeams[i].CalcCrc(i);
            }

           
            m_changedBeams[m_beamLayer.FirstIdx].SetState(BeamStates.SwitchOnOff, true);
            m_changedBeams[m_beamLayer.FirstIdx].CalcCrc(m_beamLayer.FirstIdx);
            m_changedBeams[m_beamLayer.LastIdx].SetState(BeamStates.SwitchOnOff, true);
            m_changedBeams[m_beamLayer.LastIdx].CalcCrc(m_beamLayer.LastIdx);
            // Sort indices are rebuilt after all radii and SortedAngle values are set, since
            // CreatePolyLine and FillPolyLine walk the beams by SortedIndex.
            m_beamLayer.CalculateSortIndices(m_changedBeams);
        }

        /// <summary>
        /// This handler is attached only while changing; each move refits the whole ellipse from
        /// the cursor.
        /// </summary>
        public override void MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CalcEllipse(e.Location);

            m_updateVP.Invalidate();
        }

        #endregion MouseActions

        /// <summary> Find intersection of ellipse segment.  </summary>
        /// <remarks>
        /// http://mathworld.wolfram.com/Ellipse-LineIntersection.html
        /// The ellipse-line intersection points are given by 
        /// p_i=p_o+t_i(p_1-p_o)
        /// 
        /// where t_i are the roots of the quadratic equation ax²+bx+c=0 with
        /// a=((x_1-x_o)²)/A²+((y_1-y_O)²)/B²
        /// b=(2x_o(x_1-x_o))/A²+(2y_o(y_1-y_O))/B²
        /// c=(x_o²/A²)+(y_o²/B²)-1
        /// 
        /// Discriminant of the quadratic equation is b*b-4ac
        /// 
        /// Because we want to draw a segment from original start point
        /// only one intersection is valid
        /// </remarks>
        /// <param name="ellipseParamA"> first parameter of ellipse </param>
        /// <param name="ellipseParamB"> second parameter of ellipse</param>
        /// <param name="point1"> startpoint of segment </param>
        /// <param name="point2"> endpoint of segment </param>
        /// <returns> null if not intersected, otherwise PointD </returns>
        private PointD FindEllipseSegmentIntersections(double ellipseParamA, double ellipseParamB, 
            PointD point1, PointD point2)
        {
            // Only the magnitudes matter, as the ellipse is axis-aligned and centred on the
            // origin.
            ellipseParamA = Math.Abs(ellipseParamA);
            ellipseParamB = Math.Abs(ellipseParamB);

            var a = (point2.X - point1.X) * (point2.X - point1.X) / ellipseParamA / ellipseParamA +
                (point2.Y - point1.Y) * (point2.Y - point1.Y) / ellipseParamB / ellipseParamB;
            var b = 2.0 * point1.X * (point2.X - point1.X) / ellipseParamA / ellipseParamA + 2.0 * point1.Y * (point2.Y - point1.Y) / ellipseParamB / ellipseParamB;
            var c = point1.X * point1.X / ellipseParamA / ellipseParamA + point1.Y * point1.Y / ellipseParamB / ellipseParamB - 1.0;

            // Example: A = B = 2, point1 = (0, 0), point2 = (4, 0) gives a = 4, b = 0, c = -1,
            // discriminant 16 and roots 0.5 and -0.5; only 0.5 lies on the segment, giving (2, 0).
            var discriminant = b * b - 4.0 * a * c;

            var rest = new List<double>();

            // A negative discriminant adds no root, which ends in null.
            if (discriminant == 0)
            {
                rest.Add(((-b) / 2.0 / a));
            }
            else if (discriminant > 0)
            {
                rest.Add((((-b) + Math.Sqrt(discriminant)) / 2.0 / a));
                rest.Add((((-b) - Math.Sqrt(discriminant)) / 2.0 / a));
            }

            //multiply parameter with segment
            var result = new List<PointD>();
            foreach (double item in rest)
            {
                // Only parameters from 0 to 1 lie between the two end points.
                if (item >= 0 && item <= 1)
                {
                    var x = point1.X + (point2.X - point1.X) * item;
                    var y = point1.Y + (point2.Y - point1.Y) * item;

                    result.Add(new PointD(x,y));
                }
            }

            // Two hits count as no answer, like none. When point1 lies inside the ellipse c is
            // negative, so the roots have opposite signs and at most one of them can be kept.
            if (result.Count == 1)
            {
                return result[0];
            }

            return null;
        }

        
    }
}
