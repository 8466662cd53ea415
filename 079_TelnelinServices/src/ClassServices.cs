/*
 * Discovers service classes by reflecting over the assemblies in the current application domain.
 * Initialization first loads any missing assemblies that loaded ones declare as dependencies. It
 * then scans types for the service attribute and adds each matching class to the inherited service
 * list under its lock. Without a context, only global markings count; with a context, only
 * markings that name it count. The first run scans every assembly; later runs scan only assemblies
 * that appeared since the call's first snapshot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Telnelin.Common.Collection;

namespace Telnelin.Services
{
	sealed class ClassServices : ServiceLoader
	{
		// Fields
		readonly string ServiceContext;
		/// <summary>
		/// Cleared in the finally block, so later runs are incremental even if the first run threw.
		/// </summary>
		bool m_FirstTime = true;
		#region Constructors

		internal ClassServices()
		{
			ServiceContext = null;
			InternalInitializeDependencies();
		}
		public ClassServices(string serviceContext)
		{
			// Rejected because an empty context would fall into the global branch during the scan.
			if (string.IsNullOrEmpty(serviceContext))
				throw new ArgumentException("Service Context cannot be empty.");
			ServiceContext = serviceContext;
			this.InternalInitializeDependencies();
		}

		#endregion

		public void InternalInitializeDependencies()
		{
			try
			{
				Assembly[] initialAssemblies = AppDomain.CurrentDomain.GetAssemblies();
				foreach (Assembly assembly in initialAssemblies)
				{
					object[] loadingTypes = null;
					try
					{
						loadingTypes = assembly.GetCustomAttributes(typeof(AssemblyLoadDependencyAttribute), true);
					}
					catch
					{
						continue;
					}
					if (loadingTypes.Length > 0)
					{
						foreach (object okey in loadingTypes)
						{
							AssemblyLoadDependencyAttribute key = okey as AssemblyLoadDependencyAttribute;
							foreach (string adependentAssembly in key.Assemblies)
							{
								AssemblyName name = new AssemblyName(adependentAssembly);
								if (Arrays.Find(initialAssemblies, new AssemblyCriteria(name)) == null)
								{
									// A missing dependency is loaded as its simple name plus
									// ".dll" from the declaring assembly's directory, so "Foo,
									// Version=1.0" declared by an assembly in directory D loads
									// D/Foo.dll.
									Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly.Location), name.Name + ".dll"));
								}
							}
						}
					}
				}

				Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
				List<Assembly> assembliesToLook = null;
				if (m_FirstTime)
					assembliesToLook = new List<Assembly>(assemblies);
				else
				{
					// These are assemblies absent from the first snapshot, mostly those just
					// loaded by the dependency step.
					assembliesToLook = new List<Assembly>();
					// Look for any unknown assemblies.
					foreach (Assembly loadedAssembly in assemblies)
						if (Array.Find(initialAssemblies, delegate(Assembly assembly) { return assembly.FullName.Equals(loadedAssembly.FullName); }) == null)
							assembliesToLook.Add(loadedAssembly);
				}

				foreach (Assembly assembly in assembliesToLook)
				{
					try
					{
						foreach (Type type in assembly.GetTypes())
						{
							object[] attributes = type.GetCustomAttributes(typeof(ClassAsServiceAttribute), true);
							if (string.IsNullOrEmpty(ServiceContext))
							{
								foreach (object attribute in attributes)
								{
									ClassAsServiceAttribute a = (ClassAsServiceAttribute)attribute;
									if (a.IsGlobal())
										lock (ServicesLock)
											this.Services.Add(new ServiceItem(type));
								}
							}
							else
							{
								foreach (object attribute in attributes)
								{
									ClassAsServiceAttribute a = (ClassAsServiceAttribute)attribute;
									if (a.HasContext(ServiceContext))
										lock (ServicesLock)
											this.Services.Add(new ServiceItem(type));
								}
							}
						}
					}
					catch (ReflectionTypeLoadException)
					{
					}
				}
			}
			finally
			{
				m_FirstTime = false;
			}
		}

	}
}
