namespace BelmeVio.Parameter {
   using System;
   using System.Diagnostics.CodeAnalysis;
   using System.Collections.Concurrent;
   using System.Xml.Schema;
   using System.Xml.Serialization;
   using BelmeVio.Parameter.DataModel;
   using Ixmerix.UIControlLibrary;
   using Telnelin.Common;
   using Telnelin.Xml;
   using Svc = Telnelin.Services;

   /// <summary>
   /// Specifices the location of the paramater.
   /// </summary>
   public enum DataSetType {
      /// <summary>
      /// Data stored in the device.
      /// </summary>
      Stored,
      /// <summary>
      /// Data stored in the computer memory.
      /// </summary>
      Temporary,
      /// <summary>
      /// Default data stored in the computer memory.
      /// </summary>
      Default,
      /// <summary>
      /// Last synchronized data stored in the computer memory.
      /// </summary>
      Current
   }

   /// <summary>
   /// Class that provides the capabilities of the data management
   /// </summary>
   [CLSCompliant(false)]
   public interface IParameterDataService {

      /// <summary>
      /// Inactive value used in the array Selection Items.
      /// </summary>
      string Inactive {
         get;
      }

      /// <summary>
      /// Xml representation of the parameter data.
      /// </summary>
      string Xml {
         get;
         set;
      }

      /// <summary>
      /// Indicates whether the parameter data was changed.
      /// </summary>
      bool IsDirty {
         // In the data model, writes to the temporary or current value of byte, word and character
         // parameters set IsDirty. Default, bit and string writes leave it unchanged.
         get;
         set;
      }

      /// <summary>
      /// Resets all the data including: temp, default and current to the factory default data.
      /// </summary>
      void ResetToFactoryDefault();

      /// <summary>
      /// Gets a parameter by id.
      /// </summary>
      /// <param name="parameterId">The parameters unique identifier.</param>
      /// <returns>The parameter.</returns>
      BaseParameter GetParameterById(string parameterId);

      /// <summary>
      /// Gets parameter structure by id.
      /// </summary>
      /// <param name="parameterModuleId">The parameter structure id.</param>
      /// <returns>The parameter structure.</returns>
      ParameterStructure GetParameterStructureById(string parameterModuleId);

      /// <summary>
      /// Binds a SelectionParamCtrl control to a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The SelectionParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter BindParamCtrl(SelectParamCtrl paramCtrl);

      /// <summary>
      /// Binds a CheckParamCtrl control to a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The CheckParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter BindParamCtrl(CheckParamCtrl paramCtrl);

      /// <summary>
      /// Binds a NumericParamCtrl control to a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The NumericParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter BindParamCtrl(NumericParamCtrl paramCtrl);

      /// <summary>
      /// Binds a TextParamCtrl control to a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The TextParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter BindParamCtrl(TextParamCtrl paramCtrl);

      /// <summary>
      /// Updates a SelectionParmCtrl control from a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The SelectionParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(SelectParamCtrl paramCtrl);

      /// <summary>
      /// Updates a CheckParamCtrl control from a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The CheckParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(CheckParamCtrl paramCtrl);

      /// <summary>
      /// Updates a NumericParmCtrl control from a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The NumericParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(NumericParamCtrl paramCtrl);

      /// <summary>
      /// Updates a TextParmCtrl control from a parameter object.
      /// </summary>
      /// <param name="paramCtrl">The TextParamCtrl control.</param>
      /// <returns>The parameter.</returns>
      [CLSCompliant(false)]
      BaseParameter UpdateParamCtrl(TextParamCtrl paramCtrl);

      /// <summary>
      /// Gets the language specific string for the ID from the resx files.
      /// </summary>
      /// <param name="id"></param>
      /// <returns>language string</returns>
      string GetString(string id);
   }
}
