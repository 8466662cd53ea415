/*
 * Serves a fixed set of objects, copied into its own list at construction. Lookups test each
 * object against the requested type in the given order and never create instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telnelin.Services
{
	/// <summary>
	/// A simple <see cref="Lookup"/> implementation.
	/// </summary>
	public sealed class SimpleLookup : Lookup
	{
		// Internal fields
		List<object> m_services = new List<object>();

		// Constructor
		public SimpleLookup(object[] objects)
		{
			if (objects == null)
				throw new ArgumentNullException("objects");
			foreach (object o in objects)
				m_services.Add(o);
		}

		public override System.Collections.ObjectModel.ReadOnlyCollection<TService> LookForAll<TService>()
		{
			List<TService> services = new List<TService>();
			// Null entries never match, because IsInstanceOfType returns false for null.
			foreach (object o in m_services)
				if (typeof(TService).IsInstanceOfType(o))
					services.Add((TService)o);
			return services.AsReadOnly();
		}

		public override TService LookFor<TService>()
		{
			foreach (object o in m_services)
				if (typeof(TService).IsInstanceOfType(o))
					return (TService)o;
			// With no match, the default is returned: null for reference types, 0 for int.
			return default(TService);
		}
	}
}
