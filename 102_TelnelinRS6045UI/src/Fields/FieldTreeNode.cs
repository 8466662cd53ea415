using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Telnelin.FieldEditor.Utils;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// Tree node of one field pair (written from its callers in FieldControl and RS6045View): it
    /// carries the field record's ident and passes select/unselect/check on to the field control.
    /// </summary>
    public class FieldTreeNode : LeTreeNode, IComparable
    {
        public FieldRecordIdent FieldRecordIdent { get; set; }

        public IFieldControl IFieldControl { get; set; }


        public List<PolyLineD> DangerContour { get; private set; }

        public FieldTreeNode() : base() { }

        public FieldTreeNode(IFieldControl fieldControl)
        {
            IFieldControl = fieldControl;
        }

        protected FieldTreeNode(SerializationInfo serializationInfo, StreamingContext context) : base(serializationInfo, context) { }

        public void SetDangerContour(List<PolyLineD> dangerContour)
        {
            DangerContour = dangerContour;
        }

        public virtual int CompareTo(object o)
        {
            FieldTreeNode other = o as FieldTreeNode;
            if ((other == null) || (other.FieldRecordIdent == null)) return 1;
            if (FieldRecordIdent == null) return -1;
            return ((FieldRecordIdentBase)FieldRecordIdent).CompareTo(other.FieldRecordIdent);
        }

        public override void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            base.OnAfterSelect(sender, e);
            if (IFieldControl != null)
            {
                IFieldControl.AddFieldRecordToView(this, true);
            }
        }

        public override void OnUnselect(object sender, TreeViewCancelEventArgs e)
        {
            base.OnUnselect(sender, e);
            if (IFieldControl != null)
            {
                IFieldControl.UnselectFieldRecord(this);
            }
        }

        public override void OnAfterCheck(object sender, TreeViewEventArgs e)
        {
            base.OnAfterCheck(sender, e);
            if (IFieldControl != null)
            {
                IFieldControl.ChangeFieldRecordCollection(this);
            }
        }
    }
}
