/*
 * Reload processor contract: a settable initialized flag, setup from a data set, and a sequence
 * start.
 */
namespace Alrotra.CR100.FirmwareReload
{
	public interface ICR100ReloadProcessor
		{
				bool Initialized { get; set; }
	void Initialize(CR100ReloadDataSet tmpData);
	void StartReloadSequence();
	}
}
