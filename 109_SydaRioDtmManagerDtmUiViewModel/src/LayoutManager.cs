/*
 * Selects a single-column, double-column or dummy layout; single column is zero.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum LayoutManager
    {
        SingleColumnLayout,
        DoubleColumnLayout,
        DummyLayout
    }
}
