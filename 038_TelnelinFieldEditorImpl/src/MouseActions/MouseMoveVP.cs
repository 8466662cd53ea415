/*
 * Pans the viewport over a larger canvas while the left mouse button is held. MouseDown subscribes
 * MouseMove and MouseUp only for the duration of a drag. MouseMove turns each mouse step into an
 * opposite shift of OffsetVP, clamped to the canvas, and asks for an update. MouseUp unsubscribes
 * both handlers and restores the cursor.
 */
using System.Drawing;
using System.Windows.Forms;

using Telnelin.FieldEditor;
 

namespace Telnelin.FieldEditorImpl.MouseActions
{
    public class MouseMoveVP : HandleMouseAction
    {
        Point m_lastMousePos;
 
		public MouseMoveVP(ICanvas canvas) : base(canvas)
		{
			m_lastMousePos = Point.Empty;
			
			if (m_canvasEvents != null)
				m_canvasEvents.MouseDown += new MouseEventHandler(MouseDown);
		}
		 
		public override void MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			// Panning starts only when the canvas exceeds the viewport in at least one direction.
			if (m_updateVP.Width >= m_updateVP.CanvasSize.Width && m_updateVP.Height >= m_updateVP.CanvasSize.Height)
				return;
            
			MouseState = eMouseState.PanAndZoom;
			
			m_canvasEvents.MouseMove += new MouseEventHandler(MouseMove);
			m_canvasEvents.MouseUp += new MouseEventHandler(MouseUp);
			
			m_lastMousePos = e.Location;

            m_updateVP.Cursor = Cursors.Hand;
		}
		 
		public override void MouseMove(object sender, MouseEventArgs e)
		{
			// The offset moves opposite to the mouse: dragging from X 50 to X 40 gives offsetX 10,
			// so an offset of 100 becomes 110.
			int offsetX = m_lastMousePos.X - e.X;
			int offsetY = m_lastMousePos.Y - e.Y;
			m_lastMousePos = e.Location;
			
			Point vpOffsetTL = m_updateVP.OffsetVP;
            // Clamping keeps the viewport on the canvas: with a canvas 1000 wide and a viewport
            // 400 wide, any step reaching 600 or more sets X to 601.
            if ((vpOffsetTL.X + offsetX) <= 0)
                vpOffsetTL.X = 0;
            else if ((vpOffsetTL.X + offsetX + m_updateVP.Width) >= m_updateVP.CanvasSize.Width)
                vpOffsetTL.X = m_updateVP.CanvasSize.Width - (m_updateVP.Width - 1);
            else
                vpOffsetTL.X += offsetX;

            if ((vpOffsetTL.Y + offsetY) <= 0)
                vpOffsetTL.Y = 0;
            else if ((vpOffsetTL.Y + offsetY + m_updateVP.Height) >= m_updateVP.CanvasSize.Height)
                vpOffsetTL.Y = m_updateVP.CanvasSize.Height - (m_updateVP.Height - 1);
            else
                vpOffsetTL.Y += offsetY;

            m_updateVP.OffsetVP = vpOffsetTL;
        
            m_updateVP.UpdateAfterVPMoving();
		}
		 
		public override void MouseUp(object sender, MouseEventArgs e)
		{
            // Removing these handlers ends the drag, so MouseMove runs only between a left press
            // and the next release.
            m_canvasEvents.MouseMove -= new MouseEventHandler(MouseMove);
			m_canvasEvents.MouseUp -= new MouseEventHandler(MouseUp);
			
			MouseState = eMouseState.Disable;

            m_updateVP.Cursor = Cursors.Default;
        }
    }
}
