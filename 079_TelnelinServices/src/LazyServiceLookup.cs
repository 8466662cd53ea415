/*
 * A service list filled by hand, by type or by instance. An entry whose exact type or equal
 * instance is already present is skipped. Type entries are instantiated on their first lookup.
 */
using System;
using Telnelin.Common.Collection;

namespace Telnelin.Services
{
	public sealed class LazyServiceLookup : ServiceLoader
	{
		public void Add(params Type[] types)
		{
			foreach (Type type in types)
				if (Arrays.Find<ServiceItem>(this.Services, new LookForService(type)) == null)
					this.Services.Add(new ServiceItem(type));
		}
		public void Add(params object[] instances)
		{
			foreach (object instance in instances)
				if (Arrays.Find<ServiceItem>(this.Services, new LookForService(instance)) == null)
					this.Services.Add(new ServiceItem(instance));
		}
	}
}
