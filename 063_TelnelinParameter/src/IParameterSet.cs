using System.Collections.Generic;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Layout-level facts about a set, shared by all its instances.
	/// </summary>
	public interface IParameterSetMetaInfo : IHelpAccess
	{
		/// <summary>
		/// Return the sub sets if no hit a new sub set is returned with a instance count value of 1. The is zero based.
		/// </summary>
		IEnumerable<IParameterSet> ParameterSets { get; }

		/// <summary>
		/// Return the instance count if exist this begins with 1.
		/// </summary>
		long InstanceCount { get; }

		int DisplayOrder { get; }
		ParameterPath ID { get; }

		string Name { get; }
		byte[] EncodedName { get; }
	}

	/// <summary>
	/// One concrete instance of a set within the tree; CurrentInstance starts at 1.
	/// </summary>
	public interface IParameterSet : IParameterSetMetaInfo
	{
		ParameterSet Parent { get; }
		long CurrentInstance { get; }
		IEnumerable<IParameter> Parameters { get; }
		bool IsRoot();
	}
}
