/*
 * Hosts the RS6045 field editor control. It looks up configuration, identity, logging and
 * user-setting services through a Lookup. It builds the drawing layers (beams, fields, danger
 * zone, reflector areas, measure contour, event violations) on one canvas and paints them in two
 * passes. Mouse input goes to a single HandleMouseAction chosen by MouseMode, while canvas mouse
 * moves drive tooltips and the MousePosChanged event. Field contours are read from configuration
 * parameters as Base64 byte data and wrapped in FieldBeams; the FinishFieldChange overloads write
 * them back and then reload and redraw the field. A context menu copies one field, or a whole
 * record with its danger zone, to the clipboard as XML and pastes it back after radius checks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Telnelin.Common.Data;
using Telnelin.FieldEditor.Utils;
using Telnelin.FieldEditorImpl;
using Telnelin.ModelDataService;
using Telnelin.Services;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;
using Telnelin.FieldEditorImpl.MouseActions;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl.MouseActions;
using Telnelin.Geometric;
using Telnelin.Parameter;
using Telnelin.I18N;
using Telnelin.Common;
using Alrotra.RS.Common.ModelDesc;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.LogService;
using log4net;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045.FieldEditorImpl
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
    /// <summary>
    /// Layer für eine Feldeditor.
    /// Der Dialog ist aufgeteilt in :
    /// 
    /// 1. Schicht :
    ///    m_canvas = Zeichenfläche des Feldeditors
    ///    m_vScrollBar
    ///    m_hScrollBar
    ///    
    /// 2. Schicht :
    ///    m_beamLayer = Darstellung Messsignalwerte
    ///    m_centerImage = Darstellung des Scanner3 Symbols
    ///    
    /// 3. Schicht :
    ///    m_measureContour = Darstellung der Messkontur
    /// 
    ///    
    /// Klasse für globale Farbtabelle
    /// Klasse für benutzerdefinierte Anzeigeeinstellungen und Schlüssel zum Laden und Speichern
    /// </summary>
    public class RS6045Editor : CFieldEditor, Telnelin.RS6045.FieldEditor.IRS6045Editor, Telnelin.FieldEditor.IDrawHandler, IChangeHandler
    {
        /// <summary>
        /// Custom clipboard format name. It is used to write copied field data, to test whether the
        /// clipboard holds pasteable data, and to read that data back.
        /// </summary>
        private const string ClipboardFieldFormatUuid = "3448DE7C-A594-4483-B86B-D7FF1B3E50E0";  // UUID for field format
        
        /// <summary>
        /// Device type string compared against the RSL400 identity's DevType in SetAxisLimits to
        /// choose a smaller axis range.
        /// </summary>
        private const string DeviceType311S = "311S";

        /// <summary>
        /// Key read from the DataStorage user configuration by SetDisplayOptions. It is stored as
        /// an int and cast to eDeviceOrientation; the keys below are handled the same way.
        /// </summary>
        public const string DEVICE_ORIENTATION = "RS6045Editor.DeviceOrientation";
        public const string MOUNTING_ORIENTATION = "RS6045Editor.MountingOrientation";
        public const string DISPLAY_INCHSCALE = "RS6045Editor.DisplayInchScale";
        public const string DISPLAY_POLARAXIS = "RS6045Editor.DisplayPolarAxis";
        /// <summary>
        /// Read as a bool and copied into BeamLayer.Degree180.
        /// </summary>
        public const string LIMIT_180DEGREE = "RS6045Editor.Limit180Degree";
        /// <summary>
        /// Read as a bool and copied into ZoomVP.ZoomProportional.
        /// </summary>
        public const string ZOOM_PROPORTIONAL = "RS6045Editor.ProportionalZoom";

		/// <summary>
		/// Service locator passed in by the constructor. When it is null, every service field below
		/// stays null, and each member that uses one either checks it or must not be reached.
		/// </summary>
		private Lookup m_lookup;
        /// <summary>
        /// Configuration model found under the name "Config". It supplies field parameters, raw
        /// paths and radius limits.
        /// </summary>
        private IModelDataService m_configService;
		private CultureSwitcher m_cultureSwitcher;
        private EventClient m_eventClient;
        private ILog m_logger;
        private DataStorage m_dtmUserConfig;
        /// <summary>
        /// Which identity service is present decides the device family. RSL400 takes precedence in
        /// the context menu and in SetAxisLimits; RSL200 is also passed to CenterImage and to the
        /// segment-removal mouse action.
        /// </summary>
        private IDeviceIdentityService<IdentParamsRsl200> m_identityServiceRsl200;
        private IDeviceIdentityService<IdentParamsRsl400> m_identityServiceRsl400;

        private IBeamMapping m_beamLayer;
		private CenterImage m_centerImage;
		private FieldCollection m_fieldCollection;
		private DangerZone m_dangerZone;
		private MeasureContour m_measureContour;
        private EventLogViolations m_eventLogViolations;
        private UndoHandler m_undoHandler;
        private ReflectorAreas m_reflectorAreas;
        private FieldAccessProfile m_fieldAccessProfile;
        private ParameterAccessProfile m_parameterAccessProfile;

		/// <summary>
		/// Time of the last forced tooltip refresh. Canvas_MouseMove uses it to re-set the
		/// reduced-area tooltip at most once every 50 ms.
		/// </summary>
		private DateTime m_timestampTooltipUpdate = DateTime.Now;                   // Zeitpunkt letztes Tooltip Update
        /// <summary>
        /// Point in scanner coordinates to mark on the selected field. An empty PointD means
        /// nothing is highlighted, and DrawLayer2 then skips DrawHighlightedPoint.
        /// </summary>
        private PointD m_pointLocation = new PointD();								// Position zum Highligthing
        private ColorTable m_colorTable = new ColorTable();
        /// <summary>
        /// The one active mouse handler. The MouseMode setter replaces it and unregisters the
        /// previous handler's events first.
        /// </summary>
        private HandleMouseAction m_handleMouseAction;
        private eMouseModes m_mouseMode;

        /// <summary>
        /// Shared by every layer's Draw call, so one color lookup serves the whole editor.
        /// </summary>
        public ColorTable ColorTable { get { return m_colorTable; } }
        /// <summary>
        /// Bereich mit Beamanzeige
        /// </summary>
        public IBeamMapping BeamLayer { get { return m_beamLayer; } }

        /// <summary>
        /// Explicit interface implementation that hands out the same beam layer object as the
        /// public BeamLayer property.
        /// </summary>
        Telnelin.RS6045.FieldEditor.IBeamLayer IRS6045Editor.BeamLayer { get { return m_beamLayer; } }

        /// <summary>
        /// Zentrumsmarkierung
        /// </summary>
        public CenterImage CenterImage { get { return m_centerImage; } }
        /// <summary>
        /// Collection mit Felddaten
        /// </summary>
        public FieldCollection FieldCollection { get { return m_fieldCollection; } }
        /// <summary>
        /// Gefahrenbreich
        /// </summary>
        public DangerZone DangerZone { get { return m_dangerZone; } }
        /// <summary>
        /// Messkontur
        /// </summary>
        public MeasureContour MeasureContour { get { return m_measureContour; } }
        /// <summary>
        /// Explicit interface implementation exposing the same MeasureContour instance through
        /// IMeasureContour.
        /// </summary>
        IMeasureContour IRS6045Editor.MeasureContour { get { return m_measureContour; } }
        public EventLogViolations EventLogViolations { get { return m_eventLogViolations; } }
        /// <summary>
        /// Zusatzinfos für das Umschalten auf andere Felder
        /// </summary>
        public UndoHandler UndoHandler { get { return m_undoHandler; } }
        /// <summary>
        /// Reflektorenbereiche
        /// </summary>
        public ReflectorAreas ReflectorAreas { get { return m_reflectorAreas; } }

        /// <summary>
        /// Zugriffssteuerung für die Felder
        /// </summary>
        public FieldAccessProfile FieldAccessProfile { get { return m_fieldAccessProfile; } }
        /// <summary>
        /// Zugriffssteuerung für die Parameter
        /// </summary>
        public ParameterAccessProfile ParameterAccessProfile { get { return m_parameterAccessProfile; } }
        
        /// <summary>
        /// Kontur für Automatische Konturerzeugung
        /// </summary>
        public AutoContObjects AutoContObjects { get; set; }
        /// <summary>
        /// Vorgeschlagene EllipseLine, die der Anwender mit der Maus anpassen kann
        /// </summary>
        public DivFieldLine ProposedField { get; set; }
        /// <summary>
        /// Vorgeschlagene EllipseLine, die der Anwender mit der Maus anpassen kann
        /// </summary>
        public DivFieldLineCustom[] ProposedFields { get; set; }
        public eDisplayMode DisplayMode { get; set; }

        /// <summary>
        /// Umschalten der Markierungsdarstellung
        /// </summary>
        public eMarkDrawMode MarkDrawMode
        {
            // The mode is stored on the field collection, which uses it when drawing marks. This
            // property only forwards to it.
            get { return m_fieldCollection.MarkDrawMode; }
            set
            {
                // The canvas is redrawn only when the value actually changes, so repeated
                // assignments of the same mode cost nothing.
                if (m_fieldCollection.MarkDrawMode != value)
                {
                    m_fieldCollection.MarkDrawMode = value;
                    ((IUpdateVP)Canvas).Invalidate();
                }
            }
        }

        public event EventHandler<MousePosChangedEventArgs> MousePosChanged;

        /// <summary>
        /// Methode für das Zeichnen im Feldeditor
        /// </summary>
        public HandleMouseAction HandleMouseAction { get { return m_handleMouseAction; } }
        /// <summary>
        /// Umschalten der Mausbehandlung
        /// </summary>
        public eMouseModes MouseMode
        {
            // Returns the mode as stored. An unknown value passed to the setter is stored as Move
            // instead.
            get { return m_mouseMode; }
            set
            {
                // The old handler is unhooked before the new one is created, so that two handlers
                // never react to the same canvas events.
                if (m_handleMouseAction != null)
                    m_handleMouseAction.UnregisterEvents();

                m_mouseMode = value;
                // The undo handler is told the new mode before the handler is created. This is why
                // InitializeComponents creates m_undoHandler before the first MouseMode
                // assignment.
                m_undoHandler.MouseMode = m_mouseMode;

                // Viewport modes (Move, ZoomIn) get the canvas. Every other handler gets the
                // editor itself, so it can reach fields, the danger zone and the FinishFieldChange
                // methods.
                switch (m_mouseMode)
                {
                    case eMouseModes.Move:
                        m_handleMouseAction = new MouseMoveVP(Canvas);
                        break;
                    case eMouseModes.ZoomIn:
                        m_handleMouseAction = new MouseZoomVP(Canvas);
                        break;
                    case eMouseModes.MarkInsert:
                        m_handleMouseAction = new MouseInsertMark(this);
                        break;
                    case eMouseModes.MarkMove:
                        m_handleMouseAction = new MouseMoveMark(this);
                        break;
                    case eMouseModes.MarkRemove:
                        m_handleMouseAction = new MouseRemoveMark(this);
                        break;
                    case eMouseModes.FieldPolygon:
                        m_handleMouseAction = new MouseEditPolygon(this);        // RS6045FieldEditorImpl.MouseActions
                        break;

                    case eMouseModes.FieldEllipse:                              // RS6045FieldEditorImpl.MouseActions
                        m_handleMouseAction = new MouseEditEllipse(this);
                        break;

                    case eMouseModes.FieldRectangle:                            // RS6045FieldEditorImpl.MouseActions
                        m_handleMouseAction = new MouseEditRectangle(this);
                        break;

                    case eMouseModes.FieldRemoveSegment:
                        // Only this handler also receives the RSL200 identity service, which is
                        // null on devices without that service.
                        m_handleMouseAction = new MouseRemoveSegment(this, m_identityServiceRsl200);
                        break;

                    case eMouseModes.RefContourAdd:
                        m_handleMouseAction = new MouseAddRefContour(this);
                        break;

                    case eMouseModes.RefContourReduce:
                        m_handleMouseAction = new MouseReduceRefContour(this);        // RS6045FieldEditorImpl.MouseActions
                        break;

                    case eMouseModes.DangerZonePolygon:
                        m_handleMouseAction = new DZMouseEditPolygon(this);
                        break;

                    case eMouseModes.DangerZoneMove:
                        m_handleMouseAction = new DZMouseMove(this);
                        break;

                    case eMouseModes.DangerZoneInsert:
                        m_handleMouseAction = new DZMouseInsertMark(this);
                        break;

                    case eMouseModes.DangerZoneDelete:
                        m_handleMouseAction = new DZMouseRemove(this);
                        break;

                    // Any unlisted value falls back to panning, and m_mouseMode is rewritten so
                    // that the getter reports Move.
                    default:
                        m_mouseMode = eMouseModes.Move;
                        m_handleMouseAction = new MouseMoveVP(Canvas);
                        break;
                }
            }
        }

        /// <summary>
        /// Explicit IChangeHandler implementation returning the base class canvas.
        /// </summary>
        ICanvas IChangeHandler.Canvas { get { return base.Canvas; } }

        /// <summary>
        /// Construction order matters. The services are looked up first, because
        /// InitializeComponents reads the identity service and the culture switcher. Display
        /// options and axis limits are applied last, once the layers exist.
        /// </summary>
        public RS6045Editor(IBeamMapping beamLayer, Lookup lookup)
        {
            m_beamLayer = beamLayer;
			m_lookup = lookup;

            if (m_lookup != null)
            {
                // ModelServiceSelector picks the configuration model registered as "Config". Field
                // reads and writes depend on this, and most of them return nothing when it is
                // null.
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
				m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_dtmUserConfig = m_lookup.LookFor<DataStorage>();
                m_identityServiceRsl200 = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl200>>();
                m_identityServiceRsl400 = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                // The logger is named after the runtime type, so a subclass logs under its own
                // name.
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                m_fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();

                if (m_eventClient != null)
                {
                    // Any later change of the user display options reapplies them. Dispose removes
                    // this subscription again.
                    m_eventClient.EditorDisplayOptionsChanged += new Action(SetDisplayOptions);
                }
            }

            // Builds the layers before SetDisplayOptions runs, because SetDisplayOptions touches
            // BeamLayer and ZoomVP.
            InitializeComponents();

            SetDisplayOptions();
            SetAxisLimits();
        }

        /// <summary>
        /// Creates every layer on m_canvas and hooks each one to VPSettingsChanged. Handlers of one
        /// event run in the order they were added, so these layers update before the editor's own
        /// VPSettingsChanged handler, which is added near the end.
        /// </summary>
        private void InitializeComponents()
        {
            // The second argument is true only when the RSL200 identity service was found.
            m_centerImage = new CenterImage(m_canvas, m_identityServiceRsl200 != null);
            m_canvas.VPSettingsChanged += m_centerImage.VPSettingsChanged;

            // The field collection receives the lookup and the beam layer, so fields can read
            // configuration and map beam indices to geometry.
            m_fieldCollection = new FieldCollection(m_lookup, m_canvas, m_beamLayer);
            // StartStop is the initial mark drawing mode. The MarkDrawMode property can change it
            // later.
            m_fieldCollection.MarkDrawMode = eMarkDrawMode.StartStop;
            m_canvas.VPSettingsChanged += m_fieldCollection.VPSettingsChanged;

            // Event log violations get no VPSettingsChanged subscription here. The editor's
            // VPSettingsChanged handler forwards the call to them instead.
            m_eventLogViolations = new EventLogViolations(m_canvas, m_beamLayer);            
            m_measureContour = new MeasureContour(m_canvas, m_beamLayer);
            m_canvas.VPSettingsChanged += m_measureContour.VPSettingsChanged;            

            // The danger zone is built after the field collection because it is given
            // FieldCollection.
            m_dangerZone = new DangerZone(m_lookup, m_canvas, FieldCollection);
            m_canvas.VPSettingsChanged += m_dangerZone.TransformSI2VP;

            // The undo handler receives the editor itself and must exist before the MouseMode
            // assignment below.
            m_undoHandler = new UndoHandler(m_lookup, this);
            m_reflectorAreas = new ReflectorAreas(m_lookup, m_canvas);
            m_canvas.VPSettingsChanged += m_reflectorAreas.TransformSI2VP;                        

            // The setter creates the first mouse handler. No previous handler exists yet, so
            // nothing is unregistered.
            MouseMode = eMouseModes.Move;

			BackColor = m_colorTable.GetColor("EditorBack");
			ForeColor = m_colorTable.GetColor("EditorFore");
            // The dialog font enlarged by one point is used for the editor's own text.
            Font = new Font(SystemFonts.DialogFont.FontFamily, SystemFonts.DialogFont.Size + 1, FontStyle.Regular);
            // The bottom unit label is millimetres and the top label is inches, both localized
            // through the culture switcher's language.
            m_unitBottom = Properties.Resources.ResourceManager.GetString("UnitMM", m_cultureSwitcher.Language);
            m_unitTop = Properties.Resources.ResourceManager.GetString("UnitInch", m_cultureSwitcher.Language);

            m_canvas.BackColor = m_colorTable.GetColor("CanvasBack");
            m_canvas.GridColor = m_colorTable.GetColor("CanvasGrid");
			// The canvas calls back into DrawLayer1 and DrawLayer2 of this editor to paint.
			m_canvas.DrawHandler = this;
            m_canvas.MouseMove += new MouseEventHandler(Canvas_MouseMove);
            m_canvas.VPSettingsChanged += new Action<ITransformVP>(VPSettingsChanged);
            m_canvas.MouseLeave += new EventHandler(Canvas_MouseLeave);
            // The context menu items are not fixed. ContextMenuStrip_Opening rebuilds them each
            // time the menu opens.
            m_canvas.ContextMenuStrip.RenderMode = ToolStripRenderMode.System;
            m_canvas.ContextMenuStrip.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
        }

        /// <summary>
        /// Axis limits are recomputed on every parent change, and the parameter-change subscription
        /// follows whether the control is attached.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (m_eventClient != null && Parent != null)
            {
                // The parameter event is subscribed only while the control has a parent and
                // removed when the parent is cleared, so a detached editor gets no updates.
                m_eventClient.Config_ParameterValueChanged -= new Action<IParameter>(Parameter_ValueChanged);
                // Removing the handler before adding it keeps at most one subscription when the
                // editor is moved from one parent to another.
                m_eventClient.Config_ParameterValueChanged += new Action<IParameter>(Parameter_ValueChanged);
            }
            else if (m_eventClient != null)
            {
                m_eventClient.Config_ParameterValueChanged -= new Action<IParameter>(Parameter_ValueChanged);
            }

            SetAxisLimits();
            base.OnParentChanged(e);
        }

        /// <summary>
        /// Only changes to the parameters named WFCont or PFCont refresh the undo toolbar buttons.
        /// All other parameters are ignored.
        /// </summary>
        private void Parameter_ValueChanged(IParameter param)
        {
            if (param.ID.Item.Equals("WFCont") || param.ID.Item.Equals("PFCont"))
            {
                m_undoHandler.UpdateToolStripButton();
            }
        }

        /// <summary>
        /// Copies the stored user display settings onto the editor. It does nothing without
        /// DataStorage. Each value is assigned only when it differs from the current one.
        /// </summary>
        public void SetDisplayOptions()
        {
            if (m_dtmUserConfig == null)
            {
                return;
            }

            eDeviceOrientation deviceOrientation = (eDeviceOrientation)m_dtmUserConfig.Get<int>(DEVICE_ORIENTATION);
            if (Orientation != deviceOrientation)
            {
                // When the orientation changes, axis limits are recomputed before the new
                // Orientation is assigned.
                SetAxisLimits();
                Orientation = deviceOrientation;
            }

            eMountingOrientation mountingOrientation = (eMountingOrientation)m_dtmUserConfig.Get<int>(MOUNTING_ORIENTATION);
            if (MountingOrientation != mountingOrientation)
            {
                MountingOrientation = mountingOrientation;
            }

            bool bValue = m_dtmUserConfig.Get<bool>(DISPLAY_INCHSCALE);
            if (ShowInchScale != bValue)
            {
                ShowInchScale = bValue;
            }

            bValue = m_dtmUserConfig.Get<bool>(DISPLAY_POLARAXIS);
            if (ShowPolarLayer != bValue)
            {
                ShowPolarLayer = bValue;
            }

            bValue = m_dtmUserConfig.Get<bool>(ZOOM_PROPORTIONAL);
            if (ZoomVP.ZoomProportional != bValue)
            {
                ZoomVP.ZoomProportional = bValue;
            }

            bValue = m_dtmUserConfig.Get<bool>(LIMIT_180DEGREE);
            if(BeamLayer.Degree180 != bValue)
            {
                BeamLayer.Degree180 = bValue;
            }
        }

        /// <summary>
        /// Builds the copy and paste menu afresh on each opening, so the enabled states reflect the
        /// current selection and clipboard.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Opening is cancelled while a mouse button is held on the canvas, so the menu cannot
            // appear in the middle of a drag.
            if (m_canvas.MouseState != eMouseState.Up)
            {
                e.Cancel = true;
                return;
            }

            m_canvas.ContextMenuStrip.Items.Clear();

            ToolStripMenuItem menuItem = new ToolStripMenuItem(Properties.Resources.ResourceManager.GetString("CopyField", m_cultureSwitcher.Language),
                                                      Properties.Resources.Copy16);
            menuItem.Click += new System.EventHandler(CopyField_Click);
            // Copying a single field needs both a selected record and a selected field in it.
            menuItem.Enabled = FieldCollection.SelRecord != null && FieldCollection.SelRecord.SelField != null;
            m_canvas.ContextMenuStrip.Items.Add(menuItem);

            // RSL400 devices get a "pair" label and RSL200 devices a "triple" label. Both entries
            // run the same record-copy handler, and neither appears when no identity service was
            // found.
            if (m_identityServiceRsl400 != null)
            {
                menuItem = new ToolStripMenuItem(Properties.Resources.ResourceManager.GetString("CopyFieldPair", m_cultureSwitcher.Language),
                                                 Properties.Resources.Copy16);
                menuItem.Click += new System.EventHandler(CopyFieldPair_Click);
                menuItem.Enabled = FieldCollection.SelRecord != null;
                m_canvas.ContextMenuStrip.Items.Add(menuItem);
            }
            else if (m_identityServiceRsl200 != null)
            {
                menuItem = new ToolStripMenuItem(Properties.Resources.ResourceManager.GetString("CopyFieldTriple", m_cultureSwitcher.Language),
                                                 Properties.Resources.Copy16);
                menuItem.Click += new System.EventHandler(CopyFieldPair_Click);
                menuItem.Enabled = FieldCollection.SelRecord != null;
                m_canvas.ContextMenuStrip.Items.Add(menuItem);
            }

            menuItem = new ToolStripMenuItem(Properties.Resources.ResourceManager.GetString("Paste", m_cultureSwitcher.Language),
                                             Properties.Resources.Paste16);
            menuItem.Click += new System.EventHandler(PasteData_Click);
            // Paste needs a selected record and clipboard data in this editor's own format.
            menuItem.Enabled = FieldCollection.SelRecord != null && Clipboard.ContainsData(ClipboardFieldFormatUuid);
            m_canvas.ContextMenuStrip.Items.Add(menuItem);            
        }

        /// <summary>
        /// Copies the selected field's raw contour bytes as XML in ClipData.Contour. When
        /// ReadFieldData returns null (no service, missing or inactive parameter), the clipboard is
        /// left unchanged.
        /// </summary>
        private void CopyField_Click(object sender, EventArgs e)
        {
            IParameter param = null;
            byte[] data = ReadFieldData(FieldCollection.SelRecord.SelField.Ident.Id, out param);

            if (data != null)
            {
                ClipData clip = new ClipData();
                clip.Contour = data;
                Clipboard.SetData(ClipboardFieldFormatUuid, clip.SerializeToXml());
            }
        }

        /// <summary>
        /// Copies the whole selected record. It stores the contour bytes of every protective field
        /// and every warning field in record order, plus the serialized danger zone.
        /// PasteData_Click restores them by the same index order.
        /// </summary>
        private void CopyFieldPair_Click(object sender, EventArgs e)
        {
            IParameter param = null;
            ClipData clip = new ClipData();

            clip.FieldRecord = new FieldRecordClip();
            clip.FieldRecord.PConts = new List<byte[]>();
            clip.FieldRecord.WConts = new List<byte[]>();

            foreach (ProtectionField field in FieldCollection.SelRecord.Fields[eFieldType.PrimaryFlexibleField])
            {
                // ReadFieldData can return null for an inactive parameter. That null is still
                // added, so the list positions stay aligned with the field indices.
                clip.FieldRecord.PConts.Add(ReadFieldData(field.Ident.Id, out param));
            }

            foreach (WarningField field in FieldCollection.SelRecord.Fields[eFieldType.WarningField])
            {
                clip.FieldRecord.WConts.Add(ReadFieldData(field.Ident.Id, out param));
            }

            clip.FieldRecord.DangerCont = DangerZone.Serialize();

            Clipboard.SetData(ClipboardFieldFormatUuid, clip.SerializeToXml());
        }

        /// <summary>
        /// Validates a contour before storing it in the target field. A reference-beam contour is
        /// refused for a plain warning field. Too large or too small radii need the user's Yes. The
        /// field is stored with fitZoom set, so the view is refitted afterwards.
        /// </summary>
        private void PasteField(byte[] fieldData, Field targetField)
        {
            FieldBeams fieldBeams = new FieldBeams(fieldData, FieldAccessProfile);

            bool isWfPf = false;
            // The "warning field as protective field" setting is read from the parent of the
            // target field's parameter path. With no parent path, isWfPf stays false.
            Telnelin.Parameter.Path warnFieldPath = Telnelin.Parameter.ParameterPath.CreateFromPathItem(targetField.Ident.Id).Path.GetParentPath();
            if (warnFieldPath != null)
            {
                isWfPf = FieldValidator.IsWarnAsProtfield(m_configService, warnFieldPath.ToString(), ParameterAccessProfile);
            }

            // Prüfung, ob die Kontur aus dem Format des RefWarnfeldes in ein anderes Warnfeld einfügt wird
            if ((targetField is WarningField) && 
                !isWfPf && 
                fieldBeams.HasReferenceBeam())
            {
                string message = Properties.Resources.ResourceManager.GetString("MsgPasteDeniedRefContour", m_cultureSwitcher.Language);
                string caption = Properties.Resources.ResourceManager.GetString("MsgPasteDeniedCaption", m_cultureSwitcher.Language);
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Prüfung ob der max Radius von der Kontur größer ist als der max erlaubte Abstand vom Gerät
            // Spec: RS45-082
            if (!fieldBeams.CheckMaxRadius(targetField.MaxRadius))
            {
                // Feld zu gross!
                string message = Properties.Resources.ResourceManager.GetString("MsgFieldToLarge", m_cultureSwitcher.Language);
                
                // ShowPasteWarningMsg defaults to No, so dismissing the box without choosing Yes
                // also cancels the paste.
                if (ShowPasteWarningMsg(message) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Prüfung ob der min Radius von der Kontur kleiner ist als der min erlaubte Radius (außer bei RefWarnfeldern)
            // Spec: RS45-029
            if (!fieldBeams.CheckMinRadius(targetField.MinRadius))
            {
                // Feld zu klein!
                string message = Properties.Resources.ResourceManager.GetString("MsgFieldToSmall", m_cultureSwitcher.Language);
                
                if (ShowPasteWarningMsg(message) != DialogResult.Yes)
                {
                    return;
                }
            }

            // Stores the checked contour and reloads the field. FinishFieldChange resets
            // fieldBeams, so it must not be used after this call.
            FinishFieldChange(targetField.Ident, fieldBeams, true);
        }

        /// <summary>
        /// Adds the localized border-violation question to the message. The second button (No) is
        /// the default.
        /// </summary>
        private DialogResult ShowPasteWarningMsg(string message)
        {
            message = message + Environment.NewLine + Properties.Resources.ResourceManager.GetString("MsgBorderViolationQuestion", m_cultureSwitcher.Language);
            string caption = Properties.Resources.ResourceManager.GetString("MsgBorderViolationCaption", m_cultureSwitcher.Language);

            return MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Pastes either a single contour into the selected field or a whole record into the
        /// selected record. Any exception, including a clipboard record with more fields than the
        /// target, is logged and reported as a paste error.
        /// </summary>
        private void PasteData_Click(object sender, EventArgs e)
        {            
            try
            {
                object data = Clipboard.GetData(ClipboardFieldFormatUuid);
                if (data == null)
                {
                    return;
                }
                
                // The clipboard content is taken as the XML text written by the copy handlers.
                ClipData clip = ClipData.DeserializeFromXml(data.ToString());

                if (clip.Contour != null)
                {
                    PasteField(clip.Contour, FieldCollection.SelRecord.SelField);
                }

                if (clip.FieldRecord != null)
                {
                    // The danger zone is restored before the contours, from the same clipboard
                    // record.
                    DangerZone.Deserialize(clip.FieldRecord.DangerCont);

                    List<Byte[]> warnFields = clip.FieldRecord.WConts;
                    List<Byte[]> protFields = clip.FieldRecord.PConts;

                    for (int i = 0; i < warnFields.Count; i++ )
                    {
                        // Clipboard entries are matched to target fields by position. For example,
                        // WConts[1] goes to the record's second warning field. A target with fewer
                        // fields throws at the index and ends in the catch below.
                        PasteField(warnFields[i], FieldCollection.SelRecord.Fields[eFieldType.WarningField][i]);
                    }

                    for (int i = 0; i < protFields.Count; i++)
                    {
                        PasteField(protFields[i], FieldCollection.SelRecord.Fields[eFieldType.PrimaryFlexibleField][i]);
                    }

                    if (FieldCollection.SelField != null)
                    {
                        // After a record paste, the selection moves to protective field 0 unless
                        // that field is already selected.
                        if (FieldCollection.SelField.Type != eFieldType.PrimaryFlexibleField || FieldCollection.SelField.FieldNumber != 0)
                        {
                            FieldCollection.SelField = FieldCollection.SelRecord.GetFieldByTypeAndNumber(eFieldType.PrimaryFlexibleField, 0);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Fehler beim Einfügen der Felddaten", exc);
                }

                string message = Properties.Resources.ResourceManager.GetString("MsgPasteError", m_cultureSwitcher.Language);
                string caption = Properties.Resources.ResourceManager.GetString("MsgPasteErrorCaption", m_cultureSwitcher.Language);

                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the selected field by storing an empty beam set without refitting the zoom. It
        /// returns silently when no record or field is selected.
        /// </summary>
        public void DeleteContour_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_fieldCollection.SelRecord == null || m_fieldCollection.SelRecord.SelField == null)
                {
                    return;
                }
                FieldBeams emptyBeams = FieldBeams.GetEmpty(FieldAccessProfile);
                FinishFieldChange(m_fieldCollection.SelRecord.SelField.Ident, emptyBeams, false);
            }
            catch (Exception exc)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Fehler beim Löschen der FeldKontur", exc);
                }

                string message = Properties.Resources.ResourceManager.GetString("MsgDeleteContourError", m_cultureSwitcher.Language);
                string caption = Properties.Resources.ResourceManager.GetString("MsgDeleteContourErrorCaption", m_cultureSwitcher.Language);

                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Das Zoom so verkleinern, dass alle vorgeschlagenen Felder sichtbar sind
        /// </summary>
        public void ZoomOutToFitAllFields()
        {
            if (ProposedFields == null)
            {
                return;
            }
            foreach (var p in ProposedFields)
                if (p == null)
                    return;
            bool isOut;
            double relSize;
            // isOut starts true, so the first pass only checks the points and does not zoom.
            isOut = true;
            do
            {
                if ((!isOut) && (ProposedFields != null))
                {
                    // The step factor depends on the current horizontal zoom value. For example, a
                    // value of 20 gives 0.9 - 20 / 200 = 0.8, which is passed to Canvas.Zoom.
                    relSize = 0.9 - Canvas.ZoomFactors.Horizontal.Value / 200.0;
                    Canvas.Zoom(relSize);
                    isOut = true;
                }
                foreach (var prop in ProposedFields)
                {
                    foreach (var item in prop.PointsSI)
                    {
                        // Each proposed point is in general scanner coordinates. It is mapped to
                        // viewport pixels and tested against the canvas width and height.
                        PointD vpLocation = Canvas.TransformGeneralE2VP(item);
                        if (vpLocation.X < 0 || vpLocation.X > ((IVPSettings)Canvas).Width ||
                            vpLocation.Y < 0 || vpLocation.Y > ((IVPSettings)Canvas).Height)
                        {
                            // One point outside the canvas is enough to trigger another zoom step.
                            // The inner loop and the outer loop both stop scanning.
                            isOut = false;
                            break;
                        }
                    }
                    if (!isOut)
                        break;
                }
            } while (!isOut);
        }                    

        /// <summary>
        /// Zoomverhältnis so aufbereiten, dass die Felder und das vorgeschlagene Feld komplett abgebildet werden
        /// </summary>  
        public void OptimizeZoom()
        {
            // The extents start at zero and are widened by reference by the calls below.
            double maxX = 0;
            double minX = 0;
            double minY = 0;
            double maxY = 0;
            double rotation = 0;

            switch (Orientation)
            {
                case eDeviceOrientation.BeamFront_RxStarboard_BackUp:
                case eDeviceOrientation.BeamFront_RxPort_BackUp:
                    // Beam-front orientations with the back up use 5 * 9 = 45. Those with the back
                    // down use 3 * 5 * 9 = 135. All other orientations keep 0.
                    rotation = 5 * 9;
                    break;

                case eDeviceOrientation.BeamFront_RxPort_BackDown:
                case eDeviceOrientation.BeamFront_RxStarboard_BackDown:
                    rotation = 3 * 5 * 9;
                    break;
            }

            
            FieldCollection.GetAggregateFieldExtension(ref maxY, ref minY, ref minX, ref maxX, rotation);
            
            if (ProposedField != null)
            {
                // The proposed field widens the same running extents, so the final rectangle
                // covers both the fields and the proposal.
                ProposedField.GetExtension(ref maxY, ref minY, ref minX, ref maxX, rotation);
            }


            RectangleD rect = Field.Extension2Rect(maxY, minY, minX, maxX);
            FitZoom2Rect(rect);
        }        

        /// <summary>
        /// Ermittlung des Rechteckes, dass ein typische Schutzfeld beim maximalen Radius hätte
        /// </summary>
        /// <returns></returns>
        public RectangleD GetMaxProtFieldExtension()
        {

            // Reads the constant ProtFieldRadiusMax. It is cast to ushort, so it must lie in
            // 0..65535 to pass unchanged.
            int maxRadius = FieldValidator.ReadConstFieldRadiusMax(m_configService, "ProtFieldRadiusMax");
            return Field.GetExtensionFromRadius((ushort)maxRadius, m_beamLayer);
        }

        /// <summary>
        /// Pads the rectangle by 4 % in width and height and shifts it back by 2 % of the padded
        /// size. For example, 1000 x 500 at (0,0) becomes 1040 x 520 at (-21,-10); Convert.ToInt32
        /// rounds 20.8 to 21 and 10.4 to 10. An empty rectangle is first replaced by the maximum
        /// protective field extent.
        /// </summary>
        public void FitZoom2Rect(RectangleD rect)
        {
            if (rect.IsEmpty)
            {
                rect = GetMaxProtFieldExtension();
            }
            rect.Width = Convert.ToInt32(rect.Width * 1.04);
            rect.Height = Convert.ToInt32(rect.Height * 1.04);
            rect.X -= Convert.ToInt32(rect.Width * 0.02);
            rect.Y -= Convert.ToInt32(rect.Height * 0.02);
            m_canvas.FitZoom2Rect(rect);
        }

        /// <summary>
        /// Chooses one tooltip text per mouse move. The order is: field indication (only with no
        /// button pressed), then cursor coordinates if the active handler wants them, then the
        /// reduced detection area notice. MousePosChanged is raised on every move either way.
        /// </summary>
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            string message = null;
            bool bUpdateTooltip = false;                
            PointD scanLocation = m_canvas.TransformVP2E(e.Location);
            // Two transforms are needed: scanner coordinates for the tooltip and the polar test,
            // and general coordinates that are passed on in the event.
            PointD generalLocation = m_canvas.TransformVP2GeneralE(e.Location);

            if (m_canvas.MouseState == eMouseState.Up)
            {
                int ident = 0;
                int index = 0;

                // Field indication works only when the point lies between two beams. Ident and
                // index then identify those beams for IndicateField.
                if (m_beamLayer.GetEnclosingBeamsFromXY(m_canvas.TransformVP2E(e.Location), ref ident, ref index))
                {
                    message = m_fieldCollection.IndicateField(m_canvas, e.Location, ident, index);
                }
            }

            if (String.IsNullOrEmpty(message) && m_handleMouseAction != null && m_handleMouseAction.DisplayCursorPos)
            {
                if (m_canvas.DisplayRectangle.Contains(e.Location) == true)
                {
                    // Coordinates are rounded to whole units and shown as "x/y", for example
                    // "1203/-45".
                    message = String.Format("{0}/{1}", Math.Round(scanLocation.X, 0), Math.Round(scanLocation.Y, 0));
                }
            }

            // Abfrage ob man sich innerhalb des verkleinerten Messbereichs befindet (RS45-391)
            if (String.IsNullOrEmpty(message))
            {
                PolarPoint scanLocationP = new PolarPointTelnelin(scanLocation);

                // Points closer to the device than FieldAccessProfile.MinBeamRadius fall into the
                // reduced detection area.
                if (scanLocationP.Radius < FieldAccessProfile.MinBeamRadius)
                {
                    message = Properties.Resources.ResourceManager.GetString("MsgReducedDetectionArea", m_cultureSwitcher.Language);

                    // The reduced-area text does not change, so setting it again is forced at most
                    // every 50 ms rather than on every move.
                    if ((DateTime.Now - m_timestampTooltipUpdate).TotalMilliseconds > 50)
                    {
                        bUpdateTooltip = true;
                        m_timestampTooltipUpdate = DateTime.Now;
                    }
                }
            }

            if (String.IsNullOrEmpty(message))
            {
                // The tooltip is removed only when one is shown, which avoids needless RemoveAll
                // calls on every move.
                if (!String.IsNullOrEmpty(m_canvas.IdentTip.GetToolTip(m_canvas)))
                {
                    m_canvas.IdentTip.RemoveAll();
                }
            }
            else
            {
                // The tooltip is set again only when the text differs, or when the 50 ms refresh
                // above asked for it.
                if (!message.Equals(m_canvas.IdentTip.GetToolTip(m_canvas)) || bUpdateTooltip)
                {
                    m_canvas.IdentTip.SetToolTip(m_canvas, message);
                }
            }

            if (MousePosChanged != null)
            {
                PolarPoint scanLocationP = new PolarPointTelnelin(scanLocation);
                MousePosChanged(this, new MousePosChangedEventArgs(scanLocation, scanLocationP.Degree, scanLocationP.Radius, generalLocation));
            }
        }

        /// <summary>
        /// Clears any tooltip when the pointer leaves the canvas, so a stale field or coordinate
        /// text does not remain.
        /// </summary>
        private void Canvas_MouseLeave(object sender, System.EventArgs e)
        {
			if (!String.IsNullOrEmpty(m_canvas.IdentTip.GetToolTip(m_canvas)))
			{
				m_canvas.IdentTip.RemoveAll();
			}
        }

        /// <summary>
        /// Toggles the toolbar button's check state and applies it to both the measure contour's
        /// reflector display and the reflector areas. Senders that are not a ToolStripButton are
        /// ignored.
        /// </summary>
        public void DisplayReflector_Click(Object sender, System.EventArgs e)
        {
            ToolStripButton displayReflectorButton = sender as ToolStripButton;
            if (displayReflectorButton == null)
            {
                return;
            }

            displayReflectorButton.Checked = !displayReflectorButton.Checked;
            MeasureContour.DisplayReflector = displayReflectorButton.Checked;
            ReflectorAreas.Visible = displayReflectorButton.Checked;
        }
        
        /// <summary>
        /// Einlesen der Felddaten aus dem Parameter des Feldes
        /// </summary>
        /// <param name="Id">ID des Feldes</param>
        /// <param name="param"></param>
        /// <returns>Felddaten als Byte Array</returns>
        private byte[] ReadFieldData(string Id, out IParameter param)
        {
            byte[] data = null;
            param = null;

            if (m_configService != null)
            {
                param = m_configService.GetParameterById(Id);

                if (param != null && param.Active)
                {
                     // The raw bytes come from the Base64Data object found in the parameter data's
                     // own lookup.
                     Base64Data fieldData = param.Data.GetLookup().LookFor<Base64Data>();
                     data = fieldData.Value;
                }
            }

            return data;
        }

        /// <summary>
        /// Wraps the stored bytes in FieldBeams. It returns null both for missing data and for a
        /// zero-length array, so callers treat an empty contour like no contour.
        /// </summary>
        private FieldBeams ReadFieldBeams(string Id, out IParameter param)
        {
            FieldBeams result = null;
            byte[] data = null;

            data = ReadFieldData(Id, out param);
            if (data != null && data.Length != 0)
            {
                result = new FieldBeams(data, FieldAccessProfile);
            }

            return result;
        }

        /// <summary>
        /// Loads one field's name and beams from its parameter. Failures show a message but do not
        /// stop the caller, so the field is still added to its record.
        /// </summary>
        private void LoadFieldData(Field field)
        {
            try
            {
                IParameter param;
                // When the stored contour is empty, beams is null and no CRC check is done.
                FieldBeams beams = ReadFieldBeams(field.Ident.Id, out param);
                // When the parameter is missing, param is null and this line throws. The general
                // catch then reports the load error with the field's current name.
                field.Ident.Name = param.Name;
                field.LoadBeamData(m_beamLayer, beams);
                field.Ident.EncodedName = param.EncodedName;
                if (beams != null)
                {
                    // The CRC is checked after the beams are already loaded. A mismatch is
                    // reported through InvalidBeamException with the beam index, expected CRC and
                    // actual CRC, but the field keeps the loaded data.
                    beams.CheckCrc();
                }
            }
            catch (InvalidBeamException ex)
            {
                ShowErrorMsg(
                    String.Format(Properties.Resources.ResourceManager.GetString("MsgLoadError", m_cultureSwitcher.Language), field.Ident.Name)
                    + Environment.NewLine +
                    String.Format(Properties.Resources.ResourceManager.GetString("MsgBeamCRCError", m_cultureSwitcher.Language), ex.Index, ex.CrcSoll, ex.CrcIst));
            }
            catch (Exception)
            {
                ShowErrorMsg(String.Format(Properties.Resources.ResourceManager.GetString("MsgLoadError", m_cultureSwitcher.Language), field.Ident.Name));
            }
        }

        private void ShowErrorMsg(string message)
        {
            MessageBox.Show(this,
                message,
                Properties.Resources.ResourceManager.GetString("MsgDataErrorCaption", m_cultureSwitcher.Language),
                MessageBoxButtons.OK, 
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Builds the field objects of one record and hands them to the field collection. The
        /// number of warning and protective fields comes from FieldAccessProfile.FieldPattern. Each
        /// field reads its own radius limits and contour.
        /// </summary>
        public FieldRecord AddFieldRecordToView(FieldRecordIdent recordIdent)
        {
            Dictionary<eFieldType, Field[]> fieldRecordTypes = new Dictionary<eFieldType, Field[]>();

            // Fix Array of WarningFields
            string path = m_configService.CreateRawPath(recordIdent.Id, this.ParameterAccessProfile.ParameterFRModA, 1);
            WarningField[] warningFields = new WarningField[this.FieldAccessProfile.FieldPattern[eFieldType.WarningField]];
            for (int i = 0; i < warningFields.Length; i++)
            {
                string fieldPath = path;

                if (ParameterAccessProfile.IsFieldSet)
                {
                    // With field sets, each field gets a 1-based "WFSet" sub-path. For example, i
                    // = 0 gives WFSet index 1.
                    fieldPath = m_configService.CreateRawPath(fieldPath, "WFSet", i + 1);
                }

                WarningField field = new WarningField(fieldPath, this.FieldAccessProfile, this.ParameterAccessProfile)
                {
                    MaxRadius = FieldValidator.ReadWarnFieldRadiusMax(m_configService, recordIdent.Id, this.ParameterAccessProfile),
                    MinRadius = FieldValidator.ReadWarnFieldRadiusMin(m_configService, recordIdent.Id, FieldAccessProfile, ParameterAccessProfile),
                    IsWfAsPf = FieldValidator.IsWarnAsProtfield(m_configService, recordIdent.Id, this.ParameterAccessProfile)
                };
                LoadFieldData(field);
                warningFields[i] = field;
            }

            fieldRecordTypes.Add(eFieldType.WarningField, warningFields);

            // Protective Fields          
            ProtectionField[] protFields = new ProtectionField[this.FieldAccessProfile.FieldPattern[eFieldType.PrimaryFlexibleField]];
            for (int i = 0; i < protFields.Length; i++)
            {
                string fieldPath = path;

                if (ParameterAccessProfile.IsFieldSet)
                {
                    // Protective fields use "PFSet" sub-paths with the same 1-based numbering.
                    fieldPath = m_configService.CreateRawPath(fieldPath, "PFSet", i + 1);
                }

                ProtectionField field = new ProtectionField(fieldPath, this.FieldAccessProfile, this.ParameterAccessProfile)
                {
                    MaxRadius = FieldValidator.ReadFieldRadiusMax(m_configService, recordIdent.Id),
                    MinRadius = FieldValidator.ReadProtFieldRadiusMin(m_configService, FieldAccessProfile)
                };
                LoadFieldData(field);
                protFields[i] = field;
            }

            fieldRecordTypes.Add(eFieldType.PrimaryFlexibleField, protFields);

            return this.m_fieldCollection.AddFieldRecordToView(recordIdent, fieldRecordTypes);
        }

        /// <summary>
        /// Anzeige der überwachten Felder
        /// </summary>
        /// <param name="recordIdent"></param>
        /// <param name="beams"></param>
        /// <param name="isWfAsPf"></param>
        public void DisplayMonitoredFieldRecord(IFieldRecordIdent recordIdent, Dictionary<eFieldType, FieldBeams[]> beams, bool isWfAsPf)
        {
            m_fieldCollection.RemoveAll();
            m_fieldCollection.AddFieldRecordToView(recordIdent, beams, isWfAsPf);
            m_fieldCollection.SelRecordIdent = recordIdent;
        }

        /// <summary>
        /// Merges changed beams into the stored contour and saves the result. The passed FieldBeams
        /// is reset and must not be reused. If no contour is stored, or if reading, merging or
        /// saving fails, the persist error message is shown.
        /// </summary>
        public void FinishPartialFieldChange(FieldIdent ident, FieldBeams changedFieldBeams, bool fitZoom)
        {
            try
            {
                IParameter param;
                // Existierende Kontur einlesen
                FieldBeams existingFieldBeams = ReadFieldBeams(ident.Id, out param);
                existingFieldBeams.MergeChangedBeams(changedFieldBeams);
                changedFieldBeams.Reset();
                changedFieldBeams = null;

                byte[] binaryData = existingFieldBeams.Serialize();

                // The merged beam set is reset once serialized, because only the byte array
                // continues.
                existingFieldBeams.Reset();
                FinishFieldChange(param, ident, binaryData, fitZoom);
            }
            catch (Exception)
            {
                ShowErrorMsg(String.Format(Properties.Resources.ResourceManager.GetString("MsgPersistError", m_cultureSwitcher.Language), ident.Name));
            }
        }

        /// <summary>
        /// Saves a complete beam set for the field. The beams are serialized and then reset, so the
        /// caller's object is empty afterwards.
        /// </summary>
        public void FinishFieldChange(FieldIdent ident, FieldBeams changedFieldBeams, bool fitZoom)
        {
            try
            {
                IParameter param = m_configService.GetParameterById(ident.Id);

                byte[] binaryData = changedFieldBeams.Serialize();
                changedFieldBeams.Reset();
                changedFieldBeams = null;

                FinishFieldChange(param, ident, binaryData, fitZoom);
            }
            catch (Exception)
            {
                ShowErrorMsg(String.Format(Properties.Resources.ResourceManager.GetString("MsgPersistError", m_cultureSwitcher.Language), ident.Name));
            }
        }

        /// <summary>
        /// Speichern der Änderung am Feldrecord und Aktualisieren der Daten im Feldeditor
        /// </summary>        
        public void FinishFieldChange(IParameter fieldParam, FieldIdent ident, byte[] binaryData, bool fitZoom)
        {
            try
            {
                Field field = FieldCollection.GetFieldRecordByIdent(ident).GetFieldByTypeAndNumber(ident.Type, ident.FieldIndex);
                // The field's previous beam data is reset before the new data is loaded into it.
                field.Reset();

                // The checksum is calculated on the Base64 form of the new bytes.
                // DisplayNewFieldData verifies against it before loading.
                fieldParam.Data.CalculateChecksum(Convert.ToBase64String(binaryData));
                DisplayNewFieldData(fieldParam, field, binaryData, fitZoom);
                // The incoming buffer is zeroed once it has been displayed. The stored value comes
                // from field.BeamData instead.
                Array.Clear(binaryData, 0, binaryData.Length);
                binaryData = null;
                binaryData = field.BeamData.Serialize();
                fieldParam.Data.StoreValue(Convert.ToBase64String(binaryData));               
            }
            catch (Exception)
            {
                ShowErrorMsg(String.Format(Properties.Resources.ResourceManager.GetString("MsgPersistError", m_cultureSwitcher.Language), ident.Name));
            }
        }
        
        /// <summary>
        /// Verifies the checksum, rebuilds the beams and checks their CRC before the field is
        /// touched. An exception from either check leaves the field reset and unloaded, and it
        /// propagates to FinishFieldChange's catch.
        /// </summary>
        private void DisplayNewFieldData(IParameter fieldParam, Field field, byte[] binaryData, bool fitZoom)
        {
            fieldParam.Data.VerifyChecksum(Convert.ToBase64String(binaryData));
            
            FieldBeams beams = new FieldBeams(binaryData, FieldAccessProfile);
            beams.CheckCrc();

            field.Ident.Name = fieldParam.Name;
            field.LoadBeamData(m_beamLayer, beams);
            field.Ident.EncodedName = fieldParam.EncodedName;

            field.Refresh(m_canvas);

            // Listeners of DisplayFieldName receive the parameter's plain name and its encoded
            // name.
            FireDisplayFieldName(fieldParam.Name, fieldParam.EncodedName);

            if (fitZoom)
            {
                // Refitting uses the extent of all fields in the collection, not only the changed
                // one.
                RectangleD rect = m_fieldCollection.GetAggregateFieldExtension();
                FitZoom2Rect(rect);
            }

            m_canvas.Invalidate();
        }

        private void FireDisplayFieldName(string name, byte[] encName)
        {
            if (DisplayFieldName != null)
            {
                DisplayFieldName(name, encName);
            }
        }

        public event Action<string, byte[]> DisplayFieldName;

        /// <summary>
        /// Runs after the layers that are subscribed directly to the canvas. It passes the current
        /// AxisLimits to the beam layer and refreshes the objects that have no subscription of
        /// their own.
        /// </summary>
        private void VPSettingsChanged(ITransformVP transformVP)
        {
			m_beamLayer.VPSettingsChanged(transformVP, AxisLimits);

            if (ProposedField != null)
            {
                ProposedField.Refresh(transformVP);
            }
            if (ProposedFields != null)
            {
                for (int i = 0; i < ProposedFields.Length; i++)
                {
                    // Unlike ZoomOutToFitAllFields, this loop does not check the entries for null.
                    ProposedFields[i].Refresh(transformVP);
                }                
            }
            if (AutoContObjects != null)
            {
                AutoContObjects.Refresh(transformVP);
            }

            if (EventLogViolations != null)
            {
                EventLogViolations.VPSettingsChanged(transformVP);
            }
        }		

        /// <summary>
        /// Zu markierenden Punkt im Koordinatensystem angeben
        /// </summary>                
        public void SetHighlightedPoint(PointD location)
        {
            m_pointLocation = location;
            m_canvas.Invalidate();
        }

        /// <summary>
        /// Ausgewählen des Feldarrays, von welches die Werte für das Highlighting abgefragt werden sollen
        /// </summary>
        private Field GetSelectedField()
        {
            if (this.FieldCollection != null && this.FieldCollection.SelRecord != null)
            {                
                return this.FieldCollection.SelRecord.SelField;
            }
            return null;
        }
        
        /// <summary>
        /// Radiuslimit für das RS Editor Canvas setzen (-radius..+radius)
        /// </summary>
        private void SetAxisLimits()
        {
            if(m_identityServiceRsl400 != null)
            {
                if (m_identityServiceRsl400.DeviceIdentData.IdentParams.DevType.Equals(DeviceType311S))
                {
                    AxisLimits = new AxisLimits(-35000, +35000, -25000, +35000);
                }
                else
				{
					AxisLimits = new AxisLimits(-70000, +70000, -70000, +70000);
                }
            }
            else if (m_identityServiceRsl200 != null)
            {
                AxisLimits = new AxisLimits(-27000, +27000, -27000, +27000);
            }
        }        

        /// <summary>
        /// Draws the selection mark once, centred on the first included beam vertex of the selected
        /// field that lies within half the image size of the highlighted point. For example, with a
        /// 16 x 16 image, a vertex at (100,50) matches a highlighted point at (105,45).
        /// </summary>
        private void DrawHighlightedPoint(Graphics g)
        {
			// The mark bitmap is copied from the resources on every call. Half its width and
			// height form the match tolerance.
			Image markSelected = new Bitmap(Properties.Resources.MarkSelected);
			int imageSizeX = markSelected.Width / 2;
			int imageSizeY = markSelected.Height / 2;

			PointD transformedPoint = m_canvas.TransformE2VP(m_pointLocation);
            Point point;
            Field selectedField = GetSelectedField();
            // Nothing is drawn unless the selected field has valid viewport data.
            if (selectedField != null && selectedField.VPData.Valid)
            {
                FieldBeams beams = selectedField.BeamData;
                for (int i = 0; i < beams.Length; i++)
                {
                    if (beams[i].CheckState(BeamStates.Included))
                    {
						// Viewport points are stored in sorted beam order, so the beam's
						// SortedIndex selects its vertex.
						point = selectedField.VPData[beams[i].SortedIndex];
						
						if (transformedPoint.X >= (point.X - imageSizeX) && 
							transformedPoint.X <= (point.X + imageSizeX) && 
							transformedPoint.Y >= (point.Y - imageSizeY) && 
							transformedPoint.Y <= (point.Y + imageSizeY))
                        {
                            g.DrawImage(markSelected, point.X - imageSizeX, point.Y - imageSizeY);
                            return;                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Malen ungerader Layer
        /// </summary>
        /// <param name="g"></param>
        public void DrawLayer1(System.Drawing.Graphics g)
        {
            if (m_beamLayer != null)
            {
                m_beamLayer.DrawBeamArea(g, m_colorTable);
            }

            if (m_fieldCollection != null)
            {
                m_fieldCollection.DrawFieldAreas(g, m_colorTable);
            }
        }

        /// <summary>
        /// Malen gerader Layer
        /// </summary>
        /// <param name="g"></param>
        public void DrawLayer2(System.Drawing.Graphics g)
        {
            if (m_fieldCollection != null)
            {
                m_fieldCollection.DrawFieldLines(g, m_colorTable);
            }

            if (m_dangerZone != null)
            {
                m_dangerZone.Draw(g, m_colorTable);
            }

            if (m_reflectorAreas != null)
            {
                m_reflectorAreas.Draw(g, m_colorTable);
            }

            if (m_eventLogViolations != null)
            {
                m_eventLogViolations.Draw(g, m_colorTable);
            }

            if (m_measureContour != null)
            {
                m_measureContour.Draw(g, m_colorTable);
            }

            if (AutoContObjects != null)
            {
                AutoContObjects.Draw(g, m_colorTable);
            }
            if (ProposedField != null)
            {
                ProposedField.Draw(g, m_colorTable);
            }

            if (ProposedFields != null)
            {
                for (int i = 0; i < ProposedFields.Length; i++)
                {
                    // Proposed fields draw with their own colors; no color table is passed.
                    ProposedFields[i].Draw(g);
                }
            }

            if (m_handleMouseAction != null)
            {
                m_handleMouseAction.DrawChangeLine(g);
            }

            if (!m_pointLocation.IsEmpty)
            {
                DrawHighlightedPoint(g);
            }

            if (m_centerImage != null)
            {
                m_centerImage.Draw(g);
            }
        }

        /// <summary>
        /// Removes both event client subscriptions. The event client would otherwise still
        /// reference this editor and keep calling it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (m_eventClient != null)
            {
                m_eventClient.Config_ParameterValueChanged -= new Action<IParameter>(Parameter_ValueChanged);
                m_eventClient.EditorDisplayOptionsChanged -= new Action(SetDisplayOptions);
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_canvas
            // 
            this.m_canvas.Location = new System.Drawing.Point(43, 6);
            this.m_canvas.Size = new System.Drawing.Size(1242, 482);
            // 
            // m_vScrollBar
            // 
            this.m_vScrollBar.LargeChange = 482;
            this.m_vScrollBar.Location = new System.Drawing.Point(1304, 0);
            this.m_vScrollBar.Maximum = 1131;
            this.m_vScrollBar.Size = new System.Drawing.Size(17, 519);
            this.m_vScrollBar.SmallChange = 48;
            // 
            // m_hScrollBar
            // 
            this.m_hScrollBar.LargeChange = 1242;
            this.m_hScrollBar.Location = new System.Drawing.Point(0, 519);
            this.m_hScrollBar.Maximum = 1320;
            this.m_hScrollBar.Size = new System.Drawing.Size(1321, 17);
            this.m_hScrollBar.SmallChange = 124;
            // 
            // RS6045Editor
            // 
            this.Name = "RS6045Editor";
            this.Size = new System.Drawing.Size(1321, 536);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
