namespace Alrotra.PT.Parameter
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Windows.Forms;
    using dtmMANAGERWrapper;
    using Telnelin.Common.Data;
    using Telnelin.LogService;
    using Telnelin.Services;
    using Telnelin.Xml;
    using Alrotra.PT.Parameter.DataModel;
    using Alrotra.StdProtocol;
    using log4net;
    using Ixmerix.UIControlLibrary;

    /// <summary>
    /// Data Service for parameters
    /// </summary>
    public class ParameterDataService : IdmPersistence, IParameterDataService
    {
        private Lookup lookup;
        private DataStorage dataStorage;
        private ILog logger;
        private bool dirtyFlag;
        private Dictionary<string, ParameterItem> parameterDictionary;
        private Dictionary<uint, List<BaseParameter>> registerMap;
        private ParameterRoot parameterRoot;

        private DataSet storedParameterData;
        private DataSet defaultParameterData;
        private DataSet temporaryParameterData;
        private DataSet currentParameterData;
        private string configLayoutFile;
        private string defaultSettingsFile;
        private ParameterLanguageService languageService;
        private int parameterBaseSize;
        private ReportService reportService;
        private readonly string inactiveString = "inactive";

        /// <summary>
        /// Initializes a new instance of the Parameter Data Service (for CDevice).
        /// </summary>
        /// <param name="lookup">Lookup instance to query.</param>
        /// <param name="configLayoutFileName">filename of configuration layout</param>
        /// <param name="defaultSettingsFileName">filename of xml files with default settings</param>
        /// <param name="languageResourceManager">The language resource manager.</param>
        [CLSCompliant(false)]
        public ParameterDataService(
            Lookup lookup,
            string configLayoutFileName,
            string defaultSettingsFileName,
            ResourceManager languageResourceManager)
            : this(lookup, configLayoutFileName, defaultSettingsFileName, languageResourceManager, 1)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Parameter Data Service (for CDevice).
        /// </summary>
        /// <param name="lookup">Lookup instance to query.</param>
        /// <param name="configLayoutFileName">filename of configuration layout</param>
        /// <param name="defaultSettingsFileName">filename of xml files with default settings</param>
        /// <param name="languageResourceManager">The language resource manager.</param>
        /// <param name="parameterBaseSize">Size of the parameter [1 byte | 2 byte | 4 byte ]</param>
        [CLSCompliant(false)]
        public ParameterDataService(
            Lookup lookup,
            string configLayoutFileName,
            string defaultSettingsFileName,
            ResourceManager languageResourceManager,
            int parameterBaseSize)
            : this(lookup, configLayoutFileName, defaultSettingsFileName, languageResourceManager, parameterBaseSize, 0, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDataService" /> class.
        /// </summary>
        /// <param name="lookup">The lookup.</param>
        /// <param name="configLayoutFileName">Name of the configuration layout file.</param>
        /// <param name="defaultSettingsFileName">Name of the default settings file.</param>
        /// <param name="languageResourceManager">The language resource manager.</param>
        /// <param name="parameterBaseSize">Size of the parameter [1 byte | 2 byte | 4 byte ]</param>
        /// <param name="parameterSetSize">Size of the parameter set [Fusion3 => 8 Fusion2 => 12]</param>
        /// <param name="isBigEndian">if set to <c>true</c> the byte order will be big endian.</param>
        [CLSCompliant(false)]
        public ParameterDataService(
            Lookup lookup,
            string configLayoutFileName,
            string defaultSettingsFileName,
            ResourceManager languageResourceManager,
            int parameterBaseSize,
            int parameterSetSize,
            bool isBigEndian)
        {
            this.lookup = lookup;
            this.parameterBaseSize = parameterBaseSize;
            this.languageService = new ParameterLanguageService(this.lookup, languageResourceManager);
            this.dataStorage = this.lookup.LookFor<DataStorage>();

            // A positive set size uses the constructor that takes set size and byte order;
            // otherwise those two arguments are not passed on.
            if (parameterSetSize > 0)
            {
            this.storedParameterData = new DataSet(DataSetType.Stored, this.parameterBaseSize, parameterSetSize, isBigEndian);
            this.temporaryParameterData = new DataSet(DataSetType.Temporary, this.parameterBaseSize, parameterSetSize, isBigEndian);
            this.defaultParameterData = new DataSet(DataSetType.Default, this.parameterBaseSize, parameterSetSize, isBigEndian);
            this.currentParameterData = new DataSet(DataSetType.Current, this.parameterBaseSize, parameterSetSize, isBigEndian);
            }
            else
            {
                this.storedParameterData = new DataSet(DataSetType.Stored, this.parameterBaseSize);
                this.temporaryParameterData = new DataSet(DataSetType.Temporary, this.parameterBaseSize);
                this.defaultParameterData = new DataSet(DataSetType.Default, this.parameterBaseSize);
                this.currentParameterData = new DataSet(DataSetType.Current, this.parameterBaseSize);
            }
            this.parameterDictionary = new Dictionary<string, ParameterItem>();
            this.registerMap = new Dictionary<uint, List<BaseParameter>>();
            this.configLayoutFile = configLayoutFileName;
            this.defaultSettingsFile = defaultSettingsFileName;

            // Loading the layout and defaults in the constructor means it throws if either file is
            // missing or cannot be parsed.
            this.Init();
        }

        /// <summary>
        /// Gets the parameter base size.
        /// </summary>
        /// <value>The size of the parameter base.</value>
        public int ParameterBaseSize
        {
            get { return this.parameterBaseSize; }
        }

        /// <summary>
        /// Gets the register map.
        /// </summary>
        /// <value>The register map.</value>
        public Dictionary<uint, List<BaseParameter>> RegisterMap
        {
            get
            {
                return this.registerMap;
            }
        }

        /// <summary>
        /// Gets the logger
        /// </summary>
        public ILog Logger
        {
            get
            {
                if (this.logger == null)
                {
                    // The logger is created on first use, and the lookup is retried on later calls
                    // while no log service is registered.
                    var logService = this.lookup.LookFor<ILogService>();
                    if (logService != null)
                    {
                        this.logger = logService.GetLogger(this.GetType().Name);
                    }
                }

                return this.logger;
            }
        }

        /// <summary>
        /// Gets or sets the persistence manager.
        /// </summary>
        /// <value>The persistence manager.</value>
        public CdmPersistenceManager PersistenceManager { get; set; }

        /// <summary>
        /// Gets the stored data.
        /// </summary>
        /// <value>The stored data.</value>
        public DataSet StoredData
        {
            get { return this.storedParameterData; }
        }

        /// <summary>
        /// Gets the data structure of temporary parameter data
        /// </summary>
        public DataSet TempData
        {
            get { return this.temporaryParameterData; }
        }

        /// <summary>
        /// Gets the default data.
        /// </summary>
        /// <value>The default data.</value>
        public DataSet DefaultData
        {
            get { return this.defaultParameterData; }
        }

        /// <summary>
        /// Gets the current data.
        /// </summary>
        /// <value>The current data.</value>
        public DataSet CurrentData
        {
            get { return this.currentParameterData; }
        }

        /// <summary>
        /// Filename of ConfigLayout configration XML file
        /// </summary>
        public string ConfigLayoutFileName
        {
            get { return this.configLayoutFile; }

            set { this.configLayoutFile = value; }
        }

        /// <summary>
        /// Filename of DefaultSettings XML file
        /// </summary>
        public string DefaultSettingsFileName
        {
            get { return this.defaultSettingsFile; }

            set { this.defaultSettingsFile = value; }
        }

        /// <summary>
        /// Gets the root structure of parameter layout
        /// </summary>
        public ParameterRoot Root
        {
            get { return this.parameterRoot; }

            set { this.parameterRoot = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is dirty.
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
        public bool IsDirty
        {
            get
            {
                return this.dirtyFlag;
            }

            set
            {
                this.dirtyFlag = value;
                // Only a change to true is passed on; clearing the flag does not notify the
                // persistence manager.
                if (this.PersistenceManager != null && this.dirtyFlag)
                {
                    this.PersistenceManager.ForceTransient();
                }
            }
        }

        /// <summary>
        /// Gets the inactive.
        /// </summary>
        /// <value>The inactive.</value>
        public string Inactive
        {
            get { return this.inactiveString; }
        }

        /// <summary>
        /// Gets or sets the XML representation of the parameter set
        /// </summary>
        public string Xml
        {
            get { return this.WriteToXML(); }

            set
            {
                this.ReadFromXML(value);
                // Loading XML always marks the instance dirty, which also makes the persistence
                // manager transient.
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Localize the parameters description
        /// </summary>
        /// <param name="id">Identifier</param>
        /// <returns>Localized parameter description</returns>
        public string GetString(string id)
        {
            return this.languageService.GetString(id, System.Threading.Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// Prints a report of parameters with their current values
        /// </summary>
        public void Report()
        {
            // One report service is created on first use and reused afterwards.
            if (this.reportService == null)
            {
                this.reportService = new ReportService(this);
            }

            this.reportService.GenerateReport();
        }

        /// <summary>
        /// Initializes the parameter dictionary.
        /// </summary>
        /// <param name="root">The root.</param>
        public void InitParameterDictionary(ParameterRoot root)
        {
            root.Register(this.parameterDictionary, this);
        }

        /// <summary>
        /// Gets the parameter by ID.
        /// </summary>
        /// <param name="parameterId">The parameter module id.</param>
        /// <exception cref="System.ArgumentException">
        /// </exception>
        /// <returns>
        /// the parameterItem
        /// </returns>
        public BaseParameter GetParameterById(string parameterId)
        {
            // An unknown ID throws KeyNotFoundException from the indexer; an ID that names a
            // structure rather than a parameter throws ArgumentException, so this method never
            // returns null.
            var item = this.parameterDictionary[parameterId] as BaseParameter;
            if (item == null)
            {
                throw new ArgumentException("trying to get a parameter with the ID of a structure: " + parameterId);
            }

            return item;
        }

        /// <summary>
        /// Gets the parameters by register ID.
        /// </summary>
        /// <param name="registerId">The register id.</param>
        public List<BaseParameter> GetParameterListByRegister(uint registerId)
        {
            // Returns null, not an empty list, when no parameter uses the register.
            List<BaseParameter> list = null;
            if (this.registerMap.ContainsKey(registerId))
            {
                list = this.registerMap[registerId];
            }

            return list;
        }

        /// <summary>
        /// Gets the parameter structure by ID.
        /// </summary>
        /// <param name="parameterModuleId">The parameter module id.</param>
        /// <returns>the parameter module</returns>
        /// <exception cref="System.ArgumentException">
        /// </exception>
        public ParameterStructure GetParameterStructureById(string parameterModuleId)
        {
            // The same lookup as GetParameterById, but here the ID must name a ParameterStructure.
            var item = this.parameterDictionary[parameterModuleId] as ParameterStructure;
            if (item == null)
            {
                throw new ArgumentException("trying to get a structer with the ID of a parameter: " + parameterModuleId);
            }

            return item;
        }

        /// <summary>
        /// Read from XML-File
        /// </summary>
        /// <param name="oXML">XML Data as string with elements named "uid" which value schould be the parameter module id.
        /// The content of an uid element could be hexidecimal (with leading 0x) or a decimal number</param>
        public void ReadFromXML(string oXML)
        {
            try
            {
                this.storedParameterData.AssignData(XmlEntitySerializer.DeserializeFromXml<DataSet>(oXML));
            }
            catch (InvalidOperationException e)
            {
                // On a parse failure the stored set falls back to the factory defaults before the
                // exception is thrown; temporary and current are not touched on this path because
                // the throw skips the copies below.
                this.storedParameterData.AssignData(this.defaultParameterData);
                throw this.LogException(
                    new System.Xml.XmlException(
                        "ReadFromXML faild due to invalid xml stream",
                        e));
            }

            // Temporary and current are aligned with the freshly loaded stored set, so any edits
            // not yet saved are discarded.
            this.temporaryParameterData.AssignData(this.storedParameterData);
            this.currentParameterData.AssignData(this.storedParameterData);
        }

        /// <summary>
        /// Creates an XML-Data string for filling params as XML-File
        /// </summary>
        /// <returns>XML Data string</returns>
        public string WriteToXML()
        {
            // The layout is loaded lazily here because ReInit and the Root setter can leave the
            // root null.
            if (this.parameterRoot == null)
            {
                this.InitializeDataModelFromXml(this.configLayoutFile);
            }

            // Saving commits the edited temporary values into current and stored first, so the XML
            // written below reflects the temporary set.
            this.PreSave();

            return XmlEntitySerializer.SerializeToXml(this.storedParameterData, string.Empty, XmlEntitySerializer.EmptyNamespace, true);
        }

        /// <summary>
        /// Reset's the parameter values to the factory default
        /// </summary>
        public void ResetToFactoryDefault()
        {
            // Only the temporary set is reset; stored and current keep their values until the next
            // save.
            this.TempData.AssignData(this.DefaultData);
            this.IsDirty = true;
        }

        /// <summary>
        /// Registers the parameter.
        /// </summary>
        /// <param name="parameterItem">The parameter item.</param>
        public void RegisterParameter(ParameterItem parameterItem)
        {
            // Each parameter is first added to the list for its register ID; several parameters
            // may share one register.
            string key = parameterItem.Key;
            var parameter = parameterItem as BaseParameter;
            if (parameter != null)
            {
                uint regId = parameter.RegisterID;
                if (!this.registerMap.ContainsKey(regId))
                {
                    this.registerMap.Add(regId, new List<BaseParameter>());
                }

                this.registerMap[regId].Add(parameter);
            }

            // Dictionary.Add throws on a duplicate key; the key is logged and the exception
            // rethrown, and by then the parameter has already been added to registerMap.
            try
            {
                this.parameterDictionary.Add(key, parameterItem);
            }
            catch (Exception)
            {
                this.Logger.Error(string.Format("Adding ParameterItem with Key: {0} failed", key));
                throw;
            }
        }

        /// <summary>
        /// Retrieves the parameter defined by control and update the values
        /// </summary>
        /// <param name="paramCtrl">The parameter UI Controll</param>
        /// <returns>The parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(SelectParamCtrl paramCtrl)
        {
            BaseParameter parameter = null;
            try
            {
                // The combo box is emptied before the parameter is looked up, so it stays empty if
                // the lookup or the compatibility check throws.
                ComboBox cb = paramCtrl.EditCtrl;
                cb.Items.Clear();
                parameter = this.GetParameterById(paramCtrl.Id);
                if (parameter != null && this.AreCompatible(paramCtrl, parameter))
                {
                    var pi = parameter as IParameterSelection;
                    if (pi != null)
                    {
                        cb.Items.AddRange(pi.SelectionItems.ToArray());
                    }
                    else
                    {
                        var p = parameter as CharacterParameter;
                        if (p != null)
                        {
                            // One item per code from Minimum to Maximum inclusive, in order;
                            // UpdateParamCtrl relies on this order to turn a value into a list
                            // index.
                            for (int i = p.Minimum; i <= p.Maximum; ++i)
                            {
                                cb.Items.Add(new SelectionItem(this.Char2String((char)i), (short)i));
                            }
                        }
                    }

                    // Each call adds another handler, so binding the same control twice makes the
                    // handler run twice per change.
                    paramCtrl.SelectedItemChangedCB += this.SelectParamCtrl_ItemChangedCB;
                    this.UpdateParamCtrl(paramCtrl, parameter);
                }
            }
            catch (Exception ex)
            {
                throw this.LogException(ex);
            }

            return parameter;
        }

        /// <summary>
        /// Retrieves the parameter defined by control and update the values
        /// </summary>
        /// <param name="paramCtrl">The parameter UI Controll</param>
        /// <returns>The parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(CheckParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);
            if (parameter != null && this.AreCompatible(paramCtrl, parameter))
            {
                this.UpdateParamCtrl(paramCtrl, parameter);
            }

            return parameter;
        }

        /// <summary>
        /// Retrieves the parameter defined by control and update the values
        /// </summary>
        /// <param name="paramCtrl">The parameter UI Controll</param>
        /// <returns>The parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(NumericParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);

            if (parameter != null && this.AreCompatible(paramCtrl, parameter))
            {
                // The limits are set before UpdateParamCtrl writes the value, because
                // NumericUpDown rejects a Value outside Minimum..Maximum.
                paramCtrl.EditCtrl.Minimum = System.Convert.ToDecimal(parameter.Minimum);
                paramCtrl.EditCtrl.Maximum = System.Convert.ToDecimal(parameter.Maximum);

                paramCtrl.ValueChangedCB += this.NumericParamCtrl_ValueChanged;
                paramCtrl.EditCtrl.TextBoxTextChanged += this.NumericParamCtrl_OnTextBoxTextChanged;
                this.UpdateParamCtrl(paramCtrl, parameter);
            }

            return parameter;
        }

        /// <summary>
        /// Binding Parameter Item to User Control
        /// </summary>
        /// <param name="paramCtrl">UI Control</param>
        /// <returns>The binded Parameter Item</returns>
        [CLSCompliant(false)]
        public BaseParameter BindParamCtrl(TextParamCtrl paramCtrl)
        {
            string parameterId = paramCtrl.Id;
            BaseParameter parameterItem = null;

            try
            {
                parameterItem = this.GetParameterById(parameterId);

                if (parameterItem != null && this.AreCompatible(paramCtrl, parameterItem))
                {
                    var pi = parameterItem as StringParameter;
                    if (pi != null)
                    {
                        // MaxLength limits typing to the parameter's Size.
                        paramCtrl.EditCtrl.MaxLength = pi.Size;
                        paramCtrl.TextChangedCB += this.TextParamCtrl_TextChanged;
                        this.UpdateParamCtrl(paramCtrl, parameterItem);
                    }
                }
            }
            catch (Exception ex)
            {
                throw this.LogException(ex);
            }

            return parameterItem;
        }

        /// <summary>
        /// Update the control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The control to update</param>
        /// <returns>The updated parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(SelectParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);
            return this.UpdateParamCtrl(paramCtrl, parameter);
        }

        /// <summary>
        /// Update the control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The control to update</param>
        /// <param name="parameter">The parameter</param>
        /// <returns>the updated parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(SelectParamCtrl paramCtrl, BaseParameter parameter)
        {
            if (parameter == null)
            {
                parameter = this.GetParameterById(paramCtrl.Id);
            }

            // The handler is detached while the control is written and reattached at the end, so
            // setting SelectedItem or SelectedIndex does not fire SelectParamCtrl_ItemChangedCB
            // and write the value straight back into the parameter.
            paramCtrl.SelectedItemChangedCB -= this.SelectParamCtrl_ItemChangedCB;
            if (parameter != null)
            {
                var pi = parameter as IParameterSelection;
                if (pi != null)
                {
                    var b = parameter as ByteSelection;
                    var i = parameter as WordSelection;
                    var l = parameter as DWordSelection;
                    var c = parameter as CharacterSelection;

                    if (b != null)
                    {
                        paramCtrl.ParamStatus.DifferntFromDefault = b.IsDefault ? false : true;
                        paramCtrl.ParamStatus.Modified = b.IsModified;
                    }
                    else if (i != null)
                    {
                        paramCtrl.ParamStatus.DifferntFromDefault = i.IsDefault ? false : true;
                        paramCtrl.ParamStatus.Modified = i.IsModified;
                    }
                    else if (l != null)
                    {
                        paramCtrl.ParamStatus.DifferntFromDefault = l.IsDefault ? false : true;
                        paramCtrl.ParamStatus.Modified = l.IsModified;
                    }
                    else if (c != null)
                    {
                        paramCtrl.ParamStatus.DifferntFromDefault = c.IsDefault ? false : true;
                        paramCtrl.ParamStatus.Modified = c.IsModified;
                    }

                    paramCtrl.EditCtrl.SelectedItem = pi.TempValueItem();
                }
                else
                {
                    var p = parameter as CharacterParameter;
                    if (p != null)
                    {
                        paramCtrl.ParamStatus.DifferntFromDefault = p.IsDefault ? false : true;
                        paramCtrl.ParamStatus.Modified = p.IsModified;
                        // Items were filled from Minimum to Maximum in BindParamCtrl, so index =
                        // value - Minimum; with Minimum 32 and TempValue 65 this selects index 33.
                        paramCtrl.EditCtrl.SelectedIndex = p.TempValue - p.Minimum;
                    }
                }
            }

            paramCtrl.SelectedItemChangedCB += this.SelectParamCtrl_ItemChangedCB;

            return parameter;
        }

        /// <summary>
        /// Update the control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The control to update</param>
        /// <returns>the updated parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(CheckParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);
            return this.UpdateParamCtrl(paramCtrl, parameter);
        }

        /// <summary>
        /// Update the control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The control to update</param>
        /// <param name="parameter">The parameter</param>
        /// <returns>the updated parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(CheckParamCtrl paramCtrl, BaseParameter parameter)
        {
            // Detached before the check state is set, so updating the box from the parameter does
            // not loop back through CheckParamCtrl_CheckChanged.
            paramCtrl.CheckBox.CheckedChanged -= this.CheckParamCtrl_CheckChanged;
            if (parameter == null)
            {
                parameter = this.GetParameterById(paramCtrl.Id);
            }

            if (parameter != null && this.AreCompatible(paramCtrl, parameter))
            {
                var b = parameter as BitParameter;
                if (b != null)
                {
                    paramCtrl.CheckBox.CheckState = b.TempValue ? CheckState.Checked : CheckState.Unchecked;
                    paramCtrl.ParamStatus.DifferntFromDefault = b.IsDefault ? false : true;
                    paramCtrl.ParamStatus.Modified = b.IsModified;
                }
                else
                {
                    if (parameter is IParameterSelection)
                    {
                        var by = parameter as ByteSelection;
                        var i = parameter as WordSelection;
                        var l = parameter as DWordSelection;
                        var c = parameter as CharacterSelection;

                        if (by != null)
                        {
                            // A selection shown as a check box counts as checked only when its
                            // value equals Maximum; any other value, including ones between
                            // Minimum and Maximum, shows as unchecked.
                            paramCtrl.CheckBox.CheckState = by.TempValue == by.Maximum ? CheckState.Checked : CheckState.Unchecked;
                            paramCtrl.ParamStatus.DifferntFromDefault = by.IsDefault ? false : true;
                            paramCtrl.ParamStatus.Modified = by.IsModified;
                        }
                        else if (i != null)
                        {
                            paramCtrl.CheckBox.CheckState = i.TempValue == i.Maximum ? CheckState.Checked : CheckState.Unchecked;
                            paramCtrl.ParamStatus.DifferntFromDefault = i.IsDefault ? false : true;
                            paramCtrl.ParamStatus.Modified = i.IsModified;
                        }
                        else if (l != null)
                        {
                            paramCtrl.CheckBox.CheckState = l.TempValue == l.Maximum ? CheckState.Checked : CheckState.Unchecked;
                            paramCtrl.ParamStatus.DifferntFromDefault = l.IsDefault ? false : true;
                            paramCtrl.ParamStatus.Modified = l.IsModified;
                        }
                        else if (c != null)
                        {
                            paramCtrl.CheckBox.CheckState = c.TempValue == c.Maximum ? CheckState.Checked : CheckState.Unchecked;
                            paramCtrl.ParamStatus.DifferntFromDefault = c.IsDefault ? false : true;
                            paramCtrl.ParamStatus.Modified = c.IsModified;
                        }
                    }
                }
            }

            paramCtrl.CheckBox.CheckedChanged += this.CheckParamCtrl_CheckChanged;
            return parameter;
        }

        /// <summary>
        /// Update the UI control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The UI control to update</param>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(NumericParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);
            return this.UpdateParamCtrl(paramCtrl, parameter);
        }

        /// <summary>
        /// Update the control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The control to update</param>
        /// <param name="parameter">The parameter</param>
        /// <returns>the updated parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(NumericParamCtrl paramCtrl, BaseParameter parameter)
        {
            if (parameter == null)
            {
                parameter = this.GetParameterById(paramCtrl.Id);
            }

            // Detached before EditCtrl.Value is set so that writing the displayed value does not
            // raise NumericParamCtrl_ValueChanged, which would set the parameter and mark the set
            // dirty again.
            paramCtrl.ValueChangedCB -= this.NumericParamCtrl_ValueChanged; 
            if (parameter != null && this.AreCompatible(paramCtrl, parameter))
            {
                var b = parameter as ByteParameter;
                var i = parameter as WordParameter;
                var l = parameter as DWordParameter;

                if (b != null)
                {
                    paramCtrl.EditCtrl.Value = b.TempValue;
                    paramCtrl.ParamStatus.DifferntFromDefault = b.IsDefault ? false : true;
                    paramCtrl.ParamStatus.Modified = b.IsModified;
                }
                else if (i != null)
                {
                    paramCtrl.EditCtrl.Value = i.TempValue;
                    paramCtrl.ParamStatus.DifferntFromDefault = i.IsDefault ? false : true;
                    paramCtrl.ParamStatus.Modified = i.IsModified;
                }
                else if (l != null)
                {
                    paramCtrl.EditCtrl.Value = l.TempValue;
                    paramCtrl.ParamStatus.DifferntFromDefault = l.IsDefault ? false : true;
                    paramCtrl.ParamStatus.Modified = l.IsModified;
                }
            }

            // Reattached with +=, so any other ValueChangedCB handlers on the control are kept.
            paramCtrl.ValueChangedCB += this.NumericParamCtrl_ValueChanged;
            return parameter;
        }

        /// <summary>
        /// Update UI Control from the parameter
        /// </summary>
        /// <param name="paramCtrl">The UI control to update</param>
        /// <returns>The relevant parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(TextParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);
            return this.UpdateParamCtrl(paramCtrl, parameter);
        }

        /// <summary>
        /// Update the control's value from the parameter
        /// </summary>
        /// <param name="paramCtrl">The control to update</param>
        /// <param name="parameter">The parameter</param>
        /// <returns>the updated parameter</returns>
        [CLSCompliant(false)]
        public BaseParameter UpdateParamCtrl(TextParamCtrl paramCtrl, BaseParameter parameter)
        {
            // Detached while the text is written so the update does not re-enter
            // TextParamCtrl_TextChanged and flag the set dirty.
            paramCtrl.TextChangedCB -= this.TextParamCtrl_TextChanged;
            var pi = parameter as StringParameter;
            if (pi != null)
            {
                paramCtrl.EditCtrl.Text = pi.TempValue;
                paramCtrl.ParamStatus.DifferntFromDefault = pi.IsDefault ? false : true;
                paramCtrl.ParamStatus.Modified = pi.IsModified;
            }

            paramCtrl.TextChangedCB += this.TextParamCtrl_TextChanged;
            return parameter;
        }

        /// <summary>
        /// Reinitializes the device.
        /// </summary>
        /// <param name="versionType">Type of the version.</param>
        /// <param name="versionNumber">The version number.</param>
        public void ReInit(string versionType, string versionNumber)
        {
            // The version must contain at least one '.', or indexing the second part throws; parts
            // after the second are ignored.
            string[] arVersionNumber = versionNumber.Split('.');
            // For example type "Fusion 3" with version "1.2" gives "Fusion3V0102.std": spaces are
            // removed and each part is left-padded to two digits.
            string parameterLayoutFileName = string.Format(
                "{0}V{1}{2}.std", 
                versionType.Replace(" ", string.Empty), 
                arVersionNumber[0].PadLeft(2, '0'), 
                arVersionNumber[1].PadLeft(2, '0'));
            string configLayoutFileName = string.Format(
                "{0}V{1}{2}.cfg", 
                versionType.Replace(" ", string.Empty), 
                arVersionNumber[0].PadLeft(2, '0'), 
                arVersionNumber[1].PadLeft(2, '0'));

            this.configLayoutFile = configLayoutFileName;
            // The .std name goes to the defaults file and the .cfg name to the layout file.
            this.defaultSettingsFile = parameterLayoutFileName;
            this.parameterRoot = null;
            // The dictionary is cleared before Init registers the new layout, because
            // RegisterParameter throws on a duplicate key; registerMap is cleared as well.
            this.parameterDictionary.Clear();
            this.registerMap.Clear();

            this.Init();
        }

        /// <summary>
        /// Selected Item Changed Callable
        /// </summary>
        /// <param name="paramCtrl">sender control</param>
        private void SelectParamCtrl_ItemChangedCB(SelectParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);
            bool isValueChanged = false;
            if (parameter != null)
            {
                if (parameter is IParameterSelection)
                {
                    var b = parameter as ByteSelection;
                    var i = parameter as WordSelection;
                    var l = parameter as DWordSelection;
                    var c = parameter as CharacterSelection;
                    if (b != null)
                    {
                        b.TempValue = (byte)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        isValueChanged = true;
                    }
                    else if (i != null)
                    {
                        i.TempValue = (ushort)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        isValueChanged = true;
                    }
                    else if (l != null)
                    {
                        l.TempValue = (uint)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        isValueChanged = true;
                    }
                    else if (c != null)
                    {
                        c.TempValue = (char)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        isValueChanged = true;
                    }
                }
                else
                {
                    var p = parameter as CharacterParameter;
                    if (p != null)
                    {
                        p.TempValue = (char)((SelectionItem)paramCtrl.EditCtrl.SelectedItem).Value;
                        isValueChanged = true;
                    }
                }

                // Assigned rather than set to true, so a selection whose parameter type matches
                // none of the branches clears the dirty flag.
                this.IsDirty = isValueChanged;
                this.UpdateParamCtrl(paramCtrl, parameter);
            }
        }

        /// <summary>
        /// Numerics the param CTRL_ value changed.
        /// </summary>
        /// <param name="paramCtrl">The param CTRL.</param>
        private void NumericParamCtrl_ValueChanged(NumericParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);

            if (parameter != null)
            {
                var b = parameter as ByteParameter;
                var i = parameter as WordParameter;
                var l = parameter as DWordParameter;

                if (b != null)
                {
                    b.TempValue = (byte)paramCtrl.EditCtrl.Value;
                }
                else if (i != null)
                {
                    i.TempValue = (ushort)paramCtrl.EditCtrl.Value;
                }
                else if (l != null)
                {
                    l.TempValue = (uint)paramCtrl.EditCtrl.Value;
                }

                this.IsDirty = true;
                this.UpdateParamCtrl(paramCtrl, parameter);
            }
        }

        /// <summary>
        /// Numerics the param CTRL_ on text box text changed (handle numeric recognition).
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void NumericParamCtrl_OnTextBoxTextChanged(object source, EventArgs e)
        {
            var tb = source as TextBox;
            if (tb != null)
            {
                // Keeps the caret at the end of the text after each change.
                tb.Select(tb.Text.Length, 0);
            }
        }

        /// <summary>
        /// Texts the param CTRL_ text changed.
        /// </summary>
        /// <param name="paramCtrl">The param CTRL.</param>
        private void TextParamCtrl_TextChanged(TextParamCtrl paramCtrl)
        {
            BaseParameter parameter = this.GetParameterById(paramCtrl.Id);

            if (parameter != null)
            {
                var p = parameter as StringParameter;
                if (p != null)
                {
                    p.TempValue = paramCtrl.EditCtrl.Text;
                    this.IsDirty = true;
                    this.UpdateParamCtrl(paramCtrl, parameter);
                }
            }
        }

        /// <summary>
        /// Checks the param CTRL_ check changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckParamCtrl_CheckChanged(object sender, EventArgs args)
        {
            var cb = sender as CheckBox;
            if (cb != null)
            {
                // The check box must sit directly inside a CheckParamCtrl; otherwise the change is
                // ignored.
                var paramCtrl = cb.Parent as CheckParamCtrl;

                if (paramCtrl != null)
                {
                    BaseParameter parameter = this.GetParameterById(paramCtrl.Id);

                    if (parameter != null && this.AreCompatible(paramCtrl, parameter))
                    {
                        var bi = parameter as BitParameter;

                        if (bi != null)
                        {
                            bi.TempValue = cb.Checked;
                            this.IsDirty = true;
                            // This overload looks the parameter up again by Id before refreshing
                            // the control.
                            this.UpdateParamCtrl(paramCtrl);
                        }
                        else
                        {
                            if (parameter is IParameterSelection)
                            {
                                var b = parameter as ByteSelection;
                                var i = parameter as WordSelection;
                                var l = parameter as DWordSelection;
                                var c = parameter as CharacterSelection;
                                if (b != null)
                                {
                                    // Checked stores Maximum and unchecked stores Minimum,
                                    // matching the Maximum test used when the box is drawn.
                                    b.TempValue = (byte)(cb.Checked ? b.Maximum : b.Minimum);
                                }
                                else if (i != null)
                                {
                                    i.TempValue = (ushort)(cb.Checked ? i.Maximum : i.Minimum);
                                }
                                else if (l != null)
                                {
                                    l.TempValue = (uint)(cb.Checked ? l.Maximum : l.Minimum);
                                }
                                else if (c != null)
                                {
                                    c.TempValue = (char)(cb.Checked ? c.Maximum : c.Minimum);
                                }

                                this.IsDirty = true;
                            }
                        }

                        // Both the BitParameter and the selection branches mark the set dirty.
                        this.UpdateParamCtrl(paramCtrl, parameter);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the specified control and parameter are compatible.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="parameter">The parameter.</param>
        /// <returns>true if the specified control and parameter are compatible; otherwise false</returns>
        /// <exception cref="System.InvalidCastException"></exception>
        private bool AreCompatible(UserControl control, BaseParameter parameter)
        {
            if (control is CheckParamCtrl)
            {
                if (parameter is BitParameter)
                {
                    return true;
                }

                if (parameter is IParameterSelection)
                {
                    return true;
                }
            }

            if (control is SelectParamCtrl)
            {
                if (parameter is IParameterSelection)
                {
                    return true;
                }

                if (parameter is CharacterParameter)
                {
                    return true;
                }
            }

            if (control is NumericParamCtrl)
            {
                if (parameter is ByteParameter)
                {
                    return true;
                }

                if (parameter is WordParameter)
                {
                    return true;
                }

                if (parameter is DWordParameter)
                {
                    return true;
                }
            }

            if (control is TextParamCtrl)
            {
                if (parameter is StringParameter)
                {
                    return true;
                }
            }

            // Reached only when no pairing above matched, so this method never returns false;
            // callers that test its result still get an exception for a mismatched control and
            // parameter, and the exception is logged before it is thrown.
            throw this.LogException(new InvalidCastException(string.Format(CultureInfo.InvariantCulture, "Parameter {0} of type {1} is not compatible for {2}", parameter.Key, parameter.GetType().ToString(), control.GetType().ToString())));
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>the same exception</returns>
        private Exception LogException(Exception ex)
        {
            // Logging is skipped when there is no ILogService; the exception is returned either
            // way so callers can throw it.
            if (this.Logger != null)
            {
                this.Logger.Error(ex.Message);
            }

            return ex;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            // The layout is loaded before the defaults; the defaults step throws on a missing or
            // unreadable file, and the parameter dictionary is already filled by then.
            this.InitializeDataModelFromXml(this.configLayoutFile);
            this.InitializeDefaultSettings(this.defaultSettingsFile);
        }

        /// <summary>
        /// Initializes the data model from XML.
        /// </summary>
        /// <param name="configLayoutFileName">Name of the ConfigLayout file.</param>
        private void InitializeDataModelFromXml(string configLayoutFileName)
        {
            // The file is looked up under the ConfigLayout subfolder of the directory stored as
            // "Dtm.Dir" in DataStorage.
            string absoluteFileName = Path.Combine(this.dataStorage.Get<string>("Dtm.Dir"), @"ConfigLayout\" + configLayoutFileName);
            if (!File.Exists(absoluteFileName))
            {
                throw this.LogException(new FileNotFoundException("The config layout file " + absoluteFileName + " could not be found"));
            }

            try
            {
                this.parameterRoot = XmlSerialization.Deserialize<ParameterRoot>(absoluteFileName);
            }
            catch (InvalidOperationException e)
            {
                throw this.LogException(
                    new System.Xml.XmlException(
                        "Parsing config layout from file " + absoluteFileName + " failed",
                        e));
            }

            this.InitParameterDictionary(this.parameterRoot);
        }

        /// <summary>
        /// Initializes the default settings.
        /// </summary>
        /// <param name="defaultSettingsFileName">Name of the default settings file.</param>
        private void InitializeDefaultSettings(string defaultSettingsFileName)
        {
            // Defaults are read from the DefaultSettings subfolder of the same "Dtm.Dir"
            // directory.
            string absoluteFileName = Path.Combine(this.dataStorage.Get<string>("Dtm.Dir"), @"DefaultSettings\" + defaultSettingsFileName);
            if (!File.Exists(absoluteFileName))
            {
                throw this.LogException(new FileNotFoundException("File not found: " + absoluteFileName));
            }

            try
            {
                this.defaultParameterData.AssignData(XmlSerialization.Deserialize<DataSet>(absoluteFileName));
            }
            catch (InvalidOperationException e)
            {
                // If the defaults file cannot be parsed, every default byte is zeroed before the
                // exception is thrown, and the stored, temporary and current sets are not changed.
                for (int i = 0; i < this.defaultParameterData.Data.Count; ++i)
                {
                    this.defaultParameterData.Data[i] = 0x00;
                }

                throw this.LogException(new InvalidDataException("Can not parse file: " + absoluteFileName, e));
            }

            // All four sets start from the factory defaults, so nothing reads as modified right
            // after initialisation.
            this.storedParameterData.AssignData(this.defaultParameterData);
            this.temporaryParameterData.AssignData(this.defaultParameterData);
            this.currentParameterData.AssignData(this.defaultParameterData);
        }

        /// <summary>
        /// Called before save to file or device.
        /// </summary>
        private void PreSave()
        {
            this.currentParameterData.AssignData(this.temporaryParameterData);
            this.storedParameterData.AssignData(this.temporaryParameterData);
        }

        /// <summary>
        /// extract the data and convert it to a string
        /// </summary>
        /// <param name="c">The character to convert.</param>
        /// <returns>the name of a control character or the quoted character</returns>
        private string Char2String(char c)
        {
            string s = string.Empty;

            string[] selection = new[]
            {
                "NULL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "HT", "LF", 
                "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", 
                "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "US", "SP"
            };

            // Codes 0 to 32 map to their control-character names, with 32 shown as "SP"; for
            // example 13 gives "CR" and 65 gives "'A'".
            if (c < selection.Length)
            {
                s = selection[c];
            }
            else
            {
                s = string.Format("'{0}'", c);
            }

            return s;
        }
    }
}
