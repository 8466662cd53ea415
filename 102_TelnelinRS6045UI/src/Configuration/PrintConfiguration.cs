/*
 * Exports the configuration held by the "Config" model service to a PDF file the user picks. The
 * click handler asks for a path and shows a modal marquee progress dialog. A thread-pool thread
 * then builds the document section by section: device identity, admin data, safety, protection
 * functions with their active banks and fields, reflector areas, the I/O table and extra
 * parameters. Most sections come from creating the same parameter controls the UI uses and walking
 * their control trees, so the PDF shows what those controls show. Services are resolved once from
 * the Lookup in the constructor, and any of them may be absent. When the file is written it is
 * opened with the shell's default handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Principal;
using System.Linq;
using System.Windows.Forms;
using Telnelin.Documentation;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.ModelDataService;
using Telnelin.FieldEditor;
using Telnelin.RS6045UI.Properties;
using Telnelin.RS6045.TransactionService;
using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;
using Telnelin.Common.Utils;
using Ixmerix.UIControlLibrary;
using System.Diagnostics;
using Telnelin.RS6045.ModelDesc;
using Telnelin.UIControlLibrary;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Geometric;
using System.Threading;
using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;

namespace Telnelin.RS6045UI.Configuration
{
    using Process = System.Diagnostics.Process;
    /// <summary>
    /// Built with the service Lookup and a parent control; the parent owns the progress dialog and
    /// is the target for marshalling calls from the worker thread back to the UI thread.
    /// </summary>
    public class PrintConfiguration
    {
        /// <summary>
        /// Used to resolve services here and handed to every parameter control and editor created
        /// while building the PDF.
        /// </summary>
        private Lookup m_lookup = null;

        /// <summary>
        /// Must have a created window handle, since BeginInvoke, Invoke and the dialog owner all
        /// use it.
        /// </summary>
        private Control m_parent = null;

        /// <summary>
        /// Localized title for the save and progress dialogs; stays empty when no CultureSwitcher
        /// is found.
        /// </summary>
        private string m_caption = string.Empty;

        /// <summary>
        /// Supplies the culture for every resource lookup; most PDF methods dereference it without
        /// a null check, so PDF creation needs it.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher = null;

        /// <summary>
        /// May stay null when no ILogService is registered; every use is guarded.
        /// </summary>
        private log4net.ILog m_logger = null;

        /// <summary>
        /// The configuration model that is printed; when it is null the click handler returns after
        /// the file dialog and no file is written.
        /// </summary>
        private IModelDataService m_configService = null;

        /// <summary>
        /// Together with the identity service, this is used only by SensorData_ToPdf to decide
        /// whether the connected device holds this configuration.
        /// </summary>
        private IRS6045TransactionService m_transService = null;

        private IDeviceIdentityService<IdentParamsRsl400> m_identityService = null;

        /// <summary>
        /// Supplies the scope and item names for field-pair sets and their mode parameters; the
        /// field sections use it without a null check.
        /// </summary>
        private ParameterAccessProfile m_parameterAccessProfile = null;

        /// <summary>
        /// Created lazily by the ProgressDlg property and then reused for every later export.
        /// </summary>
        private ProgressDlg m_progressDlg = null;

        /// <summary>
        /// Passed to each BeamLayer that FP_ToPdf creates to render a field picture.
        /// </summary>
        private FieldAccessProfile _fieldAccessProfile = default(FieldAccessProfile);

        /// <summary>
        /// The dialog is built on first access, shows the caption as its hint and has the cancel
        /// button hidden, because CreatePdf offers no way to stop.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = " ";
                    m_progressDlg.Hinweis.Text = m_caption;
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }

                return m_progressDlg;
            }
        }

        /// <summary>
        /// With a null lookup every service stays null and the caption stays empty.
        /// </summary>
        public PrintConfiguration(Lookup lookup,
                                  Control parent)
        {
            this.m_lookup = lookup;
            this.m_parent = parent;

            if (m_lookup != null)
            {
                // The configuration model is chosen by the key "Config" rather than by type.
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");

                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                if (m_cultureSwitcher != null)
                {
                    m_caption = Properties.Resources.ResourceManager.GetString("ToolPrintConfiguration", m_cultureSwitcher.Language);
                }

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    // The logger is named after the full name of the runtime type.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }

                m_transService = m_lookup.LookFor<IRS6045TransactionService>();

                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();

                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();

                _fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
            }
        }

        /// <summary>
        /// Runs on the UI thread. It shows the save dialog, starts the worker and then blocks in
        /// the modal progress dialog. Only errors raised before or while the dialog is shown are
        /// caught here; errors on the worker are handled in CreatePdf.
        /// </summary>
        public void PrintConfigItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                dialog.Title = m_caption;
                dialog.Filter = "PDF - Portable Document Format (*.pdf)|*.pdf";
                dialog.FilterIndex = 1;
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Length > 0)
                {
                    string fileName = dialog.FileName;

                    // This check comes after the file dialog, so without a config service the user
                    // picks a file and then nothing is written.
                    if (m_configService == null) return;

                    // The work is posted to this thread before ShowDialog because ShowDialog
                    // blocks this thread until CreatePdf closes the dialog from the pool thread.
                    // The posted message is only handled by the modal loop, so the dialog is
                    // created and shown before the pool thread starts.
                    m_parent.BeginInvoke(new Action(
                        delegate { ThreadPool.QueueUserWorkItem(delegate { CreatePdf(fileName); }); }));
                    // The getter runs here on the UI thread, so the dialog exists before the
                    // posted work queues the worker that later calls SynchronizedClose on it.
                    ProgressDlg.ShowDialog(m_parent);
                }
            }
            catch (Exception ex)
            {
                // The error box has no owner window and no caption.
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error("Fehler bei PrintConfigItem_Click!", ex);
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The document is built in memory, copied to the chosen
        /// file, the progress dialog is closed and the file is opened. The sensor name comes from
        /// the ConfigName parameter and is empty when that parameter is missing, inactive or has no
        /// data.
        /// </summary>
        private void CreatePdf(string fileName)
        {
            try
            {
                string configTitle = Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("CompConfig", m_cultureSwitcher.Language);
                // The same root-set path and ConfigName item are printed again in AdmParam_ToPdf.
                string pdfPath = PathTool.JoinPath("R:1[1]", "ConfigName");
                string sensorName = GetParameterValueById(pdfPath);
                TelnelinStandardDocument pdfDoc = new TelnelinStandardDocument(configTitle, sensorName, true);

                pdfDoc.Open();
                pdfDoc.AddTitle(configTitle + ": " + sensorName);
                // The author is the Windows account name of the user running the process.
                pdfDoc.AddAuthor(WindowsIdentity.GetCurrent().Name);

                Config_ToPdf(pdfDoc);

                // The in-memory data is copied to the file only after Close, so the finished
                // document is written.
                pdfDoc.Close();

                // FileMode.Create replaces an existing file of the same name; the second ToArray
                // call is used only for the length.
                FileStream pdfFileStream = new FileStream(fileName, FileMode.Create);
                pdfFileStream.Write(pdfDoc.PdfDataStream.ToArray(), 0, pdfDoc.PdfDataStream.ToArray().Length);
                pdfFileStream.Close();

                // The dialog is closed before the viewer starts, so the UI thread leaves its modal
                // loop first.
                ProgressDlg.SynchronizedClose();

                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                // An exception from Process.Start also lands here after the file is already
                // written, and the dialog is closed again. Invoke blocks this worker thread until
                // the user dismisses the message box, and only then is the error logged.
                ProgressDlg.SynchronizedClose();

                m_parent.Invoke(new Action(
                    delegate
                    {
                        MessageBox.Show(m_parent,
                                        ex.Message,
                                        null,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                ));

                if (m_logger != null)
                {
                    m_logger.Error("Fehler beim Erzeugen der PDF-Datei!", ex);
                }
            }
        }

        /// <summary>
        /// Does nothing when no model is loaded. The call order below is the section order in the
        /// PDF, and every section after this check may use m_configService directly.
        /// </summary>
        private void Config_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            if (m_configService == null || !m_configService.ParamContainer.HasModel()) return;

            SensorData_ToPdf(pdfDoc);

            //admin/Anwenderdaten
            AdmParam_ToPdf(pdfDoc);
            OSSDParam_ToPdf(pdfDoc);

            ProtFuncNodes_ToPdf(pdfDoc);

            ReflModParam_ToPdf(pdfDoc);

            //alle EA
            EAParam_ToPdf(pdfDoc);

            ExtraParam_ToPdf(pdfDoc);
        }

        /// <summary>
        /// The device section appears only when connected and when the device's checksum, signature
        /// and configuration time all equal those of the loaded configuration. Otherwise it is left
        /// out without any notice in the PDF.
        /// </summary>
        private void SensorData_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            if (m_transService != null && m_transService.Connected &&
                m_identityService != null && m_identityService.DeviceIdentData != null &&
                //Checksum test added
                m_identityService.DeviceIdentData.IdentParams != null &&
                m_identityService.DeviceIdentData.IdentParams.ChecksumConfig.Equals(m_configService.ParamContainer.ConfigurationChecksum) &&
                m_identityService.DeviceIdentData.IdentParams.Signature.Equals(m_configService.ParamContainer.ConfigurationSignature) &&
                //up to here
                m_identityService.DeviceIdentData.IdentParams.ConfigTime.Equals(m_configService.ParamContainer.ConfigTime))
            {
                pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("Device", m_cultureSwitcher.Language));
                pdfDoc.AddValue(Properties.Resources.ResourceManager.GetString("IdentParam_DevName", m_cultureSwitcher.Language), m_identityService.DeviceIdentData.IdentParams.ComConfig.DevName);
                pdfDoc.AddValue(Properties.Resources.ResourceManager.GetString("IdentParam_ConBoxSnr", m_cultureSwitcher.Language), m_identityService.DeviceIdentData.IdentParams.ConBoxSnr);
                pdfDoc.AddValue(Properties.Resources.ResourceManager.GetString("IdentParam_StatorSnr", m_cultureSwitcher.Language), m_identityService.DeviceIdentData.IdentParams.StatorSnr);

            }
        }

        /// <summary>
        /// Prints four root-set parameters with MachineId masked. The configuration time and
        /// signature are then read from the container itself rather than from parameters, so these
        /// two lines appear even when the parameters are inactive.
        /// </summary>
        private void AdmParam_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeAdminParameter", m_cultureSwitcher.Language));
            string strID = string.Empty;

            strID = PathTool.JoinPath("R:1[1]", "ConfigName");
            Parameter_ToPdf(pdfDoc, strID);
            strID = PathTool.JoinPath("R:1[1]", "ConfigDesc");
            Parameter_ToPdf(pdfDoc, strID);
            strID = PathTool.JoinPath("R:1[1]", "RespPers");
            Parameter_ToPdf(pdfDoc, strID);
            strID = PathTool.JoinPath("R:1[1]", "MachineId");
            Parameter_ToPdf(pdfDoc, strID,true);


            string strName = Properties.Resources.ResourceManager.GetString("AdmParam_ConfigTime", m_cultureSwitcher.Language);
            DateTime dtTime = m_configService.ParamContainer.ConfigTime;
            // need to convert to local time for display purposes
            dtTime = dtTime.ToLocalTime();
            // Formatting with the UI culture gives its general date and time pattern.
            string strValue = dtTime.ToString(m_cultureSwitcher.Language);
            pdfDoc.AddValue(strName, strValue);

            strName = Properties.Resources.ResourceManager.GetString("AdmParam_Signature", m_cultureSwitcher.Language);
            strValue = FormatTool.FormatSignature(m_configService.ParamContainer.ConfigurationSignature);
            pdfDoc.AddValue(strName, strValue);
        }

        /// <summary>
        /// The safety section is whatever a freshly created OSSDParamCtrl shows for the current
        /// model.
        /// </summary>
        private void OSSDParam_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeSafetyParameter", m_cultureSwitcher.Language));

            OSSDParamCtrl ossdParam = new OSSDParamCtrl(m_lookup);
            AnalyseCC(pdfDoc, ossdParam.Controls);
        }

        /// <summary>
        /// Prints the general reflector controls, then one subsection for each child of the
        /// CModAset set whose last path scope is ReflModASet. Children of other scopes, such as the
        /// protection sets, are skipped here.
        /// </summary>
        private void ReflModParam_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeReflMod", m_cultureSwitcher.Language));

            //Arb-Allgemein
            ReflModParamCtrl reflMod = new ReflModParamCtrl(m_lookup);
            AnalyseCC(pdfDoc, reflMod.Controls);

            //Arb-Set
            IParameterSet reflModSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (reflModSet != null)
            {
                foreach (IParameterSet parameterSet in reflModSet.ParameterSets)
                {
                    if (parameterSet.ID.Path.Last().Scope.Equals("ReflModASet"))
                    {
                        ReflAreaParam_ToPdf(pdfDoc, parameterSet);
                    }
                }
            }
        }

        /// <summary>
        /// Each reflector area gets a second-level heading with the set's name and the contents of
        /// a control bound to that set's raw path.
        /// </summary>
        private void ReflAreaParam_ToPdf(TelnelinStandardDocument pdfDoc,
                                         IParameterSet paraSet)
        {
            pdfDoc.AddHeadline2(paraSet.Name);

            ReflAreaParamCtrl reflAreaParam = new ReflAreaParamCtrl(m_lookup, paraSet.ID.RawPath);
            AnalyseCC(pdfDoc, reflAreaParam.Controls);
        }

        /// <summary>
        /// UpdateContent fills the usage table, and AutoResizeColumns sizes the columns to their
        /// content before the grid is copied into the PDF as a table.
        /// </summary>
        private void EAParam_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeIOParameter", m_cultureSwitcher.Language));

            EAParamCtrl eaParam = new EAParamCtrl(m_lookup);
            eaParam.UpdateContent();
            eaParam.TblEAUsage.AutoResizeColumns();
            pdfDoc.AddDataGridViewContent(eaParam.TblEAUsage);
        }

        private void ExtraParam_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline1(Properties.Resources.ResourceManager.GetString("NodeExtraParameter", m_cultureSwitcher.Language));

            // Unlike the CModAset lookups, the result here is used without a null check.
            IParameterSet extraSet = m_configService.GetParameterSetById("R:1[1].Extra:1[1]");
            ExtraParamCtrl extraParam = new ExtraParamCtrl(m_lookup, extraSet.ID.RawPath);
            AnalyseCC(pdfDoc, extraParam.Controls);

        }

        /// <summary>
        /// Every child of CModAset whose scope is ProtSet becomes its own top-level section, in the
        /// order of ParameterSets.
        /// </summary>
        private void ProtFuncNodes_ToPdf(TelnelinStandardDocument pdfDoc)
        {
            IParameterSet modSet = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (modSet != null)
            {
                foreach (IParameterSet parameterSet in modSet.ParameterSets)
                {
                    if (parameterSet.ID.Path.Last().Scope.Equals("ProtSet"))
                    {
                        ProtFuncNode_ToPdf(pdfDoc, parameterSet);
                    }
                }
            }
        }

        /// <summary>
        /// Prints the protection function's own controls first, then the banks that are not
        /// inactive.
        /// </summary>
        private void ProtFuncNode_ToPdf(TelnelinStandardDocument pdfDoc,
                                        IParameterSet protSet)
        {
            pdfDoc.AddHeadline1(protSet.Name);

            //Str
            ProtFuncParamCtrl protFuncParam = new ProtFuncParamCtrl(m_lookup, protSet.ID.RawPath);
            AnalyseCC(pdfDoc, protFuncParam.Controls);

            //KB
            ActiveKBNodes_ToPdf(pdfDoc, protSet);
        }

        /// <summary>
        /// A bank is printed only if it has a BankMod parameter whose string value differs from the
        /// model's Inactive value; a bank without such a parameter is skipped.
        /// </summary>
        private void ActiveKBNodes_ToPdf(TelnelinStandardDocument pdfDoc,
                                         IParameterSet protSet)
        {
            foreach (IParameterSet bankSet in protSet.ParameterSets)
            {
                if (bankSet.ID.Path.Last().Scope.Equals("Bank"))
                {
                    foreach (IParameter parameter in bankSet.Parameters)
                    {
                        if (parameter.ID.Item.Equals("BankMod"))
                        {
                            if (!parameter.Data.StringValue.Equals(m_configService.Inactive))
                            {
                                KBNode_ToPdf(pdfDoc, bankSet);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the bank's general controls, then the first SigModAset found under any BankModA
        /// child, if one exists, and then the bank's active fields.
        /// </summary>
        private void KBNode_ToPdf(TelnelinStandardDocument pdfDoc,
                                  IParameterSet bankSet)
        {
            if (bankSet == null) return;

            pdfDoc.AddHeadline2(bankSet.Name);

            //Allgemeine Einstellungen
            KBParamCtrl kbParam = new KBParamCtrl(m_lookup, bankSet.ID.RawPath);
            AnalyseCC(pdfDoc, kbParam.Controls);

            // Because of FirstOrDefault, when several BankModA or SigModAset children exist, only
            // the first match in enumeration order is printed.
            var item = (from childSet in bankSet.ParameterSets
                        where childSet.ID.Path.Last().Scope.Equals("BankModA")
                        from childSet2 in childSet.ParameterSets
                        where childSet2.ID.Path.Last().Scope.Equals("SigModAset")
                        select childSet2).FirstOrDefault();

            if (item != null)
            {
                pdfDoc.AddHeadline3(item.Name);

                //Bezugsererignis
                SigModParamCtrl sigModParam = new SigModParamCtrl(m_lookup, item.ID.RawPath);
                // UpdateValues is called on this control before its children are read; the other
                // sections read their controls as constructed.
                sigModParam.UpdateValues();
                AnalyseCC(pdfDoc, sigModParam.Controls);
            }

            ActiveFieldNodes_ToPdf(pdfDoc, bankSet);
        }

        /// <summary>
        /// Each child set whose scope equals the profile's ParameterFR and whose ParameterFRMod
        /// value is not Inactive starts a new page. The page holds a heading, the field's
        /// parameters, its picture and its switching settings, in that order.
        /// </summary>
        private void ActiveFieldNodes_ToPdf(TelnelinStandardDocument pdfDoc,
                                            IParameterSet bankSet)
        {
            if (bankSet != null)
            {
                foreach (IParameterSet parameterSet in bankSet.ParameterSets)
                {
                    if (parameterSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR))
                    {
                        foreach (IParameter parameter in parameterSet.Parameters)
                        {
                            if (parameter.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod))
                            {
                                if (!parameter.Data.StringValue.Equals(m_configService.Inactive))
                                {
                                    pdfDoc.AddNewPage();

                                    pdfDoc.AddHeadline3(parameterSet.Name);

                                    FPParamNode_ToPdf(pdfDoc, parameterSet);

                                    FP_ToPdf(pdfDoc, parameterSet);

                                    FPSwitch_ToPdf(pdfDoc, parameterSet.ID);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is printed when the field has no child of scope ParameterFRModA; otherwise the
        /// control is bound to both the field path and that child's path.
        /// </summary>
        private void FPParamNode_ToPdf(TelnelinStandardDocument pdfDoc,
                                       IParameterSet fPSet)
        {
            if (fPSet == null) return;

            var bankModA = (from childSet in fPSet.ParameterSets
                            where childSet.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFRModA)
                            select childSet).FirstOrDefault();

            if (bankModA != null)
            {
                FPParamCtrl protFuncParam = new FPParamCtrl(m_lookup, fPSet.ID.RawPath, bankModA.ID.RawPath);
                AnalyseCC(pdfDoc, protFuncParam.Controls);
            }
        }

        /// <summary>
        /// Renders the field into an off-screen editor and copies it into the PDF as a bitmap. The
        /// width is the floored document width and the height keeps the editor's axis-limit aspect
        /// ratio. Example: axis limits of 400 x 300 give a ratio of 0.75; a document width of 523.3
        /// gives 523 x 392, with 392.25 truncated.
        /// </summary>
        private void FP_ToPdf(TelnelinStandardDocument pdfDoc,
                              IParameterSet fPSet)
        {
            pdfDoc.AddBlankLine();

            // The using block disposes the editor after the bitmap and the orientation text are
            // taken from it.
            using (RS6045Editor sfEditor = new RS6045Editor(new BeamLayer(_fieldAccessProfile), m_lookup))
            {
                // The centre image, marks, inch scale and scroll bars are all turned off, so the
                // bitmap holds only the field view.
                sfEditor.CenterImage.Visible = false;
                sfEditor.MarkDrawMode = eMarkDrawMode.None;
                sfEditor.ShowInchScale = false;
                sfEditor.ZoomVP.ZoomProportional = true;
                sfEditor.AutoScroll = false;
                sfEditor.HScrollBar.Enabled = false;
                sfEditor.HScrollBar.Visible = false;
                sfEditor.VScrollBar.Enabled = false;
                sfEditor.VScrollBar.Visible = false;

                float aspectRatio = sfEditor.AxisLimits.Height / (float)sfEditor.AxisLimits.Width;
                sfEditor.Width = (int)Math.Floor(pdfDoc.DocumentWidth);
                sfEditor.Height = (int)(sfEditor.Width * aspectRatio);

                RS6045.FieldEditorImpl.FieldRecordIdent fieldRecords =
                    new
                    RS6045.FieldEditorImpl.
                    FieldRecordIdent(
                        fPSet.ID.RawPath,
                        m_parameterAccessProfile);
                fieldRecords.Name = fPSet.Name;
                fieldRecords.EncodedName = fPSet.EncodedName;

                // The record is added and selected before SetZoom, so the aggregate extent used
                // for zooming includes it.
                sfEditor.AddFieldRecordToView(fieldRecords);
                sfEditor.FieldCollection.SelRecordIdent = fieldRecords;
                SetZoom(sfEditor, aspectRatio);

                Bitmap bitmap = new Bitmap(sfEditor.Width, sfEditor.Height);
                sfEditor.DrawToBitmap(bitmap, new Rectangle(0, 0, sfEditor.Width, sfEditor.Height));
                pdfDoc.AddBitmapImage(bitmap);

                // The orientation line reads the editor's MountingOrientation; any value other
                // than UpsideDown is printed as standard.
                string pdfDocOrientation = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MountingOrientation", m_cultureSwitcher.Language) + ": ";
                if (sfEditor.MountingOrientation.Equals(eMountingOrientation.UpsideDown))
                {
                    pdfDocOrientation += Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MountingOrientationUpsideDown", m_cultureSwitcher.Language);
                }

                else
                {
                    pdfDocOrientation += Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MountingOrientationStandard", m_cultureSwitcher.Language);
                }

                if (!string.IsNullOrEmpty(pdfDocOrientation))
                {
                    pdfDoc.AddText(pdfDocOrientation);
                }
            }
        }

        /// <summary>
        /// Builds a zoom box that is symmetric in X and fits it to the editor. Its half-width is
        /// the largest of |minX|, |maxX| and |maxY|, and it runs in Y from -|minY| up to that
        /// half-width. Example: minX -2, maxX 3, minY -1, maxY 4 give a width of 4 and a height of
        /// 1, so the rectangle is (-4, -1, 8, 5).
        /// </summary>
        private void SetZoom(RS6045Editor sfEditor, float aspectRatio)
        {
            double minX = 0;
            double maxX = 0;
            double minY = 0;
            double maxY = 0;

            sfEditor.FieldCollection.GetAggregateFieldExtension(ref minX, ref maxX, ref minY, ref maxY, 0d);

            double width = Math.Max(Math.Max(Math.Abs(minX), Math.Abs(maxX)), Math.Abs(maxY));
            double height = Math.Abs(minY);

            RectangleD zoomArea = new RectangleD(-width, -height, 2 * width, height + width);
            sfEditor.FitZoom2Rect(zoomArea);
        }

        /// <summary>
        /// Prints a switching group heading and the sequence mode parameter. The follower matrix is
        /// added only when the mode is active and not Inactive, the followers parameter is active,
        /// and a ProtMod parameter exists.
        /// </summary>
        private void FPSwitch_ToPdf(TelnelinStandardDocument pdfDoc,
                                    ParameterPath path)
        {
            pdfDoc.AddHeadlineGroupBox(Properties.Resources.ResourceManager.GetString("SwitchSelectionGb", m_cultureSwitcher.Language));

            // Path of the ParameterFRModA child set at index 1 under this field; the mode and
            // follower paths are built from it.
            string fpPath = PathTool.CreateRawPath(m_configService.ParamContainer, path.RawPath, m_parameterAccessProfile.ParameterFRModA, 1);

            //Modus
            string tmpPath = PathTool.JoinPath(fpPath, m_parameterAccessProfile.ParameterFRSeqMod);
            Parameter_ToPdf(pdfDoc, tmpPath);

            IParameter fPSwitchMode = m_configService.GetParameterById(tmpPath);
            if (fPSwitchMode != null && fPSwitchMode.Active)
            {
                //Folger
                if (!fPSwitchMode.Data.StringValue.Equals(m_configService.Inactive))
                {
                    string followersPath = PathTool.JoinPath(PathTool.CreateRawPath(m_configService.ParamContainer, fpPath, m_parameterAccessProfile.ParameterFRSeqModAset, 1), m_parameterAccessProfile.ParameterFRFollowers);

                    IParameter fPSwitchFolMat = m_configService.GetParameterById(followersPath);
                    if (fPSwitchFolMat != null && fPSwitchFolMat.Active)
                    {
                        IParameter modMode = m_configService.GetParameterById(PathTool.JoinPath("R:1[1].CModAset:1[1]", "ProtMod"));
                        if (modMode != null)
                        {
                            //Folgerbeziehung
                            FieldPairMatrix protFuncMatrix = new FieldPairMatrix();

                            protFuncMatrix.SetService(m_lookup);

                            // The default columns are replaced by a row header column plus ten
                            // template columns numbered 1 to 10.
                            protFuncMatrix.Columns.Clear();

                            //Remove header text in FPMatex for PDF output!
                            protFuncMatrix.Columns.Add(new FPMRowHeaderColumn());

                            for (int count = 1; count <= 10; count++)
                            {
                                protFuncMatrix.Columns.Add(new FPMTemplateColumn(count));
                            }

                            // Rows come from the ProtMod parameter, and cells are set up from the
                            // mode parameter's parent path. The follower values read for this mode
                            // are then marked in the grid.
                            protFuncMatrix.CreateRows(modMode);
                            protFuncMatrix.InitializeCells(m_configService, fPSwitchMode.ID.Path.GetParentPath(), tmpPath);
                            long[] followers = ConfigModelValidator.GetFollowers(FPFollowerCtrl.GetFollowParam(m_configService, tmpPath, m_parameterAccessProfile));
                            protFuncMatrix.DisplayFollowers(followers);
                            pdfDoc.AddFieldPairSwitchDataGridView(Properties.Resources.ResourceManager.GetString("SwitchToFP", m_cultureSwitcher.Language), protFuncMatrix);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks a control tree depth first in the order of each Controls collection. Each control
        /// is tested against the types separately, so one control can add several entries. A select
        /// control with a selected item prints its shown text; any other visible ParamCtrlBase is
        /// printed from the model by its Id. Hidden controls add nothing themselves, but their
        /// children are still walked.
        /// </summary>
        private void AnalyseCC(TelnelinStandardDocument pdfDoc,
                               Control.ControlCollection cc)
        {
            foreach (Control control in cc)
            {
                LeGroupBox gb = control as LeGroupBox;
                if (gb != null && gb.Visible)
                {
                    pdfDoc.AddHeadlineGroupBox(gb.Text);
                }

                LeSubGroupLabel sgl = control as LeSubGroupLabel;
                if (sgl != null && sgl.Visible)
                {
                    pdfDoc.AddTextWithExtraSpacingBeforeLine(sgl.Text);
                }

                DivParamCtrlBase divPara = control as DivParamCtrlBase;
                if (divPara != null && divPara.Visible)
                {
                    Parameter_ToPdf(pdfDoc, divPara.Id);
                }

                SelectParamCtrl selectBox = control as SelectParamCtrl;
                ParamCtrlBase editBox = control as ParamCtrlBase;
                // A select control that is also a ParamCtrlBase and has no selection falls through
                // to the else branch and is printed from the model.
                if (selectBox != null && selectBox.EditCtrl.SelectedItem != null && selectBox.Visible)
                {
                    pdfDoc.AddValue(selectBox.ParamNameCtrl.Text, selectBox.EditCtrl.Text);
                }

                else if (editBox != null && editBox.Visible)
                {
                    Parameter_ToPdf(pdfDoc, editBox.Id);
                }

                if (control.Controls != null && control.Controls.Count > 0)
                {
                    AnalyseCC(pdfDoc, control.Controls);
                }
            }
        }

        /// <summary>
        /// Prints a parameter without masking its value.
        /// </summary>
        private void Parameter_ToPdf(TelnelinStandardDocument pdfDoc,
                                     string id)
        {
            Parameter_ToPdf(pdfDoc, id, false);
        }

        /// <summary>
        /// Missing or inactive parameters print nothing. Range values get their unit appended, for
        /// example data 5 with unit m gives "5 m". Enum values print the matching item's name, and
        /// String and NoClass values use ToString. Any other class type, or a failed lookup, prints
        /// the name with an empty value.
        /// </summary>
        private void Parameter_ToPdf(TelnelinStandardDocument pdfDoc,
                                            string id,
                                            bool useSystemPasswordChar)
        {
            if (m_configService != null)
            {
                IParameter parameter = m_configService.GetParameterById(id);

                if (parameter != null && parameter.Active)
                {
                    string name = parameter.Name;
                    string value = string.Empty;

                    switch (parameter.ParameterClass.ClassType)
                    {
                        case XmlParameterClassType.Range:
                            RangeParameterClass range = parameter.ParameterClass.GetLookup().LookFor<RangeParameterClass>();
                            if (range != null)
                            {
                                value = parameter.Data + " " + range.Unit;
                            }
                            break;
                        case XmlParameterClassType.Enum:
                            EnumParameterClass tmpEnum = parameter.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                            if (tmpEnum != null)
                            {
                                EnumItem item = tmpEnum.Data2Item(parameter.Data);

                                if (item != null)
                                {
                                    value = item.Name;
                                }
                            }
                            break;
                        case XmlParameterClassType.String:
                            if (parameter.Data != null)
                            {
                                value = parameter.Data.ToString();
                            }
                            break;
                        case XmlParameterClassType.Matrix:
                            value = "XXXXXX TODO:Matrix XXXXXX";
                            break;
                        case XmlParameterClassType.NoClass:
                            if (parameter.Data != null)
                            {
                                value = parameter.Data.ToString();
                            }
                            break;
                    }

                    // Masking keeps the length: each character is replaced by the password
                    // character reported by a TextBox with UseSystemPasswordChar set.
                    if (useSystemPasswordChar)
                    {
                        TextBox txtBox = new TextBox();
                        txtBox.UseSystemPasswordChar = true;
                        string hiddenValue = string.Empty;
                        foreach (char hideChar in  value)
                        {
                            hiddenValue += txtBox.PasswordChar;
                        }
                        value = hiddenValue;
                    }
                    pdfDoc.AddValue(name, value);
                }
            }
        }

        /// <summary>
        /// Returns the parameter's data as text, or an empty string when the service, the parameter
        /// or its data is missing or the parameter is inactive.
        /// </summary>
        private string GetParameterValueById(string id)
        {
            string result = string.Empty;

            if (m_configService != null)
            {
                IParameter parameter = m_configService.GetParameterById(id);
                if (parameter != null && parameter.Active)
                {
                    Data data = parameter.Data;
                    if (data != null)
                    {
                        result = data.ToString();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the parameter's display name under the same rules, with an empty string for a
        /// missing service or a missing or inactive parameter.
        /// </summary>
        private string GetParameterNameById(string id)
        {
            string result = string.Empty;

            if (m_configService != null)
            {
                IParameter parameter = m_configService.GetParameterById(id);
                if (parameter != null && parameter.Active)
                {
                    result = parameter.Name;
                }
            }

            return result;
        }
    }
}
