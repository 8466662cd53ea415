/*
 * Connects a field editor canvas to the surrounding UI: toolbar buttons, tree nodes and modal
 * dialogs. The constructor pulls services from the lookup, seeds default display options, creates
 * the editor, subscribes to editor and event-client events and then builds the toolbar.
 * Field-selection and mouse-state events feed ToolStripSetEnabled, which recomputes which buttons
 * are enabled and calls ForceDefaultMouseMode when a checked mode loses its selected record. Tree
 * nodes from CreateFieldNode carry a FieldRecordIdent, which AddFieldRecordToView,
 * UnselectFieldRecord and ChangeFieldRecordCollection use to show, select or remove records.
 * Display options are shared through the lookup's DataStorage under "RS6045Editor.*" keys.
 */
using Ixmerix.UIControlLibrary;
using Alrotra.PlutoUI.Properties;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;

using Telnelin.Common.Data;
using Telnelin.Compress;
using Telnelin.Documentation;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;
using Telnelin.Geometric;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.Xml;
using System;
using Alrotra.RS.Common;
using Alrotra.RS.Common.ModelDesc;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Telnelin.Common.Utils;

namespace Alrotra.PlutoUI.Fields
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
    using Path = Telnelin.Parameter.Path;
    using PolyLineD = Telnelin.FieldEditor.Utils.PolyLineD;
    public partial class FieldControl : IFieldControl
    {
        #region Members

        /// <summary>
        /// The same list reference is assigned to every node's Content in CreateFieldNode, so all
        /// field nodes show one toolbar collection.
        /// </summary>
        protected ToolStripItemList m_toolStripItems;
        /// <summary>
        /// Its Tag holds the drop-down item currently shown on the button;
        /// CheckIfReduceFieldLimitsShouldBeEnabled switches it between the first and second
        /// drop-down item.
        /// </summary>
        private LeToolStripSplitButton m_tssbChangeWholeField = null;
        private LeToolStripButton m_tsbDeleteContour = null;
        private LeToolStripButton m_tsbDisplayDangerZone = null;
        private LeToolStripButton m_tsbDisplayUserEndPoints = null;
        private LeToolStripButton m_tsbSelPField = null;
        private LeToolStripButton m_tsbSelWField = null;
        private LeToolStripButton m_tsbSelWFieldSecond = null;
        /// <summary>
        /// Its Tag holds the eMouseModes value that ForceDefaultMouseMode restores, and its text
        /// and image are copied onto m_tssbChangeVP at that point.
        /// </summary>
        private LeToolStripMenuItem m_tsmMoveVP = null;
        private LeToolStripSplitButton m_tssbChangeVP = null;
        private LeToolStripSplitButton m_tssbDrawMode = null;
        private LeToolStripSplitButton m_tssbMarkMode = null;
        private LeToolStripSplitButton m_tssbRefContour = null;
        private LeToolStripSplitButton m_tssbDangerZone = null;

        protected DtmClientArea m_dtmClientArea = null;

        /// <summary>
        /// Created together with the editor, it is told about the editor's parent changes and
        /// disposal and is passed to the automatic contour dialog.
        /// </summary>
        private Alrotra.Pluto.CyclicMeasureContourRequest m_meaContRequest;
        /// <summary>
        /// Created on the first ShowAutoContourDlg_Click and reused by later calls.
        /// </summary>
        private AutoContourDlg m_autoContourDlg;
        /// <summary>
        /// Shown as each field node's InformContent next to the editor.
        /// </summary>
        private SFEditorInfoCtrl m_sFEditorInfoCtrl;        
        private Lookup m_lookup;
        private CultureSwitcher m_cultureSwitcher;
        private IModelDataService m_configService;
        private Alrotra.RS.Common.EventClient m_eventClient;
        private Telnelin.FieldEditor.ParameterAccessProfile m_parameterAccessProfile;
        protected RS6045Editor m_sFEditor;
        /// <summary>
        /// Holds the field identity from the last selection event; ToolStripSetEnabled derives a
        /// parameter path from it to decide whether the warning field counts as a protection field.
        /// </summary>
        private FieldIdent m_fieldIdent;
        /// <summary>
        /// Receives the encoded field name; OnFieldSelectionChanged skips it while it is null.
        /// </summary>
        protected DivToolStripLabel m_fieldLabel;
        private Telnelin.FieldEditor.FieldAccessProfile _fieldAccessProfile;
        /// <summary>
        /// Enabled only for device orientations other than Base0, Base2, Trans0 and Trans2.
        /// </summary>
        private LeToolStripMenuItem _reduceFieldLimitsMenuItem;
        #endregion

        #region Properties

        /// <summary>
        ///  Gets the control environment to the engineering user interface.
        /// </summary>
        public ToolStripItemList ToolStripItems
        {
            get
            {
                return m_toolStripItems;
            }
        }


        /// <summary>
        ///  Gets the control environment to the engineering user interface.
        /// </summary>
        public Control Parent
        {
            // Null when the one-argument constructor is used, and then OnParentChanged skips
            // GlobalVisibility.
            get
            {
                return m_dtmClientArea;
            }
        }

        /// <summary>
        ///  Gets the RS6045 fieldeditor.
        /// </summary>
        public RS6045Editor SFEditor
        {
            get
            {
                return m_sFEditor;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// constructor with lookup class and dtm client area
        /// </summary>
        /// <param name="dtmClientArea"></param>
        public FieldControl(Lookup lookup, DtmClientArea dtmClientArea)
            : this(lookup)
        {
            // Assigned only after the chained constructor has finished, so everything that
            // constructor does runs while Parent is still null.
            m_dtmClientArea = dtmClientArea;
        }

        /// <summary>
        /// constructor with lookup class (General Dll Changes)
        /// </summary>
        /// <param name="lookup"></param>
        public FieldControl(Lookup lookup)
        {
            // When the lookup is null, every service field below stays null.
            m_lookup = lookup;

            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                // The configuration service is found by the name "Config" through
                // ModelServiceSelector, not by type like the other services.
                m_configService = ModelServiceSelector.LookFor(m_lookup,"Config");
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_parameterAccessProfile = m_lookup.LookFor<Telnelin.FieldEditor.ParameterAccessProfile>();
                _fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }

            // Runs before the editor is constructed, so the default options are already stored
            // when the editor receives the same lookup.
            SetDefaultDisplayOptions();

            // The beam layer receives the field access profile, which is null when no lookup was
            // given.
            m_sFEditor = new RS6045Editor(new BeamLayerRsl200(_fieldAccessProfile), m_lookup);
            // Mouse-state and field-selection changes both end in ToolStripSetEnabled, so the
            // toolbar follows the canvas and the selected record.
            m_sFEditor.Canvas.MouseStateChanged += new EventHandler<MouseStateChangedEventArgs>(OnMouseStateChanged);

            m_sFEditor.FieldCollection.FieldSelectionChanged += new EventHandler<FieldSelectionChangedEventArgs>(OnFieldSelectionChanged);
            // The editor pushes name changes straight to the field label through DisplayFieldName.
            m_sFEditor.DisplayFieldName += DisplayFieldName;
            if (m_eventClient != null)
            {
                // A configuration content change clears every record from the view, and a
                // display-option change re-evaluates the reduce-limits menu item.
                m_eventClient.Config_ContentChanged += Config_ContentChanged;
                m_eventClient.EditorDisplayOptionsChanged += CheckIfReduceFieldLimitsShouldBeEnabled;
            }
            m_sFEditorInfoCtrl = new SFEditorInfoCtrl(m_sFEditor, m_lookup);
            // Applies the current language to the info control before it is ever shown.
            m_cultureSwitcher.ApplyLanguage(m_sFEditorInfoCtrl);

            m_meaContRequest = new Alrotra.Pluto.CyclicMeasureContourRequest(lookup, m_sFEditor, false);
            m_sFEditor.ParentChanged += OnParentChanged;
            // Tying the request's OnDisposed to the editor's Disposed event makes the request end
            // its work together with the editor.
            m_sFEditor.Disposed += m_meaContRequest.OnDisposed;
            // The toolbar is built last, after the editor, the info control and the contour
            // request exist.
            InitializeToolBar();
        }

        /// <summary>
        /// The global visibility update runs only once a client area is set; the event is then
        /// passed on to the contour request, and the reduce-limits item is checked again.
        /// </summary>
        protected void OnParentChanged(object sender, EventArgs e)
        {
            if(Parent != null)
                m_sFEditorInfoCtrl.GlobalVisibility();
            m_meaContRequest.OnParentChanged(sender, e);
            CheckIfReduceFieldLimitsShouldBeEnabled();
        }

        /// <summary>
        /// Ignores the container argument and removes all field records from the view on any
        /// configuration content change.
        /// </summary>
        private void Config_ContentChanged(IParameterContainer paramContainer)
        {
            if(m_eventClient != null && m_sFEditor != null)
                m_sFEditor.FieldCollection.RemoveAll();
        }

        /// <summary>
        /// Each key is added only when missing, so values already held in storage are kept; new
        /// values go to runtime memory only. Without a lookup or a storage object the method stores
        /// nothing.
        /// </summary>
        private void SetDefaultDisplayOptions()
        {
            // check whether the settings are stored into the environment 
            DataStorage options = null;

            if (m_lookup != null)
            {
                options = m_lookup.LookFor<DataStorage>();
            }

            if (options == null)
            {
                return;
            }

            // For example, if storage already holds a device orientation, that value stays; only a
            // missing key is seeded with Base.
            if (!options.Contains("RS6045Editor.DeviceOrientation"))
            {
                options.Add("RS6045Editor.DeviceOrientation", StorageType.RuntimeMemory, (int)eDeviceOrientation.Base);
            }

            if (!options.Contains("RS6045Editor.MountingOrientation"))
            {
                options.Add("RS6045Editor.MountingOrientation", StorageType.RuntimeMemory, (int)eMountingOrientation.Base);
            }

            if (!options.Contains("RS6045Editor.DisplayInchScale"))
            {
                options.Add("RS6045Editor.DisplayInchScale", StorageType.RuntimeMemory, false);
            }

            if (!options.Contains("RS6045Editor.DisplayPolarAxis"))
            {
                options.Add("RS6045Editor.DisplayPolarAxis", StorageType.RuntimeMemory, false);
            }
            // Proportional zoom is the only option whose default is true.
            if (!options.Contains("RS6045Editor.ProportionalZoom"))
            {
                options.Add("RS6045Editor.ProportionalZoom", StorageType.RuntimeMemory, true);
            }
            if (!options.Contains("RS6045Editor.Limit180Degree"))
            {
                options.Add("RS6045Editor.Limit180Degree", StorageType.RuntimeMemory, false);
            }
        }

        /// <summary>
        /// The node's Name holds the raw parameter path and its Tag holds the parsed Path, while
        /// the attached FieldRecordIdent is what the view methods use later.
        /// </summary>
        public FieldTreeNode CreateFieldNode(TreeNode parentNode, IParameterSet fRSet)
        {
            // The ident copies both the plain and the encoded name from the parameter set, just as
            // the node text does.
            FieldRecordIdent fr = new FieldRecordIdent(fRSet.ID.RawPath, m_parameterAccessProfile);
            fr.Name = fRSet.Name;
            fr.EncodedName = fRSet.EncodedName;

            FieldTreeNode fn = new FieldTreeNode(this);
            fn.Text = fRSet.Name;
            fn.EncodedName = fRSet.EncodedName;
            fn.Name = fRSet.ID.RawPath;
            fn.Tag = fRSet.ID.Path;
            fn.ShowCheckBox = true;
            fn.ImageKey = "GraphicFolder";
            fn.SelectedImageKey = fn.ImageKey;
            // The context menu gets both the node and this control, so menu actions can act on
            // this particular record.
            fn.ContextMenu = new FieldPairContextMenu(m_lookup, fn, this);
            fn.FieldRecordIdent = fr;
            // Every node shares the same toolbar items, help ids, editor app area and info
            // control; only the ident and names differ per node.
            fn.Content.ToolStripItems = m_toolStripItems;
            fn.Content.HelpId = HelpID.CreateHtmlID("R-CModAset-ProtSet-FR");
            fn.Content.QuickHelpId = HelpID.CreateQuickHtmlID("R-CModAset-ProtSet-FR");
            fn.Content.AppArea = new ControlTag(m_sFEditor);
            fn.Content.InformContent = new ControlTag(m_sFEditorInfoCtrl);
            return fn;
        }

        /// <summary>
        /// Most buttons need a selected record and a mouse state other than VMSP. When a checked
        /// mode button gets disabled because no record is selected, the editor falls back to the
        /// default move mode; a button disabled only by VMSP keeps its checked state.
        /// </summary>
        private void ToolStripSetEnabled()
        {
            if ((m_sFEditor.FieldCollection.SelRecord != null) && (m_sFEditor.Canvas.MouseState != eMouseState.VMSP))
            {
                m_tsbDisplayDangerZone.Enabled = true;
            }
            else
            {
                m_tsbDisplayDangerZone.Enabled = false;
            }
            // Depends only on the mouse state, so view-point changes stay available without a
            // selected record.
            if (m_sFEditor.Canvas.MouseState != eMouseState.VMSP)
            {
                m_tssbChangeVP.Enabled = true;
            }
            else
            {
                m_tssbChangeVP.Enabled = false;
            }
            if ((m_sFEditor.FieldCollection.SelRecord != null) && (m_sFEditor.Canvas.MouseState != eMouseState.VMSP))
            {
                m_tssbDrawMode.Enabled = true;
            }
            else
            {
                // For example, when draw mode is checked and the record is deselected, the mouse
                // mode goes back to moving the view point before the button is disabled.
                if (m_tssbDrawMode.Checked && m_sFEditor.FieldCollection.SelRecord == null)
                {
                    ForceDefaultMouseMode();
                }
                m_tssbDrawMode.Enabled = false;
            }
            if ((m_sFEditor.FieldCollection.SelRecord != null) && (m_sFEditor.Canvas.MouseState != eMouseState.VMSP))
            {
                m_tssbMarkMode.Enabled = true;
            }
            else
            {
                if (m_tssbMarkMode.Checked && m_sFEditor.FieldCollection.SelRecord == null)
                {
                    ForceDefaultMouseMode();
                }
                m_tssbMarkMode.Enabled = false;
            }
            // Set only when a field identity exists and the configuration marks the warning field
            // as a protection field.
            bool warnfieldAsProtectionField = false;

            if (m_fieldIdent != null)
            {
                Path path;
                // With a field set the record path is two levels above the field id, otherwise
                // one; for a/b/c/d that gives a/b or a/b/c.
                if (m_parameterAccessProfile.IsFieldSet)
                {
                    path = ParameterPath.CreateFromPathItem(m_fieldIdent.Id).Path.GetParentPath().GetParentPath();
                }
                else
                {
                    path = ParameterPath.CreateFromPathItem(m_fieldIdent.Id).Path.GetParentPath();
                }
                // The configuration check is skipped when no parent path results.
                if (path != null)
                {
                    warnfieldAsProtectionField = FieldValidator.IsWarnAsProtfield(m_configService, path.ToString(),
                    m_parameterAccessProfile);
                }
            }

            // The reference contour needs a selected record and a mouse state other than VMSP,
            // together with either a protection field or a warning field that counts as
            // protection; a null SelField keeps it disabled.
            if (((m_sFEditor.FieldCollection.SelRecord != null) &&    (m_sFEditor.FieldCollection.SelField?.Type == eFieldType.Protection) && (m_sFEditor.Canvas.MouseState != eMouseState.VMSP)) || ((m_sFEditor.FieldCollection.SelRecord != null) &&   (m_sFEditor.FieldCollection.SelField?.Type == eFieldType.Warnfield) && (m_sFEditor.Canvas.MouseState != eMouseState.VMSP) && warnfieldAsProtectionField))
            {
                m_tssbRefContour.Enabled = true;
            }
            else
            {
                if (m_tssbRefContour.Checked && m_sFEditor.FieldCollection.SelRecord == null)
                {
                    ForceDefaultMouseMode();
                }
                m_tssbRefContour.Enabled = false;
            }
            // The danger zone mode also needs the danger zone display toggle to be checked.
            if ((m_sFEditor.FieldCollection.SelRecord != null) && m_tsbDisplayDangerZone.Checked && (m_sFEditor.Canvas.MouseState != eMouseState.VMSP))
            {
                m_tssbDangerZone.Enabled = true;
            }
            else
            {
                if (m_tssbDangerZone.Checked && m_sFEditor.FieldCollection.SelRecord == null)
                {
                    ForceDefaultMouseMode();
                }
                m_tssbDangerZone.Enabled = false;
            }
            // Changing the whole field and deleting a contour depend only on a selected record,
            // not on the mouse state.
            if (m_sFEditor.FieldCollection.SelRecord != null)
            {
                m_tssbChangeWholeField.Enabled = true;
            }
            else
            {
                m_tssbChangeWholeField.Enabled = false;
            }
            if (m_sFEditor.FieldCollection.SelRecord != null)
            {
                m_tsbDeleteContour.Enabled = true;
            }
            else
            {
                m_tsbDeleteContour.Enabled = false;
            }
            
            // The warning-field button's icon and tooltip follow the flag, and the tooltip text is
            // read from the resources in the current UI language.
            if (warnfieldAsProtectionField)
            {
                m_tsbSelWField.Image = global::Telnelin.RS6045.FieldEditorImpl.Properties.Resources.WarnfeldAsPf32;
                m_tsbSelWField.ToolTipText = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("WarningFieldAsProtectionField", m_cultureSwitcher.Language); 
            }
            else
            {
                m_tsbSelWField.Image = global::Telnelin.RS6045.FieldEditorImpl.Properties.Resources.Warnfeld1_32;
                m_tsbSelWField.ToolTipText = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("WarningField", m_cultureSwitcher.Language); 
            }                      

        }

        /// <summary>
        /// The plain name is ignored; only the encoded bytes reach the label.
        /// </summary>
        private void DisplayFieldName(string name, byte[] encName)
        {
            m_fieldLabel.EncodedName = encName;
        }
        #endregion

        #region Event processing

        /// <summary>
        /// ToolStripButton to display the current field name has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFieldSelectionChanged(object sender, FieldSelectionChangedEventArgs e)
        {
            // Stored first because ToolStripSetEnabled, called below, reads it to compute the
            // warning-field flag.
            m_fieldIdent = e.FieldIdent;

            // field label display
            if (m_fieldLabel != null)
            {
                // A null identity or a null encoded name clears the label.
                if ((e.FieldIdent != null) && (e.FieldIdent.EncodedName != null))
                {
                    m_fieldLabel.EncodedName = e.FieldIdent.EncodedName;
                }
                else
                {
                    m_fieldLabel.EncodedName = null;
                }
            }

            // the toolbar-button field type changed?
            if (e.FieldIdent != null)
            {
                // Buttons are only ever checked here, never unchecked. A warning field with
                // FieldIndex 0 checks the first warning button and one with index 1 checks the
                // second; any other index leaves them as they are.
                if (e.FieldIdent.Type == eFieldType.Protection && !m_tsbSelPField.Checked)
                {
                    m_tsbSelPField.Checked = true;
                }
                else if (e.FieldIdent.Type == eFieldType.Warnfield && !m_tsbSelWField.Checked && e.FieldIdent.FieldIndex == 0)
                {
                    m_tsbSelWField.Checked = true;
                }
                else if (e.FieldIdent.Type == eFieldType.Warnfield && !m_tsbSelWFieldSecond.Checked && e.FieldIdent.FieldIndex == 1)
                {
                    m_tsbSelWFieldSecond.Checked = true;
                }
            }
            // ToolStripSetEnabled only forces the default mode when no record is selected, so this
            // also covers a reference contour mode that became invalid while a record stays
            // selected, such as moving to a warning field that is not treated as protection.
            ToolStripSetEnabled();
            if(!m_tssbRefContour.Enabled)
                if ( m_tssbRefContour.Checked )
                    ForceDefaultMouseMode();
        }

        /// <summary>
        /// Update the enabled state of the toolstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnMouseStateChanged(object sender, MouseStateChangedEventArgs e)
        {
            ToolStripSetEnabled();
        }

        /// <summary>
        /// the danger zone will be shown or not?
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DisplayDangerZone_Click(object sender, EventArgs e)
        {
            // Only ToolStripButton senders are handled; the button toggles itself and the danger
            // zone visibility follows its new state.
            ToolStripButton b = sender as ToolStripButton;
            if (b == null)
            {
                return;
            }
            b.Checked = !b.Checked;

            m_sFEditor.DangerZone.Visible = b.Checked;
            ToolStripSetEnabled();

            // Turning the display off while danger zone mode is active returns the editor to the
            // default mouse mode.
            if (!m_tssbDangerZone.Enabled)
                if ( m_tssbDangerZone.Checked )
                    ForceDefaultMouseMode();
        }

        /// <summary>
        /// set default mouse mode
        /// </summary>
        public void ForceDefaultMouseMode()
        {
            // Does nothing until both items exist. The split button then shows the move item, and
            // the mode is taken from that item's Tag, which must hold an eMouseModes value for the
            // cast to succeed.
            if (m_tsmMoveVP != null && m_tssbChangeVP != null)
            {
                m_tssbChangeVP.Text = m_tsmMoveVP.Text;
                m_tssbChangeVP.Tag = m_tsmMoveVP;
                m_tssbChangeVP.Image = m_tsmMoveVP.Image;
                m_tssbChangeVP.Checked = true;
                m_sFEditor.MouseMode = (eMouseModes)m_tsmMoveVP.Tag;
            }
        }

        /// <summary>
        /// Eventhandler of ChangeWholeFieldMenuItem. Calls each MenuItem.Events when the Tag is not "default" before ChangeMouseMode_Click is called
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ToolStripSplitButton_CallMenuItemAndChangeMouseMode(object sender, EventArgs e)
        {
            // The selected drop-down item's own handler runs before the mouse mode is switched.
            m_tssbChangeWholeField.CallMenuItemEventHandler(sender, e);
            ChangeMouseMode_Click(sender, e);
        }

        /// <summary>
        /// the mouse mode will be changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ChangeMouseMode_Click(object sender, EventArgs e)
        {
            // A split button's Tag is normally the chosen menu item, whose own Tag holds the mode,
            // so one level of menu item is unwrapped. For example, a split button tagged with an
            // item carrying eMouseModes.SelectField yields that mode, and any sender or tag that
            // yields no eMouseModes falls back to SelectField.
            LeToolStripSplitButton sts = null;
            LeToolStripButton ts = null;
            ToolStripMenuItem tsMenuItem = null;
            object tag = null;

            sts = sender as LeToolStripSplitButton;
            ts = sender as LeToolStripButton;

            if (sts != null)
            {
                sts.Checked = true;
                tag = sts.Tag;
            }
            else if (ts != null)
            {
                ts.Checked = true;
                tag = ts.Tag;
            }

            if ((tsMenuItem = tag as ToolStripMenuItem) != null)
            {
                tag = tsMenuItem.Tag;
            }

            if (tag != null && tag is eMouseModes)
            {
                m_sFEditor.MouseMode = (eMouseModes)tag;
            }
            else
            {
                m_sFEditor.MouseMode = eMouseModes.SelectField;
            }
        }

        /// <summary>
        /// the draw mode will be changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MarkDrawMode_Click(object sender, EventArgs e)
        {
            // Each click flips both the check state and the Tag: checked becomes unchecked with
            // Pixel mode, and unchecked becomes checked with Line mode. The editor then takes the
            // new Tag.
            LeToolStripButton ts = sender as LeToolStripButton;

            if (ts != null)
            {
                if (ts.CheckState.Equals(CheckState.Checked))
                {
                    ts.Tag = eMarkDrawMode.Pixel;
                    ts.CheckState = CheckState.Unchecked;
                }
                else
                {
                    ts.Tag = eMarkDrawMode.Line;
                    ts.CheckState = CheckState.Checked;
                }

                m_sFEditor.MarkDrawMode = (eMarkDrawMode)ts.Tag;
            }
        }
        
        /// <summary>
        /// a new field type has been selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FieldTypeSelection_Click(object sender, EventArgs e)
        {
            // The button's Tag must be a FieldInfo; its type and number pick the field within the
            // selected record, and the button is marked checked.
            LeToolStripButton ts = sender as LeToolStripButton;
            if (ts == null)
            {
                return;
            }
            FieldInfo l = (FieldInfo)ts.Tag;
            m_sFEditor.FieldCollection.SelField = m_sFEditor.FieldCollection.SelRecord.GetFieldByTypeAndNumber(l.SelFieldType, l.SelFieldNumber);
            ts.Checked = true;
        }

        /// <summary>
        /// the size scope (zoom) of the graphical layout will be changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ZoomSelection_Click(object sender, EventArgs e)
        {
            // Follows a two-level Tag chain from the split button to a menu item to an Action, and
            // does nothing if any link is missing or of another type.
            System.Windows.Forms.ToolStripMenuItem item = null;
            System.Action invoker = null;

            LeToolStripSplitButton ts = sender as LeToolStripSplitButton;
            if (ts != null)
            {
                item = ts.Tag as System.Windows.Forms.ToolStripMenuItem;
            }

            if (item != null)
            {
                invoker = item.Tag as System.Action;
            }

            if (invoker != null)
            {
                invoker.Invoke();
            }
        }

        /// <summary>
        /// Show Dialog for Changing Field Contours numerically
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DisplayNumEditFieldDlg_Click(object sender, EventArgs e)
        {
            // After the modal numeric editor closes, the highlighted point is reset to a default
            // PointD.
            NumEditField dlg = new NumEditField(m_lookup, m_sFEditor);
            dlg.ShowDialog(Parent);
            m_sFEditor.SetHighlightedPoint(new PointD());
        }

        /// <summary>
        /// Show Dialog for Reducing fields from one to the other 180 degree scanner side
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DisplayNumReduceFieldDlg(object sender, EventArgs e)
        {
            // Each of these dialogs is modal, owned by Parent, and works on the same editor and
            // lookup.
            NumReduceField dlg = new NumReduceField(m_lookup, m_sFEditor);
            dlg.ShowDialog(Parent);
        }

        /// <summary>
        /// display a dialog to the partly rotating of fieldstes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowRotateFieldsDlg_Click(object sender, EventArgs e)
        {
            RotateFields dlg = new RotateFields(m_lookup, m_sFEditor);
            dlg.ShowDialog(Parent);
        }

        /// <summary>
        ///  display a dialog to the partly shifting of fieldstes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowShiftFieldsDlg_Click(object sender, EventArgs e)
        {
            ShiftFields dlg = new ShiftFields(m_lookup, m_sFEditor);
            dlg.ShowDialog(Parent);
        }

        /// <summary>
        /// Show contour record with fields in view
        /// </summary>
        /// <param name="node"></param>
        /// <param name="select"></param>
        public FieldRecord AddFieldRecordToView(FieldTreeNode node, bool select)
        {
            // Returns null without adding anything when the node or its ident is missing. The
            // record is always added and zoomed to, and the canvas always repaints, but the danger
            // zone, reflector areas and selection are loaded only when select is true.
            if (node == null || node.FieldRecordIdent == null)
            {
                return null;
            }

            FieldRecord fr = m_sFEditor.AddFieldRecordToView(node.FieldRecordIdent);
            m_sFEditor.OptimizeZoom();
            if (select)
            {
                DangerZone previewDangerZone = m_sFEditor.DangerZone;
                // Builds the raw path of the record's parameter container from the ident id, the
                // access profile's ParameterFRModA and index 1; the danger contour parameter id is
                // derived from it.
                string containerRawPath = m_configService.CreateRawPath(node.FieldRecordIdent.Id, m_parameterAccessProfile.ParameterFRModA, 1);
                IParameter dzContentPara = m_configService.GetParameterById(previewDangerZone.GetDangerContId(containerRawPath));
                // Stored danger-zone content wins only when the parameter exists and is active;
                // otherwise the node's own contour is loaded. Both branches pass
                // node.SetDangerContour as the second argument.
                if (dzContentPara != null && dzContentPara.Active)
                {
                    // The parameter text is parsed into a matrix of longs and then converted into
                    // polylines for the danger zone.
                    long[][] dzCoordinatesMatrix = Conversion.TextToLongMatrix(dzContentPara.Data.StringValue);
                    List<PolyLineD> dzContour = previewDangerZone.DZLongMatrixToPointMatrix(dzCoordinatesMatrix); 
                    previewDangerZone.Load(dzContour, node.SetDangerContour);
                }
                else
                {
                    previewDangerZone.Load(node.DangerContour, node.SetDangerContour);
                }
                
                m_sFEditor.ReflectorAreas.Load();

                // The selected ident is assigned only when it differs, so an already selected
                // record is not assigned again.
                if (!node.FieldRecordIdent.Equals(m_sFEditor.FieldCollection.SelRecordIdent))
                {
                    m_sFEditor.FieldCollection.SelRecordIdent = node.FieldRecordIdent;
                }
            }

            m_sFEditor.Canvas.Invalidate();                     

            return fr;
        }

        /// <summary>
        /// A checked node stays in view but loses its selection and danger zone, while an unchecked
        /// node is removed from the view entirely.
        /// </summary>
        public void UnselectFieldRecord(FieldTreeNode node)
        {
            if (node == null || node.FieldRecordIdent == null)
            {
                return;
            }

            if (node.Checked)
            {
                m_sFEditor.DangerZone.Reset();
                m_sFEditor.FieldCollection.SelRecordIdent = null;
                m_sFEditor.Canvas.Invalidate();
            }
            else
            {
                RemoveFieldRecordFromView(node.FieldRecordIdent);
            }
        }

        protected void RemoveFieldRecordFromView(FieldRecordIdent recordIdent)
        {
            // The danger zone is reset before removal, and the canvas repaints afterwards.
            m_sFEditor.DangerZone.Reset();
            m_sFEditor.FieldCollection.RemoveFieldRecordFromView(recordIdent);
            m_sFEditor.Canvas.Invalidate();
        }

        /// <summary>
        /// change Field Record Collection to show or delete Contour
        /// </summary>
        /// <param name="node"></param>
        public void ChangeFieldRecordCollection(FieldTreeNode node)
        {
            if (node == null || node.FieldRecordIdent == null)
            {
                return;
            }

            // Checking a node shows its record without selecting it. Unchecking removes the record
            // unless it is the selected one, which stays in view.
            if (node.Checked)
            {
                AddFieldRecordToView(node, false);
            }
            else
            {
                if (!node.FieldRecordIdent.Equals(m_sFEditor.FieldCollection.SelRecordIdent))
                {
                    RemoveFieldRecordFromView(node.FieldRecordIdent);
                }
            }
        }

        /// <summary>
        /// Show automatic contour calculation dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowAutoContourDlg_Click(object sender, EventArgs e)
        {
            if (m_autoContourDlg == null)
            {
                m_autoContourDlg = new AutoContourDlg(m_lookup,SFEditor, m_meaContRequest);
            }
            m_autoContourDlg.ShowDialog(m_dtmClientArea);
        }

        /// <summary>
        /// Reduce Field Contour Dialog menu item is only enabled for device orientations that allow it
        /// </summary>
        private void CheckIfReduceFieldLimitsShouldBeEnabled()
        {
            // Does nothing without a lookup or storage. When the item is disabled the split button
            // shows its second drop-down item, otherwise its first, each only if that many items
            // exist; for example, Trans0 disables the item and shows the second entry.
            if (m_lookup == null)
            {
                return;
            }

            DataStorage options = m_lookup.LookFor<DataStorage>();
            if (options == null)
            {
                return;
            }

            // The stored integer is cast to the orientation enum; SetDefaultDisplayOptions seeds
            // it with Base when it is missing.
            eDeviceOrientation orientation = (eDeviceOrientation)options.Get<int>("RS6045Editor.DeviceOrientation");
            _reduceFieldLimitsMenuItem.Enabled = !(orientation == eDeviceOrientation.Base0
                || orientation == eDeviceOrientation.Base2
                || orientation == eDeviceOrientation.Trans0
                || orientation == eDeviceOrientation.Trans2);
            if (!_reduceFieldLimitsMenuItem.Enabled)
            {
                if (this.m_tssbChangeWholeField.DropDownItems.Count > 1)
                {
                    ToolStripItem item = m_tssbChangeWholeField.DropDownItems[1];
                    this.m_tssbChangeWholeField.Image = item.Image;
                    this.m_tssbChangeWholeField.Text = item.Text;
                    this.m_tssbChangeWholeField.Tag = item;
                }
            }
            else
            {
                if (this.m_tssbChangeWholeField.DropDownItems.Count > 0)
                {
                    ToolStripItem item = m_tssbChangeWholeField.DropDownItems[0];
                    this.m_tssbChangeWholeField.Image = item.Image;
                    this.m_tssbChangeWholeField.Text = item.Text;
                    this.m_tssbChangeWholeField.Tag = item;
                }
            }
        }
        #endregion
    }
}
