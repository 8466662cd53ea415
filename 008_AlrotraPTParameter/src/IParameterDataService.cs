using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alrotra.PT.Parameter.DataModel;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;

namespace Alrotra.PT.Parameter
{
	public enum DataSetType
	{
		/// <summary>
		/// Stored is the only set type that can be saved to or loaded from files. The other values
		/// follow it in order from 1.
		/// </summary>
		Stored = 0,	// datasets to which we can apply the persist action, i.e. save and load data to/from files
		Temporary,
		Default,
		Current
	}

	/// <summary>
	/// Defines the parameter data service interface
	/// </summary>
	[CLSCompliant(false)]
	public interface IParameterDataService
	{
		#region Properties

		/// <summary>
		/// Gets a localized inactive string.
		/// </summary>
		string Inactive
		{
			get;
		}

		/// <summary>
		/// Gets or sets the XML
		/// </summary>
		/// <value>The XML.</value>
		string Xml
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a flag to indicate a modified parameter data
		/// </summary>
		/// <value><c>true</c> if this instance is dirty; otherwise, <c>false</c>.</value>
		bool IsDirty
		{
			// Set by word parameter writes to the working and device sets.
			get; set;
		}
		#endregion

		#region Methods

		/// <summary>
		/// Reset to factory default parameter data set values (will also make for a dirty set of parameters
		/// which may need to be explicitly saved to the device after this call).
		/// </summary>
		void ResetToFactoryDefault();

		/// <summary>
		/// Registers the parameter.
		/// </summary>
		/// <param name="parameter">The parameter.</param>
		void RegisterParameter(ParameterItem parameter);

		/// <summary>
		/// gets parameter by Id
		/// </summary>
		/// <param name="parameterId">The parameter id.</param>
		/// <returns></returns>
		BaseParameter GetParameterById(string parameterId);
        /// <summary>
        /// One register can hold several parameters, for example bit fields that share one word, so
        /// this returns a list.
        /// </summary>
        List<BaseParameter> GetParameterListByRegister(uint registerId);

		/// <summary>
		/// Gets the parameter structure.
		/// </summary>
		/// <param name="parameterModuleId">The parameter module id.</param>
		/// <returns></returns>
		ParameterStructure GetParameterStructureById(string parameterModuleId);

		/// <summary>
		/// Binds the param ctrl.
		/// </summary>
		/// <param name="paramCtrl">The param ctrl.</param>
		/// <returns></returns>
		[CLSCompliant(false)]
		BaseParameter BindParamCtrl(SelectParamCtrl paramCtrl);

		/// <summary>
		/// Binds the param ctrl.
		/// </summary>
		/// <param name="paramCtrl">The param ctrl.</param>
		/// <returns></returns>
		[CLSCompliant(false)]
		BaseParameter BindParamCtrl(CheckParamCtrl paramCtrl);

		/// <summary>
		/// Binds the param ctrl.
		/// </summary>
		/// <param name="paramCtrl">The param ctrl.</param>
		/// <returns></returns>
		[CLSCompliant(false)]
		BaseParameter BindParamCtrl(NumericParamCtrl paramCtrl);

		/// <summary>
		/// Binds the param ctrl.
		/// </summary>
		/// <param name="paramCtrl">The param ctrl.</param>
		/// <returns></returns>
		[CLSCompliant(false)]
		BaseParameter BindParamCtrl(TextParamCtrl paramCtrl);


      /// <summary>
      /// Updates the param ctrl.
      /// </summary>
      /// <param name="paramCtrl">The param ctrl.</param>
      /// <returns></returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(SelectParamCtrl paramCtrl);

      /// <summary>
      /// Updates the param ctrl.
      /// </summary>
      /// <param name="paramCtrl">The param ctrl.</param>
      /// <returns></returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(CheckParamCtrl paramCtrl);

      /// <summary>
      /// Updates the param ctrl.
      /// </summary>
      /// <param name="paramCtrl">The param ctrl.</param>
      /// <returns></returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(NumericParamCtrl paramCtrl);

      /// <summary>
      /// Updates the param ctrl.
      /// </summary>
      /// <param name="paramCtrl">The param ctrl.</param>
      /// <returns></returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(TextParamCtrl paramCtrl);

        /// <summary>
		/// Gets the string.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns>The String</returns>
		string GetString(string id);

		/// <summary>
		/// Reports this instance.
		/// </summary>
		void Report();

		#endregion
	}
}
