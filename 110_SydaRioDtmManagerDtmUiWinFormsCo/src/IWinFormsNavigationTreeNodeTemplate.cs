using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Creates the tree node that shows a navigation element.
    /// </summary>
    public interface IWinFormsNavigationTreeNodeTemplate
    {
        /// <summary>
        /// Creates a node showing <paramref name="navigationElement"/>, or null to use the plain
        /// <see cref="NavigationTreeNode"/>.
        /// </summary>
        NavigationTreeNode CreateNavigationTreeNode(NavigationElementViewModel navigationElement);
    }
}
