/*
 * Source choices are data set, device or both, each with a separate locked form.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum DataSource
    {
        None,
        DataSet,
        DataSetLocked,
        Device,
        DeviceLocked,
        DeviceAndDataSet,
        DeviceAndDataSetLocked
    }
}
