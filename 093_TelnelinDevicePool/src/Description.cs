/*
 * Read-only view of one device description entry together with its loaded layout object. The
 * configuration data and context class names are resolved to Type objects once, in the
 * constructor, through AssemblyTool.
 */
using System;
using Telnelin.Common.Utils;

namespace Telnelin.DevicePool
{
    internal class Description : IDescription
    {
        private readonly XmlDeviceDescription m_DeviceDescription;
        /// <summary>
        /// Kept exactly as passed in; ManagedDevice.CreateDescription supplies the object
        /// deserialized from the description file.
        /// </summary>
        private readonly object m_Layout;

        public Description(XmlDeviceDescription deviceDescription, object layout)
        {
            m_DeviceDescription = deviceDescription;
            ConfigurationDataType = AssemblyTool.GetTypeForClassName(m_DeviceDescription.ConfigurationDataType);
            ConfigurationContextType = AssemblyTool.GetTypeForClassName(m_DeviceDescription.ConfigurationContextType);
            m_Layout = layout;
        }

        public string Id
        {
            get { return m_DeviceDescription.Id; }
        }

        public string GUID
        {
            get { return m_DeviceDescription.Guid; }
        }

        public Type ConfigurationDataType { get; private set; }

        public Type ConfigurationContextType { get; private set; }

        public object Layout
        {
            get { return m_Layout; }
        }
    }
}
