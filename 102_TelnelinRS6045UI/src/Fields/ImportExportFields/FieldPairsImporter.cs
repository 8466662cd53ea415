/*
 * Imports field pairs from a semicolon-separated CSV file that the user picks, checks them, and
 * writes the accepted ones into the field editor. ImportFieldPairs drives the flow:
 * GetFieldPairsDataFromFile reads the rows through GetCsvFileData and walks them as a small state
 * machine, using the Collect and CheckValid helpers. ImportFieldPairsToDtm then reads the device's
 * protection mode, sorts the pairs with SeparateCompatibleFieldPairs and shows an HTML preview in
 * which FPToBmp renders each pair. Only after the user confirms does ImportField write each pair's
 * protective and warning field. Each validation helper shows its own message box and returns false
 * or null, and any such failure stops the whole parse. The one progress dialog is shown in two
 * phases, and a new one is built after each close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.I18N;

namespace Telnelin.RS6045UI.Fields.ImportExportFields
{
    public class FieldPairsImporter
    {
        /// <summary>
        /// Dot separates the protection function from the bank in a location such as
        /// "ProtFuncA.Bank1". In point rows it is replaced by Comma before parsing, so either mark
        /// works as the decimal separator.
        /// </summary>
        private const char Dot = '.';
        private const char Comma = ',';

        #region Private variables

        /// <summary>
        /// Service locator handed in by the caller. The constructor resolves the services below
        /// from it, and FieldImportFunctionalities and the preview editor also receive it.
        /// </summary>
        private Lookup _lookup;
        private Control _parent;
        /// <summary>
        /// Configuration model that supplies the paths and parameters (ProtSet, Bank, FP, FPMod,
        /// BankMod) that are read and switched during the preview and the import.
        /// </summary>
        private IModelDataService _configService;
        /// <summary>
        /// Supplies the language for every resource string and message box in this class.
        /// </summary>
        private CultureSwitcher _cultureSwitcher;
        /// <summary>
        /// Host of the live editor (SFEditor) that receives the imported fields.
        /// </summary>
        private FieldControl _fieldControl;
        private FieldAccessProfile _fieldAccessProfile;
        private ParameterAccessProfile _parameterAccessProfile;

        #endregion

        #region Progress dialog

        /// <summary>
        /// Backing field for ProgressDlg. It is checked for null or disposal on every access.
        /// </summary>
        private ProgressDlg m_progressDlg;

        /// <summary>
        /// Created on first use and again for each phase of an import (closing the shown dialog
        /// disposes it). Marquee style is used because the duration is unknown, and Cancel is
        /// hidden because the work cannot be stopped.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null || m_progressDlg.IsDisposed)
                {
                    //init progress dialog
                    m_progressDlg = new ProgressDlg(_cultureSwitcher);
                    m_progressDlg.Text =
                        Resources.ResourceManager.GetString("ImportFieldPairsImportingCaption", _cultureSwitcher.Language);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }

                return m_progressDlg;
            }
        }

        #endregion

        /// <summary>
        /// When lookup is null, the service fields stay null and only parent and fieldControl are
        /// kept.
        /// </summary>
        public FieldPairsImporter(Lookup lookup, FieldControl fieldControl, Control parent)
        {
            _lookup = lookup;
            _parent = parent;

            if (_lookup != null)
            {
                _configService = ModelServiceSelector.LookFor(_lookup, "Config");
                _cultureSwitcher = _lookup.LookFor<CultureSwitcher>();
                _fieldAccessProfile = _lookup.LookFor<FieldAccessProfile>();
                _parameterAccessProfile = _lookup.LookFor<ParameterAccessProfile>();
            }

            _fieldControl = fieldControl;
        }

        /// <summary>
        /// Entry point. It asks for a file, parses it, then runs the preview and the import. Parse
        /// errors have already been reported by the helpers, so a null or empty result leads only
        /// to a general warning.
        /// </summary>
        public void ImportFieldPairs()
        {
            var dialog = new OpenFileDialog
            {
                Title = Resources.ResourceManager.GetString("ImportFieldPairs", _cultureSwitcher.Language),
                Filter = "CSV file (*.csv) | *.csv",
                FilterIndex = 1
            };

            // Only OK continues. Cancel or closing the dialog returns without any message.
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                FieldCollectionData fieldCollectionData = GetFieldPairsDataFromFile(dialog.FileName);

                // GetFieldPairsDataFromFile returns null both on a parse error and when no pair
                // reached its field type line, so the collection is non-empty whenever a result
                // exists.
                if (fieldCollectionData == null || !fieldCollectionData.FieldInfoCollection.Any())
                {
                    MessageBox.Show(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataNoDefinedField", _cultureSwitcher.Language),
                        Resources.ResourceManager.GetString("ImportFieldPairsImportFail", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // An exception anywhere in the import, including the preview rendering, lands in
                // the catch block. The catch closes the progress dialog and reports an internal
                // error instead of letting the exception reach the UI.
                try
                {
                    bool successImport = ImportFieldPairsToDtm(fieldCollectionData, dialog.FileName);

                    // ImportFieldPairsToDtm can return with the dialog still shown: after its
                    // early refusal, and after its second phase. Closing here covers both paths.
                    ProgressDlg.SynchronizedClose();

                    // A false result means the configuration allows no field pairs or the user did
                    // not confirm the preview. No success message follows in either case.
                    if (successImport)
                    {
                        // A topmost owner keeps the message in front of the view.
                        MessageBox.Show(
                            new Form() { TopMost = true }, Resources.ResourceManager.GetString("ImportFieldPairsImportingSuccess", _cultureSwitcher.Language),
                            Resources.ResourceManager.GetString("ImportFieldPairsImportingCaption", _cultureSwitcher.Language),
                            MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                catch (Exception)
                {
                    ProgressDlg.SynchronizedClose();

                    MessageBox.Show(Resources.ResourceManager.GetString("ImportFieldPairsInternalError", _cultureSwitcher.Language),
                        Resources.ResourceManager.GetString("ImportFieldPairsImportFail", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads and collects data from csv file
        /// </summary>
        /// <param name="filePath">Path of target file</param>
        /// <returns></returns>
        private FieldCollectionData GetFieldPairsDataFromFile(string filePath)
        {
            // Joining the four cells of an all-empty row with ';' gives ";;;". A row like that
            // marks the start of each field pair block.
            var fieldDefinitionStartLine = string.Format("{0}{1}{2}", ';', ';', ';');

            CsvFile csvFile = GetCsvFileData(filePath); //also checks validity of csv file

            if (csvFile == null)
            {
                return null;
            }

            // Stays -1 until the first row is read. Every later check in the parse uses the mode
            // taken from the file.
            int configuredProtMode=-1;

            // FieldInfo for the first block. Later blocks get a new one at their start row once
            // the previous block has reached its point rows.
            FieldInfo fieldInfo = new FieldInfo
            {
                FieldTypeInfo = new Dictionary<eFieldType, List<FieldUserPoint>>()
            };

            List<FieldUserPoint> fieldUserPoints = new List<FieldUserPoint>();
            var fieldPairsInfoDictionary = new Dictionary<string, FieldInfo>();
            // Parse state. It is -1 before the first start row and then moves through location,
            // field number, field type, coordinate header and point rows. The state stays on point
            // rows until the next start row.
            var currentLineIndex = -1;
            
            for (var i = 0; i < csvFile.Count; i++)
            {
                List<string> currentLine = csvFile.GetLine(i);

                // The first non-empty row must carry the protection mode in its first cell; its
                // other three cells are ignored. In every message i + 1 counts non-empty rows
                // only, because GetCsvFileData drops blank lines.
                if (i == 0) //protmode information
                {
                    if(!CollectProtMode(currentLine[0], i, out configuredProtMode))
                    {
                        return null;
                    }
                }
                else if (string.Join(';'.ToString(), currentLine.ToArray())
                    .Equals(fieldDefinitionStartLine)) //starting field pair information
                {
                    // A start row after point rows begins a new block. The new FieldInfo and point
                    // list keep the following rows from writing into the previous pair, which
                    // stays stored in the dictionary.
                    if (currentLineIndex == (int)FieldPairsImportExportCommon.eFieldLinesSequence.AngleDistanceXYLine)
                    {
                        fieldInfo = new FieldInfo() { FieldTypeInfo = new Dictionary<eFieldType, List<FieldUserPoint>>() };
                        fieldUserPoints = new List<FieldUserPoint>();
                    }
                    else if (currentLineIndex != 0 && currentLineIndex != -1) //new line must be new field pair or end of file, there is missing parameter
                    {
                        // The block ended before its point rows. The enum member after the current
                        // state names the line that is missing, and the message cites the start
                        // row at which the gap was found.
                        string paramName = Enum.ToObject(typeof(FieldPairsImportExportCommon.eFieldLinesSequence),
                            currentLineIndex + 1).ToString();

                        if (paramName.Equals(FieldPairsImportExportCommon.eFieldLinesSequence.AngleDistanceXYLine
                            .ToString()))
                        {
                            // The point rows follow the header line, so the header text is
                            // reported instead of the enum name.
                            paramName = "Angle;Distance;X;Y";
                        }

                        MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineMissingParameter", _cultureSwitcher.Language), 
                            paramName,i + 1),
                            Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return null;
                    }

                    // The start-row test comes before the state tests, so a ";;;" row always opens
                    // a block whatever state the parse is in.
                    currentLineIndex = (int)FieldPairsImportExportCommon.eFieldLinesSequence.LocationLine;
                }
                else if (currentLineIndex.Equals((int)FieldPairsImportExportCommon.eFieldLinesSequence.LocationLine))
                {
                    // Fills ProtectionFunction and Bank of the current FieldInfo from a cell such
                    // as "Location: ProtFuncA.Bank1". The cell is checked against the file's mode.
                    if (!CollectLocation(currentLine[0], configuredProtMode, i, fieldInfo))
                    {
                        return null;
                    }
                    currentLineIndex = (int)FieldPairsImportExportCommon.eFieldLinesSequence.FieldNmLine;
                }
                else if (currentLineIndex.Equals((int)FieldPairsImportExportCommon.eFieldLinesSequence.FieldNmLine))
                {
                    if (!CollectFieldNumber(currentLine[0], configuredProtMode, i, fieldInfo))
                    {
                        return null;
                    }
                    currentLineIndex = (int)FieldPairsImportExportCommon.eFieldLinesSequence.FieldTypeLine;
                }
                else if (currentLineIndex.Equals((int)FieldPairsImportExportCommon.eFieldLinesSequence.FieldTypeLine))
                {
                    // This step adds the pair to the dictionary and attaches the current point
                    // list to its field type. Points read later are therefore added to a list that
                    // the dictionary entry already holds.
                    if(!CollectFieldType(currentLine[0],configuredProtMode,i,fieldInfo,fieldPairsInfoDictionary, fieldUserPoints))
                    {
                        return null;
                    }

                    currentLineIndex = (int)FieldPairsImportExportCommon.eFieldLinesSequence.CoordinationSystemLine;
                }
                else if (currentLineIndex.Equals((int)FieldPairsImportExportCommon.eFieldLinesSequence.CoordinationSystemLine))
                {
                    // The row must be the "Angle;Distance;X;Y" header. Only then are the rows
                    // after it read as points.
                    if(!CheckValidCoordinationLine(currentLine.ToArray(), i))
                    {
                        return null;
                    }
                    
                    currentLineIndex = (int)FieldPairsImportExportCommon.eFieldLinesSequence.AngleDistanceXYLine;
                }
                else if (currentLineIndex.Equals((int)FieldPairsImportExportCommon.eFieldLinesSequence.AngleDistanceXYLine))
                {
                     // The state is left unchanged, so any number of point rows may follow until
                     // the next start row or the end of the file.
                     if(!CollectFieldUserPoint(currentLine,i,fieldUserPoints))
                     {
                            return null;
                     }
                }
            }

            // Empty when no block got as far as its field type line, for example a file with a
            // protection mode row only.
            if (!fieldPairsInfoDictionary.Any())
            {
                MessageBox.Show(Resources.ResourceManager.GetString("ImportFieldPairsLineMissingFieldPairs", _cultureSwitcher.Language),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            List<FieldInfo> fieldInfoCollection = fieldPairsInfoDictionary.Values.ToList();

            // The file's mode travels with the data. ImportFieldPairsToDtm judges compatibility
            // against the mode configured on the device, which it reads again.
            return new FieldCollectionData(configuredProtMode, fieldInfoCollection);
        }

        /// <summary>
        /// Runs the second half of the import. It shows progress, rejects a configuration without
        /// field pairs, shows the preview, and then writes every compatible pair into the live
        /// editor. Returns true only when the pairs were written.
        /// </summary>
        private bool ImportFieldPairsToDtm(FieldCollectionData fieldCollectionData, string filePath)
        {
            ProgressDlg.Hinweis.Text = Resources.ResourceManager.GetString("ImportFieldPairsImportingPreparationText", _cultureSwitcher.Language);
            
            // The progress dialog is shown on this (the UI) thread while it goes on working: a
            // message loop on another thread takes the X events that the editor's scrolling waits
            // for under Mono. It is closed with SynchronizedClose before the preview and again by
            // the caller after the import.
            ProgressDlg.Show(_parent);
            // Refresh paints the dialog at once, before the preview rendering keeps this thread
            // busy.
            ProgressDlg.Refresh();

            int configuredProtMode;
            // The device's configured mode, not the file's, decides what can be imported from here
            // on.
            FieldPairsImportExportCommon.GetConfiguredProtMode(_configService, _cultureSwitcher, out configuredProtMode);

            // When the configuration allows no field pairs, the method returns false with the
            // progress dialog still open, and the caller closes it.
            if (configuredProtMode.Equals(0)) //configuration does not allow any FPs
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsNoFieldPairsAllowed", _cultureSwitcher.Language)),
                    Resources.ResourceManager.GetString("ImportFieldPairsImportFail", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // Also stores BankId and FieldRecordId on each compatible FieldInfo, which the preview
            // and the loop below rely on.
            SortedFieldInformation sortedFieldInformation =
                SeparateCompatibleFieldPairs(fieldCollectionData.FieldInfoCollection, configuredProtMode);

            // The preview closes the progress dialog before it asks. Any answer other than Yes
            // ends the import with nothing written.
            if (!ShowPreviewOfImport(sortedFieldInformation, filePath))
            {
                return false;
            }

            // The preview closed and disposed the first dialog, so the ProgressDlg getter builds a
            // new one for this phase.
            ProgressDlg.Hinweis.Text = Resources.ResourceManager.GetString("ImportFieldPairsImportingText", _cultureSwitcher.Language);
            ProgressDlg.Show(_parent);
            ProgressDlg.Refresh();

            // Only compatible pairs are written. Incompatible ones appeared in the preview by name
            // only.
            foreach (FieldInfo fieldInfo in sortedFieldInformation.CompatibleFieldPairs)
            {
                // Built from the record id that SeparateCompatibleFieldPairs stored, so its
                // ProtSet and Bank fragments match that pair.
                FieldRecordIdent fieldRecordIdent =
                    new FieldRecordIdent(fieldInfo.FieldRecordId, _parameterAccessProfile);

                // The ProtSet and Bank indexes are read back from the ident's fragments to rebuild
                // the bank path. The same root path is used in SeparateCompatibleFieldPairs and
                // FPToBmp.
                string protCfgPath = _configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet",
                    Convert.ToInt32(fieldRecordIdent.FragmentsDict["ProtSet"].Value));  
                string bankPath = _configService.CreateRawPath(protCfgPath, "Bank",
                    Convert.ToInt32(fieldRecordIdent.FragmentsDict["Bank"].Value));
                IParameter deviceBankParameter =
                    _configService.GetParameterById(PathTool.JoinPath(new[] {bankPath, "BankMod"}));
                IParameter deviceFieldPairParameter =
                    _configService.GetParameterById(PathTool.JoinPath(new[] {fieldRecordIdent.Id, "FPMod"}));

                bool bankWasInactive;
                bool fieldPairWasInactive;
                // Switches an inactive bank or field pair on so the editor can write into it. The
                // out flags are not read here, so the bank and pair stay active after the import;
                // only FPToBmp switches them back.
                ActivateBankAndFieldPair(deviceBankParameter, deviceFieldPairParameter,
                    out bankWasInactive, out fieldPairWasInactive);

                RS6045Editor rs6045Editor = _fieldControl.SFEditor;

                // The record is added to the view and then made the selected record, because
                // ImportField works on the editor's selected record.
                _fieldControl.SFEditor.AddFieldRecordToView(fieldRecordIdent);
                rs6045Editor.FieldCollection.SelRecordIdent = fieldRecordIdent;

                // Each ImportField call sets its own field type on the selected record, so the
                // protective and warning fields are written one after the other into the same
                // record.
                ImportField(fieldInfo, rs6045Editor, eFieldType.Safef); //protective field
                ImportField(fieldInfo, rs6045Editor, eFieldType.Warnf); //warning field

                // Unselects the record before the next pair is selected.
                _fieldControl.UnselectFieldRecord(fieldRecordIdent);
            }

            return true;
        }

        /// <summary>
        /// Separates target field pair that can imported and complatible with target device.
        /// </summary>
        /// <param name="fieldInfoCollection">List of field infos</param>
        /// <param name="configuredProtMode">Protection mode of the device</param>
        /// <returns></returns>
        private SortedFieldInformation SeparateCompatibleFieldPairs(List<FieldInfo> fieldInfoCollection
            , int configuredProtMode)
        {


            List<string> incompatibleFieldPairs = new List<string>();
            List<string> fieldPairsToBeOverWritten = new List<string>();
            List<FieldInfo> compatibleFieldPairs = new List<FieldInfo>();

            foreach (FieldInfo fieldInfo in fieldInfoCollection)
            {
                // ProtectionFunction was upper-cased in CollectLocation, so "B" gives "ProtFuncB"
                // and bank 1 gives "Bank1". These names match the case-sensitive checks in
                // CheckFieldPairCompatibilityBeforeImport.
                string protFunc = "ProtFunc" + fieldInfo.ProtectionFunction;
                string bank = string.Format("{0}{1}", "Bank", fieldInfo.Bank);

                if (CheckFieldPairCompatibilityBeforeImport(protFunc, bank, fieldInfo.FieldNumber, configuredProtMode))
                {
                    // Function "A" maps to ProtSet 1; any other function, which after parsing can
                    // only be "B", maps to ProtSet 2.
                    string protCfgPath = _configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet",
                        fieldInfo.ProtectionFunction.Equals("A") ? 1 : 2);

                    // The bank and record ids are kept on the FieldInfo so the preview and the
                    // import build their paths from them.
                    fieldInfo.BankId = _configService.CreateRawPath(protCfgPath, "Bank", fieldInfo.Bank);
                    fieldInfo.FieldRecordId = _configService.CreateRawPath(fieldInfo.BankId, "FP", fieldInfo.FieldNumber);

                    IParameter currentField = _configService.GetParameterById(
                        PathTool.JoinPath(new[] { fieldInfo.FieldRecordId, "FPMod" }));

                    // Listed as overwritten only when the FPMod parameter is active and its data
                    // equals "active". The pair is imported in either case.
                    if (currentField.Active && currentField.Data.Equals("active")) //currently active field pair
                    {
                        fieldPairsToBeOverWritten.Add(string.Format("{0}.{1}",
                            FieldPairsImportExportCommon.GetFieldPairLocation(fieldInfo.ProtectionFunction, fieldInfo.Bank)
                            , fieldInfo.FieldNumber));
                    }

                    compatibleFieldPairs.Add(fieldInfo);
                }
                else
                {
                    // Names look like the location text from GetFieldPairLocation followed by "."
                    // and the field number, the same form used for the overwrite list and the
                    // preview headings.
                    incompatibleFieldPairs.Add(string.Format("{0}.{1}",
                        FieldPairsImportExportCommon.GetFieldPairLocation(fieldInfo.ProtectionFunction, fieldInfo.Bank)
                        , fieldInfo.FieldNumber));
                }
            }

            return new SortedFieldInformation(compatibleFieldPairs, incompatibleFieldPairs, fieldPairsToBeOverWritten);
        }

        /// <summary>
        /// Imports given data to target field pair bounded by current rs6045editor
        /// </summary>
        /// <param name="fieldInfo">Target field pair that is going to be imported</param>
        /// <param name="rs6045Editor">A rs6045editor that field pair will be imported to</param>
        /// <param name="fieldType">Field type of the field</param>
        private void ImportField(FieldInfo fieldInfo, IChangeHandler rs6045Editor, eFieldType fieldType)
        {
            // Must be set before the helper is built and before GetSelectedField is used below.
            rs6045Editor.FieldCollection.SelRecord.SelFieldType = fieldType;

            FieldImportFunctionalities fieldImportFunctionalities
                = new FieldImportFunctionalities(rs6045Editor, _lookup);

            // Commits an empty beam set to the selected field, so the points below replace its
            // contents rather than add to them.
            rs6045Editor.FinishFieldChange(fieldImportFunctionalities.GetSelectedField().Ident
                , FieldBeams.GetEmpty(_fieldAccessProfile), false);

            fieldImportFunctionalities.StartChange();
            fieldImportFunctionalities.InitializeList();

            List<FieldUserPoint> userPoints;
            // TryGetValue leaves userPoints null when the file had no block of this type for the
            // pair. The field then stays empty after the reset above.
            fieldInfo.FieldTypeInfo.TryGetValue(fieldType, out userPoints);

            if (userPoints != null && userPoints.Count > 0)
            {
                foreach (FieldUserPoint userPoint in userPoints)
                {
                    ListItem liItem = null;

                    // Angle and distance win when both parsed, and x and y are used only
                    // otherwise. For example "30;1.5;;" goes through the polar branch and
                    // ";;0.2;0.4" through the Cartesian one. CollectFieldUserPoint kept only rows
                    // with at least one full pair, so liItem is set for every stored point.
                    if (userPoint.Angle != null && userPoint.Distance != null)
                    {
                        liItem = fieldImportFunctionalities.UpdateListItem(true,
                            userPoint.Angle.Value, userPoint.Distance.Value);
                    }
                    else if (userPoint.X != null && userPoint.Y != null)
                    {
                        liItem = fieldImportFunctionalities.UpdateListItem(false,
                            userPoint.X.Value, userPoint.Y.Value);
                    }

                    fieldImportFunctionalities.UpdatePos(liItem);
                }
            }

            fieldImportFunctionalities = null;
        }

        /// <summary>
        /// Returns true only when the user answers Yes to the preview.
        /// </summary>
        private bool ShowPreviewOfImport(SortedFieldInformation sortedFieldInformation, string filePath)
        {
            // Builds the whole HTML first, rendering every compatible pair while the progress
            // dialog is still on screen.
            string htmlContent = BuildMessageForThePreview(sortedFieldInformation, filePath);

            // Closed before the modal preview so the preview is not hidden behind it.
            ProgressDlg.SynchronizedClose();

            if (ImportPreview.Show(_parent, htmlContent, _cultureSwitcher.Language).Equals(DialogResult.Yes))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Assembles the preview text in a fixed order: the file read, the pairs not imported, the
        /// pairs to be overwritten, a note to check the pairs, one image per compatible pair, and a
        /// closing note.
        /// </summary>
        private string BuildMessageForThePreview(SortedFieldInformation sortedFieldInformation, string filePath)
        {
            StringBuilder contentBuilder = new StringBuilder();
            contentBuilder.AppendLine(string.Format(Resources.ResourceManager.GetString("ImportRS4ConfigNoteReadRs4Config", _cultureSwitcher.Language), filePath));
            contentBuilder.AppendLine(Environment.NewLine);

            contentBuilder.AppendLine(Resources.ResourceManager.GetString("ImportFieldPairsPreviewNotBeImported", _cultureSwitcher.Language));
            contentBuilder.Append(Environment.NewLine);

            // An empty group is shown as "None", so both sections always have at least one entry.
            if (sortedFieldInformation.IncompatibleFieldPairsNames.Any())
            {
                foreach (string fieldPairName in sortedFieldInformation.IncompatibleFieldPairsNames)
                {
                    contentBuilder.AppendLine("     " + fieldPairName);
                    contentBuilder.Append(Environment.NewLine);
                }
            }
            else
            {
                contentBuilder.AppendLine("     None");
                contentBuilder.Append(Environment.NewLine);
            }

            contentBuilder.Append(Environment.NewLine);

            contentBuilder.AppendLine(Resources.ResourceManager.GetString("ImportFieldPairsPreviewToBeOverwritten", _cultureSwitcher.Language));
            contentBuilder.Append(Environment.NewLine);

            if (sortedFieldInformation.ToBeOverwrittenFieldPairsNames.Any())
            {
                foreach (string fieldPairName in sortedFieldInformation.ToBeOverwrittenFieldPairsNames)
                {
                    contentBuilder.AppendLine("     " + fieldPairName);
                    contentBuilder.Append(Environment.NewLine);
                }
            }
            else
            {
                contentBuilder.AppendLine("     None");
                contentBuilder.Append(Environment.NewLine);
            }

            contentBuilder.Append(Environment.NewLine);

            contentBuilder.AppendLine(Resources.ResourceManager.GetString("ImportFieldPairsPreviewPleaseCheckFieldPairs", _cultureSwitcher.Language));
            contentBuilder.AppendLine(Environment.NewLine);

            //foreach for each field pair images
            foreach (FieldInfo fieldInfo in sortedFieldInformation.CompatibleFieldPairs)
            {
                // Heading in the same location-and-number form as the lists above.
                string fieldPairName = string.Format("{0}.{1}",
                        FieldPairsImportExportCommon.GetFieldPairLocation(fieldInfo.ProtectionFunction, fieldInfo.Bank)
                        , fieldInfo.FieldNumber);

                contentBuilder.AppendLine(fieldPairName ?? ""); //write field pair name
                contentBuilder.Append(Environment.NewLine);

                // Each pair is rendered by FPToBmp from the record id stored during sorting. The
                // bitmap is disposed as soon as it has been encoded.
                using (var bitmap =
                    FPToBmp(new FieldRecordIdent(fieldInfo.FieldRecordId, _parameterAccessProfile), fieldInfo))
                {
                    string base64Data = BitmapToBase64(bitmap);

                    // The base64 text of the PNG goes straight into the src attribute of the img
                    // tag.
                    contentBuilder.AppendLine("<img src='" + base64Data + "'>");
                }

                contentBuilder.AppendLine(Environment.NewLine);
            }

            contentBuilder.AppendLine(Resources.ResourceManager.GetString("ImportFieldPairsPreviewNowYouCanImport", _cultureSwitcher.Language));

            string htmlContent = contentBuilder.ToString();
            contentBuilder.Length = 0;
            return htmlContent;
        }

        /// <summary>
        /// Renders one pair into a 250-pixel-wide bitmap using a separate, off-screen editor. It
        /// turns the bank and field pair on for the drawing and restores their state and the
        /// content parameters afterwards. The caller owns and disposes the returned bitmap.
        /// </summary>
        private Bitmap FPToBmp(FieldRecordIdent fieldRecordIdent, FieldInfo fieldInfo)
        {
            Bitmap FPBitmap = null;

            // A separate editor, so the live SFEditor is not used for the preview. It is disposed
            // when the block ends.
            using (var previewEditor = new RS6045Editor(new BeamLayer(_fieldAccessProfile), _lookup))
            {
                // Marks, scale and scroll bars are hidden so the bitmap shows only the fields.
                previewEditor.CenterImage.Visible = false;
                previewEditor.MarkDrawMode = 0;
                previewEditor.ShowInchScale = false;
                previewEditor.ZoomVP.ZoomProportional = true;
                previewEditor.AutoScroll = false;
                previewEditor.HScrollBar.Enabled = false;
                previewEditor.HScrollBar.Visible = false;
                previewEditor.VScrollBar.Enabled = false;
                previewEditor.VScrollBar.Visible = false;

                // Keeps the axis aspect ratio. For example, limits 400 wide and 300 high give
                // 0.75, and a width of 250 gives a height of 187 after truncation.
                float multiplyWidth = previewEditor.AxisLimits.Height / (float)previewEditor.AxisLimits.Width;
                previewEditor.Width = 250;
                previewEditor.Height = (int)(previewEditor.Width * multiplyWidth);

                // The warning and protective content parameters sit under FPModA index 1 of the
                // record. Their values are saved here so the finally block can write them back.
                string fpModVA =
                    _configService.CreateRawPath(fieldRecordIdent.Id, "FPModA", 1);
                string paramIdWarningCont = PathTool.JoinPath(new[] { fpModVA, "WFCont" });
                string paramIdProtCont = PathTool.JoinPath(new[] { fpModVA, "PFCont" });

                IParameter warningContParameter = _configService.GetParameterById(paramIdWarningCont);
                IParameter protContParameter = _configService.GetParameterById(paramIdProtCont);

                // An empty saved value means the parameter was missing or inactive, and the
                // finally block then leaves it alone.
                string warningContOldValue = warningContParameter != null && warningContParameter.Active
                    ? warningContParameter.Data.StringValue
                    : string.Empty;
                string protContOldValue = protContParameter != null && protContParameter.Active
                    ? protContParameter.Data.StringValue
                    : string.Empty;

                IParameter deviceBankParameter = null;
                IParameter deviceFieldPairParameter = null;

                // Both flags start true, so if an exception occurs before ActivateBankAndFieldPair
                // runs, the finally block switches nothing off.
                bool bankWasInactive = true, fieldPairWasInactive = true;

                try
                {
                    string protCfgPath = _configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet",
                        Convert.ToInt32(fieldRecordIdent.FragmentsDict["ProtSet"].Value));
                    string bankPath = _configService.CreateRawPath(protCfgPath, "Bank",
                        Convert.ToInt32(fieldRecordIdent.FragmentsDict["Bank"].Value));
                    deviceBankParameter =
                        _configService.GetParameterById(PathTool.JoinPath(new[] { bankPath, "BankMod" }));
                    deviceFieldPairParameter =
                        _configService.GetParameterById(PathTool.JoinPath(new[] { fieldRecordIdent.Id, "FPMod" }));

                    // Same activation as the real import. Here the flags are kept so each
                    // parameter that was switched on can be switched back.
                    ActivateBankAndFieldPair(deviceBankParameter, deviceFieldPairParameter,
                        out bankWasInactive, out fieldPairWasInactive);

                    previewEditor.AddFieldRecordToView(fieldRecordIdent);
                    previewEditor.FieldCollection.SelRecordIdent = fieldRecordIdent;

                    // The pair is written into the preview editor by the same routine as the real
                    // import, so the picture shows what the import would produce.
                    ImportField(fieldInfo, previewEditor, eFieldType.Safef); //protective field
                    ImportField(fieldInfo, previewEditor, eFieldType.Warnf); //warning field

                    // Zooms to fit the fields before they are drawn.
                    previewEditor.OptimizeZoom();

                    // Bitmap and drawing rectangle both use the editor's size set above, 250 by
                    // the derived height.
                    FPBitmap = new Bitmap(previewEditor.Width, previewEditor.Height);
                    previewEditor.DrawToBitmap(FPBitmap,
                        new Rectangle(0, 0, previewEditor.Width, previewEditor.Height));
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // A false flag means ActivateBankAndFieldPair switched the parameter on, so it
                    // is set back to "inactive" here. A true flag leaves it as it was.
                    if (!fieldPairWasInactive)
                    {
                        deviceFieldPairParameter.Data.StringValue = "inactive";
                    }
                    if (!bankWasInactive)
                    {
                        deviceBankParameter.Data.StringValue = "inactive";
                    }

                    // Writes back the content values saved before the preview, but only those that
                    // were non-empty.
                    if (!string.IsNullOrEmpty(warningContOldValue))
                    {
                        warningContParameter.Data.StringValue = warningContOldValue;
                    }
                    if (!string.IsNullOrEmpty(protContOldValue))
                    {
                        protContParameter.Data.StringValue = protContOldValue;
                    }

                    _fieldControl.UnselectFieldRecord(fieldRecordIdent);
                }
            }

            return FPBitmap;
        }

        /// <summary>
        /// Encodes the bitmap as PNG into memory and returns the bytes as base64 text for the
        /// preview's img tag.
        /// </summary>
        private string BitmapToBase64(Bitmap bitmap)
        {
            byte[] imageDataBytes = null;

            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                imageDataBytes = ms.ToArray();
            }

            return Convert.ToBase64String(imageDataBytes);
        }

        /// <summary>
        /// Each out flag is false only when this call switched that parameter from a value other
        /// than "active" to "active". It stays true when the parameter was already "active" or is
        /// null. FPToBmp switches a parameter back exactly when its flag is false.
        /// </summary>
        private void ActivateBankAndFieldPair(IParameter bankParam, IParameter fpParam,
            out bool bankActive, out bool fpActive)
        {
            bankActive = true;
            fpActive = true;

            if (bankParam != null && !bankParam.Data.StringValue.Equals("active")) //if bank is off
            {
                bankActive = false;
                bankParam.Data.StringValue = "active"; //change it not overwrite field pair below
            }

            if (fpParam != null && !fpParam.Data.StringValue.Equals("active")) //if field pair is off
            {
                fpActive = false;
                fpParam.Data.StringValue = "active"; //change it to be overwritten
            }
        }

        #region Check valid region

        /// <summary>
        /// Reads a first cell such as "ProtMode: n" into an integer and requires it to be a defined
        /// eProtMode value. On failure protMode stays -1 and the helper that failed has already
        /// shown its message.
        /// </summary>
        private bool CollectProtMode(string protModeString, int lineIndex , out int protMode)
        {
            protMode = -1;

            int? protModeValue =
                GetIntValueFromGivenLine("ProtMode:", protModeString, lineIndex);

            if (protModeValue != null && CheckValidProtMode(protModeValue.Value, lineIndex))
            {
                protMode = protModeValue.Value;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// For "Location: ProtFuncb.Bank1", the value is checked and split at the dot. Skipping the
        /// first eight characters of "ProtFuncb" leaves "b", which is upper-cased to "B". Skipping
        /// "Bank" in "Bank1" leaves 1, which is converted to a byte. The prefixes are removed by
        /// length, so their case does not matter.
        /// </summary>
        private bool CollectLocation(string locationString,int protMode,int lineIndex,FieldInfo fieldInfo)
        {
            string location = GetStringValueFromGivenLine(
                "Location:", locationString, lineIndex);

            if (location != null && CheckValidLocation(location, protMode, lineIndex))
            {
                string[] locationPart = location.Split(Dot);

                string protectionFunction = locationPart[0]
                    .Substring("ProtFunc".Length).ToUpper();
                byte bank = Convert.ToByte(locationPart[1].Substring("Bank"
                    .Length));

                fieldInfo.ProtectionFunction = protectionFunction;
                fieldInfo.Bank = bank;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads "FieldNumber: n" and stores n once CheckValidFieldPairNumber accepts it for the
        /// file's mode.
        /// </summary>
        private bool CollectFieldNumber(string fieldNumberString,int protMode, int lineIndex, FieldInfo fieldInfo)
        {
            int? fieldPairNumber =
                    GetIntValueFromGivenLine("FieldNumber:", fieldNumberString, lineIndex);

            if (fieldPairNumber != null 
                && CheckValidFieldPairNumber(fieldPairNumber.Value, protMode, lineIndex))
            {
                fieldInfo.FieldNumber = fieldPairNumber.Value;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stores the pair under a key of function, bank and number, such as "A.1.3". If the key
        /// already exists, the earlier FieldInfo is used, so a second block with the same location
        /// adds its other field type to the same pair. The type is matched against the enum names
        /// without regard to case. A second block giving the same type for the same key is rejected
        /// as a duplicate.
        /// </summary>
        private bool CollectFieldType(string fieldTypeString, int protMode, int lineIndex, FieldInfo fieldInfo
            , Dictionary<string, FieldInfo> fieldPairsInfoDictionary, List<FieldUserPoint> fieldUserPoints)
        {
            string fieldType = GetStringValueFromGivenLine("FieldType:",
                fieldTypeString, lineIndex);

            if (fieldType != null)
            {
                eFieldType fieldTypeAsEnum;

                string keyForTheFieldInfo = string.Format("{0}.{1}.{2}", fieldInfo.ProtectionFunction, fieldInfo.Bank,
                    fieldInfo.FieldNumber);

                // Only this method's fieldInfo parameter is swapped for the stored entry. The
                // caller keeps its own object, which is not in the dictionary in that case.
                if (fieldPairsInfoDictionary.ContainsKey(keyForTheFieldInfo))
                {
                    fieldInfo = fieldPairsInfoDictionary[keyForTheFieldInfo];
                }
                else
                {
                    fieldPairsInfoDictionary.Add(keyForTheFieldInfo, fieldInfo);
                }

                bool duplication = false;

                string fieldTypeAsLower = fieldType.ToLower();

                if (fieldTypeAsLower.Equals(eFieldType.Warnf.ToString().ToLower()))
                {
                    fieldTypeAsEnum = eFieldType.Warnf;
                    if (!fieldInfo.FieldTypeInfo.ContainsKey(fieldTypeAsEnum))
                    {
                        fieldInfo.FieldTypeInfo.Add(fieldTypeAsEnum, fieldUserPoints);
                    }
                    else
                    {
                        duplication = true;
                    }
                }
                else if (fieldTypeAsLower.Equals(eFieldType.Safef.ToString().ToLower()))
                {
                    fieldTypeAsEnum = eFieldType.Safef;
                    if (!fieldInfo.FieldTypeInfo.ContainsKey(fieldTypeAsEnum))
                    {
                        fieldInfo.FieldTypeInfo.Add(fieldTypeAsEnum, fieldUserPoints);
                    }
                    else
                    {
                        duplication = true;
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataFieldTypeError", _cultureSwitcher.Language)
                        , lineIndex + 1, fieldType), Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }

                if (duplication)
                {
                    MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataFieldTypeDuplicateError", _cultureSwitcher.Language),
                        lineIndex - 1, fieldType, fieldInfo.FieldNumber,
                        FieldPairsImportExportCommon.GetFieldPairLocation(fieldInfo.ProtectionFunction,
                            fieldInfo.Bank)), Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses the four cells of a point row. Each dot is replaced by a comma and the comma is
        /// the decimal separator, so "12.5" and "12,5" both give 12.5. Empty or unreadable cells
        /// just stay null.
        /// </summary>
        private bool CollectFieldUserPoint(List<string> currentLine,int lineIndex,List<FieldUserPoint> fieldUserPoints)
        {
            double? angle = null;
            double? distance = null;
            double? x = null;
            double? y = null;

            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = Comma.ToString();

            double angleValue;
            double distanceValue;
            double xValue;
            double yValue;

            bool angleSuccess =
                double.TryParse(currentLine[0].Replace(Dot,
                    Comma), NumberStyles.Any, nfi, out angleValue);
            bool distanceSuccess =
                double.TryParse(currentLine[1].Replace(Dot,
                    Comma), NumberStyles.Any, nfi, out distanceValue);
            bool xSuccess =
                double.TryParse(currentLine[2].Replace(Dot,
                    Comma), NumberStyles.Any, nfi, out xValue);
            bool ySuccess =
                double.TryParse(currentLine[3].Replace(Dot,
                        Comma), NumberStyles.Any, nfi,
                    out yValue);

            // A row needs a complete angle and distance, or a complete x and y. For example
            // ";;0.2;0.4" passes, while "30;;0.2;" fails because each pair is missing a value.
            if ((!angleSuccess || !distanceSuccess)
                && (!xSuccess || !ySuccess)) //at least one pair should be defined (angle-distance or x-y)
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsMissingCoordinates", _cultureSwitcher.Language)
                        ,lineIndex + 1),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            // Values that parsed alone are still stored, but ImportField uses a pair only when
            // both of its values are present.
            if (angleSuccess) angle = angleValue;
            if (distanceSuccess) distance = distanceValue;
            if (xSuccess) x = xValue;
            if (ySuccess) y = yValue;

            fieldUserPoints.Add(new FieldUserPoint(angle, distance, x, y));

            return true;
        }

        /// <summary>
        /// Repeats the parse-time rules against the device's mode, without messages. ProtFuncB
        /// needs a mode listed in PFBProtModes. A bank in Single10KBCheckList needs Pairs70A, and
        /// any bank other than Bank1 needs Pairs70A or Pairs70B. The number must lie from 1 to 100,
        /// numbers above 50 need Pairs110, and numbers above 10 need Pairs110 or Pairs50. For
        /// example, number 30 passes in Pairs50, but 60 fails there.
        /// </summary>
        private bool CheckFieldPairCompatibilityBeforeImport(string protFunc, string bank, int fieldPairNumber,
            int protMode)
        {
            if (protFunc.Equals("ProtFuncB")
                && FieldPairsImportExportCommon.PFBProtModes.IndexOf(protMode) == -1)
            {
                return false;
            }

            if (FieldPairsImportExportCommon.Single10KBCheckList.Any(b =>
                bank.Equals(b) && !protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs70A)))
            {
                return false;
            }
            
            if (!bank.Equals("Bank1")
                && !protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs70A)
                && !protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs70B))
            {
                return false;
            }

            if (fieldPairNumber <= 0 || fieldPairNumber > 100)
            {
                return false;
            }

            if (fieldPairNumber > 50
                && !protMode.Equals((int) FieldPairsImportExportCommon.eProtMode.Pairs110))
            {
                return false;
            }

            if (fieldPairNumber > 10
                && !(protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs110)
                || protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs50)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enum.IsDefined accepts only integers that equal a declared eProtMode value.
        /// </summary>
        private bool CheckValidProtMode(int protMode, int lineIndex)
        {
            if (!Enum.IsDefined(typeof(FieldPairsImportExportCommon.eProtMode), protMode))
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataProtModeError", _cultureSwitcher.Language), lineIndex + 1, protMode),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks a location against the file's mode and reports the first problem found. A missing
        /// dot or an unknown function or bank name is a format error, ProtFuncB needs a mode from
        /// PFBProtModes, and the bank rules match those in CheckFieldPairCompatibilityBeforeImport.
        /// All names are compared in lower case.
        /// </summary>
        private bool CheckValidLocation(string location, int protMode, int lineIndex)
        {
            string protectionFunction = string.Empty; 
            string bankString = string.Empty;
            bool errorExist = false;

            if (!location.Contains(Dot))
            {
                errorExist = true;
            }
            else
            {
                string[] locationPart = location.Split(Dot);

                protectionFunction = locationPart[0].ToLower();
                bankString = locationPart[1].ToLower();

                // Only the first two parts after splitting at the dot are examined.
                if ((!protectionFunction.Equals("ProtFuncA".ToLower())
                     && !protectionFunction.Equals("ProtFuncB".ToLower()))
                    || !FieldPairsImportExportCommon.LocationPartBanks.Any(
                        b => bankString.Equals(b.ToLower())))
                {
                    errorExist = true;
                }
            }

            if (errorExist)
            {
                MessageBox.Show(
                    string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataLocationError", _cultureSwitcher.Language), lineIndex + 1, location),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            // Reached only when the format is correct, so protectionFunction and bankString hold
            // lower-cased parts here.
            if (protectionFunction.Equals("ProtFuncB".ToLower())
                 && FieldPairsImportExportCommon.PFBProtModes.IndexOf(protMode) == -1)
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataProtFuncIncompatibleError", _cultureSwitcher.Language), 
                    lineIndex + 1, location, protMode),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            bool bankIsInvalid = false;

            // Both bank rules feed one flag, so a bank that breaks either rule produces a single
            // message.
            if (FieldPairsImportExportCommon.Single10KBCheckList.Any(b =>
                bankString.Equals(b.ToLower()) && !protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs70A)))
            {
                bankIsInvalid = true;
            }

            if (!bankString.Equals("Bank1".ToLower())
                && !protMode.Equals((int) FieldPairsImportExportCommon.eProtMode.Pairs70A)
                && !protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs70B))
            {
                bankIsInvalid = true;
            }

            if (bankIsInvalid)
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataBankIncompatibleError", _cultureSwitcher.Language), 
                    lineIndex + 1, location, protMode),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Applies the number rules of CheckFieldPairCompatibilityBeforeImport to the file's mode
        /// and reports every failure in one message. For example, 60 is accepted under Pairs110 but
        /// rejected under Pairs50.
        /// </summary>
        private bool CheckValidFieldPairNumber(int fieldPairNumber,int protMode,int lineIndex)
        {
            bool errorExist = false;

            if (fieldPairNumber <= 0 || fieldPairNumber > 100)
            {
                errorExist = true;
            }

            if (fieldPairNumber > 50 && !protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs110))
            {
                errorExist = true;
            }

            if (fieldPairNumber > 10 && !(protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs110)
                || protMode.Equals((int)FieldPairsImportExportCommon.eProtMode.Pairs50)))
            {
                errorExist = true;
            }

            if (errorExist)
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsCheckDataFPIncompatibleError", _cultureSwitcher.Language), lineIndex + 1, fieldPairNumber, protMode),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private bool CheckValidCoordinationLine(string[] currentLine,int lineIndex)
        {
            // The four cells are joined with ';' and lower-cased, so "angle;DISTANCE;x;y" is
            // accepted as the header.
            string coordinationLine = string.Join(';'.ToString(),
                currentLine).ToLower();

            if (!"Angle;Distance;X;Y".ToLower().Equals(coordinationLine))
            {
                MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineMissingParameter", _cultureSwitcher.Language), 
                    "Angle;Distance;X;Y",lineIndex + 1),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        #endregion

        /********************
        * Other Methods
        * ******************/
        
        #region  Other Methods

        private string GetStringValueFromGivenLine(string parameterName, string parameterInput, int lineIndex)
        {
            // Finds the name anywhere in the input, case-insensitively, and then drops as many
            // leading characters as the name has. For "Location: ProtFuncA.Bank1", dropping the
            // nine characters of "location:" leaves "ProtFuncA.Bank1" after trimming, with its
            // case kept. A missing name or an empty value shows a message and returns null.
            string name = parameterName.ToLower();
            string valueString = parameterInput;

            if (valueString.ToLower().Contains(name))
            {
                valueString = valueString.Substring(name.Length).Trim();
            }
            else
            {
                MessageBox.Show(
                    string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineMissingParameter", _cultureSwitcher.Language), parameterName, lineIndex + 1),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }

            if (string.IsNullOrEmpty(valueString))
            {
                MessageBox.Show(
                    string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineMissingValue", _cultureSwitcher.Language), parameterName, lineIndex + 1),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return null;
            }

            return valueString;
        }

        private int? GetIntValueFromGivenLine(string parameterName, string parameterInput, int lineIndex)
        {
            int value;

            // Unlike the string reader, the whole input is lower-cased, so an error message shows
            // the lower-cased text. For "FieldNumber: 12", dropping the twelve characters of
            // "fieldnumber:" leaves "12", which int.TryParse reads with the current culture.
            string name = parameterName.ToLower();
            string valueString = parameterInput.ToLower();

            if (valueString.Contains(name))
            {
                if (!int.TryParse(valueString.Substring(name.Length).Trim(), out value))
                {
                    MessageBox.Show(string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineIncorrectFormat", _cultureSwitcher.Language), lineIndex + 1, valueString),
                        Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK
                        , MessageBoxIcon.Error);

                    return null;
                }
            }
            else
            {
                MessageBox.Show(
                    string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineMissingParameter", _cultureSwitcher.Language), parameterName, lineIndex + 1),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);

                return null;
            }

            return value;
        }

        #endregion

        #region Csv File Reader

        /// <summary>
        /// Reads and checks validity of csv file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        private CsvFile GetCsvFileData(string filePath)
        {
            // Stays null until the first line is read, so only a file without any line gets the
            // "no data" message. A file of blank lines only returns a CsvFile with Count 0, and
            // the parse then ends in the missing field pairs warning.
            CsvFile csvFile = null;

            try
            {
                // FileShare.ReadWrite lets the file be opened while another program still has it
                // open for writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader file = new StreamReader(fs))
                {
                    int lineNumber = 0;

                    while (!file.EndOfStream)
                    {
                        if (csvFile == null)
                        {
                            csvFile = new CsvFile();
                        }

                        string line = file.ReadLine();

                        // Empty lines are skipped: they add no row and raise neither Count nor
                        // lineNumber. The line number in the error message counts non-empty lines
                        // only.
                        if (string.IsNullOrEmpty(line))
                        {
                            continue;
                        }
                        else
                        {
                            lineNumber++;
                            // Every non-empty line must split into exactly four cells. "ProtMode:
                            // n;;;" qualifies, but a line with a fourth ';' gives five cells and
                            // stops the read with a message.
                            string[] valuesInLine =
                                line.Split(';');

                            if (valuesInLine.Count() != 4)
                            {
                                MessageBox.Show(
                                    string.Format(Resources.ResourceManager.GetString("ImportFieldPairsLineValuesMissing", _cultureSwitcher.Language), lineNumber)
                                    ,Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);

                                file.Close();

                                return null; //stop it there
                            }

                            // Each cell goes into its own column list, and Count counts the rows.
                            csvFile.FirstColumn.Add(valuesInLine[0]);
                            csvFile.SecondColumn.Add(valuesInLine[1]);
                            csvFile.ThirdColumn.Add(valuesInLine[2]);
                            csvFile.FourthColumn.Add(valuesInLine[3]);

                            csvFile.Count++;
                        }
                    }

                    if (csvFile == null)
                    {
                        MessageBox.Show(
                            Resources.ResourceManager.GetString("ImportFieldPairsNoDataError", _cultureSwitcher.Language),
                            Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK
                            , MessageBoxIcon.Error);
                    }
                    file.Close();
                }


            }
            catch (Exception)
            {
                // Any failure while opening or reading the file shows a reading error here instead
                // of reaching ImportFieldPairs.
                MessageBox.Show(
                    Resources.ResourceManager.GetString("ImportFieldPairsReadingFileError", _cultureSwitcher.Language),
                    Resources.ResourceManager.GetString("ImportFieldPairsParsingFail", _cultureSwitcher.Language), MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
            return csvFile;
        }

        #endregion

    }
}
