/*
 * Writes the active field pairs of the configuration to a semicolon-separated CSV file the user
 * picks. GetFieldsPairsData walks the configuration's parameter sets from protection sets to banks
 * to field pairs. It loads each active pair into an editor view and turns its warning and
 * protection fields into point lists of angle, distance, X and Y. ExportFieldPairs then writes a
 * ProtMode line followed by one block per field pair and field type. All dialog texts come from
 * the resources in the culture switcher's language; an empty result, a file in use and a
 * successful write each end in a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telnelin.FieldEditor;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using System.Windows.Forms;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using System.Text;

namespace Telnelin.RS6045UI.Fields.ImportExportFields
{
    public class FieldPairsExporter
    {
        Lookup _lookup;
        IModelDataService _configService;
        I18N.CultureSwitcher _cultureSwitcher;
        FieldAccessProfile _fieldAccessProfile;
        ParameterAccessProfile _parameterAccessProfile;

        /// <summary>
        /// With a null lookup every service stays null, and GetFieldsPairsData then returns null
        /// because _configService is null.
        /// </summary>
        public FieldPairsExporter(Lookup lookup)
        {
            _lookup = lookup;
            if (_lookup != null)
            {
                _configService = ModelServiceSelector.LookFor(_lookup, "Config");
                _cultureSwitcher = _lookup.LookFor<I18N.CultureSwitcher>();
                _fieldAccessProfile = _lookup.LookFor<FieldAccessProfile>();
                _parameterAccessProfile = _lookup.LookFor<ParameterAccessProfile>();
            }
        }

        public void ExportFieldPairs()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = Properties.Resources.ResourceManager.GetString("ExportFieldPairs", _cultureSwitcher.Language);
            saveFileDialog1.Filter = "CSV file (*.csv) | *.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            // Nothing happens when the dialog is cancelled or yields an empty file name.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog1.FileName.Length > 0)
                {
                    // GetFieldsPairsData shows its own warning when no field pair is active; its
                    // other null results end the export here without a message.
                    FieldCollectionData fieldPairsData = GetFieldsPairsData();
                    if (fieldPairsData == null)

                    {
                        return;
                    }

                    // Three delimiters, ";;;", pad each single-value line to the four columns of
                    // the point rows; for example, protection mode Dual is written as "ProtMode:
                    // 3;;;".
                    string separator = $"{FieldPairsImportExportCommon.Delimiter}{FieldPairsImportExportCommon.Delimiter}{FieldPairsImportExportCommon.Delimiter}";
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine($"{FieldPairsImportExportCommon.ProtMode} {fieldPairsData.ProtMode}{separator}");

                    foreach (FieldInfo fieldInfo in fieldPairsData.FieldInfoCollection)
                    {
                        if (fieldInfo != null)
                        {
                            // Every field type in the dictionary gets its own block: a padded
                            // empty line, Location, FieldNumber, FieldType, the column header,
                            // then one row per point.
                            foreach (var fieldType in fieldInfo.FieldTypeInfo.Keys.ToList())
                            {
                                sb.AppendLine(separator);
                                // Protection function "A" and bank 3 give "Location:
                                // ProtFuncA.Bank3;;;".
                                sb.AppendLine($"{FieldPairsImportExportCommon.Location} {FieldPairsImportExportCommon.GetFieldPairLocation(fieldInfo.ProtectionFunction, fieldInfo.Bank)}{separator}");
                                sb.AppendLine($"{FieldPairsImportExportCommon.FieldNumber} {fieldInfo.FieldNumber}{separator}");
                                sb.AppendLine($"{FieldPairsImportExportCommon.FieldType} {fieldType}{separator}");
                                sb.AppendLine(FieldPairsImportExportCommon.AngleDistanceXYLine);

                                // A field type whose entry stayed null still gets its header
                                // lines, just no point rows.
                                foreach (FieldUserPoint fieldUserPoint in fieldInfo.FieldTypeInfo[fieldType] ?? new List<FieldUserPoint>())
                                {
                                    sb.AppendLine($"{fieldUserPoint.Angle}{FieldPairsImportExportCommon.Delimiter}{fieldUserPoint.Distance}{FieldPairsImportExportCommon.Delimiter}" +
                                        $"{fieldUserPoint.X}{FieldPairsImportExportCommon.Delimiter}{fieldUserPoint.Y}");
                                }
                            }
                        }
                    }

                    // Only an IOException, such as the file being open elsewhere, becomes the
                    // file-in-use message, and the return keeps the success message from showing.
                    try
                    {
                        File.WriteAllText(saveFileDialog1.FileName, sb.ToString());
                    }
                    catch (IOException)
                    {
                        MessageBox.Show(Properties.Resources.ResourceManager.GetString("ExportFieldPairsFileInUse", _cultureSwitcher.Language), Properties.Resources.ResourceManager.GetString("ErrorCaption", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    MessageBox.Show(Properties.Resources.ResourceManager.GetString("ExportFieldPairsSuccess", _cultureSwitcher.Language), Properties.Resources.ResourceManager.GetString("SuccessCaption", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Returns null without a message when the config service or the protection-set parameter
        /// set is absent, and returns null after a warning box when no active pair was found. A
        /// pair is collected only if its bank's BankMod is not "inactive" and its FPMod differs
        /// from the service's Inactive value.
        /// </summary>
        public FieldCollectionData GetFieldsPairsData()
        {
            if (_configService == null)
            {
                return null;
            }

            // One editor, built on a beam layer for the field access profile, receives every field
            // record, and its BeamLayer later supplies the beam angles.
            RS6045Editor rs6045Editor = new RS6045Editor(new BeamLayer(_fieldAccessProfile), _lookup);
            List<FieldInfo> fieldInfoCollection = new List<FieldInfo>();
            IParameterSet protSets = _configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (protSets == null)
            {
                return null;
            }
            foreach (var protSet in protSets.ParameterSets)
            {
                if (protSet.ID.Path.Last().Scope.Equals("ProtSet"))
                {
                    foreach (var Bank in protSet.ParameterSets)
                    {
                        if (Bank.ID.Path.Last().Scope.Equals("Bank"))
                        {
                            foreach (var parameter in Bank.Parameters)
                            {
                                if ((parameter.ID.Item.Equals("BankMod")) && !(parameter.Data.StringValue.Equals("inactive")))
                                {
                                    foreach (var fieldPair in Bank.ParameterSets)
                                    {
                                        if (fieldPair.ID.Path.Last().Scope.Equals("FP"))
                                        {
                                            // fieldRecord stays null unless an FPMod parameter
                                            // marks the pair active, so inactive pairs add
                                            // nothing.
                                            FieldRecord fieldRecord = null;
                                            foreach (var fpParmeter in fieldPair.Parameters)
                                            {
                                                if ((fpParmeter.ID.Item.Equals("FPMod")) && !(fpParmeter.Data.StringValue.Equals(_configService.Inactive)))
                                                {
                                                    FieldRecordIdent fieldRecordIdent = new FieldRecordIdent(fieldPair.ID.RawPath, this._parameterAccessProfile);
                                                    fieldRecord = rs6045Editor.AddFieldRecordToView(fieldRecordIdent);

                                                }
                                            }
                                            if (fieldRecord != null)
                                            {
                                                Dictionary<eFieldType, List<FieldUserPoint>> fieldTypeInfo = GetFieldTypeInfo(fieldRecord, rs6045Editor.BeamLayer);
                                                // The protection function display value, the bank as
                                                // a byte and the field number as an int are taken
                                                // from the record's ident fragments.
                                                FieldInfo info = new FieldInfo(fieldRecord.Ident.FragmentsDict["ProtSet"].DisplayValue,
                                                                               (byte)fieldRecord.Ident.FragmentsDict["Bank"].Value,
                                                                               Convert.ToInt32(fieldRecord.Ident.FragmentsDict["Number"].Value),
                                                                               fieldTypeInfo);
                                                fieldInfoCollection.Add(info);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (!fieldInfoCollection.Any())
            {
                MessageBox.Show(Properties.Resources.ResourceManager.GetString("ExportFieldPairsNoFieldPairsError", _cultureSwitcher.Language), Properties.Resources.ResourceManager.GetString("ErrorCaption", _cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            // GetConfiguredProtMode shows its own error and leaves protMode at -1 when the stored
            // mode name is not defined in eProtMode.
            int protMode;
            FieldPairsImportExportCommon.GetConfiguredProtMode(_configService, _cultureSwitcher, out protMode);

            return new FieldCollectionData(protMode, fieldInfoCollection);
        }

        /// <summary>
        /// Always holds keys for warning and protection fields, each starting as null and replaced
        /// by FillFieldTypeInfo when the record has fields of that type.
        /// </summary>
        private Dictionary<eFieldType, List<FieldUserPoint>> GetFieldTypeInfo(FieldRecord fieldRecord, IBeamMapping beamLayer)
        {
            Dictionary<eFieldType, List<FieldUserPoint>> fieldTypeInfo = new Dictionary<eFieldType, List<FieldUserPoint>>()
            {
                {eFieldType.eWarningField, null },
                {eFieldType.eProtectionField, null }
            };

            FillFieldTypeInfo(eFieldType.eWarningField, fieldRecord, beamLayer, fieldTypeInfo);
            FillFieldTypeInfo(eFieldType.eProtectionField, fieldRecord, beamLayer, fieldTypeInfo);

            return fieldTypeInfo;
        }

        /// <summary>
        /// Walks each field's points and beams in step up to the shorter array and keeps only beams
        /// in Checked state. For example, six points with beams 1 and 4 checked give two points,
        /// each carrying the beam angle, the beam radius as distance, and the SI X and Y of that
        /// point. The list is stored under fieldType after each field, so the entry ends up with
        /// the last field's list.
        /// </summary>
        private void FillFieldTypeInfo(eFieldType fieldType, FieldRecord fieldRecord, IBeamMapping beamLayer, Dictionary<eFieldType, List<FieldUserPoint>> fieldTypeInfo)
        {
            List<Field> fields = new List<Field>(fieldRecord.Fields[fieldType]);
            foreach (Field warningField in fields)
            {
                List<FieldUserPoint> points = new List<FieldUserPoint>();
                var beams = warningField.BeamData;
                for (int i = 0; i < warningField.PointsSI.Length && i < beams.Length; i++)
                {
                    if (beams[i].CheckState(RS6045.FieldEditor.BeamStates.Checked))
                    {
                        points.Add(new FieldUserPoint(GetAngle(beamLayer, i),
                                                      beams[i].Radius,
                                                      warningField.PointsSI[i].X,
                                                      warningField.PointsSI[i].Y));
                    }
                }

                fieldTypeInfo[fieldType] = points;
            }
        }

        /// <summary>
        /// beamIndex addresses the beam layer's angle table with the same index used for the
        /// field's beams and points.
        /// </summary>
        private double GetAngle(IBeamMapping beamLayer, int beamIndex)
        {
            // The raw beam angle is moved into the Telnelin angle convention first, then converted
            // from radians to degrees.
            return Geometric.ConvertAngle.Rad2Deg(FieldEditor.Utils.PolarPointTelnelin.Convert2TelnelinAngle(beamLayer.BeamAngles[beamIndex]));
        }
    }
}
