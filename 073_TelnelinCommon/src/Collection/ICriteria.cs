namespace Telnelin.Common.Collection
{
    /// <summary>
    /// A condition an item meets or not, used by Arrays.Find.
    /// </summary>
    public interface ICriteria<T>
    {
        bool Matches(T item);
    }
}
