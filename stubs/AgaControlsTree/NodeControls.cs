// Stand-in for Aga.Controls.Tree.NodeControls (NodeControl, BindableControl, BaseTextControl,
// NodeTextBox; Aga.Controls, TreeViewAdv), which no registry here serves. A node control draws one
// value of a row inside its ParentColumn; NodeTextBox draws the text of the node property named by
// DataPropertyName (or the node's Text when none is named).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    [ToolboxItem(false)]
    public abstract class NodeControl : Component
    {
        private TreeColumn m_parentColumn;

        internal TreeViewAdv Parent { get; set; }

        [DefaultValue(null)]
        public TreeColumn ParentColumn
        {
            get { return m_parentColumn; }
            set
            {
                m_parentColumn = value;
                if (Parent != null)
                    Parent.OnColumnsChanged();
            }
        }

        [DefaultValue(0)]
        public int LeftMargin { get; set; }

        /// <summary>Draws this control's part of a row into <paramref name="bounds"/>.</summary>
        internal abstract void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor);

        /// <summary>Width the control wants when no column gives it one.</summary>
        internal abstract int MeasureWidth(TreeNodeAdv node, Graphics g, Font font);
    }

    public abstract class BindableControl : NodeControl
    {
        [DefaultValue("")]
        public string DataPropertyName { get; set; } = string.Empty;

        /// <summary>
        /// Reads the bound value from the model node. The most derived property of that name wins, so
        /// a row class that hides a base property with "new" shows its own value.
        /// </summary>
        public virtual object GetValue(TreeNodeAdv node)
        {
            object item = node == null ? null : node.Tag;
            if (item == null)
                return null;
            if (string.IsNullOrEmpty(DataPropertyName))
            {
                var modelNode = item as Node;
                return modelNode != null ? modelNode.Text : item.ToString();
            }
            for (Type type = item.GetType(); type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(DataPropertyName,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null && property.CanRead && property.GetIndexParameters().Length == 0)
                    return property.GetValue(item, null);
            }
            return null;
        }
    }

    public abstract class BaseTextControl : BindableControl
    {
        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign { get; set; }

        [DefaultValue(StringTrimming.None)]
        public StringTrimming Trimming { get; set; }

        [DefaultValue(false)]
        public bool UseCompatibleTextRendering { get; set; }

        [DefaultValue(false)]
        public bool IncrementalSearchEnabled { get; set; }

        public virtual string GetLabel(TreeNodeAdv node)
        {
            object value = GetValue(node);
            return value == null ? string.Empty : value.ToString();
        }

        internal override void Draw(TreeNodeAdv node, Graphics g, Rectangle bounds, Font font, Color foreColor)
        {
            string text = GetLabel(node);
            if (text.Length == 0 || bounds.Width <= LeftMargin)
                return;
            var rect = new RectangleF(bounds.X + LeftMargin, bounds.Y, bounds.Width - LeftMargin, bounds.Height);
            using (var format = new StringFormat(StringFormatFlags.NoWrap))
            using (var brush = new SolidBrush(foreColor))
            {
                format.Trimming = Trimming;
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = TextAlign == HorizontalAlignment.Center ? StringAlignment.Center
                    : TextAlign == HorizontalAlignment.Right ? StringAlignment.Far : StringAlignment.Near;
                g.DrawString(text, font, brush, rect, format);
            }
        }

        internal override int MeasureWidth(TreeNodeAdv node, Graphics g, Font font)
        {
            return LeftMargin + (int)Math.Ceiling(g.MeasureString(GetLabel(node), font).Width) + 2;
        }
    }

    public class NodeTextBox : BaseTextControl
    {
    }
}
