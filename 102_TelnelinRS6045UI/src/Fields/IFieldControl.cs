using Telnelin.RS6045.FieldEditorImpl;

namespace Telnelin.RS6045UI.Fields
{
  /// <summary>
  /// Field control items
  /// </summary>
  public interface IFieldControl
  {
    /// <summary>
    /// Add new field record
    /// </summary>
    /// <param name="node">Node of field configuration tree</param>
    /// <param name="select">Selected field is set after adding [adding is completly done afterwards by FieldEditor by call finishRecordByAddition(select)]</param>
    /// <returns>Field record</returns>
    FieldRecord AddFieldRecordToView(FieldTreeNode node, bool select);

    /// <summary>
    /// Change field collection in field view
    /// </summary>
    /// <param name="node">Node to be selected after change</param>
    void ChangeFieldRecordCollection(FieldTreeNode node);

    /// <summary>
    /// Unselect field item by choosing of choosing the node in the storage tree
    /// </summary>
    /// <param name="node">Node of field configuration tree</param>
    void UnselectFieldRecord(FieldTreeNode node);
  }

  /// <summary>
  /// Classification of application states
  /// </summary>
  public enum eApplication
  {
    /// <summary>
    /// Area protection
    /// </summary>
    AreaProtection = 0,

    /// <summary>
    /// Vehicle protection
    /// </summary>
    VehicleProtection = 1,

    /// <summary>
    /// Entrance protection
    /// </summary>
    EntranceProtection = 2
  } 
}
