/*
 * Loads a parameter layout file and a default-settings file from a data directory, keeps four data
 * sets (default, stored, temporary, current), and binds Windows Forms parameter controls to
 * parameters looked up by id. The constructor calls Init, which deserializes the layout, registers
 * its items into ParameterDictionary, and builds an address-sorted size list. It then reads the
 * defaults and copies them into the stored, temporary and current sets. Control callbacks write
 * edits into each parameter's TempValue and raise IsDirty. WriteToXML copies temporary into
 * current and stored and serializes stored, while ReadFromXML fills stored and copies it to
 * temporary and current. Every Update method detaches the control's change callback while it
 * writes to the control, so refreshing a control never feeds back into the parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Telnelin.Common.Data;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.Xml;
using BelmeVio.Parameter.DataModel;
using Alrotra.StdProtocol;
using Ixmerix.UIControlLibrary;
using log4net;
using dtmMANAGERWrapper;
using ByteParameter = BelmeVio.Parameter.DataModel.ByteParameter;

namespace BelmeVio.Parameter {
    #region ParameterDataService

    /// <summary>
    /// Implements both the persistence interface used by the persistence manager and
    /// IParameterDataService, so one instance serves as the XML source and sink (the Xml property)
    /// and as the control binder.
    /// </summary>
    public class ParameterDataService : dtmMANAGERWrapper.IdmPersistence, IParameterDataService {
        private readonly Lookup lookup;
        private readonly DataStorage dataStorage;
        private ILog logger;

        /// <summary>
        /// Resolved lazily through the lookup on first use. If no ILogService is registered the
        /// result is null, and the lookup is tried again on the next access.
        /// </summary>
        public ILog Logger {
            get {
                if(null == logger) {
                    ILogService logService = lookup.LookFor<ILogService>();
                    if(null != logService) {
                        logger = logService.GetLogger(GetType().Name);
                    }
                }
                return logger;
            }
        }

        public CdmPersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// Backing field for IsDirty; it is changed only through the IsDirty setter, so the
        /// persistence manager is told whenever it becomes true.
        /// </summary>
        private bool dirtyFlag;
        private readonly string inactiveString = "inactive";
        /// <summary>
        /// Maps ids to parameters and structures. It is filled by ParameterRoot.Register during
        /// layout initialization and cleared by ReInit before a new layout is loaded.
        /// </summary>
        public readonly Dictionary<string, ParameterItem> ParameterDictionary;

        #region Parameters, Tuples, Groups, Selections

        /// <summary>
        /// Null until a layout has been deserialized, and reset to null by ReInit. WriteToXML
        /// reloads the layout when it finds this null.
        /// </summary>
        BelmeVio.Parameter.DataModel.ParameterRoot parameterRoot;

        #endregion

        #region DataSets

        public DataSet StoredData {
            get { return storedParameterData; }
        }

        public DataSet TempData {
            get { return temporaryParameterData; }
        }

        public DataSet DefaultData {
            get { return defaultParameterData; }
        }

        public DataSet CurrentData {
            get { return currentParameterData; }
        }

        /// <summary>
        /// The stored set is what Xml reads and writes, the default set comes from the settings
        /// file, and the temporary set is the editing copy. PreSave copies the temporary set into
        /// the current set and the stored set.
        /// </summary>
        private readonly DataSet storedParameterData;
        private readonly DataSet defaultParameterData;
        private readonly DataSet temporaryParameterData;
        private readonly DataSet currentParameterData;

        private string configLayoutFile;

        private string defaultSettingsFile;

        public List<BelmeVio.Parameter.ParameterInfo> ParametersInformation { get; private set; }

        #endregion

        private readonly ParameterLanguageService languageService;

        [CLSCompliant(false)]
        public ParameterDataService(Lookup lookup) {
            this.lookup = lookup;
            this.languageService = new ParameterLanguageService(this.lookup);
            this.dataStorage = this.lookup.LookFor<DataStorage>();



            // All four sets exist before Init runs, because InitializeDefaultSettings assigns into
            // them rather than replacing them.
            this.storedParameterData = new DataSet(DataSetType.Stored);
            this.temporaryParameterData = new DataSet(DataSetType.Temporary);
            this.defaultParameterData = new DataSet(DataSetType.Default);
            this.currentParameterData = new DataSet(DataSetType.Current);

            ParameterDictionary = new Dictionary<string, ParameterItem>();
            ParametersInformation = new List<ParameterInfo>();

            // Initial layout and settings file names. ReInit replaces both with names built from a
            // version type and number.
            configLayoutFile = "CR110V0101.cfg";
            defaultSettingsFile = "CR110V0101.std";

            // Runs last so that the data sets, the dictionary and the info list all exist when the
            // layout is registered and the defaults are copied.
            Init();
        }
        public bool IsDirty {
            get { return dirtyFlag; }
            // Setting false only clears the flag. Setting true, with a persistence manager
            // assigned, also calls ForceTransient on it.
            set {
                dirtyFlag = value;
                if(null != PersistenceManager && dirtyFlag) {

                    PersistenceManager.ForceTransient();
                }
            }
        }

        public string Inactive {
            get { return inactiveString; }
        }

        public string GetString(string id) {
            // Resolves the text for the culture of the calling thread's UI culture at the moment
            // of the call.
            return languageService.GetString(id, Thread.CurrentThread.CurrentUICulture);
        }

        public void InitParameterDictionary(BelmeVio.Parameter.DataModel.ParameterRoot root) {

            // Registration must finish before FetchParameterInfo runs, because the info list is
            // built from the dictionary's values.
            root.Register(ParameterDictionary, this);

            FetchParameterInfo();
        }

        /// <summary>
        /// Returns null for a null or empty id, and also when the stored item is not a
        /// BaseParameter, because the as cast yields null. An unknown id makes the indexer throw,
        /// and that is rethrown as an ArgumentException.
        /// </summary>
        public virtual BaseParameter GetParameterById(string parameterId) {
            if(string.IsNullOrEmpty(parameterId))
                return null;

            try {
                return ParameterDictionary[parameterId] as BaseParameter;
            }
            catch {
                throw new ArgumentException("Trying to get a parameter with the ID of a structure: " + parameterId);   
            }
        }

        public string Xml {
            get { return WriteToXML(); }
            set {
                // IsDirty is set only if ReadFromXML returns normally; on invalid XML the
                // exception propagates first.
                ReadFromXML(value);
                IsDirty = true;
            }
        }

        public BelmeVio.Parameter.DataModel.ParameterStructure GetParameterStructureById(string parameterModuleId) {
            // Unlike GetParameterById, an unknown id here lets the dictionary's
            // KeyNotFoundException propagate. Only an existing non-structure item produces the
            // ArgumentException.
            BelmeVio.Parameter.DataModel.ParameterStructure structure = 
                ParameterDictionary[parameterModuleId] as BelmeVio.Parameter.DataModel.ParameterStructure;
            if(null == structure) {
                throw new ArgumentException("trying to get a structer with the ID of a parameter: " + parameterModuleId);
            }
            return structure;
        }

        #region Reinitialization

        public void ReInit(string versionType, string versionNumber) { 

            // Expects a dotted number, and each of the first two parts is padded to two digits.
            // Example: versionType "XY" with "3.14" gives "XYV0314.std" and "XYV0314.cfg". A part
            // of three or more digits is kept whole, so "123.4" gives "XYV12304". A number without
            // a dot makes s[1] throw IndexOutOfRangeException before any state changes.
            var s = versionNumber.Split(new char[] {'.'});
            string fileSTD = string.Format("{0}V{1}{2}.std", versionType, s[0].PadLeft(2, '0'), s[1].PadLeft(2, '0'));
            string fileCFG = string.Format("{0}V{1}{2}.cfg", versionType, s[0].PadLeft(2, '0'), s[1].PadLeft(2, '0'));

            configLayoutFile = fileCFG;
            defaultSettingsFile = fileSTD;

            // reset list
            parameterRoot = null;
            // Clearing first means that after Init the dictionary holds only entries registered
            // from the new layout.
            ParameterDictionary.Clear();

            // Reloads both files, which also resets the stored, temporary and current sets to the
            // new defaults.
            Init();
        }
        #endregion

        #region Xml Serializer

        public void ReadFromXML(string oXML) {
            try {
                // On success the stored set takes the deserialized data and the copies below bring
                // temporary and current in line with it.
                storedParameterData.AssignData(XmlEntitySerializer.DeserializeFromXml<DataSet>(oXML));
            } catch(InvalidOperationException ex) {
                // On invalid XML the stored set falls back to the defaults and an XmlException is
                // logged and thrown. Temporary and current are then left as they were, because the
                // copies below are skipped.
                storedParameterData.AssignData(defaultParameterData);
                throw LogException(new XmlException("ReadFromXML faild due to invalid xml stream", ex));
            }
            temporaryParameterData.AssignData(storedParameterData);
            currentParameterData.AssignData(storedParameterData);
        }

        public string WriteToXML() {
            if(null == parameterRoot) {
                // Rebuilds the data model when no layout is loaded, for example after ReInit
                // cleared it and Init threw before finishing.
                InitializeDataModelFromXml(configLayoutFile);
            }
            // Without this step, edits held in the temporary set would not appear in the
            // serialized output, because only the stored set is written.
            PreSave();
            return XmlEntitySerializer.SerializeToXml(storedParameterData, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }

        #endregion
        public void ResetToFactoryDefault() {
            // Only the editing copy is reset. The stored and current sets keep their values until
            // the next PreSave, which WriteToXML performs.
            TempData.AssignData(DefaultData);
            IsDirty = true;
        }

        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(SelectParamCtrl paramCtrl) {
            BaseParameter toReturn = null;
            try {
                ComboBox comboBox = paramCtrl.EditCtrl;
                // Items are cleared even when no parameter is found, so a control with an unknown
                // or empty id ends up empty.
                comboBox.Items.Clear();

                toReturn = GetParameterById(paramCtrl.Id);

                // AreCompatible never returns false: an incompatible pair throws, and the catch
                // below logs the exception and rethrows it.
                if((null != toReturn) && AreCompatible(paramCtrl, toReturn)) {
                    IParameterSelection selection = toReturn as IParameterSelection;
                    if(null != selection) {
                        comboBox.Items.AddRange(selection.SelectionItems.ToArray());
                    } else if(toReturn is ByteParameter || toReturn is CharacterParameter) {
                        // Adds one item per code from Minimum to Maximum inclusive, so an item's
                        // index equals its value minus Minimum, which UpdateParamCtrl relies on.
                        // Example: range 30 to 34 gives "RS", "US", "SP", "'!'", "'\"'", and a
                        // TempValue of 32 later selects index 2.
                        for(int uiIndex = toReturn.Minimum; uiIndex <= toReturn.Maximum; uiIndex++) {
                            comboBox.Items.Add(new SelectionItem(Char2String((char)uiIndex), (short)uiIndex));
                        }
                    }
                    else if (toReturn is BitParameter)
                    {
                        // A bit parameter gets a single placeholder item, which UpdateParamCtrl
                        // selects at index 0.
                        comboBox.Items.Add(new SelectionItem("Missing enumeration items.", 0));
                    }

                    // UpdateParamCtrl removes this handler and adds it back, so after binding the
                    // control carries one subscription from this call.
                    paramCtrl.SelectedItemChangedCB += SelectParamCtrl_ItemChangedCB;

                    UpdateParamCtrl(paramCtrl, toReturn);
                }
            } catch(Exception ex) { throw LogException(ex); }
            return toReturn;
        }



        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(CheckParamCtrl paramCtrl) {
            BaseParameter bp = GetParameterById(paramCtrl.Id);

            if((null != bp) && AreCompatible(paramCtrl, bp)) {
                UpdateParamCtrl(paramCtrl, bp);
            }
            return bp;
        }

        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(NumericParamCtrl paramCtrl) {
            BaseParameter bp = GetParameterById(paramCtrl.Id);

            if((null != bp) && AreCompatible(paramCtrl, bp)) {
                // The range is set before the value is shown, so the value written by
                // UpdateParamCtrl falls inside the control's limits.
                paramCtrl.EditCtrl.Minimum = Convert.ToDecimal(bp.Minimum);
                paramCtrl.EditCtrl.Maximum = Convert.ToDecimal(bp.Maximum);
                // UpdateParamCtrl assigns this callback with "=" rather than adding it, so after
                // binding this handler is the only one attached.
                paramCtrl.ValueChangedCB += NumericParamCtrl_ValueChanged;

                UpdateParamCtrl(paramCtrl, bp);
            }
            return bp;
        }

        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(TextParamCtrl paramCtrl) {
            string id = paramCtrl.Id;
            BaseParameter bp = null;

            try {
                bp = GetParameterById(id);
                if((null != bp) && AreCompatible(paramCtrl, bp)) {
                    StringParameter msp = bp as StringParameter;
                    if(null != msp) {
                        // Limits typed input to the parameter's declared size in characters.
                        paramCtrl.EditCtrl.MaxLength = msp.Size;
                        paramCtrl.TextChangedCB += TextParamCtrl_TextChanged;

                        UpdateParamCtrl(paramCtrl, bp);
                    }
                }
            } catch(Exception ex) { throw LogException(ex); }
            return bp;
        }

        #region Update

        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(SelectParamCtrl paramCtrl) {
            BaseParameter toReturn = GetParameterById(paramCtrl.Id);

            return UpdateParamCtrl(paramCtrl, toReturn);
        }

        [CLSCompliant(false)]
        public virtual BaseParameter UpdateParamCtrl(SelectParamCtrl paramCtrl, BaseParameter parameter) {
            // A null parameter is looked up by the control's id. If it is still null, the control
            // is left unchanged apart from the callback being detached and attached again.
            if(null == parameter) {
                parameter = GetParameterById(paramCtrl.Id);
            }

            // disable the changed callback for the control
            paramCtrl.SelectedItemChangedCB -= SelectParamCtrl_ItemChangedCB;

            if(null != parameter) {
                IParameterSelection selection = parameter as IParameterSelection;

                if(null != selection) {
                    var byteSelection = parameter as ByteSelection;
                    if(byteSelection != null) {
                        paramCtrl.ParamStatus.DifferntFromDefault = !byteSelection.IsDefault;
                        paramCtrl.ParamStatus.Modified = byteSelection.IsModified;
                    } else {
                        var wordSelect = parameter as WordSelection;
                        if(wordSelect != null) {
                            paramCtrl.ParamStatus.DifferntFromDefault = !wordSelect.IsDefault;
                            paramCtrl.ParamStatus.Modified = wordSelect.IsModified;
                        }
                    }
                    // Selection parameters choose the item matching their temporary value; the
                    // status flags are set only for the byte and word selection kinds.
                    paramCtrl.EditCtrl.SelectedItem = selection.TempValueItem();
                } else if(parameter is ByteParameter) {
                    var byteParameter = parameter as ByteParameter;
                    paramCtrl.ParamStatus.DifferntFromDefault = !byteParameter.IsDefault;
                    paramCtrl.ParamStatus.Modified = byteParameter.IsModified;
                    // Matches the item order built by BindParamCtrl. Example: Minimum 30 and
                    // TempValue 33 select index 3.
                    paramCtrl.EditCtrl.SelectedIndex = byteParameter.TempValue - byteParameter.Minimum;
                } else if(parameter is BitParameter) {
                    var bitParameter = parameter as BitParameter;
                    paramCtrl.ParamStatus.DifferntFromDefault = !bitParameter.IsDefault;
                    paramCtrl.ParamStatus.Modified = bitParameter.IsModified;
                    paramCtrl.EditCtrl.SelectedIndex = 0;
                } else if(parameter is CharacterParameter) {
                    var characterParameter = parameter as CharacterParameter;
                    paramCtrl.ParamStatus.DifferntFromDefault = !characterParameter.IsDefault;
                    paramCtrl.ParamStatus.Modified = characterParameter.IsModified;
                    paramCtrl.EditCtrl.SelectedIndex = characterParameter.TempValue - characterParameter.Minimum;
                }
            }

            // enable the changed callback for the control
            paramCtrl.SelectedItemChangedCB += SelectParamCtrl_ItemChangedCB;
            return parameter;
        }

        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(CheckParamCtrl paramCtrl) {
            BaseParameter toReturn = GetParameterById(paramCtrl.Id);

            return UpdateParamCtrl(paramCtrl, toReturn);
        }

        [CLSCompliant(false)]
        public virtual BaseParameter UpdateParamCtrl(CheckParamCtrl paramCtrl, BaseParameter parameter) {
            // Detached before any change to CheckState, so refreshing the control does not run
            // CheckParamCtrl_CheckChanged.
            paramCtrl.CheckBox.CheckedChanged -= CheckParamCtrl_CheckChanged;

            if(null == parameter) {
                parameter = GetParameterById(paramCtrl.Id);
            }

            if((null != parameter) && AreCompatible(paramCtrl, parameter)) {
                if(parameter is BitParameter) {
                    BitParameter bit = parameter as BitParameter;
                    paramCtrl.CheckBox.CheckState = bit.TempValue ? CheckState.Checked : CheckState.Unchecked;

                    paramCtrl.ParamStatus.DifferntFromDefault = !bit.IsDefault;
                    paramCtrl.ParamStatus.Modified = bit.IsModified;
                } else if(parameter is IParameterSelection) {
                    ByteSelection b = parameter as ByteSelection;
                    WordSelection w = parameter as WordSelection;
                    if(null != b) {
                        // For selection and byte kinds the box is checked only when TempValue
                        // equals Maximum. Example: a byte range of 0 to 1 with TempValue 1 is
                        // checked, and with TempValue 0 it is unchecked.
                        paramCtrl.CheckBox.CheckState = b.TempValue == b.Maximum ? CheckState.Checked : CheckState.Unchecked;
                        paramCtrl.ParamStatus.DifferntFromDefault = !b.IsDefault;
                        paramCtrl.ParamStatus.Modified = b.IsModified;
                    } else if(null != w) {
                        paramCtrl.CheckBox.CheckState = w.TempValue == w.Maximum ? CheckState.Checked : CheckState.Unchecked;
                        paramCtrl.ParamStatus.DifferntFromDefault = !w.IsDefault;
                        paramCtrl.ParamStatus.Modified = w.IsModified;
                    }
                } else {
                    var b = parameter as ByteParameter;
                    if(null != b) {
                        paramCtrl.CheckBox.CheckState = b.TempValue == b.Maximum ? CheckState.Checked : CheckState.Unchecked;
                        paramCtrl.ParamStatus.DifferntFromDefault = !b.IsDefault;
                        paramCtrl.ParamStatus.Modified = b.IsModified;
                    }
                }
            }

            paramCtrl.CheckBox.CheckedChanged += CheckParamCtrl_CheckChanged;



            return parameter;
        }

        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(NumericParamCtrl paramCtrl) {
            BaseParameter toReturn = GetParameterById(paramCtrl.Id);

            return UpdateParamCtrl(paramCtrl, toReturn);
        }

        [CLSCompliant(false)]
        public virtual BaseParameter UpdateParamCtrl(NumericParamCtrl paramCtrl, BaseParameter parameter) {

            // A control with no id is reset to 0 with both status flags cleared, and it returns
            // without reattaching the value callback. The control stays unhooked until a later
            // update with an id.
            if(string.IsNullOrEmpty(paramCtrl.Id))
            {
                paramCtrl.ValueChangedCB -= NumericParamCtrl_ValueChanged;
                paramCtrl.EditCtrl.Value = 0;
                paramCtrl.ParamStatus.DifferntFromDefault = false;
                paramCtrl.ParamStatus.Modified = false;
                return parameter;
            }
            
            if(null == parameter) {
                parameter = GetParameterById(paramCtrl.Id);
            }
            // Detached while the value is written, so the assignment to EditCtrl.Value does not
            // run NumericParamCtrl_ValueChanged.
            paramCtrl.ValueChangedCB -= NumericParamCtrl_ValueChanged;
            
            if((null != parameter) && AreCompatible(paramCtrl, parameter)) {
                var bp = parameter as ByteParameter;
                if(bp != null) {
                    paramCtrl.EditCtrl.Value = bp.TempValue;
                    paramCtrl.ParamStatus.DifferntFromDefault = !bp.IsDefault;
                    paramCtrl.ParamStatus.Modified = bp.IsModified;
                } else {
                    var parameter1 = parameter as WordParameter;
                    if(null != parameter1) {
                        paramCtrl.EditCtrl.Value = parameter1.TempValue;
                        paramCtrl.ParamStatus.DifferntFromDefault = !parameter1.IsDefault;
                        paramCtrl.ParamStatus.Modified = parameter1.IsModified;
                    }
                }

            }
            // Assignment replaces whatever handlers the control held with this single handler.
            paramCtrl.ValueChangedCB = NumericParamCtrl_ValueChanged;
            return parameter;
        }

        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(TextParamCtrl paramCtrl) {
            BaseParameter toReturn = GetParameterById(paramCtrl.Id);

            return UpdateParamCtrl(paramCtrl, toReturn);
        }

        [CLSCompliant(false)]
        public virtual BaseParameter UpdateParamCtrl(TextParamCtrl paramCtrl, BaseParameter parameter) {
            // Unlike the other overloads, this one does not look up a missing parameter. A null or
            // non-string parameter leaves the text and flags untouched.
            paramCtrl.TextChangedCB -= TextParamCtrl_TextChanged;
            StringParameter s = parameter as StringParameter;
            if(null != s) {
                paramCtrl.EditCtrl.Text = s.TempValue;
                paramCtrl.ParamStatus.DifferntFromDefault = !s.IsDefault;
                paramCtrl.ParamStatus.Modified = s.IsModified;
            }

            paramCtrl.TextChangedCB += TextParamCtrl_TextChanged;
            return parameter;
        }

        #endregion

        #region Callbacks

        /// <summary>
        /// Writes the selected item's Value into the parameter's TempValue, narrowed to the
        /// parameter's own type, and then refreshes the control so the status flags match the new
        /// value.
        /// </summary>
        private void SelectParamCtrl_ItemChangedCB(SelectParamCtrl paramCtrl) {
            BaseParameter bp = GetParameterById(paramCtrl.Id);
            bool valueWritten = false;

            if(null != bp) {
                if(bp is IParameterSelection) {
                    ByteSelection selection = bp as ByteSelection;
                    if(null != selection) {
                        // Relies on the combo box holding SelectionItem objects, as BindParamCtrl
                        // creates them. An empty selection makes this cast fail.
                        selection.TempValue = (byte)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        valueWritten = true;
                    } else {
                        var wordSelection = bp as WordSelection;
                        if(null != wordSelection) {
                            wordSelection.TempValue = (ushort) ((SelectionItem) paramCtrl.EditCtrl.SelectedItem).Value;
                            valueWritten = true;
                        }
                    }

                } else {
                    var byteParameter = bp as ByteParameter;

                    if(null != byteParameter) {
                        byteParameter.TempValue = (byte)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        valueWritten = true;
                    } else {
                        CharacterParameter characterParameter = bp as CharacterParameter;
                        if(null != characterParameter) {
                            characterParameter.TempValue = (char)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                            valueWritten = true;
                        }
                    }
                }
                IsDirty = valueWritten;
                UpdateParamCtrl(paramCtrl, bp);
            }
        }

        /// <summary>
        /// The decimal value from the control is narrowed to byte or ushort. The control's limits
        /// come from the parameter's range in BindParamCtrl.
        /// </summary>
        private void NumericParamCtrl_ValueChanged(NumericParamCtrl paramCtrl) {
            BaseParameter bp = GetParameterById(paramCtrl.Id);
            if(null != bp) {
                ByteParameter ubp = bp as ByteParameter;
                if(null != ubp) {
                    ubp.TempValue = (byte)paramCtrl.EditCtrl.Value;
                } else {
                    WordParameter wp = bp as WordParameter;
                    if(null != wp) {
                        wp.TempValue = (ushort)paramCtrl.EditCtrl.Value;
                    }
                }

                // Marks the service dirty even when the parameter is neither byte nor word, as
                // long as the id resolves.
                IsDirty = true;
                UpdateParamCtrl(paramCtrl, bp);
            }
        }

        private void TextParamCtrl_TextChanged(TextParamCtrl paramCtrl) {
            BaseParameter param = GetParameterById(paramCtrl.Id);
            if(null != param) {
                StringParameter sparam = param as StringParameter;
                if(null != sparam) {
                    sparam.TempValue = paramCtrl.EditCtrl.Text;
                    IsDirty = true;
                    UpdateParamCtrl(paramCtrl, param);
                }
            }
        }

        /// <summary>
        /// Finds the bound control through the check box's Parent, so the check box must be placed
        /// directly inside a CheckParamCtrl.
        /// </summary>
        private void CheckParamCtrl_CheckChanged(object sender, EventArgs args) {
            CheckBox checkBox = sender as CheckBox;

            if(null != checkBox) {
                CheckParamCtrl paramCtrl = checkBox.Parent as CheckParamCtrl;

                if(null != paramCtrl) {
                    BaseParameter bp = GetParameterById(paramCtrl.Id);

                    if((null != bp) && AreCompatible(paramCtrl, bp)) {
                        if(bp is BitParameter) {
                            BitParameter bp1 = bp as BitParameter;
                            // A bit parameter takes the checked state directly as its value.
                            bp1.TempValue = checkBox.Checked;
                            IsDirty = true;
                            UpdateParamCtrl(paramCtrl);
                        } else if(bp is IParameterSelection) {
                            ByteSelection bp1 = bp as ByteSelection;
                            WordSelection bp2 = bp as WordSelection;
                            if(null != bp1) {
                                // Checked maps to Maximum and unchecked to Minimum, the inverse of
                                // the rule used by UpdateParamCtrl for CheckParamCtrl. Example: a
                                // range of 0 to 1 gets TempValue 1 when checked.
                                bp1.TempValue = (byte)(checkBox.Checked ? bp1.Maximum : bp1.Minimum);
                            } else if(null != bp2) {
                                bp2.TempValue = (ushort)(checkBox.Checked ? bp2.Maximum : bp2.Minimum);
                            }
                        } else {
                            ByteParameter bp1 = bp as ByteParameter;
                            if(null != bp1) {
                                bp1.TempValue = (byte)(checkBox.Checked ? bp1.Maximum : bp1.Minimum);
                            }
                        }
                        // Refreshes the status flags; for a bit parameter this runs after the
                        // refresh done above.
                        UpdateParamCtrl(paramCtrl, bp);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns true for each supported control and parameter pairing, and throws a logged
        /// InvalidCastException for any other. It never returns false.
        /// </summary>
        private bool AreCompatible(UserControl control, BelmeVio.Parameter.DataModel.BaseParameter parameter) {
            if(control is CheckParamCtrl) {
                if(parameter is BitParameter)
                    return true;
                if(parameter is IParameterSelection)
                    return true;
                if(parameter is ByteParameter)
                    return true;
            }
            if(control is SelectParamCtrl) {
                if(parameter is IParameterSelection)
                    return true;
                if(parameter is CharacterParameter)
                    return true;
                if(parameter is ByteParameter)
                    return true;
                if(parameter is BitParameter)
                    return true;
            }

            if(control is NumericParamCtrl) {
                if(parameter is ByteParameter)
                    return true;
                if(parameter is WordParameter)
                    return true;
            }

            if(control is TextParamCtrl) {
                if(parameter is StringParameter)
                    return true;
            }

            throw LogException(new InvalidCastException(string.Format(CultureInfo.InvariantCulture,
                "Parameter {0} of type {1} is not compatible for {2}",
                parameter.Key, parameter.GetType(), control.GetType())));
        }

        #region Helper

        /// <summary>
        /// Logs only the message and returns the same exception, so callers can write "throw
        /// LogException(...)". With no logger available the exception is returned unlogged.
        /// </summary>
        private Exception LogException(Exception ex) {
            if(null != Logger) {
                Logger.Error(ex.Message);
            }
            return ex;
        }

        #region LayoutInit

        /// <summary>
        /// The layout must be loaded before the defaults, and the layout step fails first if its
        /// file is missing.
        /// </summary>
        private void Init() {
            InitializeDataModelFromXml(configLayoutFile);
            InitializeDefaultSettings(defaultSettingsFile);
        }

        private void InitializeDataModelFromXml(string configLayoutFileName) {
            // Both files are resolved under the directory stored at key "Dtm.Dir", in the
            // ConfigLayout subfolder for layouts and the DefaultSettings subfolder for defaults.
            string filename = Path.Combine(dataStorage.Get<string>("Dtm.Dir"), "ConfigLayout\\" + configLayoutFileName);

            if(!File.Exists(filename)) {
                throw LogException(new FileNotFoundException("The config layout file " + filename + " could not be found"));
            }

            try {
                // A parse failure surfaces as InvalidOperationException, which is wrapped into an
                // XmlException. Only a parsed layout is registered.
                parameterRoot = XmlSerialization.Deserialize<BelmeVio.Parameter.DataModel.ParameterRoot>(filename);
            } catch(InvalidOperationException ex) {
                throw LogException(new XmlException("Parsing config layout from file " + filename + " failed", ex));
            }

            InitParameterDictionary(parameterRoot);
        }

        private void InitializeDefaultSettings(string defaultSettingsFileName) {
            string filename = Path.Combine(dataStorage.Get<string>("Dtm.Dir"), "DefaultSettings\\" + defaultSettingsFileName);

            if(!File.Exists(filename)) {
                throw LogException(new FileNotFoundException("File not found: " + filename));
            }
            
            try {
                defaultParameterData.AssignData(XmlSerialization.Deserialize<DataSet>(filename));
            } catch(InvalidOperationException ex) {
                // On a parse failure each byte already held by the default set is zeroed before
                // the exception is thrown. The stored, temporary and current sets are not touched
                // on this path.
                for(int i = 0; i < defaultParameterData.Data.Count; i++) {
                    defaultParameterData.Data[i] = 0;
                }
                throw LogException(new InvalidDataException("Can not parse file: " + filename, ex));
            }

            // After a successful load all three working sets start equal to the defaults.
            storedParameterData.AssignData(defaultParameterData);
            temporaryParameterData.AssignData(defaultParameterData);
            currentParameterData.AssignData(defaultParameterData);
        }

        #endregion

        /// <summary>
        /// Copies the temporary parameter data into the current and the stored data.
        /// </summary>
        private void PreSave() {
            currentParameterData.AssignData(temporaryParameterData);
            storedParameterData.AssignData(temporaryParameterData);
        }

        private string Char2String(char c) {
            string toReturn = string.Empty;
            // Holds the names of character codes 0 through 32, indexed by code.
            string[] charValues = new string[] { "NULL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP" };
            // Codes below 33 use their name and all others are shown in quotes. Example: 13 gives
            // "CR" and 65 gives "'A'".
            if(c < charValues.Length) {
                toReturn = charValues[c];
            } else {
                toReturn = string.Format("'{0}'", c);
            }
            return toReturn;
        }

        #endregion

        //collects address and size of each parameter
        private void FetchParameterInfo()
        {
            // Cleared first, so each call rebuilds the list from the current dictionary.
            ParametersInformation.Clear();
            foreach (var parameter in ParameterDictionary.Values)
            {
                // Sizes are 1 for bit, byte and character parameters, 2 for words, and the
                // declared Size for strings. The first matching type wins, and items matching none
                // of these, such as structures, are skipped.
                var bit = parameter as BitParameter;
                if (bit != null)
                {
                    ParametersInformation.Add(new ParameterInfo((int)bit.Address, 1));
                    continue;
                }
                var b = parameter as ByteParameter;
                if (b != null)
                {
                    ParametersInformation.Add(new ParameterInfo((int)b.Address, 1));
                    continue;
                }
                var c = parameter as CharacterParameter;
                if (c != null)
                {
                    ParametersInformation.Add(new ParameterInfo((int)c.Address, 1));
                    continue;
                }

                var s = parameter as StringParameter;
                if (s != null)
                {
                    ParametersInformation.Add(new ParameterInfo((int)s.Address, s.Size));
                    continue;
                }

                var p = parameter as WordParameter;
                if (p != null)
                {
                    ParametersInformation.Add(new ParameterInfo((int)p.Address, 2));
                    continue;
                }
            }
            //sort by address
            ParametersInformation = ParametersInformation.OrderBy(p => p.Address).ToList();
        }
    }

    #endregion
}
