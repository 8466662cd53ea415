/*
 * Declares two attributes: one on an assembly listing other assemblies to load alongside it, and
 * one marking a class as a service, either global or limited to named contexts.
 */
using System;
using System.Reflection;

namespace Telnelin.Services
{
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class AssemblyLoadDependencyAttribute : Attribute
	{
		public readonly string[] Assemblies;
		public AssemblyLoadDependencyAttribute(params string[] assemblies)
		{
			Assemblies = assemblies;
		}
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = true)]
	public sealed class ClassAsServiceAttribute : Attribute
	{
		public readonly string[] ServiceContexts;

		public ClassAsServiceAttribute() : this(null) { }

		public ClassAsServiceAttribute(params string[] contexts)
		{
			ServiceContexts = contexts;
		}

		/// <summary>
		/// The parameterless constructor passes null, so a bare marking is global.
		/// </summary>
		public bool IsGlobal()
		{
			return ServiceContexts == null;
		}
		/// <summary>
		/// A global marking names no context, so it never matches here.
		/// </summary>
		public bool HasContext(string context)
		{
			return ServiceContexts == null ? false : Array.IndexOf(ServiceContexts, context) >= 0;
		}
	}
}
