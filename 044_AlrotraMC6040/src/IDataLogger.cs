using System.Windows.Forms;

namespace Alrotra.MC6040
{
    // Interface for the datalogger with its method StartSnapshot, which starts a trigger time for logging, 
    // CanLogData, which checks whether data can be logged, LogData, which is the method for logging, and StopSnapshot, 
    // which stops the trigger time for logging.
    public interface IDataLogger
    {
        void StartSnapshot();
        bool CanLogData();
        void LogData(string parameter, object data);
        void StopSnapshot();
    }

    /// <summary>
    /// Extends the snapshot logger with typed registration of data and start and stop of the whole
    /// logger.
    /// </summary>
    public interface IDataLogger<T>: IDataLogger
    {
        /// <summary>
        /// Registers the metadata for a parameter, presumably before LogData is called for that
        /// parameter name.
        /// </summary>
        void AddDataType(string parameter, T metaData);
        void StartLogger();
        void StopLogger();
    }

    public delegate void ReadRawDataHandler(object sender, ReadRawDataHandlerArgs args);

}
