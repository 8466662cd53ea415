using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

namespace Telnelin.Services
{
	/// <summary>
	/// Used to lookup one or more services.
	/// </summary>
	public abstract class Lookup
	{
		/// <summary>
		/// Built once on first request and shared for the rest of the process.
		/// </summary>
		private static Lookup m_DefaultLookup;

		/// <summary>
		/// Synchronized so concurrent first calls still create a single default lookup, since
		/// construction scans every loaded assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static Lookup GetDefault()
		{
			if (m_DefaultLookup != null)
				return m_DefaultLookup;
			// Building the default also runs the dependency load and the scan for global services.
			return m_DefaultLookup = Lookups.CreateClassServices();
		}
		/// <summary>
		/// Initializes dependenciesfor the default service loader.
		/// </summary>
		public static void InitializeDependencies()
		{
			((ClassServices)GetDefault()).InternalInitializeDependencies();
		}

		/// <summary>
		/// Look up for a service.
		/// </summary>
		/// <typeparam name="TService">The type of the service to lookup.</typeparam>
		/// <returns>
		/// Null if the service type is not found.
		/// Otherwise an instance of the service type is created.
		/// </returns>
		public abstract TService LookFor<TService>();
		/// <summary>
		/// Look for a service given by its type object (callers that cast the result).
		/// </summary>
		/// <param name="serviceType">The type of the service to lookup.</param>
		/// <returns>Null if the service type is not found.</returns>
		public object LookFor(Type serviceType)
		{
			return typeof(Lookup).GetMethod("LookFor", Type.EmptyTypes).MakeGenericMethod(serviceType).Invoke(this, null);
		}
		/// <summary>
		/// Look for all the services.
		/// </summary>
		/// <typeparam name="TService">THe type of the service to lookup.</typeparam>
		/// <returns>All the services of the given type.</returns>
		public abstract ReadOnlyCollection<TService> LookForAll<TService>();

		/// <summary>
		/// Lets an object expose the lookup it uses, so callers can chain or wrap it.
		/// </summary>
		public interface IProvider
		{
			Lookup GetLookup();
		}
	}

	/// <summary>
	/// Create lookup objects.
	/// </summary>
	public static class Lookups
	{
		/// <summary>
		/// Creates a default lookup object.
		/// The default lookup object can be either
		/// a <see cref="ClassServices"/> over all the loaded assemblies.
		/// Usually this should be called only once in the entire process.
		/// </summary>
		/// <returns>The default lookup.</returns>
		internal static Lookup CreateClassServices()
		{
			return new ClassServices();
		}

		/// <summary>
		/// Creates a lookup object over a single object.
		/// </summary>
		/// <param name="objectToLookup">
		/// The object that all the lookups refer as services.
		/// </param>
		/// <returns>An object that lookup as services.</returns>
		public static Lookup Singleton(object objectToLookup)
		{
			// The object is wrapped as is; a null here gives a lookup that never returns anything.
			return new SimpleLookup(new object[] { objectToLookup });
		}

		/// <summary>
		/// Creates a lookup object over known fixed instances.
		/// </summary>
		/// <param name="objects">
		/// The objects that all the lookups refer as services.
		/// </param>
		/// <returns>An object that lookup as services.</returns>
		public static Lookup Fixed(params object[] objects)
		{
			// Unlike Singleton, a null array is rejected here rather than inside SimpleLookup.
			if (objects == null)
				throw new ArgumentNullException("objects");
			return new SimpleLookup(objects);
		}
	}
}
