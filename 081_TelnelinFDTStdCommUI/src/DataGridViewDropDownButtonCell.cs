/*
 * Splits a grid button cell into a left action area that raises OnActionClick with the currently
 * active menu item and a right arrow strip, ArrowWidth pixels wide, that opens a context menu of
 * actions. Items passed to AddAction fill that menu, and choosing one later makes it the active
 * item and repaints the cell. OnClick and Paint both derive the two areas from the cell rectangle
 * and test them against the cursor position in grid client coordinates. Mouse enter, leave and
 * move each invalidate the cell, so Paint redraws the hot and pressed looks as the pointer moves.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Telnelin.FDT.StdCommUI{

	#region EventArgs

	/// <summary>
	/// Carries the active menu item and the grid coordinates of the cell whose action area was
	/// clicked.
	/// </summary>
	public class ButtonClickedArgs : EventArgs{
		public ToolStripMenuItem MenuItem;
		public int ColumnIndex;
		public int RowIndex;
	}

	#endregion

	public class DataGridViewDropDownButtonCell : DataGridViewButtonCell{
		/// <summary>
		/// Subtracted from the cell width by both bounds helpers and by the text layout in Paint.
		/// </summary>
		private readonly int ArrowWidth = 16;
		private readonly ContextMenuStrip _contextAction = new ContextMenuStrip();
		/// <summary>
		/// Item shown on the button face and reported by clicks; while it is null, action clicks
		/// raise nothing and Paint draws no icon or text.
		/// </summary>
		private ToolStripMenuItem _activeAction;

		public event Action<ButtonClickedArgs> OnActionClick;

		public ContextMenuStrip ContextAction{
			get{ return _contextAction; }
		}

		/// <summary>
		/// An item becomes active only when it leaves the menu holding exactly one item, so in the
		/// first call the first item wins and later calls never change the active item.
		/// </summary>
		public void AddAction(params ToolStripMenuItem[] actions){
			foreach (ToolStripMenuItem action in actions){
				action.Click += Action_Click;
				_contextAction.Items.Add(action);
				if (_contextAction.Items.Count == 1) _activeAction = action;
			}
		}

		private void Action_Click(object sender, EventArgs e){
			ToolStripMenuItem action = sender as ToolStripMenuItem;
			if (action != null){
				_activeAction = action;
				InvalidateCell();
			}
		}

		/// <summary>
		/// Hit-testing uses the live cursor position rather than event coordinates; the action area
		/// is tested first, so the two-pixel overlap with the arrow strip counts as an action
		/// click; read-only cells skip both, but base.OnClick still runs.
		/// </summary>
		protected override void OnClick(DataGridViewCellEventArgs e){
			if (!ReadOnly){
				Rectangle cellBounds = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
				Point cursorPosition = DataGridView.PointToClient(Cursor.Position);
				if (GetActionBounds(cellBounds).Contains(cursorPosition)){
					if (_activeAction != null && _activeAction.Enabled){
						// Disabled or missing active items are ignored, even though the click
						// landed on the action area.
						FireOnActionClick(new ButtonClickedArgs{ColumnIndex = e.ColumnIndex, RowIndex = e.RowIndex, MenuItem = _activeAction});
					}
				}
				else if (GetArrowBounds(cellBounds).Contains(cursorPosition)){
					// The menu opens just below the cell's bottom-left corner.
					_contextAction.Show(DataGridView, new Point(cellBounds.X, cellBounds.Y + cellBounds.Height));
				}
			}
			base.OnClick(e);
		}

		protected override void OnMouseEnter(int rowIndex){
			InvalidateCell();
			base.OnMouseEnter(rowIndex);
		} //OnMouseEnter

		protected override void OnMouseLeave(int rowIndex){
			InvalidateCell();
			base.OnMouseLeave(rowIndex);
		} //OnMouseLeave

		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e){
			// Invalidating on every move lets the hot look switch between the two areas inside one
			// cell.
			InvalidateCell();
			base.OnMouseMove(e);
		} //OnMouseMove

		private void InvalidateCell(){
			DataGridView.InvalidateCell(ColumnIndex, RowIndex);
		}

		/// <summary>
		/// For a cell at X=0 with width 100 and height 22 this gives Rectangle(84, 1, 15, 20): one
		/// pixel inset at top, bottom and right.
		/// </summary>
		private Rectangle GetArrowBounds(Rectangle cellBounds){
			return new Rectangle(cellBounds.X + (cellBounds.Width - ArrowWidth), cellBounds.Y + 1, ArrowWidth-1, cellBounds.Height - 2);
		}


		/// <summary>
		/// Same cell gives Rectangle(0, 0, 86, 22), which overlaps the arrow strip at x 84 and 85.
		/// </summary>
		private Rectangle GetActionBounds(Rectangle cellBounds){
			return new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width - ArrowWidth + 2, cellBounds.Height);
		}

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts){
			// The base cell paints only background and border whatever paintParts asks for; the
			// two button faces come from the renderers below.
			DataGridViewPaintParts parts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border;
			if (Visible){
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, parts);
				var arrowBounds = GetArrowBounds(cellBounds);
				var actionBounds = GetActionBounds(cellBounds);
				var cursorPosition = DataGridView.PointToClient(Cursor.Position);
				bool containsCursorInArrowBounds = arrowBounds.Contains(cursorPosition);
				bool containsCursorInActionBounds = actionBounds.Contains(cursorPosition);
				if (ReadOnly){
					ButtonRenderer.DrawButton(graphics, actionBounds, PushButtonState.Disabled);
					ComboBoxRenderer.DrawDropDownButton(graphics, arrowBounds, ComboBoxState.Disabled);
				}
				else if (Control.MouseButtons == MouseButtons.Left){
					if (containsCursorInActionBounds){
						ButtonRenderer.DrawButton(graphics, actionBounds, PushButtonState.Pressed);
						ComboBoxRenderer.DrawDropDownButton(graphics, arrowBounds, ComboBoxState.Normal);
					}
					else if (containsCursorInArrowBounds){
						ButtonRenderer.DrawButton(graphics, actionBounds, PushButtonState.Normal);
						ComboBoxRenderer.DrawDropDownButton(graphics, arrowBounds, ComboBoxState.Pressed);
					}
					else{
						ButtonRenderer.DrawButton(graphics, actionBounds, PushButtonState.Normal);
						ComboBoxRenderer.DrawDropDownButton(graphics, arrowBounds, ComboBoxState.Normal);
					}
				}
				else{
					ButtonRenderer.DrawButton(graphics, actionBounds, containsCursorInActionBounds ? PushButtonState.Hot : PushButtonState.Normal);
					ComboBoxRenderer.DrawDropDownButton(graphics, arrowBounds, containsCursorInArrowBounds ? ComboBoxState.Hot : ComboBoxState.Normal);
				}
				if (_activeAction != null){
					//Draw Icon
					if (_activeAction.Image != null){
						// Icon square has the cell height as its side, shrunk two pixels per edge:
						// height 22 gives an 18 by 18 image at X+2, Y+2.
						var iconBounds = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Height, cellBounds.Height);
						iconBounds.Inflate(-2, -2);
						graphics.DrawImage(_activeAction.Image, iconBounds);
					}
					//Draw Text
					var text = _activeAction.Text;
					var textFlags = new StringFormat();
					textFlags.Alignment = StringAlignment.Near;
					textFlags.LineAlignment = StringAlignment.Center;
					textFlags.Trimming = StringTrimming.EllipsisCharacter;
					textFlags.FormatFlags = StringFormatFlags.NoWrap;
					// With an image the text starts after the icon square: width 100 and height 22
					// give Rectangle(X+22, Y, 62, 22); without one it gives Rectangle(X, Y, 84,
					// 22).
					var textBounds = _activeAction.Image == null ? new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width - ArrowWidth, cellBounds.Height) : new Rectangle(cellBounds.X + cellBounds.Height, cellBounds.Y, cellBounds.Width - (cellBounds.Height + ArrowWidth), cellBounds.Height);
					if (_activeAction.Enabled){
						graphics.DrawString(text, DataGridView.Font, new SolidBrush(DataGridView.ForeColor), textBounds, textFlags);
					}
					else{
						ControlPaint.DrawStringDisabled(graphics, text, DataGridView.Font, SystemColors.ControlLightLight, textBounds, textFlags);
					}
				}
			}
			else{
				// A hidden cell still gets its background and border.
				parts = DataGridViewPaintParts.Background | DataGridViewPaintParts.Border;
				base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, parts);
			}
		}

		protected virtual void FireOnActionClick(ButtonClickedArgs args){
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a null invocation.
			Action<ButtonClickedArgs> tmpEvent = OnActionClick;
			if (tmpEvent != null){
				tmpEvent(args);
			}
		}
	}
}
