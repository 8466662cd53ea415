/*
 * Contract for a parameter with a list of selection items: it maps a value, or the temporary
 * value, to its item and the item's index in the list.
 */
using System.Collections.ObjectModel;

namespace Alrotra.PT.Parameter.DataModel
{
    public interface IParameterSelection
    {
        Collection<SelectionItem> SelectionItems { get; set;}
		string SizeString { get; set; }
        int Size { get; set; }

        SelectionItem ValueItem(int value);
        SelectionItem TempValueItem();
        void SetItemsOwner();
        int ValueItemIndex(SelectionItem item);
        int TempValueItemIndex();
    }
}
