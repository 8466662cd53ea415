/*
 * Tree node that carries a field record identity and an IFieldControl, and forwards the tree's
 * select, unselect and check events to that control when one is attached. Sorting goes by
 * FieldRecordIdent through CompareTo, with ident-less nodes first. The tooltip is copied from the
 * first child's FRParamCtrl description, and a danger contour list can be stored on the node for
 * other code to read.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditor;

using Alrotra.PlutoUI.Configuration;
using Telnelin.FieldEditor.Utils;

namespace Alrotra.PlutoUI.Fields
{
    public partial class FieldTreeNode : LeTreeNode, IComparable
    {
        /// <summary>
        /// Sort key used by CompareTo; a null ident sorts before any node that has one.
        /// </summary>
        public FieldRecordIdent FieldRecordIdent
        {
            get { return m_fieldRecordIdent; }
            set { m_fieldRecordIdent = value; }
        }
        private FieldRecordIdent m_fieldRecordIdent;

        /// <summary>
        /// Receiver of this node's select, unselect and check notifications; while it is null,
        /// those overrides run only the base handling.
        /// </summary>
        public IFieldControl IFieldControl
        {
            get { return m_fieldControl; }
            set { m_fieldControl = value; }
        }
        private IFieldControl m_fieldControl;

        #region Constructors

        public FieldTreeNode() : base() { }

        public FieldTreeNode(IFieldControl fieldControl)
        {
            m_fieldControl = fieldControl;
        }

        public FieldTreeNode(string text) : base(text) { }

        public FieldTreeNode(string text, TreeNode[] children) : base(text, children) { }

        public FieldTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex) { }

        public FieldTreeNode(string text, int imageIndex, int selectedImageIndex, TreeNode[] children) : base(text, imageIndex, selectedImageIndex, children) { }

        protected FieldTreeNode(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) { }

        #endregion

        /// <summary>
        /// Uses the first child's FRParamCtrl description as this node's tooltip; nothing changes
        /// if there is no first child, it is not a LeTreeNode, or its content control is of another
        /// type.
        /// </summary>
        public void SetTooltip()
        {
            LeTreeNode node;
            FRParamCtrl _frParamCtrl;
            if(this.FirstNode != null)
            {
                node = this.FirstNode as LeTreeNode;
                if (node != null)
                {
                    _frParamCtrl = node.Content.AppContent.Control as FRParamCtrl;
                    if (_frParamCtrl != null)
                    {
                        this.ToolTipText = _frParamCtrl.GetDescription();
                    }
                }

            }
        }

        #region IComparable implementation
        public virtual int CompareTo(object o) 
        {
            FieldTreeNode other;
            other = o as FieldTreeNode;
            // A missing or ident-less other node sorts before this one (two ident-less nodes are
            // equal), so nodes without an ident collect at the start of a sorted list.
            if ((other == null) || (other.FieldRecordIdent == null)) return ((other != null) && (m_fieldRecordIdent == null)) ? 0 : 1;
            // Reached only when the other node has an ident and this one lacks it, so this node
            // sorts first; when both have idents, FieldRecordIdent.CompareTo decides.
            if (m_fieldRecordIdent == null) return -1;
            return m_fieldRecordIdent.CompareTo(other.FieldRecordIdent);        
        }
        #endregion

        #region Tree handling system events

        /// <summary>
        /// The base handling runs first; then, if a control is attached, this node is passed to
        /// AddFieldRecordToView with true.
        /// </summary>
        public override void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            base.OnAfterSelect(sender, e);
            if (m_fieldControl != null)
            {
                m_fieldControl.AddFieldRecordToView(this, true);
            }

        }

        /// <summary>
        /// After the base handling, the attached control is told through UnselectFieldRecord that
        /// this node lost selection.
        /// </summary>
        public override void OnUnselect(object sender, TreeViewCancelEventArgs e)
        {
            base.OnUnselect(sender, e);
            if (m_fieldControl != null)
            {
                m_fieldControl.UnselectFieldRecord(this);
            }
        }

        /// <summary>
        /// After the base handling, the attached control gets this node through
        /// ChangeFieldRecordCollection each time its check state changes.
        /// </summary>
        public override void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            base.OnAfterCheck(sender, e);
            if (m_fieldControl != null)
            {
                m_fieldControl.ChangeFieldRecordCollection(this);
            }
        }
        #endregion

        #region Danger contour

        /// <summary>
        /// Written only through SetDangerContour, which stores the given list reference as it is,
        /// null included.
        /// </summary>
        public List<PolyLineD> DangerContour { get; private set; }

        public void SetDangerContour(List<PolyLineD> dangerContour)
        {
            DangerContour = dangerContour;
        }
        #endregion
    }
}
