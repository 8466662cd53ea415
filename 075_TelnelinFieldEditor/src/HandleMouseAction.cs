/*
 * Base class for mouse tools on a canvas. It keeps the canvas under three interface views and
 * exposes virtual handlers that do nothing until a subclass overrides them. It can also detach
 * those handlers from the canvas events. Setting MouseState also pushes the new state to the
 * canvas, so the tool and the view stay in step.
 */
using System.Windows.Forms;

namespace Telnelin.FieldEditor
{
    public class HandleMouseAction
    {
        protected eMouseState m_mouseState;
        protected eMouseState MouseState
        {
            get { return m_mouseState; }
            set 
            {
                m_mouseState = value;
                // m_updateVP is null only when the constructor got a null canvas, so this guard
                // lets the state be set without a canvas.
                if (m_updateVP != null)
                    m_updateVP.MouseState = m_mouseState;
            }
        }

        protected ICanvasEvents m_canvasEvents;
        protected ITransformVP m_transformVP;
        protected IUpdateVP m_updateVP;

        public virtual bool DisplayCursorPos { get { return false; } }

        /// <summary>
        /// One canvas object fills all three roles, so an ICanvas value must convert to the events,
        /// transform and update interfaces.
        /// </summary>
        public HandleMouseAction(ICanvas canvas)
        {
            m_canvasEvents = canvas;
            m_transformVP = canvas;
            m_updateVP = canvas;
        }

        public virtual void MouseUp(object sender, MouseEventArgs e) { }
        public virtual void MouseClick(object sender, MouseEventArgs e) { }
        public virtual void MouseMove(object sender, MouseEventArgs e) {}
        public virtual void MouseDown(object sender, MouseEventArgs e){}

        public virtual void KeyPress(object sender, KeyPressEventArgs e){}

        public virtual void DrawChangeLine(System.Drawing.Graphics g) { }

        /// <summary>
        /// Removes the five handlers this class defines; KeyDown is not touched. With a null canvas
        /// it returns at once.
        /// </summary>
        public virtual void UnregisterEvents()
        {
            if (m_canvasEvents == null)
                return;
            m_canvasEvents.MouseMove -= MouseMove;
            m_canvasEvents.MouseClick -= MouseClick;
            m_canvasEvents.MouseDown -= MouseDown;
            m_canvasEvents.MouseUp -= MouseUp;
            m_canvasEvents.KeyPress -= KeyPress;
        }
    }
}
