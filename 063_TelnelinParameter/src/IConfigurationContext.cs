using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Device specific storage of a configuration: writes and reads the container's Configuration
	/// in the device's own format, holds signature, checksum and time of the stored state and the
	/// values read from outside until the container takes them over.
	/// </summary>
	public interface IConfigurationContext
	{
		XmlParameterLayout XmlParameterLayout { get; set; }
		ReadOnlyCollection<IChecksum> ChecksumProvider { get; set; }
		IDictionary<string, IExternalConfigurationItem> ExternalConfiguration { get; }

		string ConfigurationSignature { get; set; }
		bool IsSignatureUsed();
		string ConfigurationChecksum { get; }
		string ConfigTimeDisplay { get; set; }
		DateTime ConfigTime { get; set; }

		object WriteConfiguration(Configuration configuration);
		void ReadConfiguration(object objectData, Configuration configuration);

		/// <summary>
		/// Called after each stored value change, with the parameter ID text.
		/// </summary>
		void OnParameterChanged(string id);
	}

	/// <summary>
	/// Gives configuration items the context they belong to.
	/// </summary>
	public interface IConfigurationContextAccess
	{
		IConfigurationContext ConfigurationContext { get; }
		bool IsConfigurationContextValid();
	}

	/// <summary>
	/// Identity, encoded form and checksums shared by stored and external configuration items.
	/// </summary>
	public interface IBaseConfigurationItem
	{
		ParameterPath ID { get; }
		byte[] EncodedName { get; }
		byte[] EncodedValue { get; }
		IDictionary<string, XmlChecksumClass> Checksums { get; }
	}

	/// <summary>
	/// A configuration item bound to the container, holding the parameter's value.
	/// </summary>
	public interface IConfigurationItem : IBaseConfigurationItem
	{
		bool Active { get; }
		Data Data { get; }
	}

	/// <summary>
	/// A value as read from a stored configuration, still in its raw text form.
	/// </summary>
	public interface IExternalConfigurationItem
	{
		ParameterPath ID { get; }
		string RawValue { get; }
	}

	/// <summary>
	/// Checksum provider of a secured parameter model; ID keys its entry in each value reference's
	/// checksum map.
	/// </summary>
	public interface IChecksum
	{
		string ID { get; }
		IDictionary<string, XmlChecksum> ComputeDefault(IBaseParameter parameter, byte[] encodedName, Data defaultData, byte[] encodedDefaultData);
		IDictionary<string, XmlChecksum> Compute(IBaseParameter parameter, Data data, byte[] encodedData);
		bool Verify(IBaseParameter parameter, byte[] encodedName, Data data, byte[] encodedData, IDictionary<string, XmlChecksum> checksums);
	}

	/// <summary>
	/// Value source for conditions: reads a parameter by meta ID relative to a set, enumerating it
	/// first when needed.
	/// </summary>
	public interface IConditionedParameterValue
	{
		Data EvalConditionAndGetValue(string metaParameterID, ParameterSet parameterSet);
	}
}
