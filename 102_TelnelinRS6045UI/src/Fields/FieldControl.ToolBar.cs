/*
 * The constructor takes its services from the lookup; all of them stay null when the lookup is
 * null. It builds the editor and hooks the editor's mouse-state, selection and field-name events
 * plus the config change event. It then creates the measure contour request and wires it to the
 * editor before building the tool strip. InitializeToolBar fills m_toolStripItems in display
 * order, and every text is localized through ToolText. Each split button shows its first drop-down
 * item and stores that item in its own Tag, so its handler reads the chosen item's Tag. The mode
 * split buttons form one group, so only one of them is checked at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.RS6045;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using FieldImages = Telnelin.RS6045.FieldEditorImpl.Properties.Resources;

namespace Telnelin.RS6045UI.Fields
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
    using eFieldType = Telnelin.FieldEditor.eFieldType;
    using FieldAccessProfile = Telnelin.FieldEditor.FieldAccessProfile;
    using ParameterAccessProfile = Telnelin.FieldEditor.ParameterAccessProfile;

    /// <summary>
    /// FieldControl's constructor and tool strip: the RS6045 editor with its
    /// info control and cyclic measure contour request, and the tool strip items the handlers in
    /// FieldControl.cs switch (mouse-mode items carry their eMouseModes in Tag, zoom items an
    /// Action, whole-field items the EventHandler that the split button calls).
    /// </summary>
    public partial class FieldControl
    {
        public FieldControl(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
                _fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }

            SetDefaultDisplayOptions();

            // BeamLayer receives the field access profile, which is null when the lookup was null.
            m_sFEditor = new RS6045Editor(new BeamLayer(_fieldAccessProfile), m_lookup);
            m_sFEditor.Canvas.MouseStateChanged += OnMouseStateChanged;
            m_sFEditor.FieldCollection.FieldSelectionChanged += OnFieldSelectionChanged;
            m_sFEditor.DisplayFieldName += DisplayFieldName;
            if (m_eventClient != null)
            {
                // Config changes are only followed when an event client was found.
                m_eventClient.Config_ContentChanged += Config_ContentChanged;
            }
            m_sFEditorInfoCtrl = new SFEditorInfoCtrl(m_sFEditor);
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(m_sFEditorInfoCtrl);
            }

            // The request needs the editor, so it is created after it. The editor's parent changes
            // and disposal are forwarded to the request.
            m_meaContRequest = new CyclicMeasureContourRequest(lookup, m_sFEditor, false);
            m_sFEditor.ParentChanged += m_meaContRequest.OnParentChanged;
            m_sFEditor.Disposed += m_meaContRequest.OnDisposed;
            // The tool strip is built last because its items bind to editor methods and read
            // DangerZone.
            InitializeToolBar();
        }

        private void InitializeToolBar()
        {
            m_toolStripItems = new ToolStripItemList(16);

            // viewport: move (default mouse mode) and zoom in; the zoom split button runs actions
            m_tssbChangeVP = new LeToolStripSplitButton(true);
            m_tsmMoveVP = NewMenuItem("ToolMoveVP", null, eMouseModes.MoveVP);
            m_tssbChangeVP.DropDownItems.Add(m_tsmMoveVP);
            m_tssbChangeVP.DropDownItems.Add(NewMenuItem("ToolZoomVP", null, eMouseModes.ZoomVP));
            SelectFirst(m_tssbChangeVP);
            m_tssbChangeVP.ButtonClick += ChangeMouseMode_Click;
            m_toolStripItems.Add(m_tssbChangeVP);

            LeToolStripSplitButton zoom = new LeToolStripSplitButton(true);
            // Each Action is bound to this editor instance; ZoomSelection_Click runs the one the
            // split button holds.
            zoom.DropDownItems.Add(NewMenuItem("ToolOptimizeZoom", null, new Action(m_sFEditor.OptimizeZoom)));
            zoom.DropDownItems.Add(NewMenuItem("ToolZoomAllFields", null, new Action(m_sFEditor.ZoomOutToFitAllFields)));
            SelectFirst(zoom);
            zoom.ButtonClick += ZoomSelection_Click;
            m_toolStripItems.Add(zoom);
            m_toolStripItems.Add(new ToolStripSeparator());

            // field type: protection field, warning field
            m_tsbSelPField = NewButton("ProtectionField", FieldImages.Schutzfeld32, new FieldInfo(eFieldType.Protection, 0), FieldTypeSelection_Click);
            m_tsbSelWField = NewButton("WarningField", FieldImages.Warnfeld32, new FieldInfo(eFieldType.Warning, 0), FieldTypeSelection_Click);
            // Field type buttons form their own group, separate from the mouse-mode group, so
            // choosing a field type does not change the mouse mode.
            ToolStripButtonGroup<ToolStripItem> fieldTypes = new ToolStripButtonGroup<ToolStripItem>();
            fieldTypes.Add(m_tsbSelPField);
            fieldTypes.Add(m_tsbSelWField);
            m_toolStripItems.Add(m_tsbSelPField);
            m_toolStripItems.Add(m_tsbSelWField);
            m_toolStripItems.Add(new ToolStripSeparator());

            // NewModeSplitButton adds the button to m_toolStripItems itself, which sets its
            // position in the strip.
            m_tssbDrawMode = NewModeSplitButton(
                NewMenuItem("ToolDrawPolygon", FieldImages.DrawPolygon32, eMouseModes.DrawPolygon),
                NewMenuItem("ToolDrawEllipse", FieldImages.DrawEllipse32, eMouseModes.DrawEllipse),
                NewMenuItem("ToolDrawRectangle", FieldImages.DrawRectangle32, eMouseModes.DrawRectangle),
                NewMenuItem("ToolRemoveSegment", FieldImages.RemoveSegment32, eMouseModes.RemoveSegment));

            m_tssbMarkMode = NewModeSplitButton(
                NewMenuItem("ToolInsertMark", FieldImages.InsertMark32, eMouseModes.InsertMark),
                NewMenuItem("ToolMoveMark", FieldImages.MoveMark32, eMouseModes.MoveMark),
                NewMenuItem("ToolRemoveMark", FieldImages.RemoveMark32, eMouseModes.RemoveMark));

            // which beam points get marks: the items carry their eMarkDrawMode
            LeToolStripSplitButton markDraw = new LeToolStripSplitButton(true);
            markDraw.DropDownItems.Add(NewMenuItem("ToolMarkDrawModeNone", null, eMarkDrawMode.None));
            markDraw.DropDownItems.Add(NewMenuItem("ToolMarkDrawModeUserDefined", FieldImages.EckpunkteUserDefined32, eMarkDrawMode.UserDefined));
            markDraw.DropDownItems.Add(NewMenuItem("ToolMarkDrawModeAll", null, eMarkDrawMode.All));
            SelectFirst(markDraw);
            // MarkDrawMode_Click reacts to choosing a drop-down item; the button part has no
            // handler of its own.
            markDraw.DropDownItemClicked += MarkDrawMode_Click;
            m_toolStripItems.Add(markDraw);

            m_tssbRefContour = NewModeSplitButton(
                NewMenuItem("ToolAddRefContour", FieldImages.AddRefContour32, eMouseModes.AddRefKontur),
                NewMenuItem("ToolReduceRefContour", FieldImages.ReduceRefContour32, eMouseModes.ReduceRefKontur));
            m_toolStripItems.Add(new ToolStripSeparator());

            // danger zone: display, then editing while it is displayed
            m_tsbDisplayDangerZone = NewButton("ToolShowDangerZone", FieldImages.ShowDangerZone32, null, DisplayDangerZone_Click);
            // The checked state starts from the editor's current danger-zone visibility.
            m_tsbDisplayDangerZone.Checked = m_sFEditor.DangerZone.Visible;
            m_toolStripItems.Add(m_tsbDisplayDangerZone);
            m_tssbDangerZone = NewModeSplitButton(
                NewMenuItem("ToolDrawDangerZone", FieldImages.DrawDangerZone32, eMouseModes.DZDrawPolygon),
                NewMenuItem("ToolMoveDangerZone", FieldImages.MoveDangerZone32, eMouseModes.DZMovePolygon),
                NewMenuItem("ToolInsertMarkDangerZone", FieldImages.InsertMarkDangerZone32, eMouseModes.DZInsertMark),
                NewMenuItem("ToolDeleteDangerZone", FieldImages.DeleteDangerZone32, eMouseModes.DZRemovePolygon));
            m_toolStripItems.Add(new ToolStripSeparator());

            // whole field: each item's Tag is the handler the split button calls
            m_tssbChangeWholeField = new LeToolStripSplitButton(true);
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("ToolNumEditField", null, new EventHandler(DisplayNumEditFieldDlg_Click)));
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("ToolNumReduceField", null, new EventHandler(DisplayNumReduceFieldDlg)));
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("ToolMirrorField", FieldImages.MirrorField32, new EventHandler(MirrorField_Click)));
            m_tssbChangeWholeField.DropDownItems.Add(NewMenuItem("CreateAutocontour", null, new EventHandler(ShowAutoContourDlg_Click)));
            SelectFirst(m_tssbChangeWholeField);
            // The split button's own CallMenuItemEventHandler runs the handler stored in the
            // chosen item's Tag.
            m_tssbChangeWholeField.ButtonClick += m_tssbChangeWholeField.CallMenuItemEventHandler;
            m_toolStripItems.Add(m_tssbChangeWholeField);

            // Delete contour calls the editor's handler directly rather than a FieldControl
            // handler.
            m_tsbDeleteContour = NewButton("ToolDeleteContour", FieldImages.DeleteContour32, null, m_sFEditor.DeleteContour_Click);
            m_toolStripItems.Add(m_tsbDeleteContour);
            m_toolStripItems.Add(new ToolStripSeparator());

            // name of the selected field record
            m_fieldLabel = new DivToolStripLabel();
            m_toolStripItems.Add(m_fieldLabel);

            // one mouse mode at a time
            ToolStripButtonGroup<ToolStripItem> mouseModes = new ToolStripButtonGroup<ToolStripItem>();
            // These five split buttons share one group, so only one mouse-mode button is checked.
            foreach (ToolStripItem item in new ToolStripItem[] { m_tssbChangeVP, m_tssbDrawMode, m_tssbMarkMode, m_tssbRefContour, m_tssbDangerZone })
            {
                mouseModes.Add(item);
            }

            // Both calls run after every item exists, because they set the state of the items
            // created above.
            ForceDefaultMouseMode();
            ToolStripSetEnabled();
        }

        private string ToolText(string key)
        {
            // A null culture lets ResourceManager use the current UI culture.
            return Properties.Resources.ResourceManager.GetString(key, m_cultureSwitcher != null ? m_cultureSwitcher.Language : null);
        }

        private LeToolStripMenuItem NewMenuItem(string key, Image image, object tag)
        {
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
            button.Text = button.ToolTipText;
            button.Image = image;
            // Buttons without an image show their text instead.
            button.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            button.Tag = tag;
            button.Click += click;
            return button;
        }

        private LeToolStripSplitButton NewModeSplitButton(params ToolStripItem[] items)
        {
            LeToolStripSplitButton button = new LeToolStripSplitButton(true);
            button.DropDownItems.AddRange(items);
            SelectFirst(button);
            button.ButtonClick += ChangeMouseMode_Click;
            m_toolStripItems.Add(button);
            return button;
        }

        private static void SelectFirst(LeToolStripSplitButton button)
        {
            // Needs at least one drop-down item; every caller here passes two or more.
            ToolStripItem first = button.DropDownItems[0];
            button.Image = first.Image;
            button.Text = first.Text;
            // Tag holds the chosen menu item itself, not that item's Tag, so handlers read one
            // level deeper.
            button.Tag = first;
        }
    }
}
