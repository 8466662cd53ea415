using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Microsoft.Win32;

namespace Telnelin.Interop
{
	/// <summary>
	/// Contains a helper method to register/unregister
	/// assemblies as COM categories
	/// </summary>
	public static class ComCategory
		{

		//*****************************************************
		//        -- Public Methods --
		//*****************************************************

		/// <summary>
		/// Registers the specified assembly for COM Interop.
		/// </summary>
		/// <param name="type">The COM assembly type.</param>
		public static void Register(Type type)
		{
			//Get attributes
			AttributeCollection attributes = TypeDescriptor.GetAttributes(type);

			//Get guid attribute
			var guidAtt =
				attributes[typeof(GuidAttribute)] as GuidAttribute;
			// Types without a GuidAttribute have no CLSID key to attach categories to, so nothing
			// is written.
			if (guidAtt == null) return;

			//Get category attributes
			var catAtt =
				attributes[typeof(ComCategoryAttribute)] as
						  ComCategoryAttribute;

			if (catAtt == null) return;

			//Add registry entries foreach category
			//the type is in.
			foreach (string category in catAtt.Categories)
			{
				// The doubled braces emit literal braces, giving for example
				// CLSID\{guid}\Implemented Categories\{category}; category strings are expected
				// without braces.
				string path = string.Format(
						@"CLSID\{{{0}}}\Implemented Categories\{{{1}}}",
						guidAtt.Value, category);
				// CreateSubKey also creates missing parent keys and opens an existing key, so
				// registering twice is harmless.
				Registry.ClassesRoot.CreateSubKey(path);
			}
		}

		/// <summary>
		/// Unregisters the specified assembly for COM Interop.
		/// </summary>
		/// <param name="type">The COM assembly type.</param>
		public static void Unregister(Type type)
		{
			//Get attributes
			AttributeCollection attributes = TypeDescriptor.GetAttributes(type);

			//Get guid attribute
			var guidAtt =
				attributes[typeof(GuidAttribute)] as GuidAttribute;
			// Without a GuidAttribute nothing was registered, so there is nothing to remove.
			if (guidAtt == null) return;

			//Get category attributes
			var catAtt =
				attributes[typeof(ComCategoryAttribute)] as
						  ComCategoryAttribute;

			if (catAtt == null) return;

			//Remove Registry Entries foreach category
			//the type is in.
			foreach (string category in catAtt.Categories)
			{
				string path = string.Format(
						@"CLSID\{{{0}}}\Implemented Categories\{{{1}}}",
						guidAtt.Value, category);
				// Passing false keeps a missing key from throwing, so unregistering twice or an
				// unregistered type is tolerated.
				Registry.ClassesRoot.DeleteSubKey(path, false);
			}
		}
	}
}
