using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.RS6045.FieldEditorImpl
{
	///<summary>
	/// The IFieldCollectionExt interface provides some extended
	/// field properties.
	///</summary>
	public interface IFieldCollectionExt : IFieldCollection
	{
		/// <summary>
		/// This is the field record currently selected in the editor.
		/// </summary>
		FieldRecord SelRecord
		{
			get;
		}
	}
}
