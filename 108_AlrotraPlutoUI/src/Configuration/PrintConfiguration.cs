/*
 * Exports the loaded configuration model as a PDF file at a path the user picks. The click handler
 * asks for the path, posts a thread-pool job through the parent control's message queue, then
 * blocks in a modal marquee progress dialog. The worker builds the document in memory, writes it
 * to disk, closes the dialog via SynchronizedClose and opens the file. Sections are added in a
 * fixed order: device identity, administrative parameters, safety parameters, each protection set
 * with its active field records, then signal assignment. Content comes either from parameter ids
 * read from the config service or from editing controls that are instantiated only so their child
 * controls can be walked.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal; // for identity

using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.Common.Utils;

using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;

using Telnelin.ModelDataService;

using Telnelin.RS6045.TransactionService;

using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;

using Alrotra.Telegrams.RS.Common.Ident;

using Telnelin.FieldEditor;

using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;

using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Progress;

using Alrotra.Pluto;
using Alrotra.Pluto.ModelDesc;

using Telnelin.DevicePool;
using Telnelin.Geometric;

using Documentation = Telnelin.Documentation;



namespace Alrotra.PlutoUI.Configuration
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    using Math = System.Math;
    /// <summary>
    /// Builds a PDF report of the current configuration. Most services are resolved once in the
    /// constructor and shared by every section writer; the export itself runs on a thread-pool
    /// thread while the GUI thread sits in the progress dialog.
    /// </summary>
    public class PrintConfiguration
    {
        #region private members

        /// <summary>
        /// Service registry used in the constructor and again by section writers for on-demand
        /// lookups; when it is null the constructor resolves nothing and every service field stays
        /// null.
        /// </summary>
        private Lookup m_lookup = null;
        /// <summary>
        /// WinForms control which is the parent of both, DataGridView and dockable content.
        /// </summary>
        private Control m_parent = null;
        
        /// <summary>
        /// Supplies the language for every resource string; the PDF section writers read its
        /// Language without a null check, so it must be resolvable for an export to work.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher = null;
        private log4net.ILog m_logger = null;

        /// <summary>
        /// Source of the configuration model; PrintConfigItem_Click starts an export only when this
        /// is non-null.
        /// </summary>
        private IModelDataService m_configService = null;
        private IRS6045TransactionService m_transService = null;
        /// <summary>
        /// Identity data read from the connected device; SensorData_ToPdf compares it with the
        /// model's checksum, signature and config time.
        /// </summary>
        private IDeviceIdentityService<IdentParamsRsl200> m_identityService = null;

        /// <summary>
        /// Provides the scope and item names used to find field-record sets and their parameters
        /// inside protection sets.
        /// </summary>
        private ParameterAccessProfile m_parameterAccessProfile = null;
        /// <summary>
        /// Passed to the beam layer of the offscreen field editor in FR_ToPdf.
        /// </summary>
        private FieldAccessProfile m_fieldAccessProfile = null;

        #endregion


        #region construction, destruction, initialization

        /// <summary>
        /// Resolves all fixed services from the lookup; any service the lookup lacks stays null,
        /// and the methods that depend on it either skip work or expect it to be present.
        /// </summary>
        public PrintConfiguration(Lookup lookup, Control parent)
        {
            m_lookup = lookup;
            m_parent = parent;
      
            if (m_lookup != null)
            {
                // The model is chosen by the "Config" key, not by type like the other services.
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");

                m_cultureSwitcher = m_lookup.LookFor(typeof(CultureSwitcher))
                                                 as CultureSwitcher;
                if (m_cultureSwitcher != null)
                {
                    // Caption is used as the save dialog title and the progress dialog text;
                    // without a culture switcher it stays empty.
                    m_caption = Properties.Resources.ResourceManager.
                        GetString("ToolPrintConfiguration", m_cultureSwitcher.Language);
                }

                ILogService logService = m_lookup.LookFor(typeof(ILogService))
                                                     as ILogService;
                if (logService != null)
                {
                    // Logger is named after the runtime type; with no log service, errors are only
                    // shown to the user, not logged.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }

                m_transService = m_lookup.LookFor(typeof(IRS6045TransactionService))
                                                      as IRS6045TransactionService;

                m_identityService = m_lookup.LookFor(typeof(IDeviceIdentityService<IdentParamsRsl200>))
                                            as IDeviceIdentityService<IdentParamsRsl200>;                                             

                m_parameterAccessProfile = m_lookup.LookFor(typeof(ParameterAccessProfile))
                                                            as ParameterAccessProfile;

                m_fieldAccessProfile = m_lookup.LookFor(typeof(FieldAccessProfile))
                                                       as FieldAccessProfile;
            }
        }

        #endregion


        #region public interface

        #region public properties
        
        /// <summary>
        /// Empty until the constructor finds a culture switcher.
        /// </summary>
        private string m_caption = String.Empty;

        private ProgressDlg m_progressDlg = null;
        /// <summary>
        /// Lazily creates the progress dialog once and then reuses the same instance for every
        /// export. The click handler touches it on the GUI thread before the worker can run, so
        /// creation happens there.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    // A blank title; the caption is shown in the hint label instead.
                    m_progressDlg.Text = " ";
                    m_progressDlg.Hinweis.Text = m_caption;
                    // Marquee style because the export reports no progress value.
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    // With the cancel button hidden, SynchronizedClose from the worker is what
                    // ends the dialog.
                    m_progressDlg.BtnCancel.Visible = false;
                }

                return m_progressDlg;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Entry point from the menu item; asks for a target file, then hands PDF creation to a
        /// worker and blocks in the modal progress dialog until the worker closes it.
        /// </summary>
        public void PrintConfigItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = m_caption;
                saveFileDialog.Filter = "PDF - Portable Document Format (*.pdf)|*.pdf";
                saveFileDialog.FilterIndex = 1;
                // Restores the current directory after the dialog closes, so picking a folder does
                // not change it for the rest of the process.
                saveFileDialog.RestoreDirectory = true;

                if(saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // An OK result with an empty file name does nothing.
                    if (saveFileDialog.FileName.Length > 0)
                    {
                        string path = saveFileDialog.FileName;

                        // Without a config service, the export is silently skipped even though a
                        // path was chosen.
                        if(m_configService != null)
                        {
                            /* create the PDF in a separate thread in order to
                             * prevent GUI thread blockage. The work is posted to this thread
                             * first: only the modal loop of ShowDialog handles it, so the dialog
                             * is created and shown before the worker starts. */
                            m_parent.BeginInvoke(new Action(() => ThreadPool.QueueUserWorkItem(new WaitCallback(delegate(Object state)
                            {
                                // The chosen path is captured by the closure; any exception inside
                                // CreatePdf is handled there, because it runs on a pool thread and
                                // would not reach this handler's catch.
                                this.CreatePdf(path);
                            }))));

                            // ShowDialog is modal and returns only when the worker calls
                            // SynchronizedClose.
                            ProgressDlg.ShowDialog(m_parent);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Catches failures on the GUI thread only, such as showing the dialogs; the
                // message box has no caption.
                MessageBox.Show(exc.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("Fehler bei PrintConfigItem_Click!", exc);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It builds the whole document in memory, writes it, and
        /// closes the progress dialog on both the success and the failure path, so the modal loop
        /// in the click handler always ends.
        /// </summary>
        private void CreatePdf(string fileName)
        {
            try
            {
                /* Title, Content and Author (for Metadata). */
                string title = Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.
                                    GetString("CompConfig", m_cultureSwitcher.Language);

                // The configuration name becomes both the document content line and part of the
                // title metadata; it is empty when the parameter is missing, inactive or has no
                // data.
                string path = PathTool.JoinPath("R:1[1]", "ConfigName");
                string content = GetParameterValueById(path);


                /* Create PDF Document. */
                Documentation.TelnelinStandardDocument pdfDoc = new Documentation.TelnelinStandardDocument(
                    title, content, true);
                // The document is opened before any metadata or content is added.
                pdfDoc.Open();

                /* Metadata. */
                pdfDoc.AddTitle(title + ": " + content);
                // Author metadata is the account name of the current Windows identity, including
                // the domain part.
                pdfDoc.AddAuthor(WindowsIdentity.GetCurrent().Name);

                
                /* Add Config Content. */
                Config_ToPdf(pdfDoc);
                
                // Closed before the in-memory stream is copied out, so the copy holds the finished
                // document.
                pdfDoc.Close();

                /* User has to select a path, when he clicked "Document Config". */
                using (System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                {
                    // FileMode.Create overwrites an existing file of the same name.
                    fileStream.Write(pdfDoc.PdfDataStream.ToArray(), 0, pdfDoc.PdfDataStream.ToArray().Length);
                    fileStream.Close();

                    // The dialog is closed after the file is written but before the viewer starts,
                    // so the GUI is released even if opening the file takes long.
                    ProgressDlg.SynchronizedClose();

                    // Starting a file path opens it with the application the shell associates with
                    // .pdf; a failure here still goes to the catch below.
                    System.Diagnostics.Process.Start(fileName);
                }
            }
            catch(Exception e)
            {
                // Closing the dialog first ends the modal loop; otherwise the GUI thread would
                // stay blocked behind it.
                ProgressDlg.SynchronizedClose();

                // Invoke marshals the message box to the GUI thread and parents it to the main
                // control; the worker waits until the user confirms.
                m_parent.Invoke((Action)(() => MessageBox.Show(
                        m_parent, e.Message, null, MessageBoxButtons.OK,
                        MessageBoxIcon.Error))
                );

                if (m_logger != null)
                {
                    m_logger.Error("Fehler beim Erzeugen der PDF-Datei!", e);
                }
            }
        }


        /// <summary>
        /// Iterate over all params.
        /// </summary> 
        private void Config_ToPdf(Documentation.TelnelinStandardDocument pdfDoc)
        {
            // Without a config service or a loaded model, the document ends up with only its title
            // and metadata. The call order below fixes the section order in the PDF.
            if (m_configService != null && m_configService.ParamContainer.HasModel())    
            {
                SensorData_ToPdf(pdfDoc);

                AdmParam_ToPdf(pdfDoc);

                OSSDParam_ToPdf(pdfDoc);

                ProtFuncNodes_ToPdf(pdfDoc);

                EAParam_ToPdf(pdfDoc);
            }
        }


        /// <summary>
        /// Writes the device section only for a connected device whose identity checksum and
        /// signature equal the model's.
        /// </summary>
        private void SensorData_ToPdf(Documentation.TelnelinStandardDocument pdfDoc)
        {
            /* At least 2 Checks (Checksum, Signature) has to be valid. Time can not be used, because
             * the Multifunctionaldisplay has no clock. */
            if(m_transService != null && m_transService.Connected
                && m_identityService != null
                && m_identityService.DeviceIdentData != null
                && m_identityService.DeviceIdentData.IdentParams != null
                && m_identityService.DeviceIdentData.IdentParams.ChecksumConfig.Equals(m_configService.ParamContainer.ConfigurationChecksum)
                && m_identityService.DeviceIdentData.IdentParams.Signature.Equals(m_configService.ParamContainer.ConfigurationSignature))
            {
                // The config time must also match; if any of these checks fail, the whole section,
                // heading included, is omitted.
                if (m_identityService.DeviceIdentData.IdentParams.ConfigTime.Equals(m_configService.ParamContainer.ConfigTime))
                {
                    pdfDoc.AddHeadline1( Properties.Resources.ResourceManager.GetString("Device", m_cultureSwitcher.Language));

                    pdfDoc.AddValue(Properties.Resources.ResourceManager.GetString("IdentParam_DevName", m_cultureSwitcher.Language),
                        m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName);

                    /* Device Name comes from the UDP Ident Protocol, because the LAN Diagnostis Ident Protocol 
                     * don't has a field for the Device Name. */
                    TypeIdentService typeIdentService = m_lookup.LookFor(typeof(TypeIdentService))
                                               as TypeIdentService;

                    /* Device Type (Designation) comes from the PFS File of the Multifunctionaldisplay. This PFS file must exist on
                     * this computer. */
                    if (typeIdentService.DtmTypeIdent.IsDefined())
                    {
                        // Generic lookup overload, unlike the typeof casts used elsewhere.
                        AliasSelector service = m_lookup.LookFor<AliasSelector>();
                        if (service != null)
                        {
                            // The device is found by family and type; if it is not found, the
                            // device type line is left out while name and serial number are still
                            // written.
                            XmlDevice devPfs = service.GetDevice(typeIdentService.DtmTypeIdent.DevFamily, typeIdentService.DtmTypeIdent.DevType);            
                            if(devPfs != null)
                            {
                                pdfDoc.AddValue(Properties.Resources.ResourceManager.GetString("DeviceType", m_cultureSwitcher.Language),
                                    service.GetFormattedValue(devPfs, "Designation").ToString());
                            }
                        }
                    }

                    // The evaluation unit serial number comes from the device identity, not from
                    // the model.
                    pdfDoc.AddValue(Properties.Resources.ResourceManager.GetString("IdentParam_EvalUnitSnr", m_cultureSwitcher.Language),
                        m_identityService.DeviceIdentData.IdentParams.EvalUnitSnr);
                }
            }
        }

        /// <summary>
        /// Writes fixed administrative parameters in order, then the config time and signature,
        /// which come from the parameter container rather than from parameter ids.
        /// </summary>
        private void AdmParam_ToPdf(Documentation.TelnelinStandardDocument pdfDoc)
        {
            /* Basic Parameters. */
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeAdminParameter", m_cultureSwitcher.Language));

            // Reused for each id; every call to Parameter_ToPdf silently skips a parameter that is
            // missing or inactive.
            string id = string.Empty;

            id = PathTool.JoinPath("R:1[1]", "ConfigName");
            Parameter_ToPdf(pdfDoc, id);

            id = PathTool.JoinPath("R:1[1]", "ConfigDesc");
            Parameter_ToPdf(pdfDoc, id);

            id = PathTool.JoinPath("R:1[1]", "RespPers");
            Parameter_ToPdf(pdfDoc, id);

            id = PathTool.JoinPath("R:1[1]", "MachineId");
            // Passing true masks the machine id: each character is replaced by the system password
            // character, so only its length shows.
            Parameter_ToPdf(pdfDoc, id, true);

            string label = Properties.Resources.ResourceManager.
                GetString("AdmParam_ConfigTime", m_cultureSwitcher.Language);
            // Stored time is converted to local time and formatted with the current UI culture.
            string value = m_configService.ParamContainer.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language);
            pdfDoc.AddValue(label, value);

            label = Properties.Resources.ResourceManager.GetString("AdmParam_Signature", m_cultureSwitcher.Language);
            // Signature bytes are turned into text by FormatTool.FormatSignature.
            value = FormatTool.FormatSignature(m_configService.ParamContainer.ConfigurationSignature);
            pdfDoc.AddValue(label, value);
        }

        private void OSSDParam_ToPdf(Documentation.TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeSafetyParameter", m_cultureSwitcher.Language));

            // The control is created only as a source of child controls, with a null second
            // argument; AnalyseCC turns its visible parameter controls into PDF lines.
            OSSDParamCtrl control = new OSSDParamCtrl(m_lookup, null);
            AnalyseCC(pdfDoc, control.Controls);
        }

        private void EAParam_ToPdf(Documentation.TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("AssignmentOfConnectionsAndSignals", m_cultureSwitcher.Language));

            // The grid is read straight from a freshly created control and is never shown on
            // screen.
            FieldRecordSwitchCtrl control = new FieldRecordSwitchCtrl(m_lookup, true);
            /* Adjust column width to header and cell content. */
            control.AssignedSignalsGrid.AutoResizeColumns();
            // Columns are auto-sized before this call, so the PDF table widths follow the header
            // and cell text.
            pdfDoc.AddDataGridViewContent(control.AssignedSignalsGrid);
        }

        private void ProtFuncNodes_ToPdf(Documentation.TelnelinStandardDocument pdfDoc)
        {
            // The protection sets live under this fixed set id; if it is missing, no protection
            // sections are written.
            IParameterSet cModAset = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (cModAset != null)
            {
                foreach (IParameterSet set in cModAset.ParameterSets)
                {
                    // Only child sets whose last path element has scope "ProtSet" count as
                    // protection sets; other children are skipped.
                    if (set.ID.Path.Last().Scope.Equals("ProtSet"))
                    {
                        // Each protection set gets its own heading, parameter block and field
                        // records, in model order.
                        ProtFuncNode_ToPdf(pdfDoc, set);
                    }
                }
            }
        }

        private void ProtFuncNode_ToPdf(Documentation.TelnelinStandardDocument pdfDoc, IParameterSet protSet)
        {
            // The set's own name is the heading.
            pdfDoc.AddHeadline1(protSet.Name);

            // The control is bound to this set's raw path, so its fields show this protection
            // set's values.
            ProtFuncParamCtrl control = new ProtFuncParamCtrl(m_lookup, protSet.ID.RawPath, null);
            AnalyseCC(pdfDoc, control.Controls);

            // Field records follow the protection function's parameters inside the same section.
            ActiveFieldNodes_ToPdf(pdfDoc, protSet);
        }

        /// <summary>
        /// For each field-record set of a protection set, writes it only when its mode parameter is
        /// set to something other than the model's Inactive value.
        /// </summary>
        private void ActiveFieldNodes_ToPdf(Documentation.TelnelinStandardDocument pdfDoc, IParameterSet protSet)
        {
            if (protSet != null)
            {
                /* Iterate over ParamSet seqMod1, seqMod2, ... */
                foreach (IParameterSet set in protSet.ParameterSets)
                {
                    /* Only seqModX should be handled. */
                    if (set.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR))
                    {
                        foreach (IParameter parameter in set.Parameters)
                        {
                            // The mode parameter is found by item name from the access profile;
                            // its string value is compared with the config service's Inactive
                            // marker.
                            if (parameter.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod)
                                && !parameter.Data.StringValue.Equals(m_configService.Inactive))
                            {

                                // Each documented field record starts on a new page: heading,
                                // parameters, drawing, then switch settings.
                                pdfDoc.AddNewPage();

                                pdfDoc.AddHeadline3(set.Name);

                                FRParamNode_ToPdf(pdfDoc, set);

                                FR_ToPdf(pdfDoc, set);

                                FRSwitch_ToPdf(pdfDoc, set.ID);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the parameters of a field record from the first child set whose scope equals the
        /// FRModA name in the profile.
        /// </summary>
        private void FRParamNode_ToPdf(Documentation.TelnelinStandardDocument pdfDoc, IParameterSet fRSet)
        {
            if(fRSet == null)
            {
                return;
            }

            // FirstOrDefault yields null when there is no such child, and then nothing is written.
            IParameterSet fRModASet = fRSet.ParameterSets
                .Where(set => set.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFRModA))
                .FirstOrDefault();

            if (fRModASet != null)
            {
                // The control gets both the field-record path and the child set path, so it shows
                // values from both levels.
                FRParamCtrl control = new FRParamCtrl(m_lookup, fRSet.ID.RawPath, fRModASet.ID.RawPath, null);
                AnalyseCC(pdfDoc, control.Controls);
            }
        }

        /// <summary>
        /// Renders one field record into a bitmap by driving an offscreen field editor, then adds
        /// the image and the mounting orientation text.
        /// </summary>
        private void FR_ToPdf(Documentation.TelnelinStandardDocument pdfDoc, IParameterSet fRSet)
        {
            pdfDoc.AddBlankLine();

            // The editor is disposed when the using block ends, after the bitmap has been taken.
            using (RS6045Editor fieldEditor = new RS6045Editor(new BeamLayerRsl200(m_fieldAccessProfile), m_lookup))
            {
                // Center image and inch scale are turned off so only the field shapes reach the
                // bitmap.
                fieldEditor.CenterImage.Visible = false;
                fieldEditor.MarkDrawMode = eMarkDrawMode.LEGACY;
                fieldEditor.ShowInchScale = false;
                
                fieldEditor.ZoomVP.ZoomProportional = true;

                // Scroll bars are disabled and hidden so they are not drawn into the bitmap.
                fieldEditor.AutoScroll = false;
                fieldEditor.HScrollBar.Enabled = false;
                fieldEditor.HScrollBar.Visible = false;
                fieldEditor.VScrollBar.Enabled = false;
                fieldEditor.VScrollBar.Visible = false;

                /* FR Height is independent from the given aspect ratio in AxisLimits and depends on the seleced MountingOrientation. */
                float aspectRatio = fieldEditor.AxisLimits.Height / (float)fieldEditor.AxisLimits.Width;
                // Width is the document width rounded down; height follows the axis-limit ratio.
                // For limits 400 by 300 (ratio 0.75) and a document width of 523.3, the editor is
                // 523 by 392.
                fieldEditor.Width = (int)Math.Floor(pdfDoc.DocumentWidth);
                fieldEditor.Height = (int)(fieldEditor.Width * aspectRatio);

                FieldRecordIdent rsId = new FieldRecordIdent(fRSet.ID.RawPath, m_parameterAccessProfile);
                rsId.Name = fRSet.Name;
                rsId.EncodedName = fRSet.EncodedName;
                // The record is added to the view and then selected, so it is drawn as the active
                // record.
                fieldEditor.AddFieldRecordToView(rsId);
                fieldEditor.FieldCollection.SelRecordIdent = rsId;

                // Zoom is set after the record is added, because SetZoom reads the extent of the
                // records in the view.
                SetZoom(fieldEditor, aspectRatio);
                
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(fieldEditor.Width, fieldEditor.Height);
                // DrawToBitmap paints the whole control into a bitmap of the same size.
                fieldEditor.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, fieldEditor.Width, fieldEditor.Height));

                pdfDoc.AddBitmapImage(bitmap);

                string label = Properties.Resources.ResourceManager.
                    GetString("MountingOrientation", m_cultureSwitcher.Language) + ": ";

                // Only UPSIDE_DOWN gets its own text; every other orientation is reported as
                // standard.
                if (fieldEditor.MountingOrientation.Equals(eMountingOrientation.UPSIDE_DOWN))
                {
                    label += Properties.Resources.ResourceManager.
                        GetString("MountingOrientationUpsideDown", m_cultureSwitcher.Language);
                }
                else
                {
                    label += Properties.Resources.ResourceManager.
                        GetString("MountingOrientationStandard", m_cultureSwitcher.Language);
                }

                // The label always holds at least the ": " suffix.
                if (!string.IsNullOrEmpty(label))
                {
                    pdfDoc.AddText(label);
                }
            }
        }

        /// <summary>
        /// Fits the view to a rectangle centered horizontally on zero. Its half-width is the
        /// largest of |xmin|, |xmax| and |ymax|, and it reaches down to ymin. For xmin -3, xmax 5,
        /// ymin -2 and ymax 4, the half-width is 5 and the rectangle is (-5, -2) with width 10 and
        /// height 7.
        /// </summary>
        private void SetZoom(RS6045Editor sfEditor, float aspectRatio)
        {
            double xmin = 0;
            double xmax = 0;
            double ymin = 0;
            double ymax = 0;
            // The extents start at zero and are filled in by reference from all records in the
            // view.
            sfEditor.FieldCollection.GetAggregateFieldExtension(ref xmin, ref xmax, ref ymin, ref ymax, 0.0);
            double maxAbsXExtent = Math.Max(Math.Max(Math.Abs(xmin), Math.Abs(xmax)), Math.Abs(ymax));
            double maxHeight = Math.Abs(ymin);
            RectangleD geference = new RectangleD(-maxAbsXExtent, -maxHeight, 2 * maxAbsXExtent, (maxAbsXExtent + maxHeight));
            sfEditor.FitZoom2Rect(geference);
        }

        /// <summary>
        /// Documents the sequence-mode parameter of a field record and, when it is in use, a matrix
        /// of follower switches for it.
        /// </summary>
        private void FRSwitch_ToPdf(Documentation.TelnelinStandardDocument pdfDoc, ParameterPath path)
        {
            pdfDoc.AddHeadlineGroupBox(Properties.Resources.
                        ResourceManager.GetString("SwitchSelectionGb", m_cultureSwitcher.Language));

            
            // Builds the raw path of the first FRModA child set (index 1) below the field record.
            string fRSetRawPath = PathTool.CreateRawPath(m_configService.ParamContainer,
                path.RawPath, m_parameterAccessProfile.ParameterFRModA, 1);

            string parameterIdFrSeqMod = PathTool.JoinPath(fRSetRawPath, m_parameterAccessProfile.ParameterFRSeqMod);
            // The sequence-mode parameter is written even when it is set to the Inactive marker,
            // as long as the parameter itself is active.
            Parameter_ToPdf(pdfDoc, parameterIdFrSeqMod);

            IParameter parameterFrSeqMod = m_configService.GetParameterById(parameterIdFrSeqMod);
            // The matrix is added only when sequence mode is active and not set to the Inactive
            // marker.
            if (parameterFrSeqMod != null && parameterFrSeqMod.Active
                && !parameterFrSeqMod.Data.StringValue.Equals(m_configService.Inactive))
            {

                string seqModASet = PathTool.CreateRawPath(m_configService.ParamContainer,
                    fRSetRawPath, m_parameterAccessProfile.ParameterFRSeqModAset, 1);

                string parameterIdFollowers = PathTool.JoinPath(seqModASet, m_parameterAccessProfile.ParameterFRFollowers);
                IParameter parameterFollowers = m_configService.GetParameterById(parameterIdFollowers);
                // The followers parameter must exist and be active.
                if (parameterFollowers != null && parameterFollowers.Active)
                {

                    // The ProtMod parameter under the fixed set defines the matrix rows.
                    string cModAsetRawPath = "R:1[1].CModAset:1[1]";
                    string parameterIdProtMod = PathTool.JoinPath(cModAsetRawPath, "ProtMod");
                    IParameter parameterProtMod = m_configService.GetParameterById(parameterIdProtMod);
                    if (parameterProtMod != null)
                    {
                        // A new matrix is built for each field record and given the service lookup
                        // before any columns are added.
                        FieldRecordMatrix matrix = new FieldRecordMatrix();
                        matrix.SetService(m_lookup);

                        /* Clear Matrix, otherwise the columns are multipled , when you will
                         * Document another FR and Switch.*/
                        matrix.Columns.Clear();

                        /* Add Row Header Column. */
                        FRMRowHeaderColumn rowHeaderColumn = new FRMRowHeaderColumn();
                        // The row header comes first, so field record i ends up in column i.
                        matrix.Columns.Add(rowHeaderColumn);

                        IOManager ioManager = new IOManager(m_lookup);
                        // One template column per field record the device supports, numbered from
                        // 1 to that count.
                        int nr = ioManager.GetDeviceNumberOfFieldRecords();
                        /* Add FR Columns. */
                        for (int i = 1; i <= nr; i++)
                        {
                            FRMTemplateColumn tmplColumn = new FRMTemplateColumn(i);
                            matrix.Columns.Add(tmplColumn);
                        }

                        matrix.CreateRows(parameterProtMod);

                        // Cells are filled from the parent path of the sequence-mode parameter and
                        // marked for that parameter.
                        matrix.InitializeCells(m_configService, parameterFrSeqMod.ID.Path.GetParentPath(), parameterIdFrSeqMod);

                        // Follower numbers are taken from the follow parameter and then
                        // highlighted in the matrix before it is added to the PDF.
                        long[] followers = ConfigModelValidator.GetFollowers(FRFollowerCtrl.GetFollowParam(
                            m_configService, parameterIdFrSeqMod, m_parameterAccessProfile));
                        matrix.DisplayFollowers(followers);

                        pdfDoc.AddFieldPairSwitchDataGridView(Properties.Resources.
                            ResourceManager.GetString("SwitchToFR", m_cultureSwitcher.Language), matrix);
                    }
                }
            }
        }



        /// <summary>
        /// Walks a control tree depth first and writes each visible control's content. Each type
        /// check runs on its own, and the children of every control, including hidden ones, are
        /// still visited.
        /// </summary>
        private void AnalyseCC(Documentation.TelnelinStandardDocument pdfDoc, Control.ControlCollection cc)
        {
            foreach (Control content in cc)
            {
                /* Begin of GroupBox, see Protection Functions. */
                LeGroupBox groupBox = content as LeGroupBox;
                // A visible group box becomes a group-box headline.
                if (groupBox != null && groupBox.Visible == true)
                {
                    pdfDoc.AddHeadlineGroupBox(groupBox.Text);
                }

                /* Blank Line. */
                LeSubGroupLabel groupHeader = content as LeSubGroupLabel;
                // A visible sub-group label becomes text with extra spacing before it.
                if (groupHeader != null && groupHeader.Visible == true)
                {
                    pdfDoc.AddTextWithExtraSpacingBeforeLine(groupHeader.Text);
                }

                /* Used in Sensor Information. */
                DivParamCtrlBase divParamCtrl = content as DivParamCtrlBase;
                if (divParamCtrl != null && divParamCtrl.Visible == true)
                {
                    // Divider-style parameter controls are written by their parameter id.
                    Parameter_ToPdf(pdfDoc, divParamCtrl.Id);
                }

                /* Comboboxen. */
                SelectParamCtrl selectParamCtrl = content as SelectParamCtrl;
                ParamCtrlBase paramCtrlBase = content as ParamCtrlBase;
                // A combo-box control is written with its displayed text only when an item is
                // selected. Otherwise, because it is also a ParamCtrlBase, the else branch writes
                // it from the model by its id.
                if (selectParamCtrl != null && selectParamCtrl.EditCtrl.SelectedItem != null && selectParamCtrl.Visible == true)
                {
                    pdfDoc.AddValue(selectParamCtrl.ParamNameCtrl.Text, selectParamCtrl.EditCtrl.Text);
                }
                else if (paramCtrlBase != null && paramCtrlBase.Visible == true)
                {
                    Parameter_ToPdf(pdfDoc, paramCtrlBase.Id);
                }

                // Recursion follows nested panels and group boxes, so controls at any depth are
                // reached.
                if (content.Controls != null && content.Controls.Count > 0)
                {
                    AnalyseCC(pdfDoc, content.Controls);
                }
            }
        }


        /// <summary>
        /// Writes a parameter without masking.
        /// </summary>
        private void Parameter_ToPdf(Documentation.TelnelinStandardDocument pdfDoc, string id)
        {
            Parameter_ToPdf(pdfDoc, id, false);
        }

        /// <summary>
        /// Writes one "name: value" line for an active parameter, formatting the value by its
        /// parameter class. A missing or inactive parameter, or a missing config service, produces
        /// no line.
        /// </summary>
        private void Parameter_ToPdf(Documentation.TelnelinStandardDocument pdfDoc,
            string id, bool useSystemPasswordChar)
        {
            if (m_configService != null)
            {
                IParameter parameter = m_configService.GetParameterById(id);
                if (parameter != null && parameter.Active)
                {
                    string label = parameter.Name;
                    string value = String.Empty;

                    /* Range: Charactersteps, Bytesteps, Bitsteps, intergerteps. */
                    switch (parameter.ParameterClass.ClassType)
                    {
                        case (XmlParameterClassType.range):
                            // The class object is found through the parameter class's own lookup,
                            // not the service lookup.
                            RangeParameterClass rangeClass = parameter.ParameterClass.GetLookup().LookFor(typeof(RangeParameterClass))
                                as RangeParameterClass;
                            if (rangeClass != null)
                            {
                                // The unit is appended after a space, for example data 250 and
                                // unit ms give "250 ms"; with null data the value is just " " plus
                                // the unit.
                                value = parameter.Data?.ToString() + " " + rangeClass.Unit;
                            }
                            break;

                        /* Enum */
                        case (XmlParameterClassType.selection):
                            EnumParameterClass enumClass = parameter.ParameterClass.GetLookup().LookFor(typeof(EnumParameterClass))
                                 as EnumParameterClass;
                            if (enumClass != null)
                            {
                                // The stored data is mapped to its enum item and the item name is
                                // shown; data with no matching item leaves the value empty.
                                EnumItem item = enumClass.Data2Item(parameter.Data);
                                if (item != null)
                                {
                                    value = item.Name;
                                }
                            }
                            break;

                        /* String and Kommentar. */
                        case (XmlParameterClassType.plain):
                            if (parameter.Data != null)
                            {
                                value = parameter.Data.ToString();
                            }
                            break;

                        case (XmlParameterClassType.matrix):
                            value = "XXXXXX TODO:Matrix XXXXXX";
                            break;

                        case (XmlParameterClassType.vector):
                            if (parameter.Data != null)
                            {
                                value = parameter.Data.ToString();
                            }
                            break;

                        // Unhandled class types still produce a line with the label and an empty
                        // value.
                        default:
                            break;
                    }

                    if (useSystemPasswordChar)
                    {
                        // A TextBox is created only to read the system password character used for
                        // masking.
                        TextBox emulePassword = new TextBox();
                        emulePassword.UseSystemPasswordChar = true;
                        string valueToDisplay = string.Empty;
                        // One mask character per input character, so "AB12" becomes four mask
                        // characters.
                        foreach (var item in value)
                        {
                            valueToDisplay += emulePassword.PasswordChar.ToString();
                        }

                        value = valueToDisplay;
                    }

                    /* Write to PDF. */
                    pdfDoc.AddValue(label, value);
                }
            }
        }


        /// <summary>
        /// Returns the raw data text of an active parameter, or an empty string when the service,
        /// the parameter, its activity or its data is missing.
        /// </summary>
        private string GetParameterValueById(string id)
        {
            string value = string.Empty;
            if (m_configService != null)
            {
                IParameter parameter = m_configService.GetParameterById(id);
                if (parameter != null && parameter.Active)
                {
                    Data data = parameter.Data;
                    if (data != null)
                    {
                        value = data.ToString();
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Returns the display name of an active parameter, or an empty string when the service or
        /// the parameter is missing or the parameter is inactive.
        /// </summary>
        private string GetParameterNameById(string id)
        {
            string name = string.Empty;
            if (m_configService != null)
            {
                IParameter parameter = m_configService.GetParameterById(id);
                if (parameter != null && parameter.Active)
                {
                    name = parameter.Name;
                }
            }

            return name;
        }
        #endregion

        #endregion
    }
}
