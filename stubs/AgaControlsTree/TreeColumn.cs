// Stand-in for Aga.Controls.Tree.TreeColumn, GridLineStyle and IToolTipProvider (Aga.Controls,
// TreeViewAdv), which no registry here serves: the column header, width and visibility that
// TreeViewAdv lays its node controls out in.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    [Flags]
    public enum GridLineStyle
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        HorizontalAndVertical = 3
    }

    /// <summary>Gives the tooltip text of a node (a null provider: no tooltips).</summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControls.NodeControl nodeControl);
    }

    [ToolboxItem(false)]
    public class TreeColumn : Component
    {
        private int m_width = 50;
        private int m_minColumnWidth;
        private bool m_isVisible = true;
        private string m_header = string.Empty;

        public TreeColumn()
        {
        }

        public TreeColumn(string header, int width)
        {
            m_header = header;
            m_width = width;
        }

        internal TreeViewAdv Owner { get; set; }

        public string Name { get; set; }

        [Localizable(true)]
        public string Header
        {
            get { return m_header; }
            set { m_header = value; Changed(); }
        }

        [Localizable(true)]
        public string TooltipText { get; set; }

        [DefaultValue(50), Localizable(true)]
        public int Width
        {
            get { return m_width; }
            set
            {
                m_width = Math.Max(Math.Max(value, m_minColumnWidth), 0);
                Changed();
            }
        }

        [DefaultValue(0)]
        public int MinColumnWidth
        {
            get { return m_minColumnWidth; }
            set
            {
                m_minColumnWidth = Math.Max(value, 0);
                if (m_width < m_minColumnWidth)
                    Width = m_minColumnWidth;
            }
        }

        [DefaultValue(true)]
        public bool IsVisible
        {
            get { return m_isVisible; }
            set { m_isVisible = value; Changed(); }
        }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign { get; set; }

        public float GridLineWidth { get; set; } = 1f;

        public SortOrder SortOrder { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Header) ? GetType().Name : Header;
        }

        /// <summary>
        /// Only tells the owning tree to lay out and repaint; the library's TreeColumn also raises
        /// its own events such as HeaderChanged and WidthChanged, which this stub lacks.
        /// </summary>
        private void Changed()
        {
            if (Owner != null)
                Owner.OnColumnsChanged();
        }
    }
}
