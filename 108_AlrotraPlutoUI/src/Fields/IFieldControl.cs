using Telnelin.RS6045.FieldEditorImpl;

namespace Alrotra.PlutoUI.Fields
{
    public interface IFieldControl
    {
         FieldRecord AddFieldRecordToView(FieldTreeNode node, bool select);
         void ChangeFieldRecordCollection(FieldTreeNode node);
         void UnselectFieldRecord(FieldTreeNode node);
         // What FieldPairContextMenu and RemoveFRItem use, so that 102's field control (the same
         // members) takes the context menu too.
         System.Windows.Forms.Control Parent { get; }
         RS6045Editor SFEditor { get; }
         void ShowAutoContourDlg_Click(object sender, System.EventArgs e);
    }

	/// <summary>
	/// AreaProtection is 0; VehicleProtection and EntranceProtection follow as 1 and 2.
	/// </summary>
	public enum eApplication
	{
		AreaProtection = 0,
         VehicleProtection,
         EntranceProtection
	}
}
