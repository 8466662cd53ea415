using System;

namespace Telnelin.Interop
{
	/// <summary>
	/// This defines the categories which the specified COM object
	/// is within when registered.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	public sealed class ComCategoryAttribute : Attribute
	{
		/// <summary>
		/// Gets the categories (as guids) that this COM Class
		/// is attached to.
		/// </summary>
		/// <value>The categories.</value>
		public readonly string[] Categories;

		/// <summary>
		/// Each entry is a category guid string without braces, as ComCategory wraps it in braces
		/// when building the registry path.
		/// </summary>
		public ComCategoryAttribute(params string[] categories)
		{
			this.Categories = categories;
		}
	}
}
