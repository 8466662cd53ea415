/*
 * Pairs a parameter ID with a Data snapshot for the undo list; ToString shows both.
 */
using Telnelin.Common.Collection;

namespace Telnelin.Parameter
{
	public class ParameterUndoItem : IIdentifyable
	{
		public readonly Data Data;

		public ParameterUndoItem(string id, Data data) 
		{
			this.ID = id;
			this.Data = data;
		}

		public string ID { get; private set; }

		public override string ToString()
		{
			return string.Format("ID: {0}, Data: '{1}'", ID, Data);
		}
	}
}
