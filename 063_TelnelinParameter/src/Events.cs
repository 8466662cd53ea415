/*
 * Event argument types for parameter notifications: a missing configuration value, a changed
 * checksum, and an undo or redo step that carries the current and new Data together with the undo
 * manager.
 */
using System;
using Telnelin.Common.Utils;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
	public class MissingConfigurationValueArgs : EventArgs
	{
		public readonly IParameter Parameter;
		/// <summary>
		/// RawValue and Handled are writable fields, unlike Parameter, so a handler can set them.
		/// </summary>
		public string RawValue;
		public MissingConfigurationValueAction Handled;

		public MissingConfigurationValueArgs(IParameter parameter)
		{
			this.Parameter = parameter;
		}
	}

	public class ChecksumChangedArgs : EventArgs
	{
		public readonly IParameter Parameter;
		public readonly Data Data;

		public ChecksumChangedArgs(IParameter parameter, Data data)
		{
			this.Parameter = parameter;
			this.Data = data;
		}
	}

	public class UndoRedoArgs : EventArgs
	{
		public readonly IParameter Parameter;
		public readonly IUndoing Undoing;
		public readonly Data CurrentData;
		public readonly Data NewData;

		public UndoRedoArgs(IParameter parameter, Data currentData, Data newData, IUndoing undoing)
		{
			this.Parameter = parameter;
			this.CurrentData = currentData;
			this.NewData = newData;
			this.Undoing = undoing;
		}
	}
}
