using System.Windows.Forms;

using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl.MouseActions
{
	///<summary>
	///Manages the real mouse interaction with the mark to remove.
	///</summary>
	public class MouseRemoveMark : HandleMarkAction
	{
		#region construction and initialisation

		/// <summary>
		/// Removal works on click: the first click deletes the mark and opens a change, the next
		/// click commits it.
		/// </summary>
		public MouseRemoveMark(IChangeHandler changeHandler)
			: base(changeHandler)
		{
			if (m_canvasEvents != null)
			{
				m_canvasEvents.MouseClick += new MouseEventHandler(MouseClick);
			}
		}

		#endregion //construction and initialisation

		#region event handling

		///<summary>
		///The mouse click event occurs by
		///clicking the left mouse button and removes the mark.
		///</summary>
		public override void MouseClick(object sender, MouseEventArgs e)
		{
			// While a change is open, this click only commits it and removes nothing.
			if (MouseState == eMouseState.MouseHandle)
			{
				FinishChange();

				m_markIndex = -1;
				m_bValid = false;
				MouseState = eMouseState.Inactive;
			}
			else if (m_markIndex >= 0 && m_bValid)
			{
				StartChange();
				RemoveMark(m_beamLayer, m_selectedField, m_changedBeams, m_markIndex);
				MouseState = eMouseState.MouseHandle;
				m_updateVP.Invalidate();
			}
		}

		#endregion //event handling

	}
}
