/*
 * Declares the contract of a parameter container: the events it raises and the layout, context,
 * encoder and language it works with. It also covers lookup of parameters and parameter sets by
 * ID, getting and setting values as Data with checksum calculation and checks, and writing and
 * reading the whole configuration. The three Fire methods let a caller raise the change events
 * from outside.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telnelin.Parameter.Serialized;
using IDeEncoder = Telnelin.Common.Crypt.IDeEncoder;

namespace Telnelin.Parameter
{
	/// <summary>
	/// These three delegates pass only the sender; ChecksumChanged is the only one here that
	/// carries arguments.
	/// </summary>
	public delegate void ConfigurationChanged(object sender);
	public delegate void ConfigurationSignatureChanged(object sender);
	public delegate void ConfigTimeChanged(object sender);
	public delegate void ChecksumChanged(object sender, ChecksumChangedArgs args);

	/// <summary>
	/// The parameter tree of one device model, its value store and the events around them
	/// (implemented by ParameterContainer).
	/// </summary>
	public interface IParameterContainer
	{
		event ConfigurationChanged ConfigurationChanged;
		event StructureChanged StructureChanged;
		event ParameterValueChanged ParameterValueChanged;
		event ConfigurationSignatureChanged ConfigurationSignatureChanged;
		event ConfigTimeChanged ConfigTimeChanged;
		event ChecksumChanged ChecksumChanged;
		event LanguageChanged LanguageChanged;
		event MissingConfigurationValueHandler MissingConfigurationValue;

		XmlParameterLayout XmlParameterLayout { get; set; }
		IConfigurationContext ConfigurationContext { get; set; }
		IDeEncoder DeEncoder { get; set; }
		CultureInfo Language { get; set; }
		object Tag { get; set; }

		string ConfigurationSignature { get; set; }
		string ConfigurationChecksum { get; }
		string ConfigTimeDisplay { get; }
		DateTime ConfigTime { get; }
		bool IsSignatureUsed();
		void UpdateConfigTime();

		IParameter GetParameter(string id);
		IEnumerable<IParameter> GetParameters();
		IParameterSet GetParameterSet(string id);
		IParameterSet GetRootParameterSet();

		Data GetValue(string parameterID);
		void SetValue(string parameterID, Data tempData);
		/// <summary>
		/// This overload also takes the value in encoded byte form alongside the Data.
		/// </summary>
		void SetValue(string parameterID, Data tempData, byte[] encodedValue);
		void CalculateChecksum(string parameterID, Data tempData);
		void VerifyChecksum(string parameterID, Data tempData);

		void InitializeDefaultValues();
		/// <summary>
		/// WriteConfiguration returns and ReadConfiguration accepts an untyped object, so the two
		/// agree on the stored form only at run time.
		/// </summary>
		object WriteConfiguration();
		void ReadConfiguration(object objectData);
		bool IsWritePending();
		bool HasDefaultValues();
		bool HasModel();
		bool IsSecuredMode();
		bool IsConfigurationContextValid();

		string GetString(string id);
		string GetString(string id, CultureInfo cultureInfo);

		void FireConfigurationChanged();
		void FireStructureChanged();
		void FireAllParametersChanged();
	}
}
