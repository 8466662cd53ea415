/*
 * Exposes a device description's id, GUID, configuration data and context types, and a layout
 * object.
 */
using System;

namespace Telnelin.DevicePool
{
    public interface IDescription
    {
        /// <summary>
        ///   Description ID
        /// </summary>
        string Id { get; }

        string GUID { get; }

        Type ConfigurationDataType{ get; }

        Type ConfigurationContextType { get; }

        object Layout { get; }
    }
}
