using Ixmerix.UIControlLibrary;

namespace Alrotra.CR50.Parameter
{
    /// <summary>
    /// Interface for the parameter module service
    /// </summary>
    public interface IParameterDataService
    {
        /// <summary>
        /// Read-only string exposed by the parameter service.
        /// </summary>
        string Inactive { get; }

        /// <summary>
        /// Contains the Xml configuration as string
        /// </summary>
        string Xml { get; set; }

        /// <summary>
        /// Flag, if there are some values which are not written to the device
        /// </summary>
        bool IsDirty { get; set; }

        /// <summary>
        /// Returns the parameter with the given id
        /// </summary>
        /// <param name="parameterId">unique parameter id</param>
        Parameter GetParameterById(string parameterId);


        /// <summary>
        /// Returns the parameter module with the given id
        /// </summary>
        /// <param name="parameterModuleId">unique parameter module id</param>
        ParameterModule GetParameterModuleById(string parameterModuleId);


        /// <summary>
        /// Binds the parameter to the ctrl and returns the parameter object
        /// </summary>
        /// <param name="paramCtrl">ctrl to bind to</param>
        Parameter BindParamCtrl(SelectParamCtrl paramCtrl);


        /// <summary>
        /// Binds the parameter to the ctrl and returns the parameter object
        /// </summary>
        /// <param name="paramCtrl">ctrl to bind to</param>
        Parameter BindParamCtrl(CheckParamCtrl paramCtrl);


        /// <summary>
        /// Binds the parameter to the ctrl and returns the parameter object
        /// </summary>
        /// <param name="paramCtrl">ctrl to bind to</param>
        Parameter BindParamCtrl(NumericParamCtrl paramCtrl);


        /// <summary>
        /// Binds the parameter to the ctrl and returns the parameter object
        /// </summary>
        /// <param name="paramCtrl">ctrl to bind to</param>
        Parameter BindParamCtrl(TextParamCtrl paramCtrl);


        /// <summary>
        /// Updates the ctrl with the data of the parameter with the given id
        /// </summary>
        /// <param name="paramCtrl">ctrl to update</param>
        Parameter UpdateParamCtrl(SelectParamCtrl paramCtrl);


        /// <summary>
        /// Updates the ctrl with the data of the parameter with the given id
        /// </summary>
        /// <param name="paramCtrl">ctrl to update</param>
        Parameter UpdateParamCtrl(CheckParamCtrl paramCtrl);


        /// <summary>
        /// Updates the ctrl with the data of the parameter with the given id
        /// </summary>
        /// <param name="paramCtrl">ctrl to update</param>
        Parameter UpdateParamCtrl(NumericParamCtrl paramCtrl);


        /// <summary>
        /// Updates the ctrl with the data of the parameter with the given id
        /// </summary>
        /// <param name="paramCtrl">ctrl to update</param>
        Parameter UpdateParamCtrl(TextParamCtrl paramCtrl);
    }
}
