/*
 * Chains several lookups. A single lookup returns the first non-null result in array order, and a
 * lookup for all concatenates every chained lookup's results in that same order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telnelin.Services
{
	public class ProxyLookup : Lookup
	{
		private readonly Lookup[] m_Lookups;
		public ProxyLookup(params Lookup[] lookups)
		{
			m_Lookups = lookups;
		}

		public override TService LookFor<TService>()
		{
			foreach (Lookup l in m_Lookups)
			{
				object o = l.LookFor<TService>();
				if (o != null)
					return (TService)o;
			}
			return default(TService);
		}

		public override System.Collections.ObjectModel.ReadOnlyCollection<TService> LookForAll<TService>()
		{
			List<TService> allServices = new List<TService>();
			foreach (Lookup l in m_Lookups)
			{
				ReadOnlyCollection<TService> services = l.LookForAll<TService>();
				// A null or empty result from one lookup is skipped rather than ending the search.
				if (services != null && services.Count > 0)
					allServices.AddRange(services);
			}
			return allServices.AsReadOnly();
		}
	}
}
