using System.Collections.Generic;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Container lookups of sets by raw instance path, for example "A:1[x].B:2".
	/// </summary>
	public interface IParameterSetContainerAccess
	{
		/// <exception cref="System.Exception">Thrown if instance exceeds max instance count.</exception>
		/// <exception cref="System.UnauthorizedAccessException">Thrown if no access to parameter set.</exception>
		IParameterSet GetParameterSet(string path);

		/// <exception cref="System.UnauthorizedAccessException">Thrown if external access changes to true.</exception>
		IEnumerable<IParameter> ExternalParameters();
	}
}
