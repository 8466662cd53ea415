/*
 * Criteria matching a service entry either by exact type, ignoring base types, or by instance
 * equality, depending on which constructor built it.
 */
using System;
using Telnelin.Common.Collection;

namespace Telnelin.Services {
	internal class LookForService : ICriteria<ServiceItem>
	{
		private readonly Type m_Type;
		private readonly object m_Instance;
		public LookForService(Type mType)
		{
			m_Type = mType;
			m_Instance = null;
		}
		public LookForService(object instance)
		{
			m_Type = null;
			m_Instance = instance;
		}

		public bool Matches(ServiceItem item)
		{
			if (m_Type == null && m_Instance != null)
				return m_Instance.Equals(item.Instance);
			if (m_Type != null && m_Instance == null)
				return item.Type.Equals(m_Type);
			// Reached only when the constructor was given null, so such criteria never match.
			return false;
		}
	}
}
