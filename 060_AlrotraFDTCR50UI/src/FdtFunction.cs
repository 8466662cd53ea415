namespace Alrotra.FDT.CR50UI
{
    /// <summary>
    /// The function ids of the CR50 DTM (028) that the view tells apart: EditDevice is its
    /// Configuration function (1), which opens the view on the Configuration tab.
    /// </summary>
    internal enum FdtFunction : ushort
    {
        EditDevice = 1,
        MainOperation = 6,
    }
}
