/*
 * Holds a layout-driven parameter model and its configuration values, and rebuilds both when the
 * layout, the loaded data or a decision parameter changes. InitializeModel clears parameters and
 * configuration and decides secured mode from the layout's checksum providers. It then walks the
 * set tree from the boot parameter set through EnumerateSet and EnumerateParameter, and refreshes
 * the instance-only lookup tables. The processing mode used for the walk decides where each value
 * comes from: schema defaults, the context's external configuration or the existing working
 * values. Writes go through InternalSetValue, which validates, stores, marks the data dirty,
 * rebuilds the structure for decision parameters and raises events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telnelin.Common.Collection;
using Telnelin.Parameter.Condition;
using Telnelin.Parameter.Resolver;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;
using Telnelin.Xml.Resources;
using System.Globalization;
using System.Threading;
using IDeEncoder = Telnelin.Common.Crypt.IDeEncoder;

namespace Telnelin.Parameter
{
	public class ParameterContainer : IParameterContainer, ISafetyParameterAccess, IConfigurationContextAccess, IResourceAccess, IConditionedParameterValue
	{
		public event ConfigurationChanged ConfigurationChanged;
		public event StructureChanged StructureChanged;
		public event ParameterValueChanged ParameterValueChanged;
		public event ConfigurationSignatureChanged ConfigurationSignatureChanged;
		public event ConfigTimeChanged ConfigTimeChanged;
		public event ChecksumChanged ChecksumChanged;
        public event MissingConfigurationValueHandler MissingConfigurationValue;

		/// <summary>
		/// Called by CalculateChecksum after a secured-mode checksum has been recomputed.
		/// </summary>
		public void FireChecksumChanged(IParameter parameter, Data data)
		{
			if (ChecksumChanged != null)
				ChecksumChanged(this, new ChecksumChangedArgs(parameter, data));
		}

		public void FireConfigTimeChanged()
		{
			if (ConfigTimeChanged != null)
				ConfigTimeChanged(this);
		}

		public void FireConfigurationSignatureChanged()
		{
			if (ConfigurationSignatureChanged != null)
				ConfigurationSignatureChanged(this);
		}

		#region Properties...

		public IDeEncoder DeEncoder { get; set; }

		/// <summary>
		/// Without a valid configuration context, reads return an empty string and writes are
		/// dropped without raising ConfigurationSignatureChanged.
		/// </summary>
		public string ConfigurationSignature
		{
			get
			{
				if (!m_Configuration.IsConfigurationContextValid())
					return string.Empty;

				return m_Configuration.ConfigurationContext.ConfigurationSignature;
			}
			set
			{
				if (m_Configuration.IsConfigurationContextValid())
				{
					m_Configuration.ConfigurationContext.ConfigurationSignature = value;
					FireConfigurationSignatureChanged();
				}
			}
		}

		/// <summary>
		/// Unlike the neighbouring properties, this throws instead of returning a default when
		/// there is no valid context.
		/// </summary>
		public bool IsSignatureUsed()
		{
			if (m_Configuration.IsConfigurationContextValid())
				return m_Configuration.ConfigurationContext.IsSignatureUsed();
			throw new Exception("Configuration context invalid.");
		}

		public string ConfigurationChecksum
		{
			get
			{
				if (!m_Configuration.IsConfigurationContextValid())
					return string.Empty;

				return m_Configuration.ConfigurationContext.ConfigurationChecksum;
			}
		}

		public string ConfigTimeDisplay
		{
			get
			{
				if (!m_Configuration.IsConfigurationContextValid())
					return string.Empty;

				return m_Configuration.ConfigurationContext.ConfigTimeDisplay;
			}
		}

		public DateTime ConfigTime
		{
			get
			{
				// Zero ticks, i.e. DateTime.MinValue, is returned when there is no valid context.
				if (!m_Configuration.IsConfigurationContextValid())
					return new DateTime(0);

				return m_Configuration.ConfigurationContext.ConfigTime;
			}
			// Stores the time and its display string together so the two stay in step; without a
			// context neither is stored.
			private set
			{
				if (m_Configuration.IsConfigurationContextValid())
				{
					m_Configuration.ConfigurationContext.ConfigTime = value;
					m_Configuration.ConfigurationContext.ConfigTimeDisplay = GetConfigTimeDisplay(value);
				}
			}
		}

		private string GetConfigTimeDisplay(DateTime dateTime)
		{
			// Converts to local time but formats with the invariant culture, so the text does not
			// depend on the current Language.
			return dateTime.ToLocalTime().ToString(CultureInfo.InvariantCulture);
		}

		public void UpdateConfigTime()
		{
			// The stored value is UTC; only the display string is local.
			ConfigTime = DateTime.UtcNow;
			FireConfigTimeChanged();
		}

		/// <summary>
		/// Raises the per-parameter event and then the container event for every entry in
		/// m_Parameter, whether active or not.
		/// </summary>
		public void FireAllParametersChanged()
		{
			foreach (Parameter item in m_Parameter.Values)
			{
				item.FireParamterValueChanged();
				FireParameterValueChanged(item);
			}
		}

		#endregion

		#region IParameterContainer Members

		public event LanguageChanged LanguageChanged;

		public void FireStructureChanged()
		{
			if (StructureChanged != null)
				StructureChanged(this);
		}

		private void FireParameterValueChanged(IParameter parameter)
		{
			if (ParameterValueChanged != null)
				ParameterValueChanged(parameter);
		}

		#endregion

        #region Members...

		/// <summary>
		/// Child sets keyed by their ID string; the root set lives only in m_RootParameterSet and
		/// is never added here.
		/// </summary>
		private Dictionary<string, ParameterSet> m_ParameterSet = new Dictionary<string, ParameterSet>();
		/// <summary>
		/// ResetOnChangedValue leaves this dictionary intact, so a Working rebuild reuses existing
		/// Parameter objects; only ResetOnChangedLayout clears it.
		/// </summary>
		private Dictionary<string, Parameter> m_Parameter = new Dictionary<string, Parameter>();
		/// <summary>
		/// The two AltId dictionaries map PathTool.ToInstanceOnlyPath of each ID to the same
		/// objects; UpdatePathLookup rebuilds them after every walk.
		/// </summary>
		private Dictionary<String, Parameter> m_AltIdParameter = new Dictionary<string, Parameter>();
		private Dictionary<String, ParameterSet> m_AltIdParameterSet = new Dictionary<String, ParameterSet>();

		private Configuration m_Configuration = new Configuration();

		private CultureInfo m_Language;
		private XmlParameterLayout m_XmlParameterLayout;
		/// <summary>
		/// Holds a real mode only while UpdateParameter runs and is Unknown otherwise;
		/// EnumerateParameter throws for Unknown.
		/// </summary>
		private ValueProcessingMode m_ProcessingMode;
		private ParameterSet m_RootParameterSet;

        #endregion

		#region Constructors...

		public ParameterContainer()
		{
			// Starts from the calling thread's UI culture; Language can replace it later.
			m_Language = Thread.CurrentThread.CurrentUICulture;
		}

		public ParameterContainer(object tag)
			: this()
		{
			Tag = tag;
		}

		#endregion

		#region IParameterContainer Members...

		public XmlParameterLayout XmlParameterLayout
		{
			get { return m_XmlParameterLayout; }
			// Assigning a layout discards parameters, sets, configuration items and both flags,
			// and GetRootParameterSet returns null until InitializeDefaultValues or
			// ReadConfiguration rebuilds the model.
			set
			{
				m_XmlParameterLayout = value;

				if (m_Configuration.IsConfigurationContextValid())
					m_Configuration.ConfigurationContext.XmlParameterLayout = m_XmlParameterLayout;

				ResetOnChangedLayout();
				ResetOnChangedValue();
				m_HasDefaultValues = false;
				ResetWritePendingFlag();
			}
		}

		/// <summary>
		/// Drops only the set tree; parameters and configuration items are kept for reuse.
		/// </summary>
		private void ResetOnChangedValue()
		{
			m_ParameterSet.Clear();
			m_RootParameterSet = null;
		}

		/// <summary>
		/// Drops the configuration items and the parameter objects.
		/// </summary>
		private void ResetOnChangedLayout()
		{
			m_Configuration.Clear();
			m_Parameter.Clear();
		}

		private void FireLanguageChanged(CultureInfo cultureInfo)
		{
			if (LanguageChanged != null)
				LanguageChanged(cultureInfo);
		}

		public void FireConfigurationChanged()
		{
			if (ConfigurationChanged != null)
				ConfigurationChanged(this);
		}

		public bool IsConfigurationContextValid()
		{
			return m_Configuration.IsConfigurationContextValid();
		}

		public IConfigurationContext ConfigurationContext
		{
			get { return m_Configuration.ConfigurationContext; }
			// The layout is detached from the outgoing context before the swap and attached to the
			// incoming one, so only the current context holds it.
			set
			{
				if (m_Configuration.IsConfigurationContextValid())
					m_Configuration.ConfigurationContext.XmlParameterLayout = null;

				m_Configuration.ConfigurationContext = value;

				if (m_Configuration.IsConfigurationContextValid())
					m_Configuration.ConfigurationContext.XmlParameterLayout = m_XmlParameterLayout;
			}
		}

		/// <summary>
		/// Marks everything inactive before a Working rebuild; EnumerateParameter reactivates
		/// whatever is still reachable, and CleanupParameterAndData removes the rest.
		/// </summary>
		private void DeactivateParameterAndData()
		{
			foreach (Parameter item in m_Parameter.Values)
				item.Active = false;

			foreach (ConfigurationItem item in m_Configuration.Values)
				item.Active = false;
		}

		private void CleanupParameterAndData()
		{
			// IDs are collected first because removing from a Dictionary while enumerating its
			// values throws.
			List<String> removeItemList = new List<string>();

			foreach (Parameter item in m_Parameter.Values)
			{
				if (!item.Active)
					removeItemList.Add(item.ID.ToString());
			}

			foreach (String removeItem in removeItemList)
				m_Parameter.Remove(removeItem);

			removeItemList.Clear();

			foreach (ConfigurationItem item in m_Configuration.Values)
			{
				if (!item.Active)
					removeItemList.Add(item.ID.ToString());
			}

			foreach (String removeItem in removeItemList)
				m_Configuration.Remove(removeItem);
		}

		/// <summary>
		/// Creates instanceCount instances of xmlParameterSet under parentSet. For each instance it
		/// recurses into imported sets whose constraints match, then enumerates the set's own
		/// parameters. A null parent marks the root, which goes to m_RootParameterSet and may have
		/// only one instance. Example: MaxOccurs 3 under parent P gives three children of P, each
		/// with a path built by PathTool.AddInstance for instance 1, 2 and 3.
		/// </summary>
		private void EnumerateSet(ParameterSet parentSet, XmlParameterSet xmlParameterSet, Int64 instanceCount)
		{
			string id;
			if (parentSet == null)
			{
				if (instanceCount > 1)
					throw new Exception("Root element cannot have more than one instance.");

				id = PathTool.GetItem(xmlParameterSet.ID);
			}
			else
			{
				id = PathTool.JoinPath(parentSet.ID.ToString()
					, PathTool.GetItem(xmlParameterSet.ID));
			}

			// Instances are numbered from 1, and a count of 0 or less creates nothing.
			for (Int64 instance = 1; instance <= instanceCount; instance++)
			{
				// Instance anfuegen falls noetig.
				String pathItem = PathTool.AddInstance(id, instance
					, xmlParameterSet.InstanceDisplay, Lookups.Singleton(this));

				ParameterSet tempParameterSet = new ParameterSet(parentSet, xmlParameterSet, pathItem, this,
					instance, instanceCount);

				if (parentSet == null)
				{
					m_RootParameterSet = tempParameterSet;
				}
				else
				{
					parentSet.Add(tempParameterSet);
					m_ParameterSet.Add(tempParameterSet.ID.ToString(), tempParameterSet);
				}

				// Constraints Import Handling

				if (xmlParameterSet.Constraints != null)
				{
					foreach (XmlConstraint xmlConstraint in xmlParameterSet.Constraints)
					{
						// A '*' match is taken without evaluation; any other expression is
						// evaluated against the parent set, not the new instance.
						if ((xmlConstraint.Match == "*" || ConditionParser.Parse(this, xmlConstraint.Match, parentSet)))
						{
							foreach (XmlImport import in xmlConstraint.Import)
							{
								switch (import.ImportType)
								{
									// Only ParameterSet imports are acted on; other import types
									// are passed over.
									case XmlImportType.ParameterSet:
										{
											// Imported sets become children of the new instance,
											// with MaxOccurs instances each.
											EnumerateSet(tempParameterSet, m_XmlParameterLayout.FastFind<XmlParameterSet>(import.RefID), import.MaxOccurs);
										}
										break;
								}
							}
						}
					}
				}

				// Parameters

				foreach (XmlParameter xmlParameter in xmlParameterSet.Parameters)
					EnumerateParameter(tempParameterSet, xmlParameter);
			}
		}

		/// <summary>
		/// Creates or reuses the Parameter for one schema entry under parentSet and picks its value
		/// reference from the current model. It then activates the parameter, fills its
		/// configuration item according to m_ProcessingMode, and follows the reference's match
		/// values to import further sets into the same parent.
		/// </summary>
		private void EnumerateParameter(ParameterSet parentSet, XmlParameter xmlParameter)
		{
			XmlValueReference valueReference = Arrays.Find(xmlParameter.ValueReferences,
				MatchValueReferenceByModel.Create(this, parentSet));

			Parameter parameter;

			bool isNew = false;
			// The full ID is the parent set's path joined with the last item of the schema ID.
			string fullyMetaId = PathTool.JoinPath(parentSet.ID.ToString(),
				PathTool.GetItem(xmlParameter.ID));

			// Parameter fallweise hinzufuegen.
			if (m_Parameter.TryGetValue(fullyMetaId, out parameter))
			{
				// An existing parameter takes the newly matched reference, which rebuilds its
				// parameter class only if the reference differs.
				parameter.ValueReference = valueReference;
			}
			else
			{
				parameter = new Parameter(this, fullyMetaId, valueReference, ParameterGenerator.Container);
				m_Parameter.Add(fullyMetaId, parameter);
				isNew = true;
			}

			// Reactivating here is what keeps the parameter through CleanupParameterAndData.
			parameter.Active = true;
			parentSet.Add(parameter);

			// 
			// Parametersatz...
			//

			if (m_ProcessingMode == ValueProcessingMode.Default ||
				(m_ProcessingMode == ValueProcessingMode.External && parameter.ReadOnly) ||
				(m_ProcessingMode == ValueProcessingMode.Working && parameter.ReadOnly))
			{
				// Default mode, and read-only parameters in External or Working mode, take the
				// schema default; secured mode also stores the encoded name, the encoded default
				// and the checksums.
				if (m_IsSecuredMode)
					m_Configuration.Add(parameter.ID, parameter.ValueReference.EncodedName,
						DataFactory.CreateData(parameter, parameter.ValueReference.DefaultValue),
						parameter.ValueReference.EncodedDefault, parameter.ValueReference.Checksums);
				else
					m_Configuration.Add(parameter.ID, DataFactory.CreateData(parameter,
						parameter.ValueReference.DefaultValue));
			}
			else if (m_ProcessingMode == ValueProcessingMode.External && !parameter.ReadOnly)
			{
				// A writable parameter in External mode reads its value from the context's
				// external configuration, keyed by full ID; in secured mode the added item must
				// pass Verify or an exception names the parameter.
				try
				{
					IExternalConfigurationItem externalConfigurationItem =
						m_Configuration.ConfigurationContext.ExternalConfiguration[fullyMetaId];

					if (IsSecuredMode())
					{
						if (!m_Configuration.Add(externalConfigurationItem as IBaseConfigurationItem,
							DataFactory.CreateData(parameter, externalConfigurationItem.RawValue)).Verify(
								parameter))
						{
							throw new Exception(String.Format("Checksum failed for parameter: {0}", fullyMetaId));
						}
					}
					else
						m_Configuration.Add(parameter.ID, DataFactory.CreateData(parameter,
							externalConfigurationItem.RawValue));
				}
				catch (KeyNotFoundException knf)
				{
					// A missing key is fatal in secured mode. Otherwise MissingConfigurationValue
					// handlers may supply a raw value or ask for the default, and any other answer
					// rethrows with the ID appended.
					if (IsSecuredMode())
						throw new KeyNotFoundException(knf.Message + String.Format(" ({0})", fullyMetaId), knf);

					// Event...
					MissingConfigurationValueArgs args = new MissingConfigurationValueArgs(parameter);
					FireMissingConfigurationValue(args);
					if (args.Handled == MissingConfigurationValueAction.UseValue)
					{
						Data data = DataFactory.CreateData(parameter, args.RawValue);
						m_Configuration.Add(parameter.ID, data).SetValue(parameter, data);
					}
					else if (args.Handled == MissingConfigurationValueAction.UseDefaultValue)
					{
						Data data = DataFactory.CreateData(parameter, parameter.ValueReference.DefaultValue);
						m_Configuration.Add(parameter.ID, data).SetValue(parameter, data);
					}
					else
						throw new KeyNotFoundException(knf.Message + String.Format(" ({0})", fullyMetaId), knf);
				}
			}
			else if (m_ProcessingMode == ValueProcessingMode.Working)
			{
				// Working mode keeps existing values: only new parameters and those created by
				// GetParameter (User generator) get the default, and afterwards they count as
				// container-generated.
				if (isNew || parameter.Generator == ParameterGenerator.User)
				{
					if (IsSecuredMode())
						m_Configuration.Add(parameter.ID, parameter.ValueReference.EncodedName,
							DataFactory.CreateData(parameter, parameter.ValueReference.DefaultValue),
							parameter.ValueReference.EncodedDefault, parameter.ValueReference.Checksums);
					else
						m_Configuration.Add(parameter.ID, DataFactory.CreateData(parameter, parameter.ValueReference.DefaultValue));

					parameter.Generator = ParameterGenerator.Container;
				}
				else
				{
					// HINWIES: Hier bitte kein GetValue! Sonst wird alles bisher vorgenommene verworfen.
					m_Configuration[fullyMetaId].Active = true;
				}
			}
			else
				throw new Exception("Invalid ProcessingMode.");

			// 
			// Match-Behandlung...
			//

			if (parameter.ValueReference.MatchValue == null)
				return;

			// '*' is rejected for match values. A matching value's constraints import sets into
			// the parameter's parent set, not into a new child.
			foreach (XmlMatchValue xmlMatchItem in parameter.ValueReference.MatchValue)
			{
				if (xmlMatchItem.Match == "*")
				{
					throw new Exception(String.Format("Tag 'match' near parameter '{0}' should be never '{1}'.",
						parameter.ID, "*"));
				}

				if (ConditionParser.Parse(this, xmlMatchItem.Match, parentSet))
				{
					foreach (XmlConstraint xmlConstraint in xmlMatchItem.Constraints)
					{
						if ((xmlConstraint.Match == "*" || ConditionParser.Parse(this, xmlConstraint.Match, parentSet)))
						{
							foreach (XmlImport import in xmlConstraint.Import)
							{
								switch (import.ImportType)
								{
									case XmlImportType.ParameterSet:
										{
											EnumerateSet(parentSet, m_XmlParameterLayout.FastFind<XmlParameterSet>(import.RefID), import.MaxOccurs);
										}
										break;
								}
							}
						}
					}
				}
			}

		}

		#endregion

		#region Public Methods...

		/// <summary>
		/// Maps the meta ID onto parameterSet's instance path, falling back to the meta ID itself,
		/// and returns the stored data if there is any. Otherwise it first enumerates that
		/// parameter under parameterSet so that an item exists, which puts the walk's processing
		/// mode in charge of where its value comes from.
		/// </summary>
		public Data EvalConditionAndGetValue(string metaParameterID, ParameterSet parameterSet)
		{
			ConfigurationItem configurationItem;

			string instanceParameterID;

			if (!PathTool.ConvertToInstance(parameterSet.ID.ToString(),
				metaParameterID, out instanceParameterID))
				instanceParameterID = metaParameterID;

			if (m_Configuration.TryGetValue(instanceParameterID, out configurationItem))
				return configurationItem.Data;

			EnumerateParameter(parameterSet, m_XmlParameterLayout.FastFind<XmlParameter>(metaParameterID));

			return m_Configuration[instanceParameterID].Data;
		}

		#endregion

		#region IParameterContainer Interface-Methoden...

		/// <summary>
		/// Looks up the instance-only ID first, then the full ID. An unknown ID yields a new
		/// User-generated Parameter. That parameter is cached only when its path type is
		/// InstanceAndDisplay, so any other unknown ID gives a fresh object on each call.
		/// </summary>
		public IParameter GetParameter(string id)
		{
			if (string.IsNullOrEmpty(id))
				throw new ArgumentException("Parameter 'id' must be valid.");

			Parameter parameter;

			if (m_AltIdParameter.TryGetValue(id, out parameter))
				return parameter;

			if (m_Parameter.TryGetValue(id, out parameter))
				return parameter;

			// hm, wird per Code erstellt => user-defined
			parameter = new Parameter(this, id, ParameterGenerator.User);

			// NOTE: parameter value is a dummy (will never be used): we need this for multiple instances.
			if (parameter.ID.Path.InstanceType == InstanceType.InstanceAndDisplay)
			{
				m_Parameter.Add(id, parameter);
				m_AltIdParameter.Add(PathTool.ToInstanceOnlyPath(parameter.ID), parameter);
			}

			return parameter;
		}

		/// <summary>
		/// Returns a new list holding only the active parameters.
		/// </summary>
		public IEnumerable<IParameter> GetParameters()
		{
			List<IParameter> list = new List<IParameter>();

			foreach (Parameter parameter in m_Parameter.Values)
			{
				if (parameter.Active)
					list.Add(parameter);
			}

			return list;
		}

		/// <summary>
		/// Instance-only IDs are tried first; an ID in neither dictionary throws
		/// KeyNotFoundException, and the root set is in neither.
		/// </summary>
		public IParameterSet GetParameterSet(string id)
		{
			ParameterSet parameterSet;

			if (m_AltIdParameterSet.TryGetValue(id, out parameterSet))
				return parameterSet;

			return m_ParameterSet[id];
		}

		public IParameterSet GetRootParameterSet()
		{
			return m_RootParameterSet;
		}

		#endregion

		#region InitializeModel...

		private enum ValueProcessingMode
		{
			Unknown,
			Default,
			External,
			Working
		}

		/// <summary>
		/// A non-empty ChecksumProviders list turns on secured mode. In Default and External modes,
		/// a context that has no checksum provider gets one built from the layout's providers.
		/// </summary>
		private void InitializeModel(ValueProcessingMode mode)
		{
			ResetOnChangedLayout();

			// Check SecuredMode: IsSecuredMode() - m_IsSecuredMode...
			if (m_XmlParameterLayout.ChecksumProviders != null && m_XmlParameterLayout.ChecksumProviders.Length > 0)
			{
				m_IsSecuredMode = true;

				if ((mode == ValueProcessingMode.Default || mode == ValueProcessingMode.External)
					&& m_Configuration.ConfigurationContext.ChecksumProvider == null)
				{
					Lookup lookup = Checksums.ChecksumProvidersAsService(m_XmlParameterLayout.ChecksumProviders);
					m_Configuration.ConfigurationContext.ChecksumProvider = lookup.LookForAll<IChecksum>();
				}
			}
			else
			{
				m_IsSecuredMode = false;
			}

			UpdateParameter(mode);
			// Must follow UpdateParameter, since it indexes the dictionaries that the walk has
			// just filled.
			UpdatePathLookup();
		}

        private void UpdatePathLookup()
        {
            m_AltIdParameter.Clear();
            foreach (Parameter m_Parameter_Value in m_Parameter.Values)
            {
                // Dictionary.Add throws if two entries share an instance-only path, so those paths
                // must be unique across the model.
                m_AltIdParameter.Add(PathTool.ToInstanceOnlyPath(
                    m_Parameter_Value.ID), m_Parameter_Value);
            }

            m_AltIdParameterSet.Clear();
            foreach (ParameterSet m_ParameterSet_Value in m_ParameterSet.Values)
            {
                m_AltIdParameterSet.Add(PathTool.ToInstanceOnlyPath(
                    m_ParameterSet_Value.ID), m_ParameterSet_Value);
            }
        }

        private void UpdateParameter(ValueProcessingMode mode)
		{
			// The walk starts at the set named by the layout metadata entry BootParameterSet, as a
			// single root instance.
			XmlParameterSet parameterSet = m_XmlParameterLayout.FastFind<XmlParameterSet>(
					m_XmlParameterLayout.Metadata["BootParameterSet"].Value);

			this.m_ProcessingMode = mode;
			ResetOnChangedValue();
			EnumerateSet(null, parameterSet, 1);
			// Resetting to Unknown confines the mode to this walk.
			this.m_ProcessingMode = ValueProcessingMode.Unknown;
		}

		public void InitializeDefaultValues()
		{
			InitializeDefaultValues(true);
		}

		private void InitializeDefaultValues(bool fireEvent)
		{
			InitializeModel(ValueProcessingMode.Default);
			// m_HasDefaultValues is set only after the rebuild has finished.
			m_HasDefaultValues = true;
			m_IsWritePending = true; // HINWEIS: Damit der Content gezwungen ist zu schreiben!
			if (fireEvent)
				FireConfigurationChanged();
		}

		public Object WriteConfiguration()
		{
			ResetWritePendingFlag();
			return m_Configuration.Write();
		}

		/// <summary>
		/// Loads in stages. First a default model is built and its InternalChecksum captured. Then
		/// the raw data is read and the model rebuilt in External mode. Finally HasDefaultValues is
		/// set by comparing the captured checksum with the new one. Example: if both checksums hold
		/// the same bytes, HasDefaultValues is true; if any byte differs, it is false.
		/// </summary>
		public void ReadConfiguration(Object objectData)
		{
			//initializeReadConfiguration
			InitializeDefaultValues(false);
			Byte[] oldChecksum = m_Configuration.InternalChecksum;
			m_Configuration.Read(objectData);

			//reinitializeReadConfiguration
			InitializeModel(ValueProcessingMode.External);

			// HINWEIS: Nach dem Lesen wird das Dirty-Flag nicht automatisch zurueckgesetzt!
			m_HasDefaultValues = oldChecksum.SequenceEqual<Byte>(m_Configuration.InternalChecksum);
			ResetWritePendingFlag();
			FireConfigurationChanged();
		}

		/// <summary>
		/// Set by value changes and by building defaults, cleared by WriteConfiguration,
		/// ReadConfiguration and assigning a layout.
		/// </summary>
		bool m_IsWritePending;

		public bool IsWritePending()
		{
			return m_IsWritePending;
		}

		private void ResetWritePendingFlag()
		{
			m_IsWritePending = false;
		}

		bool m_HasDefaultValues;

		public bool HasDefaultValues()
		{
			return m_HasDefaultValues;
		}

		public bool HasModel()
		{
			return (m_XmlParameterLayout != null);
		}

		bool m_IsSecuredMode;

		public bool IsSecuredMode()
		{
			return m_IsSecuredMode;
		}

		private void CheckSecuredMode()
		{
			if (!IsSecuredMode())
				throw new Exception("Currently loaded parameter model doesn't support secured mode.");
		}

		#endregion

		#region Data Access...

		public Data GetValue(string parameterID)
		{
			return m_Configuration[parameterID].Data;
		}

		/// <summary>
		/// Both checksum methods do nothing outside secured mode; inside it, parameterID must exist
		/// in both m_Configuration and m_Parameter, or the indexer throws.
		/// </summary>
		public void CalculateChecksum(string parameterID, Data tempData)
		{
			if (IsSecuredMode())
			{
				ConfigurationItem configurationItem = m_Configuration[parameterID];
				Parameter parameter = m_Parameter[parameterID];
				configurationItem.CalculateChecksum(parameter, tempData);
				FireChecksumChanged(parameter, tempData);
			}
		}

		public void VerifyChecksum(string parameterID, Data tempData)
		{
			if (IsSecuredMode())
			{
				ConfigurationItem configurationItem = m_Configuration[parameterID];
				Parameter parameter = m_Parameter[parameterID];
				configurationItem.VerifyChecksum(parameter, tempData);
			}
		}

		public void SetValue(string parameterID, Data tempData)
		{
			InternalSetValue(parameterID, tempData, null, true);
		}

		public void SetValue(string parameterID, Data tempData, Byte[] encodedValue)
		{
			InternalSetValue(parameterID, tempData, encodedValue, false);
		}

		/// <summary>
		/// The stored data is cloned before anything changes, so parameter.Do receives the previous
		/// value. An equal value returns early, with no validation, flag changes or events.
		/// </summary>
		private void InternalSetValue(string parameterID, Data tempData, Byte[] encodedValue, Boolean emptyEncodedValue)
		{
			ConfigurationItem configurationItem = m_Configuration[parameterID];

			Data backupData = configurationItem.Data.Clone() as Data;

			// "Not Modified" Solution..
			if (backupData.Equals(tempData))
				return;

			// The signature is captured before the change, so ConfigurationSignatureChanged fires
			// only if this write altered it.
			String bs = this.ConfigurationSignature;

			Parameter parameter = m_Parameter[parameterID];
			// Validation runs before anything is stored or flagged.
			parameter.ParameterClass.ValidateData(tempData);

			// BackUp & Set Data with ParameterClass...
			if (IsSecuredMode())
			{
				// The overload without an encoded value recomputes the checksum; the one with
				// encodedValue passes that value to the item instead.
				if (emptyEncodedValue)
					configurationItem.SetValueAndCalculateChecksum(parameter, tempData);
				else
					configurationItem.SetValue(parameter, tempData, encodedValue);
			}
			else
			{
				configurationItem.SetValue(parameter, tempData);
			}

			m_HasDefaultValues = false; // HINWEIS: Ein SetValue() -> heisst "Benutzer hat dies geaendert"!
			m_IsWritePending = true; // HINWEIS: Neuer Stand => Schreibeintrag notig!

			// A decision parameter can change the structure. Everything is deactivated and the
			// tree is rebuilt in Working mode, which keeps existing values. Unreached parameters
			// and items are then removed and the lookups refreshed, before the value events fire.
			if (parameter.DecisionParameter)
			{
				// Mark: Deactive all parameter first.
				DeactivateParameterAndData();

				// Do not set value from extern configuration. Let be automatic routined.
				UpdateParameter(ValueProcessingMode.Working);

				CleanupParameterAndData();
				UpdatePathLookup();

				FireStructureChanged();
			}

			parameter.FireParamterValueChanged();
			FireParameterValueChanged(parameter);

			if (!bs.Equals(this.ConfigurationSignature))
				FireConfigurationSignatureChanged();

			// Action...
			parameter.Do(backupData);
		}

		/// <summary>
		/// The encoded accessors throw unless secured mode is on, and resolve against the layout's
		/// EncodedResources in the current Language.
		/// </summary>
		public Byte[] GetEncodedName(string id)
		{
			CheckSecuredMode();

			return SafeParameter.LookupEncodedString(
				m_Configuration[id].EncodedName, m_XmlParameterLayout.EncodedResources, Language);
		}

		public Byte[] GetEncodedValue(string id)
		{
			CheckSecuredMode();

			return SafeParameter.LookupEncodedValue(m_Parameter[id],
					m_Configuration[id].EncodedValue, m_XmlParameterLayout.EncodedResources, Language);
		}

		public Byte[] ComputeEncodedValue(string id, string stringValue)
		{
			CheckSecuredMode();
			IParameter parameter = m_Parameter[id];
			return SafeParameter.LookupEncodedValue(parameter, SafeParameter.ComputeEncodedValue(parameter,
				DataFactory.CreateData(parameter, stringValue)), m_XmlParameterLayout.EncodedResources, Language);
		}

		#endregion

		#region Language and DefaultValues Cultuure Specific Access...

		public CultureInfo Language
		{
			get { return m_Language; }
			set
			{
				// LanguageChanged is raised on every assignment, even when the culture is
				// unchanged.
				m_Language = value;
				FireLanguageChanged(m_Language);
			}
		}

		/// <summary>
		/// Uses the current Language; the overload below takes an explicit culture.
		/// </summary>
		public string GetString(string id)
		{
			return m_XmlParameterLayout.GetString(id, Language);
		}

		public string GetString(string id, CultureInfo cultureInfo)
		{
			return m_XmlParameterLayout.GetString(id, cultureInfo);
		}

		protected virtual void FireMissingConfigurationValue(MissingConfigurationValueArgs args)
		{
			if (MissingConfigurationValue != null)
				MissingConfigurationValue(this, args);
		}

		#endregion

		#region AdditionalProperty  ISerializationMode

        public object Tag { get; set; }

		#endregion
	}
}
