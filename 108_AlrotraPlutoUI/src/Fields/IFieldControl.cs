using Telnelin.RS6045.FieldEditorImpl;

namespace Alrotra.PlutoUI.Fields
{
    public interface IFieldControl
    {
         FieldRecord AddFieldRecordToView(FieldTreeNode node, bool select);
         void ChangeFieldRecordCollection(FieldTreeNode node);
         void UnselectFieldRecord(FieldTreeNode node);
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
