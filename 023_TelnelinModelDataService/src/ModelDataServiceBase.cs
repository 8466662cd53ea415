/*
 * Holds one parameter container, tagged with a model id, and moves configuration data between XML
 * strings, that container and WinForms parameter controls. The constructor looks up optional
 * helpers, creates the container and subscribes to its change events, which set the dirty flag or
 * are forwarded to this service's own listeners. XML given through Xml or ReadFromXML is kept in
 * m_Xml until a model exists, so InitializeModel must run LoadModel before the pending text can be
 * deserialized against the device description's data type. Divergent controls receive callbacks
 * that fill, display and store values, and compatibility controls receive change handlers that
 * write edited values straight into the parameter data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.Common.Crypt;
using Telnelin.Parameter;
using Telnelin.Parameter.Binding;
using Telnelin.UIControlLibrary;
using Telnelin.LogService;
using Telnelin.DevicePool;
using Telnelin.Help;
using Telnelin.I18N;
using Telnelin.Xml;

using log4net;

using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.IpControl;
using Ixmerix.UIControlLibrary.Utils;

namespace Telnelin.ModelDataService {

    /// <summary>  
    /// Base class implements the interface <see cref="IModelDataService">IModelDataService</see>.  
    /// </summary>  
    public class ModelDataServiceBase : IModelDataService {

        /// <summary>
        /// Events of missing configuration values
        /// </summary>
        public event MissingConfigurationValueHandler MissingConfigurationValue;
        /// <summary>
        /// Copies the event to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation; the args are passed on unchanged with
        /// this service as sender.
        /// </summary>
        protected virtual void FireMissingConfigurationValue( MissingConfigurationValueArgs args ) {
            var handler = MissingConfigurationValue;
            if( handler != null ) {
                handler( this, args );
            }
        }
        /// <summary>
        /// Forwards the container's missing-value notifications, so callers only need to subscribe
        /// to this service; the constructor wires it to the container.
        /// </summary>
        private void Container_MissingConfigurationValue( object sender, MissingConfigurationValueArgs args ) {
            FireMissingConfigurationValue( args );
        }

        /// <summary>  
        /// Gets or sets the streamed XML configuration data.  
        /// </summary>
        public string Xml {
            get {
                // Serializes again on every read, so with a model loaded reading this property can
                // also refresh the configuration time (see UpdateConfigTime).
                return WriteToXML();
            }
            set {
                // If no model is loaded yet the text is only stored, not applied, but the service
                // is still marked dirty; if ReadFromXML throws, IsDirty is not set.
                ReadFromXML( value );
                IsDirty = true;
            }
        }

        /// <summary>
        /// Returns if the model service was changed since last configuration save
        /// </summary>
        public virtual bool IsDirty {
            get {
                return m_bIsDirty;
            }
            set {
                m_bIsDirty = value;
            }
        }


        /// <inheritdoc/>
        public void ReadFromXML( string xml ) {
            // The string is stored before loading: LoadXmlData consumes it only when a model
            // exists and the text is non-empty, otherwise it stays pending until
            // InitializeModel(md, false) applies it. Example: ReadFromXML before any model is
            // loaded keeps the text, and WriteToXML then returns it unchanged.
            m_Xml = xml;
            LoadXmlData();
        }

        /// <inheritdoc/>
        public string WriteToXML() {
            // With a model, the XML is rebuilt from the current parameter values. Without one, the
            // stored text is returned, and that is string.Empty after a successful load or from
            // the start. The final empty return is reached only when m_Xml is null, for example
            // after ReadFromXML(null).
            if( m_paramContainer.HasModel() ) {
                // The model exist -> write the configuration data from the parameters to the xml
                UpdateConfigTime();
                return XmlSerialization.SerializeToString( m_paramContainer.WriteConfiguration() );
            } else if( m_Xml != null ) {
                // There is no model but xml data exist
                return m_Xml;
            }
            return string.Empty;
        }

        private void UpdateConfigTime() {
            // The config time is refreshed only when the integrity value of the active mode is
            // empty: signature mode checks ConfigurationSignature, otherwise
            // ConfigurationChecksum. Example: signature used and signature "" leads to an update;
            // a signature already set leaves the time as it is.
            if( (m_paramContainer.IsSignatureUsed() && string.IsNullOrEmpty( m_paramContainer.ConfigurationSignature )) ||
                (!m_paramContainer.IsSignatureUsed() && string.IsNullOrEmpty( m_paramContainer.ConfigurationChecksum )) ) {
                m_paramContainer.UpdateConfigTime();
            }
        }

        /// <inheritdoc/>
        public string Inactive {
            get {
                return m_Inactive;
            }
        }

        /// <inheritdoc/>
        public IDeEncoder DeEncoder {
            get {
                return m_DeEncoder;
            }
            set {
                // The coder is also handed to the container so both use the same instance;
                // divergent controls take it over only when bound in BindParamCtrlBase, so
                // controls bound earlier keep the coder they got then.
                m_DeEncoder = value;
                m_paramContainer.DeEncoder = m_DeEncoder;
            }
        }

        /// <inheritdoc/>
        public Func<string[]> ValidateDelegate { get; set; }

        /// <inheritdoc/>
        public string[] ValidateParameter() {
            // A null result means either that no delegate is set or that the delegate itself
            // returned null; an empty array comes only from the delegate.
            string[] retValue = null;
            if (ValidateDelegate != null) {
                retValue = ValidateDelegate();
            }
            return retValue;
        }

        /// <inheritdoc/>
        public IParameterContainer ParamContainer {
            get {
                return m_paramContainer;
            }
        }

        /// <inheritdoc/>
        public string DecodeBuffer( byte[] encValue ) {
            // Passes the current DeEncoder, which may be null, to the shared static decoder of the
            // text controls.
            return TextRenderCtrlBase.DecodeBuffer( encValue, DeEncoder );
        }

        /// <summary>
        /// Load the xml data
        /// </summary>
        protected void LoadXmlData() {
            try {
                // Deserializing needs m_DeviceDescription.ConfigurationDataType, which LoadModel
                // sets when a description exists. Clearing m_Xml after success means a second call
                // does nothing, and WriteToXML then serializes from the model instead of returning
                // the old text.
                if( m_paramContainer.HasModel() &&
                    !string.IsNullOrEmpty( m_Xml ) ) {
                    // There exist a model service, thus the actual xml data was set
                    // map the data to the model
                    m_paramContainer.ReadConfiguration( XmlSerialization.DeserializeFromString( m_Xml, m_DeviceDescription.ConfigurationDataType ) );
                    // Clear the stored mxl data
                    m_Xml = string.Empty;
                }
            } catch( Exception e ) {
                // On failure the pending text is logged with the exception and the original
                // exception is rethrown; m_Xml is not cleared, so the text stays pending.
                if( m_logger != null ) {
                    m_logger.Fatal( string.Format( "Exception on ReadConfiguration. Xml: {0}",
                        m_Xml != null ? m_Xml : string.Empty ), e );
                }
                throw;
            }
        }

        /// <inheritdoc/>
        public void InitializeModel( IManagedDevice2 md, bool initDefault ) {
            // The model is loaded first so that the container is bound to the description before
            // defaults or XML values are written into it.
            LoadModel( md );
            if( initDefault ) {
                // Initialize the configuration values with their default values
                if( m_paramContainer.HasModel() ) {
                    // Defaults replace any values, and the pending m_Xml is not applied on this
                    // path but stays stored; without a model nothing is initialized and IsDirty is
                    // left unchanged.
                    m_paramContainer.InitializeDefaultValues();
                    IsDirty = true;
                }
            } else {
                // Set actual xml states to the model
                LoadXmlData();
            }
        }

        /// <summary>
        /// Loads the model defined in the device description
        /// </summary>
        /// <param name="md">The managed device which contains the device descriptions</param>
        protected virtual void LoadModel( IManagedDevice2 md ) {
            try {
                if( md != null ) {
                    // The description is looked up by the container's Tag, the model id given to
                    // the constructor. When it exists the container is bound to it; otherwise the
                    // configuration-changed signal is still fired and the old description and
                    // binding are dropped. A null md changes nothing, so an earlier description
                    // and binding stay in place.
                    if( md.HasDescription( m_paramContainer.Tag.ToString() ) ) {
                        // Load the configuration model
                        m_DeviceDescription = md.CreateDescription( m_paramContainer.Tag.ToString() );
                        // Bind the model data to the states
                        ParameterContainerBinding.BindDevice( m_paramContainer, m_DeviceDescription );
                    } else {
                        // Fire the signal even if there is no description available
                        m_paramContainer.FireConfigurationChanged();

                        // Clear the actual device description
                        m_DeviceDescription = null;
                        // Clear the binding between the model data
                        ParameterContainerBinding.UnbindDevice( m_paramContainer );
                    }
                }
            } catch( Exception e ) {
                // Logged as fatal when a logger exists, then rethrown so InitializeModel does not
                // go on with a half-loaded model.
                if( m_logger != null ) {
                    m_logger.Fatal( "Exception on LoadModel", e );
                }
                throw;
            }
        }

        /// <summary>
        /// Called if the parameter container's configuration was changed.
        /// </summary>
        /// <param name="paramContainer">The data model.</param>
        protected virtual void Container_ConfigurationChanged( object paramContainer ) {
        }

        /// <summary>
        /// Called if the parameter container was changed.
        /// </summary>
        /// <param name="sender">The parameter container.</param>
        /// <param name="e">changed args.</param>
        protected virtual void Container_ChecksumChanged( object sender, ChecksumChangedArgs e ) {
            // Any checksum change marks the service dirty; the base ConfigurationChanged handler
            // is empty and does not.
            IsDirty = true;
        }

        /// <summary>
        /// Called if the parameter container's configuration was changed.
        /// <para/>
        /// This provides a string parameter representation.
        /// </summary>
        /// <param name="param">The data parameter.</param>
        protected virtual void Container_ParamValueChanged( IParameter param ) {
            // Every value change reported by the container marks the service dirty, whatever the
            // parameter.
            IsDirty = true;
        }

        /// <inheritdoc/>
        public IParameter GetParameterById( string id ) {
            try {
                // Null or empty ids return null without asking the container. Exceptions from the
                // lookup are logged as warnings and swallowed, so callers see null for an empty
                // id, a failed lookup or a parameter the container does not know.
                if( string.IsNullOrEmpty( id ) ) {
                    return null;
                } else {
                    return m_paramContainer.GetParameter( id );
                }
            } catch( Exception e ) {
                if( m_logger != null ) {
                    m_logger.Warn( string.Format( "Could not get Parameter for Id: '{0}'", id ), e );
                }
            }
            return null;
        }

        /// <inheritdoc/>
        public T GetValueById<T>( string id ) where T : Data {
            // Returns default(T), null for these data types, when the parameter is missing or
            // inactive, or when its data exposes no T through the lookup.
            T retValue = default( T );
            var param = GetParameterById( id );
            if( param != null && param.Active ) {
                retValue = param.Data.GetLookup().LookFor<T>();
            }
            return retValue;
        }

        /// <inheritdoc/>
        public IParameterSet GetParameterSetById( string id ) {
            try {
                // Same contract as GetParameterById, except that exceptions are swallowed without
                // being logged.
                if( string.IsNullOrEmpty( id ) ) {
                    return null;
                }
                return m_paramContainer.GetParameterSet( id );
            } catch( Exception ) { }
            return null;
        }

        /// <inheritdoc/>
        public string CreateRawPath( string rawParentPath, string rawSegment, long instance ) {
            try {
                // Any exception while building the path becomes an empty string, so callers must
                // treat "" as failure.
                return PathTool.CreateRawPath( m_paramContainer, rawParentPath, rawSegment, instance );
            } catch( Exception ) {
                return string.Empty;
            }
        }

        /// <inheritdoc/>
        public IParameter BindParamCtrl( DivSelectParamCtrl paramCtrl ) {
            // A select control gets four callbacks: activation fills the combo box, refresh sets
            // its selection, and prepare/store handle the encoded display value; the shared
            // binding is then done in BindParamCtrlBase.
            paramCtrl.ActivateChangeCtrlCB = ActivateSelectCtrlCB;
            paramCtrl.RefreshValueCB = EditCtrlSetValue;
            paramCtrl.PrepareDivDisplayCB = PrepareDivDisplay;
            paramCtrl.StoreDivValueCB = StoreDivSelectValue;
            // Explicit cast to the Telnelin DivParamCtrlBase picks the private overload; without it the
            // call could bind to the ParamCtrlBase compatibility overload.
            return BindParamCtrlBase(paramCtrl);
        }
        /// <inheritdoc/>
        public IParameter BindParamCtrl( DivNumericParamCtrl paramCtrl ) {
            // The numeric control gets activation, prepare and store callbacks but no refresh
            // callback; EditCtrlSetValue for numeric controls is public instead.
            paramCtrl.ActivateChangeCtrlCB = ActivateNumericCtrlCB;
            paramCtrl.PrepareDivDisplayCB = PrepareDivDisplay;
            paramCtrl.StoreDivValueCB = StoreDivValue;
            return BindParamCtrlBase( paramCtrl );
        }

        /// <summary>
        /// Shared binding for both divergent control kinds: the display callback, the value-changed
        /// handler and the coder are set first, so they are in place even when the parameter is not
        /// found and null is returned.
        /// </summary>
        private IParameter BindParamCtrlBase( DivParamCtrlBase paramCtrl ) {
            paramCtrl.ActivateDisplayCtrlCB = ActivateDisplayCtrlCB;
            paramCtrl.EditCtrlValueChanged += EditCtrl_ValueChanged;
            paramCtrl.DeEncoder = DeEncoder;

            var param = GetParameterById( paramCtrl.Id );
            if( param != null ) {
                paramCtrl.ParamNameCtrl.Text = param.Name;
                // The encoded name is cloned, so later changes to the control's copy do not touch
                // the parameter's array.
                paramCtrl.ParamNameCtrl.EncText = (byte[])param.EncodedName.Clone();
                // Help is bound only when a help service was found in the lookup and the control
                // asks for it.
                if( (m_HelpSupport != null) && paramCtrl.BindHelpToControl ) {
                    // Ctrl shall provide help
                    m_HelpSupport.BindHelpToControl( paramCtrl, param.HelpID, param.QuickHelpID );
                }
                // Only range parameters carry a unit; for other classes the unit label keeps its
                // text.
                var rangeClass = param.ParameterClass.GetLookup().LookFor<RangeParameterClass>();
                if( rangeClass != null ) {
                    paramCtrl.Unit.Text = rangeClass.Unit;
                }
            }
            return param;
        }

        #region Div

        /// <summary>
        /// Set the divergent parameter control enabled or disabled according to its parameter value.
        /// </summary>
        /// <param name="paramCtrl">The parameter control.</param>
        public void SetParamCtrlEnabled( DivParamCtrlBase paramCtrl ) {
            // The control is enabled only for a parameter that exists and is active; a missing id
            // leaves it disabled.
            bool enabled = false;
            var param = GetParameterById( paramCtrl.Id );
            if( param != null ) {
                enabled = param.Active;
            }
            paramCtrl.Enabled = enabled;
            // The display control is created before the branch, because the disabled branch below
            // writes to it.
            if( paramCtrl.DisplayCtrl == null ) {
                paramCtrl.ActivateDisplayCtrl();
            }
            if( enabled ) {
                // Maybe initialized as default tab
                if( paramCtrl.DisplayCtrl != null ) {
                    // The change control is activated in its initial mode only when the display
                    // control exists.
                    paramCtrl.ActivateChangeCtrl( DivParamCtrlBase.eActivation.Initial );
                }
            } else {
                // Not relevant for actual extension
                paramCtrl.DisplayCtrl.Text = string.Empty;
                // A disabled control loses both its plain and its encoded display text and no
                // longer requires confirmation.
                paramCtrl.DisplayCtrl.EncText = null;
                paramCtrl.ConfirmRequired = false;
            }
        }

        /// <inheritdoc/>
        public void EditCtrlSetValue( DivSelectParamCtrl paramCtrl ) {
            // A null control is ignored; the parameter is looked up by the control's Id and the
            // overload below deals with a null parameter.
            if( paramCtrl == null ) {
                return;
            }
            var param = GetParameterById( paramCtrl.Id );
            EditCtrlSetValue( paramCtrl, param );
        }

        /// <inheritdoc/>
        public void EditCtrlSetValue( DivSelectParamCtrl paramCtrl, IParameter param ) {
            if( (paramCtrl == null) || (param == null) ) {
                return;
            }
            var paramSelect = paramCtrl.EditCtrl;
            if( paramSelect == null ) {
                return;
            }
            var pCls = param.ParameterClass;
            // The parameter's data is mapped to its enumeration item, and a new combo item is
            // built from the item's string value and name to select it.
            var item = pCls.GetLookup().LookFor<EnumParameterClass>().Data2Item( param.Data );
            paramSelect.SelectedItem = new ComboBoxItem<string>( item.StringValue, item.Name );
        }

        /// <inheritdoc/>
        public void EditCtrlSetValue( DivNumericParamCtrl paramCtrl, IParameter param ) {
            if( (paramCtrl == null) || (param == null) ) {
                return;
            }
            var paramRange = paramCtrl.EditCtrl;
            if( paramRange == null ) {
                return;
            }
            // The LongData value goes straight into the NumericUpDown; unlike
            // ActivateNumericCtrlCB, no exception from a value outside Minimum..Maximum is caught
            // here, so it reaches the caller.
            paramRange.Value = param.Data.GetLookup().LookFor<LongData>().Value;
        }

        private void ActivateSelectCtrlCB( DivSelectParamCtrl paramCtrl, ComboBox editCtrl ) {
            // The list is cleared first, so activating again does not add the items twice, and a
            // missing or inactive parameter leaves the box empty.
            editCtrl.Items.Clear();
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                var pCls = param.ParameterClass;
                ComboBoxItem<string> item = null;
                var inspectOk = true;
                var lookup = pCls.GetLookup().LookFor<EnumParameterClass>();
                // Items are added in ascending enumeration order. An InspectItemCB gets the item
                // key and the current string value, and returning false leaves that item out,
                // while the selection below is still set to the current data item.
                foreach( var dataIt in lookup.EnumerationAscending ) {
                    inspectOk = true;
                    if( paramCtrl.InspectItemCB != null ) {
                        inspectOk = paramCtrl.InspectItemCB( dataIt.Key, param.Data.StringValue );
                    }
                    if( inspectOk ) {
                        item = new ComboBoxItem<string>( dataIt.Value.StringValue, dataIt.Value.Name );
                        // The item order is copied so the combo item keeps the enumeration's sort
                        // order.
                        item.Order = dataIt.Value.Order;
                        editCtrl.Items.Add( item );
                    }
                }
                var dataItem = lookup.Data2Item( param.Data );
                editCtrl.SelectedItem = new ComboBoxItem<string>( dataItem.StringValue, dataItem.Name );
            }
        }

        private void ActivateNumericCtrlCB( DivNumericParamCtrl paramCtrl, NumericUpDown editCtrl ) {
            // Reset to 0 first, so a missing or inactive parameter leaves the control at 0 and not
            // at a value shown earlier.
            editCtrl.Value = 0; // Maybe modified, eg. Cleared due to an other device type selection
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                var pCls = param.ParameterClass;
                var range = pCls.GetLookup().LookFor<RangeParameterClass>();
                // Limits and step come from the range class and are converted to decimal for the
                // NumericUpDown.
                editCtrl.Minimum = Convert.ToDecimal( range.Min );
                editCtrl.Maximum = Convert.ToDecimal( range.Max );
                editCtrl.Increment = Convert.ToDecimal( range.Step );

                // Each range accelerator becomes a NumericUpDownAcceleration from its seconds and
                // increment.
                if( range.RangeAccelerator != null ) {
                    var types = range.RangeAccelerator.Select( acc => {
                        return new NumericUpDownAcceleration( acc.Sec, acc.Inc );
                    } );
                    editCtrl.Accelerations.AddRange( types.ToArray() );
                }

                long value = param.Data.GetLookup().LookFor<LongData>().Value;
                // NumericUpDown rejects a value outside Minimum..Maximum with
                // ArgumentOutOfRangeException, and the catch block handles a stored value that
                // lies outside the current range.
                try {
                    editCtrl.Value = value;
                } catch( ArgumentOutOfRangeException ) {
                    // Store the previous value and the actual used range limits
                    // Store the invalid modified value
                    paramCtrl.InvalidValueAndValidRanges = new InvalidValueAndValidRangesStorage( Convert.ToDecimal( value ), editCtrl.Minimum, editCtrl.Maximum );
                    // Set invalid modified state
                    paramCtrl.ParamStatus.InvalidModified = true;
                    // Set the invalid modified value to display
                    paramCtrl.ParamStatus.SetInvalidModified( value.ToString(), m_cultureSwitcher.Language );
                    // Normalize the range values to fill the actual invalid value
                    if( value > editCtrl.Maximum ) {
                        // The invalid value and the original limits are stored before the range is
                        // widened on the side that was crossed. Example: range 0..100 and stored
                        // value 150 give storage (150, 0, 100), Maximum becomes 150 and the
                        // control shows 150 as invalid-modified.
                        editCtrl.Maximum = Convert.ToDecimal( value );
                    } else if( value < editCtrl.Minimum ) {
                        editCtrl.Minimum = Convert.ToDecimal( value );
                    }
                    // Now inside the widened range, so this second assignment succeeds.
                    editCtrl.Value = value;
                }
            }
        }

        /// <summary>
        /// Every change in a divergent edit control recalculates the parameter's checksum from the
        /// new string value.
        /// </summary>
        private void EditCtrl_ValueChanged( DivParamCtrlBase sender, DivValueChangedEventArgs e ) {
            var param = GetParameterById( e.Id );
            param.Data.CalculateChecksum( e.StringValue );
        }

        /// <summary>
        /// Both PrepareDivDisplay overloads verify the checksum and compute the encoded value; this
        /// one also returns that encoded value through md5Key and gives back its translation by
        /// SafeParameter.
        /// </summary>
        private byte[] PrepareDivDisplay( string id, string stringValue, out byte[] md5Key ) {
            byte[] retValue;
            IParameter param;
            md5Key = PrepareDivDisplayBase( id, stringValue, out param );
            retValue = SafeParameter.TranslateValue( param, md5Key );
            return retValue;
        }
        private byte[] PrepareDivDisplay( string id, string stringValue ) {
            IParameter param;
            return PrepareDivDisplayBase( id, stringValue, out param );
        }
        /// <summary>
        /// The checksum is verified against the string value before the encoded value is computed
        /// from it.
        /// </summary>
        private byte[] PrepareDivDisplayBase( string id, string stringValue, out IParameter param ) {
            param = GetParameterById( id );
            param.Data.VerifyChecksum( stringValue );
            return param.Data.ComputeEncodedValue( stringValue );
        }

        /// <summary>
        /// The select control passes the display name; it is mapped back to the enumeration item's
        /// string value before storing, together with the given key bytes.
        /// </summary>
        private byte[] StoreDivSelectValue( string id, string text, byte[] md5Key, out string paramName ) {
            var param = GetParameterById( id );
            var enumCls = param.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
            var item = enumCls.NameToItem( text );
            return StoreDivValueBase( param, item.StringValue, md5Key, out paramName );
        }
        private byte[] StoreDivValue( string id, string stringValue, byte[] encValue, out string paramName ) {
            return StoreDivValueBase( GetParameterById( id ), stringValue, encValue, out paramName );
        }
        /// <summary>
        /// Stores the string and the encoded value together, returns the parameter's name through
        /// paramName and gives back its encoded name.
        /// </summary>
        private byte[] StoreDivValueBase( IParameter param, string stringValue, byte[] encValue, out string paramName ) {
            paramName = param.Name;
            param.Data.StoreValue( stringValue, encValue );
            return param.EncodedName;
        }

        /// <summary>
        /// Fills plain and encoded name and value for an active parameter; for a missing or
        /// inactive one the control keeps its previous content.
        /// </summary>
        private void ActivateDisplayCtrlCB( DivParamCtrlBase paramCtrl, GdiPTextField displayCtrl ) {
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                paramCtrl.ParamNameCtrl.Text = param.Name;
                displayCtrl.EncText = param.Data.EncodedValue;
                paramCtrl.ParamNameCtrl.EncText = param.EncodedName;
                displayCtrl.Text = param.Data.ToString();
            }
        }
        #endregion Div

        #region Compatibility methods

        /// <inheritdoc/>
        public void SetParamCtrlEnabled( ParamCtrlBase paramCtrl ) {
            // Compatibility controls show the data's string value when active. When inactive the
            // text is cleared and ValueChanged reset, so TextChangedCB, which acts only when that
            // flag is set, does not write the empty text back.
            bool enabled = false;
            var param = GetParameterById( paramCtrl.Id );
            if( param != null ) {
                enabled = param.Active;
            }
            if( enabled ) {
                paramCtrl.EditCtrlBase.Text = param.Data.StringValue;
            } else {
                // Not relevant for actual extension
                paramCtrl.EditCtrlBase.Text = string.Empty;
                paramCtrl.ValueChanged = false;
            }
            // The enabled state is set last, after the text matches it.
            paramCtrl.ParamCtrlEnabled = enabled;
        }

        /// <inheritdoc/>
        public IParameter BindParamCtrlBase( ParamCtrlBase paramCtrl ) {
            // Binds only the name and help; unlike the divergent binding there is no encoded name,
            // unit or callback here, and the typed overloads call it first.
            var param = GetParameterById( paramCtrl.Id );
            if( param != null ) {
                paramCtrl.ParamNameCtrl.Text = param.Name;
                if( (m_HelpSupport != null) && paramCtrl.BindHelpToControl ) {
                    // Ctrl shall provide help
                    m_HelpSupport.BindHelpToControl( paramCtrl, param.HelpID, param.QuickHelpID );
                }
            }
            return param;
        }

        /// <inheritdoc/>
        public void BindParamCtrl( NumericParamCtrl paramCtrl ) {
            // Base bind
            var param = BindParamCtrlBase( paramCtrl );
            if( param != null ) {
                // The range limits, unit and accelerations are applied even for an inactive
                // parameter; only the value needs an active one.
                var range = param.ParameterClass.GetLookup().LookFor<RangeParameterClass>();
                if( range != null ) {
                    paramCtrl.Unit.Text = range.Unit;
                    paramCtrl.EditCtrl.Minimum = Convert.ToDecimal( range.Min );
                    paramCtrl.EditCtrl.Maximum = Convert.ToDecimal( range.Max );
                    paramCtrl.EditCtrl.Increment = Convert.ToDecimal( range.Step );
                    if( range.RangeAccelerator != null ) {
                        var types = range.RangeAccelerator.Select( acc => {
                            return new NumericUpDownAcceleration( acc.Sec, acc.Inc );
                        } );
                        paramCtrl.EditCtrl.Accelerations.AddRange( types.ToArray() );
                    }
                }
                if( param.Active ) { // Set the values if the parameter exist
                    paramCtrl.EditCtrl.Value = param.Data.GetLookup().LookFor<LongData>().Value;
                }
            }
            // The change handler is added even when no parameter was found; it checks for the
            // parameter again on each change.
            paramCtrl.ValueChangedCB += Range_ValueChangedCB;
        }

        private void Range_ValueChangedCB( NumericParamCtrl paramCtrl ) {
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                // The decimal is written as a string and the value is then read back from
                // LongData, so the control shows the value as the data stored it.
                param.Data.StringValue = paramCtrl.EditCtrl.Value.ToString();
                var lData = param.Data.GetLookup().LookFor<LongData>();
                if( lData != null ) {
                    paramCtrl.EditCtrl.Value = lData.Value;
                }
            }
        }

        /// <inheritdoc/>
        public void EditCtrlSetValue( NumericParamCtrl paramCtrl ) {
            // A missing or inactive parameter leaves the control's value as it is.
            var param = GetParameterById( paramCtrl.Id );
            if( (param == null) || !param.Active ) {
                return;
            }
            var lData = param.Data.GetLookup().LookFor<LongData>();
            if( lData != null ) {
                paramCtrl.EditCtrl.Value = lData.Value;
            }
        }

        /// <inheritdoc/>
        public void EditCtrlSetValue( TextParamCtrl paramCtrl ) {
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                // The text comes from the data's ToString, the same form BindParamCtrl uses.
                paramCtrl.EditCtrl.Text = param.Data.ToString();
            }
        }

        /// <inheritdoc/>
        public void EditCtrlSetValue( IpParamCtrl paramCtrl ) {
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                try {
                    paramCtrl.EditCtrl.IpAddress = IPAddress.Parse( param.Data.ToString() );
                } catch( Exception ) {
                    paramCtrl.EditCtrl.IpAddress = IPAddress.Any;
                }
            }
        }

        /// <inheritdoc/>
        public void BindParamCtrl( TextParamCtrl paramCtrl ) {
            // Base bind
            var param = BindParamCtrlBase( paramCtrl );
            // The byte limit is taken from the data parameter class when there is one; otherwise
            // MaxByteCnt is left unchanged.
            if( (param != null) && param.Active ) {
                var data = param.ParameterClass.GetLookup().LookFor<DataParameterClass>();
                if( data != null ) {
                    paramCtrl.MaxByteCnt = data.MaxSize;
                }
                paramCtrl.EditCtrl.Text = param.Data.ToString();
            }
            // The handler is added even for a missing or inactive parameter, which TextChangedCB
            // then clears.
            paramCtrl.TextChangedCB += TextChangedCB;
        }

        private void TextChangedCB( TextParamCtrl paramCtrl ) {
            // Acts only on user changes. An assignment the data rejects is swallowed, and the text
            // is reset to the stored value, so invalid input reverts. Example: if the data throws
            // on "abc", the old value is shown again. A missing or inactive parameter clears the
            // text, and the flag is reset afterwards.
            if( paramCtrl.ValueChanged ) {
                var param = GetParameterById( paramCtrl.Id );
                if( (param != null) && param.Active ) {
                    try {
                        param.Data.StringValue = paramCtrl.EditCtrl.Text;
                    } catch( Exception ) { }
                    paramCtrl.EditCtrl.Text = param.Data.StringValue;
                } else {
                    paramCtrl.EditCtrl.Text = string.Empty;
                }
                paramCtrl.ValueChanged = false;
            }
        }

        /// <inheritdoc/>
        public IParameter BindParamCtrlWithoutWriteIfSelectedItemChanged( SelectParamCtrl paramCtrl ) {
            // Base bind
            var param = BindParamCtrlBase( paramCtrl );
            // Fills the list and selection like BindParamCtrl, but adds no SelectedItemChangedCB,
            // so choosing an item never writes into the parameter.
            if( (param != null) && param.Active ) {
                var eCls = param.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                var editCtrl = paramCtrl.EditCtrl;
                // Without an edit control the parameter is returned at once, without filling.
                if( editCtrl == null ) {
                    return param;
                }
                editCtrl.Items.Clear();
                // The enumeration items themselves are added, not wrapped as in the divergent
                // select; SelectedItemChangedCB depends on this when it casts SelectedItem to
                // EnumItem.
                foreach( var enumIt in eCls.EnumerationAscending ) {
                    editCtrl.Items.Add( enumIt.Value );
                }
                editCtrl.SelectedItem = eCls.Data2Item( param.Data );
            }
            return param;
        }

        /// <inheritdoc/>
        public IParameter BindParamCtrl( SelectParamCtrl paramCtrl ) {
            // Base bind
            var param = BindParamCtrlBase( paramCtrl );
            if( (param != null) && param.Active ) {
                var eCls = param.ParameterClass.GetLookup().LookFor<EnumParameterClass>();
                var editCtrl = paramCtrl.EditCtrl;
                if( editCtrl == null ) {
                    // This early return also skips the subscription below, so a control without an
                    // edit control gets no change handler.
                    return param;
                }
                editCtrl.Items.Clear();
                foreach( var enumIt in eCls.EnumerationAscending ) {
                    editCtrl.Items.Add( enumIt.Value );
                }
                editCtrl.SelectedItem = eCls.Data2Item( param.Data );
            }
            paramCtrl.SelectedItemChangedCB += SelectedItemChangedCB;
            return param;
        }

        private void SelectedItemChangedCB( SelectParamCtrl paramCtrl ) {
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                var editCtrl = paramCtrl.EditCtrl;
                if( editCtrl == null ) {
                    return;
                }
                // The cast relies on the list holding EnumItem objects, as BindParamCtrl adds
                // them.
                var item = (EnumItem)editCtrl.SelectedItem;
                param.Data.StringValue = item.StringValue;
            }
        }

        /// <inheritdoc/>
        public void BindParamCtrl( IpParamCtrl paramCtrl ) {
            // Base bind
            var param = BindParamCtrlBase( paramCtrl );
            if( (param != null) && param.Active ) {
                try {
                    // If the stored text cannot be parsed, the control shows IPAddress.Any.
                    paramCtrl.EditCtrl.IpAddress = IPAddress.Parse( param.Data.ToString() );
                } catch( Exception ) {
                    paramCtrl.EditCtrl.IpAddress = IPAddress.Any;
                }
            }
            // The handler is added even when no active parameter was found; it checks again on
            // each change.
            paramCtrl.IpTextChangedCB += IpTextChangedCB;
        }

        private void IpTextChangedCB( IpParamCtrl paramCtrl ) {
            var param = GetParameterById( paramCtrl.Id );
            if( (param != null) && param.Active ) {
                try {
                    // If writing the address fails, both the data and the control are set to
                    // IPAddress.Any so they stay in step.
                    param.Data.StringValue = paramCtrl.EditCtrl.IpAddress.ToString();
                } catch( Exception ) {
                    param.Data.StringValue = IPAddress.Any.ToString();
                    paramCtrl.EditCtrl.IpAddress = IPAddress.Any;
                }
            }
        }
        #endregion Compatibility methods

        #region Members

        /// <summary>
        /// Utility lookup given to the constructor, may be null; help support, culture switcher and
        /// log service are fetched from it.
        /// </summary>
        protected readonly Lookup m_lookup;
        /// <summary>
        /// Shared container to retrieve this <see cref="ModelDataServiceBase"/> instance
        /// within the container context.
        /// </summary>
        protected readonly ParameterContainer m_paramContainer;
        /// <summary>
        /// Switcher to get the actual culture. Maybe <c>null</c>.
        /// <para/>
        /// Provides the actual used culture in the environment. This can be used to get i18n'ed formatted strings.
        /// </summary>
        protected readonly CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Shared strings coder instance. Maybe <c>null</c>.
        /// </summary>
        protected IDeEncoder m_DeEncoder;
        /// <summary>
        /// Support to get help pages. Maybe <c>null</c>.
        /// </summary>
        protected IHelpSupport m_HelpSupport;
        /// <summary>
        /// A logger instance. Maybe <c>null</c>.
        /// </summary>
        protected ILog m_logger;
        /// <summary>
        /// Actually used device description.
        /// </summary>
        protected IDescription m_DeviceDescription;
        /// <summary>
        /// Flag is set, is model was changed since last write.
        /// </summary>
        protected bool m_bIsDirty = false;
        /// <summary>
        /// String to indicate inactive states
        /// </summary>
        protected readonly string m_Inactive = "inactive";
        /// <summary>
        /// Stored XML (configuration) data from configuration files as string.
        /// </summary>
        protected string m_Xml = string.Empty;
        #endregion Members

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelDataServiceBase"/> class.  
        /// </summary>
        /// <param name="modelId">The ID of the model which is bound.</param>
        /// <param name="lookup">The container of utilities.</param>
        public ModelDataServiceBase( string modelId, Lookup lookup ) {
            // Without a lookup, help support, culture switcher and logger all stay null, and the
            // logging code checks the logger for null before use.
            m_lookup = lookup;
            if( m_lookup != null ) {
                m_HelpSupport = m_lookup.LookFor<IHelpSupport>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                var ls = m_lookup.LookFor<ILogService>();
                if( ls != null ) {
                    // The logger name joins the runtime type name and the model id, so a subclass
                    // gets its own name. Example: type "ModelDataServiceBase" and model id "m1"
                    // give "ModelDataServiceBase.m1".
                    m_logger = ls.GetLogger( GetType().Name + "." + modelId );
                }
            }
            // Create the parameter container
            m_paramContainer = new ParameterContainer();
            // and set the model implementation
            m_paramContainer.Tag = modelId;
            // Suscribe at changed signals
            m_paramContainer.ChecksumChanged += Container_ChecksumChanged;
            // The handlers are virtual methods, so subclass overrides receive the container's
            // events without subscribing again.
            m_paramContainer.ParameterValueChanged += Container_ParamValueChanged;
            m_paramContainer.ConfigurationChanged += Container_ConfigurationChanged;
            m_paramContainer.MissingConfigurationValue += Container_MissingConfigurationValue;
        }
    }
}
