namespace Telnelin.UIControlLibrary.Dialog
{
    public partial class ComponentSelector
    {
        /// <summary>
        /// The columns of the component list in their order (colComponent, colDescription); 040's
        /// import fills the items' sub items by these indices.
        /// </summary>
        public enum ListViewColumns
        {
            Name = 0,
            Description = 1,
        }
    }
}
