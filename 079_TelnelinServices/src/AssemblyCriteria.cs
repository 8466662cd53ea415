/*
 * Decides whether a loaded assembly satisfies a requested assembly name, for use as search
 * criteria.
 */
using System;
using System.Reflection;
using Telnelin.Common.Collection;

namespace Telnelin.Services
{
	class AssemblyCriteria : ICriteria<Assembly>
	{
		readonly AssemblyName m_AssemblyName;
		public AssemblyCriteria(AssemblyName assemblyName)
		{
			m_AssemblyName = assemblyName;
		}
		public bool Matches(Assembly assembly)
		{
			if (assembly.FullName.Equals(m_AssemblyName.FullName))
				return true;
			if (assembly.GetName().Name.Equals(m_AssemblyName.Name))
				return true;
			return false;
		}
	}
}
