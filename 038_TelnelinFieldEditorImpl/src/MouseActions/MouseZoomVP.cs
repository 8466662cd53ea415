/*
 * Zooms the viewport to a rectangle dragged with the left mouse button. MouseDown anchors the
 * rectangle in screen coordinates. MouseMove resizes it and draws it either as a reversible XOR
 * frame or, once DrawChangeLine has painted it, by invalidating the viewport. MouseUp erases the
 * rectangle and scales both zoom factors by the ratio of the viewport size to the rectangle size.
 * It then rebuilds the canvas and moves the offset so that the selected area's upper-left field
 * point becomes the new top left of the viewport.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Telnelin.FieldEditor;
using Telnelin.Geometric;

namespace Telnelin.FieldEditorImpl.MouseActions
{
	public class MouseZoomVP : HandleMouseAction  
    {
        #region Members

        Color m_backColor;
        /// <summary>
        /// Screen-space rectangle: Location is the press point, and Size reaches to the current
        /// mouse point, going negative when dragged up or left.
        /// </summary>
        Rectangle m_rcScreen;
        /// <summary>
        /// Set by DrawChangeLine; once true, MouseMove and MouseUp invalidate instead of drawing
        /// XOR frames, because a second XOR draw would not erase a painted rectangle.
        /// </summary>
        bool m_redrawn;

        #endregion
 
        public MouseZoomVP(ICanvas canvas) : base(canvas)
		{
            m_backColor = Color.White;
			m_rcScreen = Rectangle.Empty;
			
			if (m_canvasEvents != null)
				m_canvasEvents.MouseDown += new MouseEventHandler(MouseDown);
		}
		 
		public override void MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

            MouseState = eMouseState.PanAndZoom;

            m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);
            m_canvasEvents.MouseUp += new MouseEventHandler(MouseUp);

            Point mousePoint = e.Location;
            m_rcScreen.Location = m_updateVP.PointToScreen(mousePoint);
            m_rcScreen.Size = Size.Empty;
            m_redrawn = false;
		}
		 
		public override void MouseMove(object sender, MouseEventArgs e)
		{
			// The mouse position is clamped to the viewport client area, so the rectangle never
			// extends past the viewport edges.
			Point ptScreen = Point.Empty;
			// X
			if (e.X < 0)
				ptScreen.X = 0;
            else if (e.X > m_updateVP.Width)
                ptScreen.X = m_updateVP.Width;
            else
				ptScreen.X = e.X;
			// Y
			if (e.Y < 0)
				ptScreen.Y = 0;
            else if (e.Y > m_updateVP.Height)
                ptScreen.Y = m_updateVP.Height;
			else
                ptScreen.Y = e.Y;

			//Zoom-Rechteck erst löschen, wenn es gezogen wurde - vorher von der ersten Position aus KeyDown
			if (m_rcScreen.IsEmpty == false && !m_redrawn)
				ControlPaint.DrawReversibleFrame(m_rcScreen, m_backColor, FrameStyle.Dashed);
			 
            Point currPoint = m_updateVP.PointToScreen(ptScreen);
            // A press at screen X 500 and a current point at X 420 give a width of -80.
            m_rcScreen.Size = new Size(currPoint.X - m_rcScreen.Location.X, currPoint.Y - m_rcScreen.Location.Y);
			
			if (m_redrawn)
				m_updateVP.Invalidate();
			else
				ControlPaint.DrawReversibleFrame(m_rcScreen, m_backColor, FrameStyle.Dashed);
		}
		 
		public override void MouseUp(object sender, MouseEventArgs e)
		{
			m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);
			m_canvasEvents.MouseUp -= new MouseEventHandler(MouseUp);
			
			//Loeschen des Zooms
			if (m_redrawn)
				m_updateVP.Invalidate();
			else
				ControlPaint.DrawReversibleFrame(m_rcScreen, m_backColor, FrameStyle.Dashed);

			MouseState = eMouseState.Disable;
			 
			// Muss aufgehoben werden, wenn Rechteck nach oben und links gezogen wird
			if (m_rcScreen.Width != 0 && m_rcScreen.Height != 0)
			{
				// Delta-Zoomfaktor bestimmen
                Point p1 = Point.Empty; 
                // Min of opposite edges picks the upper-left corner whatever the drag direction;
                // it is converted to a field point before the zoom changes the transform.
                p1.X = Math.Min(m_rcScreen.Left, m_rcScreen.Right);
                p1.Y = Math.Min(m_rcScreen.Top, m_rcScreen.Bottom);
                p1 = m_updateVP.PointToClient(p1);
                PointD p1Field = m_transformVP.TransformVP2E(p1);
 
                // Only Proportional 
                m_updateVP.ZoomFactors.Horizontal.Value *= Math.Abs(m_updateVP.Width / (double)m_rcScreen.Width);
                m_updateVP.ZoomFactors.Vertical.Value *= Math.Abs(m_updateVP.Height / (double)m_rcScreen.Height);
                m_updateVP.ZoomFactors.TakeMaxValue();
                
				m_rcScreen = Rectangle.Empty;
				m_redrawn = false;

                // DrawingBuffer muss neu aufgebaut werden, da sich der Canvas geaendert hat
                m_updateVP.UpdateCanvasSize();
				 
				PointD pNewVP = PointD.Empty;
				// The saved field point is mapped into the resized canvas and becomes the new
				// offset, so the selection starts at the viewport's top left.
				m_transformVP.TransformE2Canvas(p1Field, ref pNewVP);
                m_updateVP.OffsetVP = pNewVP.ToPoint();

                m_updateVP.UpdateAfterVPChange();
			}
        }

        public override void DrawChangeLine(Graphics g)
        {
            // Any painted rectangle switches MouseMove and MouseUp from XOR frames to
            // invalidation.
            if (!m_rcScreen.Location.IsEmpty)
                m_redrawn = true;

            if (!m_rcScreen.IsEmpty)
            {
                Point p1 = m_updateVP.PointToClient(m_rcScreen.Location);

                using (Pen pen = new Pen(Color.Black))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    // Min and Abs normalise a rectangle with negative width or height, so it is
                    // drawn the same for every drag direction.
                    g.DrawRectangle(pen, Math.Min(p1.X, p1.X + m_rcScreen.Width), Math.Min(p1.Y, p1.Y + m_rcScreen.Height), Math.Abs(m_rcScreen.Width), Math.Abs(m_rcScreen.Height));
                }
            }
        }
  	}
}
