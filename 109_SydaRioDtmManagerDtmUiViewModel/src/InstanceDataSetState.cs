/*
 * Two-value flag telling whether the instance data set is modified.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum InstanceDataSetState
    {
        None,
        Modified
    }
}
