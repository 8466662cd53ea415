namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// What the DTM area shows for a tree node or a tab: the application content (middle
    /// column), the information content (right column), the help pages and the tool strip items.
    /// </summary>
    public class NodeContent
    {
        /// <summary>Control shown in the application panel when the node is selected.</summary>
        public ControlTag AppContent { get; set; }

        /// <summary>Control shown in the upper right column when the node is selected.</summary>
        public ControlTag InformContent { get; set; }

        /// <summary>Control that takes the whole client area instead of the application panel.</summary>
        public ControlTag AppArea { get; set; }

        /// <summary>Help page shown by the help viewer for this node.</summary>
        public string HelpId { get; set; }

        /// <summary>Quick help page shown in the right column for this node.</summary>
        public string QuickHelpId { get; set; }

        /// <summary>Tool strip items added to the DTM tool strip while this node is shown.</summary>
        public ToolStripItemList ToolStripItems { get; set; }
    }
}
