using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045UI.Process
{
  /// <summary>
  /// Base for process info controls
  /// </summary>
  public interface IProcessInfoBaseCtrl
  {
    /// <summary>
    /// Init UI display
    /// </summary>
    /// <param name="selectedProtSet">Selelcted protection set</param>
    void InitDisplay(TeleMeasurementDefs.eProtSetIdent selectedProtSet);

    /// <summary>
    /// Display result data from device
    /// </summary>
    /// <param name="selectedProtSet">Selelcted protection set</param>
    /// <param name="data">Measurement data</param>
    void ShowInfoData(TeleMeasurementDefs.eProtSetIdent selectedProtSet, TeleMeaStd1Res data);

    /// <summary>
    /// Display diag data from device
    /// </summary>
    /// <param name="selectedProtSet">Selelcted protection set</param>
    /// <param name="data">Operation parameter data</param>
    void ShowInfoData(TeleMeasurementDefs.eProtSetIdent selectedProtSet, TeleOperatingParameterRes data);

    /// <summary>
    /// Reset display
    /// </summary>
    void ResetDisplay();    
  }
}
