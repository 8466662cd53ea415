/*
 * Contract for a parameter that exposes its current Data, undo and redo of value changes, a
 * value-changed notification and its encoded name.
 */
using Telnelin.Common.Utils;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
	public interface IParameter : IBaseParameter
	{
		ParameterGenerator Generator { get; }
		Data Data { get; }
		void Do(Data oldData);
		bool CanUndo();
		void Undo();
		bool CanRedo();
		void Redo();
		void ResetUndoList();
		void FireParamterValueChanged();
		Undoing<ParameterUndoItem> Undoing { get; }
		byte[] EncodedName { get; }
		bool IsFunctionInactive();
	}
}
