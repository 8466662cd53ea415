/*
 * Binds a device description to a parameter container by creating its configuration context and
 * taking its layout; unbinding clears both.
 */
namespace Telnelin.Parameter.Binding
{
    using System;
    using System.Reflection;
    using DevicePool;
    using Serialized;

    public static class ParameterContainerBinding
    {
        public static void BindDevice(ParameterContainer container, IDescription deviceDescription)
        {
            // Stays set even if the layout check below throws; the as cast gives null, not an
            // error, for a type that isn't an IConfigurationContext.
            container.ConfigurationContext = Activator.CreateInstance(deviceDescription.ConfigurationContextType) as IConfigurationContext;
            container.XmlParameterLayout = deviceDescription.Layout as XmlParameterLayout;
            // Shows both type names and assembly locations, so a same-named layout type from
            // another assembly stands out.
            if (container.XmlParameterLayout == null)
                throw new AmbiguousMatchException($"Expected: {deviceDescription.Layout.GetType().Name} [{deviceDescription.Layout.GetType().Assembly.Location}] | Loaded: {typeof(XmlParameterLayout)?.Name} [{typeof(XmlParameterLayout)?.Assembly.Location}]");
        }

        public static void UnbindDevice(ParameterContainer container)
        {
            container.ConfigurationContext = null;
            container.XmlParameterLayout = null;
        }
    }
}
