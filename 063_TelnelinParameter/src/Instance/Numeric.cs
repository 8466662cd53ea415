using System;
using Telnelin.Services;

namespace Telnelin.Parameter.Instance
{
	/// <summary>
	/// Default instance display: the instance number itself, e.g. "3".
	/// </summary>
	public class Numeric : IInstanceDisplay
	{
		public string GetDisplayName(Lookup lookup, string metapath, Int64 instance)
		{
			return instance.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
