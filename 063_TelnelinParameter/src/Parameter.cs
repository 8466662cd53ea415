/*
 * Represents one parameter whose value lives in the container under its ID and can be reached only
 * while the parameter is active. Value changes are recorded as cloned Data snapshots in an Undoing
 * list. Undo and Redo write a snapshot back through Data.StringValue between Undoing.Begin and
 * End, and Do skips recording while that is in progress, so the replay does not record itself.
 */
using System;
using Telnelin.Common.Utils;
using Telnelin.Parameter.Exceptions;
using Telnelin.Parameter.Resolver;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	public class Parameter : BaseParameter, IParameter
	{
                public bool IsFunctionInactive()
                {
                    return this.ParameterClass.Inactive;
                }
		public Undoing<ParameterUndoItem> Undoing { get; private set; }

		public event ParameterValueChanged ParamterValueChanged;

		public Parameter(IParameterContainer container, string id, XmlValueReference xmlValueReference, ParameterGenerator generator): base(container, id, xmlValueReference)
		{
			this.Generator = generator;
			this.Undoing = new Undoing<ParameterUndoItem>(6);
		}

		public Parameter(IParameterContainer container, string id, ParameterGenerator generator)
			: this(container, id, null, generator)
		{
		}

		public ParameterGenerator Generator { get; internal set; }

	    public override bool Active
	    {
	        get { return base.Active; }
	        // Becoming active clears the undo history; becoming inactive keeps it.
	        internal set
	        {
	            m_Active = value;
	            if (m_Active)
	            {
	                this.ResetUndoList();
	            }
	        }
	    }

	    public void Do(Data oldData)
		{
			if (!this.Undoing.InProgress())
			{
				// On the first recorded change the previous value is stored as well, so the list
				// holds both the old value and the new one.
				if (this.Undoing.Count() == 0)
				{
					this.Undoing.Do(new ParameterUndoItem(this.ID.ToString(), oldData.Clone() as Data));
				}
				this.Undoing.Do(new ParameterUndoItem(this.ID.ToString(), this.Data.Clone() as Data));
			}
		}

		public bool CanUndo()
		{
			return this.Undoing.CanUndo();
		}

		public void Undo()
		{
			// Nothing happens in secured mode or when there is nothing to undo.
			if (this.Undoing.CanUndo() && !this.ParameterContainer.IsSecuredMode())
			{
				ParameterUndoItem undoItem = this.Undoing.Undo();
				this.Undoing.Begin();
				try
				{
					this.Data.StringValue = undoItem.Data.StringValue;
				}
				finally
				{
					this.Undoing.End();
				}
			}
		}

		public void Redo()
		{
			if (this.Undoing.CanRedo())
			{
				// Undoing.Redo runs before the secured-mode check, so it is called even when the
				// value is not written back.
				ParameterUndoItem undoItem = this.Undoing.Redo();
				if (!this.ParameterContainer.IsSecuredMode())
				{
					this.Undoing.Begin();
					try
					{
						this.Data.StringValue = undoItem.Data.StringValue;
					}
					finally
					{
						this.Undoing.End();
					}
				}
			}
		}

		public void ResetUndoList()
		{
			this.Undoing.Reset();
		}

		public bool CanRedo()
		{
			return this.Undoing.CanRedo();
		}

		public void FireParamterValueChanged()
		{
			// Copying the delegate to a local first keeps a handler that is removed between the
			// check and the call from causing a NullReferenceException.
			ParameterValueChanged paramterValueChanged = this.ParamterValueChanged;
			if (paramterValueChanged != null)
			{
				paramterValueChanged(this);
			}
		}

		public Data Data
		{
			get
			{
				if (this.Active)
				{
					return this.ParameterContainer.GetValue(this.ID.ToString());
				}
				throw new NotSupportedException("Data can be accessed when parameter is active, only.");
			}
		}
		public byte[] EncodedName
		{
			get
			{
				if (this.Active)
				{
					// Active parameters take the encoded name from the container; inactive ones
					// compute it from the meta path and look it up in the layout's encoded
					// resources for the current language.
					return TextResolver.ParseEncoded(((ISafetyParameterAccess)ParameterContainer).GetEncodedName(ID.ToString()), ID, ParameterContainer.DeEncoder);
				}
				return TextResolver.ParseEncoded(SafeParameter.LookupEncodedString(SafeParameter.ComputeEncodedName(PathTool.ToMetaPath(ID)), ParameterContainer.XmlParameterLayout.EncodedResources, ParameterContainer.Language), ID, ParameterContainer.DeEncoder);
			}
		}
	}
}
