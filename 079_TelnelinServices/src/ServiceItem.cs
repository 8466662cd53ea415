/*
 * One registered service: its type, plus its instance once created or supplied. A null instance
 * means it has not been created yet.
 */
using System;

namespace Telnelin.Services
{
	public sealed class ServiceItem
	{
		public Type Type;
		public object Instance;

		public ServiceItem(Type type) : this(type, null) { }
		public ServiceItem(object instance)
		{
			this.Type = instance.GetType();
			this.Instance = instance;
		}
		public ServiceItem(Type type, object instance)
		{
			this.Type = type;
			this.Instance = instance;
		}
	}
}
