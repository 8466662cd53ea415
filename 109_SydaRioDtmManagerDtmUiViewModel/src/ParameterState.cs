namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Parameter display states; the order matters, because the tabbed view keeps the highest
    /// value.
    /// </summary>
    public enum ParameterState
    {
        Normal,
        Refreshing,
        Modified,
        Invalid,
        Unavailable
    }
}
