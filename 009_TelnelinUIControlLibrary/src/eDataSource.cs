namespace Telnelin.UIControlLibrary
{
    /// <summary>
    /// Which form of a safety value a display control renders: the plain value or the encoded
    /// value decoded for display. The panels toggle between both so that a display that no
    /// longer renders is noticed.
    /// </summary>
    public enum eDataSource
    {
        RawValue,
        EncodedValue,
    }
}
