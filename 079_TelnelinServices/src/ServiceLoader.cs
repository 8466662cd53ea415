using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telnelin.Services
{
	public abstract class ServiceLoader : Lookup
	{
		/// <summary>
		/// Guards Services both while scanning adds items and while lookups create instances.
		/// </summary>
		protected object ServicesLock { get; private set; }
		protected List<ServiceItem> Services { get; private set; }

		protected ServiceLoader()
		{
			ServicesLock = new object();
			Services = new List<ServiceItem>();
		}

		public override TService LookFor<TService>()
		{
			TService service;

			// Lock the Services collection in order to avoid the case where
			// One thread creates an instance of the service
			// And then another thread does the same.
			// In this case we want to see only one instance of the service.
			lock (ServicesLock)
			{
				foreach (ServiceItem item in this.Services)
				{
					// If the instance is null
					if (item.Instance == null)
					{
						// If the type of the service is the type we are looking
						// for or derives by it:
						if (item.Type == typeof(TService) 
                            || item.Type.IsSubclassOf(typeof(TService))
                            || null != item.Type.GetInterface(typeof(TService).FullName))
						{
							// Create an instance
							item.Instance = Activator.CreateInstance(item.Type);
							// Set the service
							service = (TService)item.Instance;
							// Return the service all interation is done.
							goto LETS_GO_HOME;
						}
						// else
						// Continue interating through the collection.
						continue;
					}
					// else
					if (typeof(TService).IsInstanceOfType(item.Instance))
					{
						// Set the service
						service = (TService)item.Instance;
						// Return the service all interation is done.
						goto LETS_GO_HOME;
					}
				}
			}
			// We haven't find the item :(.
			return default(TService);
		LETS_GO_HOME:
			// Return the service
			return service;
		}

		/// <summary>
		/// Creates every matching instance that does not yet exist, in registration order.
		/// </summary>
		public override ReadOnlyCollection<TService> LookForAll<TService>()
		{
			List<TService> temp = new List<TService>();
			// Lock the Services collection in order to avoid the case where
			// One thread creates an instance of the service
			// And then another thread does the same.
			// In this case we want to see only one instance of the service.
			lock (ServicesLock)
			{
				foreach (ServiceItem item in this.Services)
				{
					// If the instance is null:
					if (item.Instance == null)
					{
						// If the type of the service is the type we are looking
						// for or derives by it:
						if (item.Type == typeof(TService)
                            || item.Type.IsSubclassOf(typeof(TService))
                            || null != item.Type.GetInterface(typeof(TService).FullName))
						{
							// Create an instance
							item.Instance = Activator.CreateInstance(item.Type);
							// Add the service to the list.
							temp.Add((TService)item.Instance);
						}
						// else
						// Continue iterating the loop.
						continue;
					}
					
					// The instance is not null:
					if (typeof(TService).IsInstanceOfType(item.Instance))
						// Add the service to the list.
						temp.Add((TService)item.Instance);
				}
			}

			return temp.AsReadOnly();
		}
	}
}
