/*
 * Builds the field editor's tool strip items in display order, with small helpers behind them.
 * Each item gets its text from the application resources in the culture switcher's language. Each
 * also gets a Tag that the click handlers read: a mouse mode, an Action, a FieldInfo, a mark draw
 * mode or an EventHandler. A split button starts showing its first drop-down item and holds that
 * item in its own Tag. The field-type buttons and the five mouse-mode split buttons are put into
 * button groups. Then the default mouse mode and the enabled states are applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using FieldImages = Telnelin.RS6045.FieldEditorImpl.Properties.Resources;

namespace Alrotra.PlutoUI.Fields
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
    using eFieldType = Telnelin.FieldEditor.eFieldType;

    public partial class FieldControl
    {
        /// <summary>
        /// Builds the field editor's tool strip items: viewport (move/zoom), field type selection,
        /// drawing, marks, reference contour, danger zone, whole-field changes and the field label.
        /// Mouse-mode items carry their eMouseModes in Tag, zoom items an Action, whole-field items
        /// the EventHandler that the split button calls; every item starts in the editor's state.
        /// </summary>
        private void InitializeToolBar()
        {
            // Every item is added here in the order it appears on the strip, separators included.
            m_toolStripItems = new ToolStripItemList(16);

            // viewport: move (default mouse mode) and zoom in; the zoom split button runs actions
            m_tssbChangeVP = new LeToolStripSplitButton(true);
            m_tsmMoveVP = NewMenuItem("ToolMoveVP", null, eMouseModes.MoveVP);
            m_tssbChangeVP.DropDownItems.Add(m_tsmMoveVP);
            m_tssbChangeVP.DropDownItems.Add(NewMenuItem("ToolZoomVP", null, eMouseModes.ZoomVP));
            // SelectFirst is not called on this button, unlike those from NewModeSplitButton, so
            // its text, image and Tag are not set here.
            m_tssbChangeVP.ButtonClick += ChangeMouseMode_Click;
            m_toolStripItems.Add(m_tssbChangeVP);

            LeToolStripSplitButton zoom = new LeToolStripSplitButton(true);
            // The editor's methods are bound as Actions at this point. m_sFEditor must already be
            // set when InitializeToolBar runs, and its MarkDrawMode and DangerZone are also read
            // below.
            zoom.DropDownItems.Add(NewMenuItem("ToolOptimizeZoom", null, new Action(m_sFEditor.OptimizeZoom)));
            zoom.DropDownItems.Add(NewMenuItem("ToolZoomAllFields", null, new Action(m_sFEditor.ZoomOutToFitAllFields)));
            SelectFirst(zoom);
            zoom.ButtonClick += ZoomSelection_Click;
            m_toolStripItems.Add(zoom);
            m_toolStripItems.Add(new ToolStripSeparator());

            // field type: protection field, warning fields 1 and 2
            m_tsbSelPField = NewButton("ProtectionField", FieldImages.Schutzfeld32, new FieldInfo(eFieldType.Protection, 0), FieldTypeSelection_Click);
            // A FieldInfo holds a field type and an index. Index 0 and index 1 tell the two
            // warning fields apart, and the protection field uses index 0.
            m_tsbSelWField = NewButton("WarningField", FieldImages.Warnfeld1_32, new FieldInfo(eFieldType.Warnfield, 0), FieldTypeSelection_Click);
            m_tsbSelWFieldSecond = NewButton("WarningFieldSecond", FieldImages.Warnfeld2_32, new FieldInfo(eFieldType.Warnfield, 1), FieldTypeSelection_Click);
            ToolStripButtonGroup<ToolStripItem> fieldTypes = new ToolStripButtonGroup<ToolStripItem>();
            fieldTypes.Add(m_tsbSelPField);
            fieldTypes.Add(m_tsbSelWField);
            fieldTypes.Add(m_tsbSelWFieldSecond);
            // The group only links the three buttons; each one is still added to the strip list on
            // its own.
            m_toolStripItems.Add(m_tsbSelPField);
            m_toolStripItems.Add(m_tsbSelWField);
            m_toolStripItems.Add(m_tsbSelWFieldSecond);
            m_toolStripItems.Add(new ToolStripSeparator());

            // drawing a field
            m_tssbDrawMode = NewModeSplitButton(
                NewMenuItem("ToolDrawPolygon", FieldImages.DrawPolygon32, eMouseModes.DrawPolygon),
                NewMenuItem("ToolDrawEllipse", FieldImages.DrawEllipse32, eMouseModes.DrawEllipse),
                NewMenuItem("ToolDrawRectangle", FieldImages.DrawRectangle32, eMouseModes.DrawRectangle),
                NewMenuItem("ToolRemoveSegment", FieldImages.RemoveSegment32, eMouseModes.RemoveSegment));

            // marks
            m_tssbMarkMode = NewModeSplitButton(
                NewMenuItem("ToolInsertMark", FieldImages.InsertMark32, eMouseModes.InsertMark),
                NewMenuItem("ToolMoveMark", FieldImages.MoveMark32, eMouseModes.MoveMark),
                NewMenuItem("ToolRemoveMark", FieldImages.RemoveMark32, eMouseModes.RemoveMark));
            LeToolStripButton markDraw = NewButton("ToolMarkDrawMode", FieldImages.EckpunkteUserDefined32, eMarkDrawMode.Line, MarkDrawMode_Click);
            // Only Pixel leaves the button unchecked; any other mark draw mode of the editor shows
            // it checked.
            markDraw.CheckState = m_sFEditor.MarkDrawMode == eMarkDrawMode.Pixel ? CheckState.Unchecked : CheckState.Checked;
            m_toolStripItems.Add(markDraw);

            // reference contour
            m_tssbRefContour = NewModeSplitButton(
                NewMenuItem("ToolAddRefContour", FieldImages.AddRefContour32, eMouseModes.AddRefKontur),
                NewMenuItem("ToolReduceRefContour", FieldImages.ReduceRefContour32, eMouseModes.ReduceRefKontur));
            m_toolStripItems.Add(new ToolStripSeparator());

            // danger zone: display, then editing while it is displayed
            m_tsbDisplayDangerZone = NewButton("ToolShowDangerZone", FieldImages.ShowDangerZone32, null, DisplayDangerZone_Click);
            // The check starts out matching whether the editor's danger zone is visible.
            m_tsbDisplayDangerZone.Checked = m_sFEditor.DangerZone.Visible;
            m_toolStripItems.Add(m_tsbDisplayDangerZone);
            m_tssbDangerZone = NewModeSplitButton(
                NewMenuItem("ToolDrawDangerZone", FieldImages.DrawDangerZone32, eMouseModes.DZDrawPolygon),
                NewMenuItem("ToolMoveDangerZone", FieldImages.MoveDangerZone32, eMouseModes.DZMovePolygon),
                NewMenuItem("ToolInsertMarkDangerZone", FieldImages.InsertMarkDangerZone32, eMouseModes.DZInsertMark),
                NewMenuItem("ToolDeleteDangerZone", FieldImages.DeleteDangerZone32, eMouseModes.DZRemovePolygon));
            m_toolStripItems.Add(new ToolStripSeparator());

            // whole field: each item's Tag is the dialog handler the split button calls
            m_tssbChangeWholeField = new LeToolStripSplitButton(true);
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("ToolNumEditField", null, new EventHandler(DisplayNumEditFieldDlg_Click)));
            // This item is built like the others, but it is also kept in
            // _reduceFieldLimitsMenuItem.
            _reduceFieldLimitsMenuItem = NewMenuItem("ToolNumReduceField", FieldImages.MirrorField32, new EventHandler(DisplayNumReduceFieldDlg));
            m_tssbChangeWholeField.DropDownItems.Add(_reduceFieldLimitsMenuItem);
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("ToolRotateFields", FieldImages.FieldRotate32, new EventHandler(ShowRotateFieldsDlg_Click)));
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("ToolShiftFields", FieldImages.FieldShift32, new EventHandler(ShowShiftFieldsDlg_Click)));
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("CreateAutocontour", null, new EventHandler(ShowAutoContourDlg_Click)));
            SelectFirst(m_tssbChangeWholeField);
            // The split button starts on "ToolNumEditField", the first item, through SelectFirst.
            m_tssbChangeWholeField.ButtonClick += m_tssbChangeWholeField.CallMenuItemEventHandler;
            m_toolStripItems.Add(m_tssbChangeWholeField);

            // The editor's own handler is wired straight to Click, and the Tag stays null.
            m_tsbDeleteContour = NewButton("ToolDeleteContour", FieldImages.DeleteContour32, null, m_sFEditor.DeleteContour_Click);
            m_toolStripItems.Add(m_tsbDeleteContour);
            m_toolStripItems.Add(new ToolStripSeparator());

            // name of the selected field record
            m_fieldLabel = new DivToolStripLabel();
            m_toolStripItems.Add(m_fieldLabel);

            // one mouse mode at a time
            ToolStripButtonGroup<ToolStripItem> mouseModes = new ToolStripButtonGroup<ToolStripItem>();
            // The viewport button joins the same group as the four split buttons made by
            // NewModeSplitButton.
            foreach (ToolStripItem item in new ToolStripItem[] { m_tssbChangeVP, m_tssbDrawMode, m_tssbMarkMode, m_tssbRefContour, m_tssbDangerZone })
            {
                mouseModes.Add(item);
            }

            // These two calls run only after every item field and group above has been set.
            ForceDefaultMouseMode();
            ToolStripSetEnabled();
        }

        private string ToolText(string key)
        {
            // A null switcher passes a null culture, which means the current UI culture. A key
            // missing from the resources yields null text.
            return Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        private LeToolStripMenuItem NewMenuItem(string key, Image image, object tag)
        {
            // A menu item gets no click handler; the split button that owns it acts on its Tag.
            LeToolStripMenuItem item = new LeToolStripMenuItem();
            item.Text = ToolText(key);
            item.Image = image;
            item.Tag = tag;
            return item;
        }

        private LeToolStripButton NewButton(string key, Image image, object tag, EventHandler click)
        {
            LeToolStripButton button = new LeToolStripButton();
            button.ToolTipText = ToolText(key);
            // The resource text serves as both tooltip and text. An image switches the button to
            // image-only display, which applies to every NewButton call here since all pass an
            // image. Without an image only the text would show.
            button.Text = button.ToolTipText;
            button.Image = image;
            button.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            button.Tag = tag;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A split button over mouse modes: picking an item shows it on the button and switches
        /// the editor to the item's mode.
        /// </summary>
        private LeToolStripSplitButton NewModeSplitButton(params ToolStripItem[] items)
        {
            LeToolStripSplitButton button = new LeToolStripSplitButton(true);
            button.DropDownItems.AddRange(items);
            SelectFirst(button);
            // The helper adds the button to m_toolStripItems itself, so the drawing, mark,
            // reference contour and danger zone blocks never add it again.
            button.ButtonClick += ChangeMouseMode_Click;
            m_toolStripItems.Add(button);
            return button;
        }

        private static void SelectFirst(LeToolStripSplitButton button)
        {
            // Throws when the button has no drop-down items; every caller adds at least one before
            // this runs. The Tag receives the item itself, not the item's own Tag.
            ToolStripItem first = button.DropDownItems[0];
            button.Image = first.Image;
            button.Text = first.Text;
            button.Tag = first;
        }
    }
}
