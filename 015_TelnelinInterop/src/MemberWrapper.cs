/*
 * Wraps a reflected member so callers can read its declared type and get or set its value the same
 * way for a property or a field. Each accessor branches on MemberInfo.MemberType and casts to
 * PropertyInfo or FieldInfo; any other member kind, such as a method, raises
 * NotSupportedException.
 */
using System;
using System.Reflection;

namespace Telnelin.Interop
{
	internal class MemberWrapper
	{
		//*****************************************************
		//			-- Public Fields --
		//*****************************************************

		public readonly MemberInfo MemberInfo;

		//*****************************************************
		//			-- Constructors --
		//*****************************************************

		public MemberWrapper(MemberInfo memberInfo)
		{
			MemberInfo = memberInfo;
		}

		//*****************************************************
		//				-- Public Methods --
		//*****************************************************

		public Type WrappedType
		{
			get
			{
				if (MemberInfo.MemberType == MemberTypes.Property)
				{
					return ((PropertyInfo)MemberInfo).PropertyType;
				}
				else if (MemberInfo.MemberType == MemberTypes.Field)
				{
					return ((FieldInfo)MemberInfo).FieldType;
				}
				// Reached for any member kind other than a property or a field.
				throw new NotSupportedException(
						string.Format("Members type '{0}' isn't supported.",
						MemberInfo.MemberType));
			}
		}

		/// <summary>
		/// Passes null index arguments, so only non-indexed properties can be read this way.
		/// </summary>
		public object GetValue(object obj)
		{
			if (MemberInfo.MemberType == MemberTypes.Property)
			{
				return ((PropertyInfo)MemberInfo).GetValue(obj, null);
			}
			else if (MemberInfo.MemberType == MemberTypes.Field)
			{
				return ((FieldInfo)MemberInfo).GetValue(obj);
			}
			throw new NotSupportedException(
					string.Format("Members type '{0}' isn't supported.",
					MemberInfo.MemberType));
		}

		/// <summary>
		/// The early returns keep a handled member from falling through to the
		/// NotSupportedException below.
		/// </summary>
		public void SetValue(object obj, object value)
		{
			if (MemberInfo.MemberType == MemberTypes.Property)
			{
				((PropertyInfo)MemberInfo).SetValue(obj, value, null);
				return;
			}
			else if (MemberInfo.MemberType == MemberTypes.Field)
			{
				((FieldInfo)MemberInfo).SetValue(obj, value);
				return;
			}
			throw new NotSupportedException(
					string.Format("Members type '{0}' isn't supported.",
					MemberInfo.MemberType));
		}
	}
}
