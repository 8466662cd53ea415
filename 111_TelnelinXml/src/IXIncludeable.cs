namespace Telnelin.Xml
{
    /// <summary>
    /// A document with parts kept in files of their own (XInclude).
    /// </summary>
    public interface IXIncludeable
    {
        /// <summary>
        /// Tells the parts the path of the main file, which their own file paths derive from.
        /// </summary>
        void ApplyBaseUri(string mainPath);

        /// <summary>
        /// The parts that go into files of their own, each with its path and content.
        /// </summary>
        XIncludeItem[] TransformToXInclude();
    }

    /// <summary>
    /// One part of a document stored in its own file.
    /// </summary>
    public class XIncludeItem
    {
        public XIncludeItem(string href, object content)
        {
            Href = href;
            Content = content;
        }

        public string Href { get; private set; }

        public object Content { get; private set; }
    }
}
