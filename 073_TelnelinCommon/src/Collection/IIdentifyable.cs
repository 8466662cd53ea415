namespace Telnelin.Common.Collection
{
    /// <summary>
    /// An item that carries its own key; Dictionaries keys collections of these by ID.
    /// </summary>
    public interface IIdentifyable
    {
        string ID { get; }
    }
}
