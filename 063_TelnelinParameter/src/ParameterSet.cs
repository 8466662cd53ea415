/*
 * A node in the parameter set tree: it knows its parent, its child sets and parameters, which are
 * attached through the internal Add methods, and its own instance number and count. Name, encoded
 * name, display order and help IDs are derived on request from the XML set definition and the
 * container.
 */
using System.Collections.Generic;
using Telnelin.Common.Utils;
using Telnelin.Parameter.Resolver;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	public sealed class ParameterSet : IParameterSet, IParameterSetMetaInfo
	{
		public readonly XmlParameterSet XmlParameterSet;
		private readonly IParameterContainer m_ParameterContainer;
		private readonly List<IParameterSet> m_ParameterSets = new List<IParameterSet>();
		private readonly List<IParameter> m_Parameters = new List<IParameter>();

		/// <summary>
		/// The id string is parsed into a ParameterPath here, so a malformed path throws at
		/// construction.
		/// </summary>
		public ParameterSet(ParameterSet parent, XmlParameterSet xmlParameterSet, string id, IParameterContainer parameterContainer,
				long currentInstance, long instanceCount)
		{
			this.Parent = parent;
			this.XmlParameterSet = xmlParameterSet;
			this.ID = ParameterPath.CreateFromPath(id);
			this.m_ParameterContainer = parameterContainer;
			this.CurrentInstance = currentInstance;
			this.InstanceCount = instanceCount;
		}

		/// <summary>
		/// Root form: no parent, instance 1 of 1.
		/// </summary>
		public ParameterSet(XmlParameterSet parameterSet, string id, IParameterContainer parameterContainer)
			: this(null, parameterSet, id, parameterContainer, 1, 1)
		{
		}

		internal void Add(ParameterSet parameterSet)
		{
			this.m_ParameterSets.Add(parameterSet);
		}

		internal void Add(Parameter parameter)
		{
			this.m_Parameters.Add(parameter);
		}

		public ParameterPath ID { get; private set; }

		public string Name
		{
			get
			{
				// The display name is the container's string for the XML set ID, resolved by
				// TextResolver against this set's path.
				return TextResolver.Parse(this.m_ParameterContainer.GetString(this.XmlParameterSet.ID), this.ID);
			}
		}

	    public byte[] EncodedName
	    {
		    get
		    {
                // The lookup uses the meta path of this set's ID, so every instance of a set uses
                // the same encoded resource entry before TextResolver resolves it against the full
                // ID.
                return TextResolver.ParseEncoded(SafeParameter.LookupEncodedString(SafeParameter.ComputeEncodedName(PathTool.ToMetaPath(ID)), m_ParameterContainer.XmlParameterLayout.EncodedResources, m_ParameterContainer.Language), ID,
					    m_ParameterContainer.DeEncoder);
	    }
	    }

	    public ParameterSet Parent { get; private set; }

		public IEnumerable<IParameterSet> ParameterSets
		{
			get
			{
				return this.m_ParameterSets;
			}
		}

		public IEnumerable<IParameter> Parameters
		{
			get
			{
				return this.m_Parameters;
			}
		}

		public int DisplayOrder
		{
			get
			{
				return this.XmlParameterSet.DisplayOrder;
			}
		}

		public bool IsRoot()
		{
			return this.Parent == null;
		}

		public long CurrentInstance { get; private set; }

		public long InstanceCount { get; private set; }

		public string HelpID
		{
			get { return HelpAccessTool.CreateHelpID(XmlParameterSet.HelpAccess, XmlParameterSet.ID); }
		}

		public string QuickHelpID
		{
			get { return HelpAccessTool.CreateQuickHelpID(XmlParameterSet.HelpAccess, XmlParameterSet.ID); }
		}
	}
}
