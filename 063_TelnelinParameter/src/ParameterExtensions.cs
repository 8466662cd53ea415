/*
 * Extension helpers for parameters, layouts and parameter sets. IsAvailable requires a non-null
 * parameter that is active and not function-inactive. UpdateResources replaces a layout's
 * resources with the given string layouts. The four ordering helpers sort a set's parameters or
 * child sets by DisplayOrder.
 */
using System.Collections.Generic;
using System.Linq;
using Telnelin.Common.Collection;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
	/// <summary>
	/// Some usefull extension methods to work with Parameters. 
	/// </summary>
	public static class ParameterExtensions
	{
		/// <summary>
		/// Null, inactive and function-inactive parameters all give false; the checks stop at the
		/// first that fails.
		/// </summary>
		public static bool IsAvailable(this IParameter parameter)
		{
			if (parameter == null)
				return false;

			if (!parameter.Active)
				return false;

			if (parameter.IsFunctionInactive())
				return false;

			return true;
		}

		public static void UpdateResources(this XmlParameterLayout xmlParameterLayout, object[] resources)
		{
			// The old resources are replaced before the loop, so an incompatible element throws
			// with Resources left as a new, empty XmlResource.
			xmlParameterLayout.Resources = new Xml.Resources.XmlResource();

			var list = new List<Xml.Resources.XmlStringsLayout>();

			foreach (var resource in resources)
			{
				var xmlStringsLayout = resource as Xml.Resources.XmlStringsLayout;
				if (xmlStringsLayout == null)
					throw new System.Exception("Resource type is not compatible.");

				list.Add(xmlStringsLayout);
			}

			xmlParameterLayout.Resources.Resource = list.ToArray();
		}

        public static IEnumerable<IParameter> AscParameterList(this IParameterSet parameterSet)
        {
            // ToList materialises the sorted result, so later changes to the set do not affect it;
            // LINQ ordering is stable, so equal DisplayOrder values keep their original order here
            // and in the helpers below.
            return parameterSet.Parameters.OrderBy(item => item.DisplayOrder).ToList();
        }

        public static IEnumerable<IParameter> DescParameterList(this IParameterSet parameterSet)
        {
            return parameterSet.Parameters.OrderByDescending(item => item.DisplayOrder).ToList();
        }

        public static IEnumerable<IParameterSet> AscParameterSetList(this IParameterSet parameterSet)
        {
            return parameterSet.ParameterSets.OrderBy(item => item.DisplayOrder).ToList();
        }

        public static IEnumerable<IParameterSet> DescParameterSetList(this IParameterSet parameterSet)
        {
            return parameterSet.ParameterSets.OrderByDescending(item => item.DisplayOrder).ToList();
        }
    }
}
