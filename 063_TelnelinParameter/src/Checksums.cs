/*
 * Builds a LazyServiceLookup from checksum provider entries by resolving each entry's
 * ChecksumClass name to a type and adding that type; the first name that resolves to no type stops
 * the build with TypeLoadException.
 */
using System;
using Telnelin.Common.Utils;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;

namespace Telnelin.Parameter
{
	public static class Checksums
	{
		public static Lookup ChecksumProvidersAsService(XmlChecksumProvider[] checksumProviders)
		{
			LazyServiceLookup providers = new LazyServiceLookup();
			foreach (XmlChecksumProvider checksumProvider in checksumProviders)
			{
				Type providerType = AssemblyTool.GetTypeForClassName(checksumProvider.ChecksumClass);
				if (providerType == null)
				{
					throw new TypeLoadException(string.Format("Cannot find type: '{0}'.", checksumProvider.ChecksumClass));
				}
				providers.Add(providerType);
			}
			return providers;
		}
	}
}
