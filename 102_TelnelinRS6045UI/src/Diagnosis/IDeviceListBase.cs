namespace Telnelin.RS6045UI.Diagnosis
{
  /// <summary>
  /// Base of devicde lists
  /// </summary>
  public interface IDeviceListBase
  {
    /// <summary>
    /// Request MeaStd1 telegram from device
    /// </summary>
    void RequestData();

    /// <summary>
    /// Create pdf summary document form process info data
    /// </summary>
    /// <param name="fileName">Complete filename of source data file</param>
    void CreatePdf(string fileName);

    /// <summary>
    /// Button for refreshing displayed information text
    /// </summary>
    string TextRefreshList { get; }

    /// <summary>
    /// Button for printing displayede information text
    /// </summary>
    string TextPrintList { get; }
  }
}
