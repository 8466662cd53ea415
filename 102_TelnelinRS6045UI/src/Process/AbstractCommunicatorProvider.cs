// Same class as 108's (Pluto UI) first-commit AbstractCommunicatorProvider.cs, which the RS6045 pages derive from too; copied into RS6045UI's namespace.
using System;
using System.ComponentModel;


namespace Telnelin.RS6045UI.Process
{
	/// <summary>
	/// Presents the abstract control to the Windows Forms designer as a plain UserControl, so
	/// designers of derived controls can create an instance of it.
	/// </summary>
	internal class AbstractCommunicatorProvider : TypeDescriptionProvider
	{
        public AbstractCommunicatorProvider()
            : base(TypeDescriptor.GetProvider(typeof(System.Windows.Forms.UserControl)))
		{
		}

		public override Type GetReflectionType(Type objectType, object instance)
		{
			return typeof(System.Windows.Forms.UserControl);
		}

        public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
		{
            // Ignores the requested abstract type, because an abstract type cannot be
            // instantiated.
            objectType = typeof(System.Windows.Forms.UserControl);
			return base.CreateInstance(provider, objectType, argTypes, args);
		}
	}
}
