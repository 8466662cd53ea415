/*
 * Keeps the editable parameter model of a barcode scanner device and connects it to WinForms
 * parameter controls, XML persistence and device settings bytes. The model is built either with
 * default entries by InitializeModel or from XML by ReadFromXML, and every parameter is then found
 * by name through one shared dictionary. Each Parameter carries a TempValue that the controls edit
 * and a CurrentValue that holds the committed state: PostLoad copies current into temp after a
 * read, and PreSave copies temp into current before a write. Bind methods prepare a control's
 * range or item list and then call the matching Update method, which writes TempValue and the
 * status flags into the control. The change handlers write user input back into TempValue and set
 * IsDirty.
 */
using Telnelin.Services;
using Alrotra.CR50.Parameter.Properties;
using Alrotra.StdProtocol;
using Ixmerix.UIControlLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Alrotra.CR50.Parameter
{
    /// <summary>
    /// One instance serves as parameter data service, persistence hook and resource source at once.
    /// The dictionary stays null until InitializeModel or a non-empty ReadFromXML runs, so before
    /// that every lookup returns null and every bind disables its control.
    /// </summary>
    public class ParameterDataService : IParameterDataService, dtmMANAGERWrapper.IdmPersistence, Telnelin.Xml.Resources.IResourceAccess
    {
        /// <summary>
        /// Text returned by Inactive; it is a readonly instance field, so it cannot change after
        /// construction.
        /// </summary>
        protected readonly string InactiveString = "inactive";

        /// <summary>
        /// Service container from the constructor. The Lookup setter replaces only this field, not
        /// the objects that were already resolved from it.
        /// </summary>
        private Lookup m_lookup;
        /// <summary>
        /// Root of the model tree. It stays null until a model is built or read, and WriteToXML
        /// uses that null to decide whether to build the defaults first.
        /// </summary>
        private ParameterRoot parameterRoot;
        /// <summary>
        /// Keyed by Parameter.Name. Names must be unique, because Dictionary.Add throws
        /// ArgumentException on a repeated key. Lookups cast each entry to Parameter or to
        /// ParameterModule.
        /// </summary>
        private Dictionary<string, ParameterComponent> m_parameterDictionary;
        /// <summary>
        /// Backing field of IsDirty. Writes go through the property so that the persistence manager
        /// is notified.
        /// </summary>
        private bool dirtyFlag = false;

        /// <summary>
        /// Supplies the language that both GetString overloads pass to the resource manager.
        /// </summary>
        private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;

        //Engineering settings register service
        private ISettingsRegisterService m_settingsService;

        /// <summary>
        /// GetString uses m_cultureSwitcher without a null check, so the lookup passed in here has
        /// to provide a CultureSwitcher before any string is requested.
        /// </summary>
        public ParameterDataService(Lookup lookup)
        {
            this.m_lookup = lookup;
            // The switcher is resolved once, but its Language is read on every GetString call, so
            // a later change to it takes effect at the next lookup.
            this.m_cultureSwitcher = m_lookup.LookFor<Telnelin.I18N.CultureSwitcher>();
            // Factroy.Lookup is static, so it is shared by all instances: the service constructed
            // last sets the lookup that every user of Factroy sees.
            Parameter.Factroy.Lookup = m_lookup;

            //Get reference to Engineering settings register service
            m_settingsService = m_lookup.LookFor<SettingsRegisterService>();

        }


        #region IParameterData implementation

        public string Inactive
        {
            get { return InactiveString; }
        }

        /// <summary>
        /// Reading Xml serializes through WriteToXML, which also runs PreSave, so a read commits
        /// every TempValue into CurrentValue. Writing Xml replaces the model and then sets IsDirty.
        /// It sets IsDirty even for null or empty text, although ReadFromXML leaves the model
        /// untouched in that case.
        /// </summary>
        public string Xml
        {
            get { return this.WriteToXML(); }
            set
            {
                this.ReadFromXML(value);
                this.IsDirty = true;
            }
        }

        #endregion //IParameterData

        #region IDeviceData implementation

        /// <summary>
        /// Sets the lookup container from the device data instance.
        /// </summary>
        public Lookup Lookup
        {
            // Returns the stored container as it is.
            get
            {
                return m_lookup;
            }
            // Only the field changes. The culture switcher, the settings service and
            // Factroy.Lookup keep what the constructor resolved.
            set
            {
                m_lookup = value;
            }
        }


        #endregion //IDeviceData

        /// <summary>
        /// key = parameter name
        ///value = parameter object
        /// </summary>
        public Dictionary<string, ParameterComponent> ParameterDictionary
        {
            // Returns the live dictionary rather than a copy, so any change a caller makes to it
            // is seen by every lookup here. It is null until a model exists.
            get { return m_parameterDictionary; }
        }


        /// <summary>
        /// Gets the persistence manager from the device data.
        /// </summary>
        public dtmMANAGERWrapper.CdmPersistenceManager PersistenceManager
        {
            // Null until it is assigned from outside. While it is null, setting IsDirty only
            // changes the flag.
            get;
            set;
        }

        /// <summary>
        /// Determines whether this instance is dirty. <br />
        /// The first call to IsDirty is initiated by the device via calling <br />
        /// the public IsDevicePcModified function. Setting IsDirty to true, also <br />
        /// the PersistenceManager - attribute gets set to "forced transient".
        /// </summary>
        /// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c></value>
        public bool IsDirty
        {
            get { return dirtyFlag; }
            // Only a true value calls ForceTransient. Setting false clears the flag but does not
            // undo anything on the persistence manager. Every edit handler sets true, so each user
            // change repeats the call.
            set
            {
                dirtyFlag = value;
                if (PersistenceManager != null && dirtyFlag)
                {
                    PersistenceManager.ForceTransient();
                }
            }
        }

        /// <summary>
        /// Null or empty input leaves both the root and the dictionary untouched. Otherwise the
        /// root is deserialized, a fresh empty dictionary replaces the old one, and updateModel
        /// receives this service. PostLoad then runs over whatever the dictionary holds at that
        /// point.
        /// </summary>
        public void ReadFromXML(string xmlStream)
        {
            if (string.IsNullOrEmpty(xmlStream))
            {
                return;
            }

            // If the serializer throws on malformed text, the exception happens before either
            // field is assigned, so the previous root and dictionary both stay in place.
            parameterRoot = XmlEntitySerializer.DeserializeFromXml<ParameterRoot>(xmlStream);
            // The old dictionary is replaced before updateModel runs, so no parameter of the
            // previous model can still be found by name afterwards.
            m_parameterDictionary = new Dictionary<string, ParameterComponent>();
            parameterRoot.updateModel(this);
            PostLoad();
        }


        /// <summary>
        /// With no model yet, the defaults from InitializeModel are built first, so a service that
        /// was never loaded still yields a full document. After PreSave, CurrentValue equals
        /// TempValue for every Parameter, so the next Update call on any control reports it as not
        /// modified.
        /// </summary>
        public string WriteToXML()
        {
            if (parameterRoot == null)
            {
                this.InitializeModel();
            }
            PreSave();
            return XmlEntitySerializer.SerializeToXml(parameterRoot, string.Empty, XmlEntitySerializer.EmptyNamespace, true);

        }


        /// <summary>
        /// Passes the current thread's UI culture to the two-argument overload.
        /// </summary>
        public string GetString(string id)
        {
            return this.GetString(id, Thread.CurrentThread.CurrentUICulture);
        }

        /// <summary>
        /// Returns a string from the RDE resources for a specified Id and language.
        /// </summary>
        /// <param name="id">Resource Id.</param>
        /// <param name="cultureInfo">Language for desired resource.</param>
        public string GetString(string id, CultureInfo cultureInfo)
        {
            // The language given to ResourceManager is m_cultureSwitcher.Language.
            // ResourceManager.GetString returns null for an unknown id; in that case the
            // tbd_translate text, a space and the id are joined. For id "abc" the result is that
            // text followed by " abc". If tbd_translate is missing too, string concatenation
            // treats null as empty and the result is " abc".
            string str = Properties.Resources.ResourceManager.GetString(id, m_cultureSwitcher.Language);
            if (str == null)
            {
                return Properties.Resources.ResourceManager.GetString("tbd_translate", m_cultureSwitcher.Language) + " " + id;
            }
            return str;
        }

        /// <summary>
        /// searches the collection parameterDictionary for a Parameter with given id
        /// </summary>
        /// <param name="parameterId">the id (name) of the Parameter</param>
        /// <returns>null if there is no Parameter with hte given id</returns>
        public Parameter GetParameterById(String parameterId)
        {
            // Any exception from the indexer becomes a null result. That covers a missing key
            // (KeyNotFoundException), a null id (ArgumentNullException), a dictionary that is not
            // yet built (NullReferenceException) and an entry that is a ParameterModule
            // (InvalidCastException). Every caller in this class checks for that null and then
            // disables or skips the control.
            Parameter p = null;
            try
            {
                p = (Parameter)m_parameterDictionary[parameterId];
            }
            catch (Exception)
            {
                //do nothing not an error p will be null
            } 
            return p;
        }

        /// <summary>
        /// searches the collection parameterDictionary for a ParameterModule with given name
        /// / </summary>
        /// <param name="parameterModuleId">the name of the ParameterModule</param>
        /// <returns>null if there is no ParameterModule with this name</returns>
        public ParameterModule GetParameterModuleById(String parameterModuleId)
        {
            // The same null-on-any-exception rule applies, and an entry that is a Parameter fails
            // the cast and yields null. InitializeModel adds only Parameter objects, so after a
            // default build this method finds no module.
            ParameterModule par = null;
            try
            {
                par = (ParameterModule)m_parameterDictionary[parameterModuleId];
            }
            catch (Exception)
            {
                //do nothing not an error par will be null
            } 
            return par;
        }

        /// <summary>
        /// Id of the paramCtrl will correlate with Parameter name<br />
        /// The temporary stored value of the parameter gets written to the combo box.<br />
        /// After that the parameter status of the paramCtrl gets updated. 
        /// </summary>
        /// <param name="paramCtrl">paramCtrl to be bound</param>
        /// <returns>the bound Parameter or null if not found</returns>
        public Parameter BindParamCtrl(Ixmerix.UIControlLibrary.SelectParamCtrl paramCtrl)
        {
            // The list is filled and UpdateParamCtrl is called only when there is both a ComboBox
            // and an EnumerationType data item. If a parameter is found but either of those is
            // missing, the control stays enabled with no items, no selection and no change
            // handler.
            Parameter par = GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                ComboBox selectBox = paramCtrl.EditCtrl;
                EnumerationType et = par.DataItem as EnumerationType;

                if (selectBox != null && et != null)
                {
                    //fill the combobox with the values from the enumeration that belongs to the paramCtrl's parameter
                    selectBox.Items.Clear();

                    // Clearing first keeps a repeated bind from doubling the list. The items are
                    // the values of EnumerationAscending, and SelectParamCtrl_ItemChangedCB
                    // accepts a selection only if it is an EnumItem.
                    selectBox.Items.AddRange(et.EnumerationAscending().Values.ToArray());

                    //bind the paramCtrl to the parameter
                    //par.TempValue is the source that writes to the selectbox selecteditemchangedCB gets updated by the parameter
                    this.UpdateParamCtrl(paramCtrl);
                }
            }
            else
            {
                // With no parameter of that name the control is disabled. UpdateParamCtrl is never
                // reached, so no change handler is attached either.
                paramCtrl.Enabled = false;
            }
            return par;
        }

        /// <summary>
        /// Is called from MainForm or from SelectParamCtrl_ItemChanged<br />
        /// A combobox is filled with the value of the corresponding parameter in temporay memory<br />
        /// The status beside the combobox is updated.
        /// </summary>
        /// <param name="paramCtrl"></param>
        public Parameter UpdateParamCtrl(Ixmerix.UIControlLibrary.SelectParamCtrl paramCtrl)
        {
            // Detaching before SelectedItem is written and reattaching at the end keeps the code's
            // own selection from entering SelectParamCtrl_ItemChangedCB. Removing a delegate that
            // is not attached does nothing, and this private handler is attached only here, so it
            // ends up attached exactly once however often this method runs.
            Parameter par = GetParameterById(paramCtrl.Id);
            //unsubscribe to avoid recursiv loop SelectParamCtrl_ItemChanged -> IsDirty -> UpdateParamCtrl
            paramCtrl.SelectedItemChangedCB -= new Action<SelectParamCtrl>(SelectParamCtrl_ItemChangedCB);
            if (par != null)
            {
                ComboBox selectBox = paramCtrl.EditCtrl;
                EnumerationType et = par.DataItem as EnumerationType;

                // Without a ComboBox or an enumeration nothing is written and the control keeps
                // its current state. With both, ID2Item turns the TempValue text into the item to
                // select.
                if (selectBox != null && et != null)
                {
                    //selectbox has to be filled in ascending order have to be unsubscribed to avoid recursion in SelectParamCtrl_ItemChanged
                    selectBox.SelectedItem = et.ID2Item(par.TempValue);
                    //set the status
                    paramCtrl.ParamStatus.DifferntFromDefault = (par.TempValue != par.DefaultValue);
                    // Both flags compare strings as they are. With CurrentValue "0" and TempValue
                    // "1" the control shows as modified until PreSave copies "1" into
                    // CurrentValue.
                    paramCtrl.ParamStatus.Modified = (par.CurrentValue != par.TempValue);
                }
            }
            else
            {
                // The control is disabled here, but the handler is still reattached below; when it
                // fires, it finds no parameter and does nothing.
                paramCtrl.Enabled = false;
            }
            paramCtrl.SelectedItemChangedCB += new Action<SelectParamCtrl>(SelectParamCtrl_ItemChangedCB);
            return par;
        }

        /// <summary>
        /// Binds a bool parameter to a check control
        /// </summary>
        /// <param name="paramCtrl">the control object</param>
        /// <returns>the parameter object</returns>
        public Parameter BindParamCtrl(Ixmerix.UIControlLibrary.CheckParamCtrl paramCtrl)
        {
            // A check control needs no range or item setup, so binding it is the same as updating
            // it.
            return this.UpdateParamCtrl(paramCtrl);
        }

        /// <summary>
        /// CheckParamCtrl.Id will correlate with Parameter.Name<br />
        /// Updates the checkbox and the label controls in the panel with the data from the Parameter object<br />
        /// Values are taken from temporary memory of the Parameter object.
        /// </summary>
        /// <param name="paramCtrl">the control</param>
        public Parameter UpdateParamCtrl(Ixmerix.UIControlLibrary.CheckParamCtrl paramCtrl)
        {
            Parameter par = GetParameterById(paramCtrl.Id);
            // Detached while CheckState is set, so the code's own change does not run
            // CheckParamCtrl_CheckChanged, write TempValue back and set IsDirty.
            paramCtrl.CheckBox.CheckedChanged -= CheckParamCtrl_CheckChanged;
            if (par != null)
            {
                // Only the exact text "1" checks the box. Any other value, including "0", "true"
                // or null, leaves it unchecked. The handler writes back only "1" or "0".
                paramCtrl.CheckBox.CheckState = par.TempValue == "1" ? CheckState.Checked : CheckState.Unchecked;
                paramCtrl.ParamStatus.DifferntFromDefault = (par.TempValue != par.DefaultValue);
                paramCtrl.ParamStatus.Modified = (par.CurrentValue != par.TempValue);
            }
            else
            {
                // Disabled for lack of a parameter, yet the handler is reattached below, where it
                // finds no parameter and changes nothing.
                paramCtrl.Enabled = false;
            }
            paramCtrl.CheckBox.CheckedChanged += CheckParamCtrl_CheckChanged;
            return par;
        }

        /// <summary>
        /// Binds a NumericParamCtrl to a Parametre and updates the min and max values of the control
        /// </summary>
        /// <param name="paramCtrl">the paramCtrl</param>
        public Parameter BindParamCtrl(Ixmerix.UIControlLibrary.NumericParamCtrl paramCtrl)
        {
            Parameter par = GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                // Minimum and Maximum are set before UpdateParamCtrl assigns Value. NumericUpDown
                // throws ArgumentOutOfRangeException for a value outside its range, so the range
                // must come first. The bounds are converted from MinValue and MaxValue with
                // Convert.ToDecimal.
                paramCtrl.EditCtrl.Minimum = Convert.ToDecimal(par.MinValue);
                paramCtrl.EditCtrl.Maximum = Convert.ToDecimal(par.MaxValue);
                // Increment is set only when the data item is a NumericParameterType. Any other
                // data item keeps the control's existing increment.
                NumericParameterType numWIthIncr = par.DataItem as NumericParameterType;
                if (numWIthIncr != null)
                {
                    paramCtrl.EditCtrl.Increment = numWIthIncr.Increment;
                }
                UpdateParamCtrl(paramCtrl);
            }
            else
            {
                // The handler is never attached on this path, because UpdateParamCtrl runs only
                // for a parameter that was found.
                paramCtrl.Enabled = false;
            }
            return par;
        }

        /// <summary>
        /// NumericParamCtrl.Id will correlate with Parameter.Name<br />
        /// Updates the number controls and the label controls in the panel with the data from the Parameter object<br />
        /// Values are taken from temporary memory of the Parameter object.
        /// </summary>
        /// <param name="paramCtrl">the control</param>
        public Parameter UpdateParamCtrl(Ixmerix.UIControlLibrary.NumericParamCtrl paramCtrl)
        {
            Parameter par = GetParameterById(paramCtrl.Id);
            //unsubscribe to avoid recursive call from UpdateParamCtrl -> IsDirty ->  UpdateParamCtrl
            paramCtrl.ValueChangedCB -= new Action<NumericParamCtrl>(Range_ValueChangedCB);
            // Unlike the select and check updates, a missing parameter here neither disables the
            // control nor changes its value; only the handler is reattached.
            if (par != null)
            {
                // Parsing with the invariant culture reads "1.5" as one and a half under any UI
                // culture. A null string converts to 0, while text that is not a number throws
                // FormatException. A value outside Minimum..Maximum makes NumericUpDown throw, so
                // the bind must have set the range before this runs.
                paramCtrl.EditCtrl.Value = Convert.ToDecimal(par.TempValue, CultureInfo.InvariantCulture);
                paramCtrl.ParamStatus.DifferntFromDefault = (par.TempValue != par.DefaultValue);
                paramCtrl.ParamStatus.Modified = (par.CurrentValue != par.TempValue);
            }
            //resubscribe
            paramCtrl.ValueChangedCB += new Action<NumericParamCtrl>(Range_ValueChangedCB);
            return par;
        }

        /// <summary>
        /// Binds a TextParamCtrl to a Parametre and updates the maximum length
        /// </summary>
        /// <param name="paramCtrl">the paramCtrl</param>
        public Parameter BindParamCtrl(Ixmerix.UIControlLibrary.TextParamCtrl paramCtrl)
        {
            Parameter par = GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                // MaxValue goes through Convert.ToDecimal, and the cast to int drops the fraction
                // toward zero, so 20.9 allows 20 characters. A value beyond the Int32 range makes
                // the cast throw OverflowException.
                paramCtrl.EditCtrl.MaxLength = (int)Convert.ToDecimal(par.MaxValue);
                UpdateParamCtrl(paramCtrl);
            }
            else
            {
                // Disabled, and no text handler is attached, because UpdateParamCtrl is not
                // reached.
                paramCtrl.Enabled = false;
            }
            return par;
        }

        public Parameter UpdateParamCtrl(Ixmerix.UIControlLibrary.TextParamCtrl paramCtrl)
        {
            // Detached before Text is written, so the code's own text change cannot run
            // TextParamCtrl_TextChanged, which itself calls this method. As in the numeric update,
            // a missing parameter leaves the control enabled with its text unchanged.
            paramCtrl.TextChangedCB -= TextParamCtrl_TextChanged;
            Parameter par = GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                paramCtrl.EditCtrl.Text = par.TempValue;
                paramCtrl.ParamStatus.DifferntFromDefault = (par.TempValue != par.DefaultValue);
                paramCtrl.ParamStatus.Modified = (par.CurrentValue != par.TempValue);
            }
            paramCtrl.TextChangedCB += TextParamCtrl_TextChanged;
            return par;
        }

        /// <summary>
        /// Default initialization of data with all current values equal to default values.
        /// </summary>
        public void InitializeModel()
        {
            // Each call builds a new root and a new dictionary, which discards any model that was
            // loaded before along with its values. Calling it twice is allowed, because the second
            // call starts from an empty dictionary.
            parameterRoot = new ParameterRoot("CR50");
            m_parameterDictionary = new Dictionary<string, ParameterComponent>();

            // One counter runs across modules and parameters alike and is incremented before each
            // use. general_settings gets 1, LedSleepTime 2, AckNakResponseTime 13, and the last
            // entry, Handshaking, gets 130. Inserting an entry renumbers every entry after it.
            int index = 0;
            #region General Settings
            {
                // Each module takes parameterRoot as its first argument and each parameter takes
                // its module. Only the parameters go into the dictionary, never the modules.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "general_settings");
                {
                    // The key is parameter.Name as the constructor sets it, and a control binds
                    // only when its Id equals that name exactly. The second string is passed as it
                    // stands.
                    var parameter = new Parameter(parameterModule, ++index, 0, "LedSleepTime", "led_sleep_time");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "PowerSaveTime", "power_save_time");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "GoodReadBeeperTone", "good_read_beeper_tone");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "BeeperSoundDuration", "beeper_sound_duration");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "BeeperVolume", "beeper_voluem");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmissionSignal", "transmission_signal");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "PowerUpBeeper", "power_up_beeper");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "BeepOnBEL", "beep_on_bel");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "InterCharacterDelay", "inter_character_delay");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "InterMessageDelay", "inter_message_delay");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodeIdEnabled", "code_id_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "AckNakResponseTime", "ack_nak_response_time");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion

            #region Scan Options
            {
                // scan_options takes index 14, and its 11 parameters run from 15 to 25.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "scan_options");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "ScanOperation", "scan_operation");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "SameCodeDelay", "same_code_delay");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitCodeLengthAsPrefix", "transmit_code_length_prefix");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitLengthFirstNull", "transmit_length_first_null");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "PrefixCharacter", "prefix_character");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "PostfixCharacter", "postfix_character");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "FastModeEnabled", "fast_mode_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "InverseCodeEnabled", "inverse_code_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    // NoReadString, NoReadStringEnabled and CompleteMode are the only entries
                    // built with the extra 1.01 argument; every other parameter uses the shorter
                    // constructor call.
                    var parameter = new Parameter(parameterModule, ++index, 0, "NoReadString", "no_read_string", 1.01);
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "NoReadStringEnabled", "no_read_string_enabled", 1.01);
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CompleteMode", "complete_mode", 1.01);
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }

            }
            #endregion
            #region UpcEan
            {
                // codeUpcEan takes index 26, and its 28 parameters run from 27 to 54.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "codeUpcEan");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEanEnabled", "codeUpcEan_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEEnabled", "codeUpcEan_UpcEenabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean13Enabled", "codeUpcEan_Ean13enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }

                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean8Enabled", "codeUpcEan_Ean8enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcAEnabled", "codeUpcEan_UpcAenabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcADataRedundantCheck", "codeUpcEan_upcADataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEDataRedundantCheck", "codeUpcEan_upcEDataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean13DataRedundantCheck", "codeUpcEan_ean13DataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean8DataRedundantCheck", "codeUpcEan_ean8DataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "ForceUpcEtoUpcA", "codeUpcEan_forceUpcEtoUpcA");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "ForceUpcAtoEan13", "codeUpcEan_forceUpcAtoEan13");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitUpcACheckDigit", "codeUpcEan_transmitUpcACheckDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitUpcELeadingCharacter", "codeUpcEan_transmitUpcELeadingCharacter");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitUpcECheckDigit", "codeUpcEan_transmitUpcECheckDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitEan8CheckDigit", "codeUpcEan_transmitEan8CheckDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitEan13CheckDigit", "codeUpcEan_transmitEan13CheckDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitUpcALeadingCharacter", "codeUpcEan_transmitUpcALeadingCharacter");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEanAddendum", "codeUpcEan_upcEanAddendum");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEanAddendumFormat", "codeUpcEan_upcEanAddendumFormat");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEanAddendumMandatory", "codeUpcEan_upcEanAddendumMandatory");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean8ToEan13Format", "codeUpcEan_ean8ToEan13Format");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitEan13FirstNullCC", "codeUpcEan_transmitEan13FirstNullCC");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean13WithFirstNullId", "codeUpcEan_ean13WithFirstNullId");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "EanConvertToBookland", "codeUpcEan_eanConvertToBookland");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean13Identifier", "codeUpcEan_ean13Identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Ean8Identifier", "codeUpcEan_ean8Identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcAIdentifier", "codeUpcEan_upcAIdentifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "UpcEIdentifier", "codeUpcEan_upcEIdentifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region Code39
            {
                // code39 takes index 55, and its 11 parameters run from 56 to 66.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "code39");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39Enabled", "code39_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39ConversionMethod", "code39_conversionMethod");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code32Enabled", "code32_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39TransmitStartStop", "code39_transmitStartStop");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39Concatenation", "code39_concatenation");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39CheckDigit", "code39_checkDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code32TransmitAChar", "code32_transmitAChar");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39DataRedundantCheck", "code39_dataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39MinimumLength", "code39_minimumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39MaximumLength", "code39_maximumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code39Identifier", "code39_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }

            }
            #endregion
            #region Code93
            {
                // code93 takes index 67, and its six parameters run from 68 to 73.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "code93");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code93Enabled", "code93_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code93CheckDigit", "code93_checkDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code93DataRedundantCheck", "code93_dataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }

                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code93MaximumLength", "code93_maximumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code93MinimumLength", "code93_minimumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code93Identifier", "code93_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region Code128
            {
                // code128 takes index 74, and its nine parameters run from 75 to 83, with
                // CodeEan128Enabled last.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "code128");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128Enabled", "code128_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128FNC2Concatenation", "code128_FNC2Concatenation");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128CheckDigit", "code128_checkDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }

                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128TransEan128FNC1Char", "code128_transEan128FNC1Char");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128DataRedundantCheck", "code128_dataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128MaximumLength", "code128_maximumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128MinimumLength", "code128_minimumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Code128Identifier", "code128_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodeEan128Enabled", "codeEan128_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region Code Codabar
            {
                // codabar takes index 84, and its eight parameters run from 85 to 92.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "codabar");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarEnabled", "codabar_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarStartStopCharTrans", "codabar_startStopCharTrans");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarConcatenation", "codabar_concatenation");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarCheckDigit", "codabar_checkDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarDataRedundantCheck", "codabar_dataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarMinimumLength", "codabar_minimumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarMaximumLength", "codabar_maximumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "CodabarIdentifier", "codabar_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region Code Itf2of5
            {
                // itf2of5 takes index 93, and its six parameters run from 94 to 99.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "itf2of5");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Itf2of5Enabled", "ift2of5_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Itf2of5CheckDigit", "itf2of5_checkDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Itf2of5DataRedundantCheck", "itf2of5_dataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Itf2of5MinimumLength", "itf2of5_minimumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Itf2of5MaximumLength", "itf2of5_maximumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Itf2of5Identifier", "itf2of5_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region Code MSIP
            {
                // msiPlessey takes index 100, and its six parameters run from 101 to 106.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "msiPlessey");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MsiPlesseyCheckDigit", "msiPlessey_checkDigit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MsiPlesseyDataRedundantCheck", "msiPlessey_dataRedundantCheck");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MsiPlesseyMinimumLength", "msiPlessey_minimumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MsiPlesseyMaximumLength", "msiPlessey_maximumLength");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MsiPlesseyEnabled", "msiPlessey_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MsiPlesseyIdentifier", "msiPlessey_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region RSS
            {
                // rss takes index 107, and its 16 parameters run from 108 to 123.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "rss");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Rss14Enabled", "rss14_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitRss14CheckDigit", "rss14_checkDigitTransmit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }

                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitRss14AppId", "rss14_appIdTransmit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Rss14Ean128Emulation", "rss14_ean128_emulation");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Rss14Identifier", "rss14_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssLimitedEnabled", "rssLimited_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitRssLimitedCheckDigit", "rssLimited_checkDigitTransmit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitRssLimitedAppId", "rssLimited_appIdTransmit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssLimitedIdentifier", "rssLimited_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssExpandedEnabled", "rssExpanded_enabled");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitRssExpandedCheckDigit", "rssExpanded_checkDigitTransmit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "TransmitRssExpandedAppId", "rssExpanded_appIdTransmit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssExpandedEan128Emulation", "rssExpanded_ean128_emulation");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssExpandedIdentifier", "rssExpanded_identifier");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssStandardStacked", "rss_standard_stacked");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "RssExpandedStacked", "rssExpanded_stacked");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
            }
            #endregion
            #region RS 232
            {
                // rs_232 takes index 124, and its six parameters run from 125 to 130.
                var parameterModule = new ParameterModule(parameterRoot, ++index, 0, "rs_232");
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "BaudRate", "baud_rate");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "DataBit", "data_bit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "ParityBit", "parity_bit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "StopBit", "stop_bit");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "MessageTerminator", "message_terminator");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                {
                    var parameter = new Parameter(parameterModule, ++index, 0, "Handshaking", "handshaking");
                    m_parameterDictionary.Add(parameter.Name, parameter);
                }
                #endregion
            }
        }


        /// <summary>
        /// A null argument throws ArgumentException before the dictionary is touched. A name that
        /// is already present makes Dictionary.Add throw ArgumentException too. Calling this before
        /// any model exists throws NullReferenceException, because the dictionary is still null.
        /// </summary>
        public void AddParameter(Parameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentException("Parameter must not be null");
            }
            m_parameterDictionary.Add(parameter.Name, parameter);
        }


        public void UpdateSettingsFromDevice(byte[] settings)
        {
            // Every entry is cast to Parameter, so this requires the dictionary to hold only
            // parameters, as InitializeModel leaves it. The array is passed by ref, so if one call
            // assigns a new array to settings, every later parameter in the loop receives that new
            // array. An empty dictionary leaves the bytes untouched.
            foreach (ParameterComponent part in ParameterDictionary.Values)
            {
                ((Parameter)part).updateFromDevice(ref settings);
            }
        }

        #region Eventhandling

        /// <summary>
        /// MethodeNeeded for callback from Combobox
        /// </summary>
        /// <param name="paramCtrl"></param>
        void SelectParamCtrl_ItemChangedCB(SelectParamCtrl paramCtrl)
        {
            Parameter par = this.GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                // A selection that is not an EnumItem, such as null after the list has been
                // cleared, changes nothing. An EnumItem is stored as its IntValue in text form, so
                // 3 becomes "3", which UpdateParamCtrl later hands to ID2Item. That call then
                // recomputes the flags while this handler is detached.
                if (paramCtrl.EditCtrl.SelectedItem is EnumItem)
                {
                    par.TempValue = ((EnumItem)paramCtrl.EditCtrl.SelectedItem).IntValue.ToString();
                    this.IsDirty = true;
                    UpdateParamCtrl(paramCtrl);
                }
            }
        }

        /// <summary>
        /// Method for event handler
        /// </summary>
        /// <param name="sender">the button that sends the event</param>
        /// <param name="e">the event</param>
        void CheckParamCtrl_CheckChanged(object sender, EventArgs e)
        {
            // The parameter is found through the CheckBox's direct Parent. A sender that is not a
            // CheckBox, or a checkbox not placed directly in a CheckParamCtrl, leaves both the
            // model and the dirty flag unchanged.
            CheckParamCtrl paramCtrl = null;
            CheckBox cbBox = sender as CheckBox;
            Parameter par = null;
            if (cbBox != null)
            {
                paramCtrl = cbBox.Parent as CheckParamCtrl;
            }
            if (paramCtrl != null)
            {
                par = GetParameterById(paramCtrl.Id);
            }
            if (par != null)
            {
                // CheckBox.Checked is true for CheckState.Indeterminate as well, so that state is
                // stored as "1", the same as checked.
                par.TempValue = cbBox.Checked ? "1" : "0";
                this.IsDirty = true;
                UpdateParamCtrl(paramCtrl);
            }
        }

        /// <summary>
        /// callback method from NumericParamCtrl - invoked on ValueChanged event of the embedded NumericUpDown Control
        /// </summary>
        /// <param name="paramCtrl">the NumericParamCtrl sending the event</param>
        void Range_ValueChangedCB(NumericParamCtrl paramCtrl)
        {
            Parameter par = GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                // The decimal is stored with invariant formatting, so 1.5 stays "1.5" under a
                // comma culture. The status flags below compare that text with the stored
                // strings as written.
                par.TempValue = paramCtrl.EditCtrl.Value.ToString(CultureInfo.InvariantCulture);
                this.IsDirty = true;
                // The flags are refreshed here directly instead of through UpdateParamCtrl, so the
                // control's Value is not written back while the user is still changing it.
                paramCtrl.ParamStatus.DifferntFromDefault = (par.TempValue != par.DefaultValue);
                paramCtrl.ParamStatus.Modified = (par.CurrentValue != par.TempValue);
            }
        }

        /// <summary>
        /// Callback method from the TextParamCtrl
        /// </summary>
        /// <param name="paramCtrl">the TextParamCtrl sending the event</param>
        void TextParamCtrl_TextChanged(TextParamCtrl paramCtrl)
        {
            Parameter par = GetParameterById(paramCtrl.Id);
            if (par != null)
            {
                // Each text change becomes TempValue at once and sets IsDirty, which calls
                // ForceTransient again whenever a persistence manager is set. UpdateParamCtrl then
                // writes the same text back with the handler detached and refreshes the flags.
                par.TempValue = paramCtrl.EditCtrl.Text;
                this.IsDirty = true;
                UpdateParamCtrl(paramCtrl);
            }
        }

        #endregion //Eventhandling

        private void PreSave()
        {
            // The as-cast skips entries that are not a Parameter. IsDirty is left as it is, so a
            // save does not clear the dirty flag by itself.
            foreach (ParameterComponent obj in m_parameterDictionary.Values)
            {
                Parameter p = obj as Parameter;
                if (p != null)
                {
                    p.CurrentValue = p.TempValue;
                }
            }
        }

        private void PostLoad()
        {
            // This is the reverse of PreSave: TempValue takes CurrentValue, so controls that are
            // bound or updated after a load start out unmodified. Entries that are not a Parameter
            // are skipped.
            foreach (ParameterComponent obj in m_parameterDictionary.Values)
            {
                Parameter p = obj as Parameter;
                if (p != null)
                {
                    p.TempValue = p.CurrentValue;
                }
            }
        }
    }
}
