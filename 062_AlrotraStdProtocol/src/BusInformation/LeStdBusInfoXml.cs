/*
 * Root XmlSerializer mapping of a DeviceConfig element that bundles type identification,
 * communication configuration, device information and a sub device list. The root sits in the
 * namespace held by nsDefault, while every child element uses the empty namespace. GetDeviceConfig
 * locates such a root inside a larger XML tree by that same namespace.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Serializable container of the device configuration of a bus profile.
    /// </summary>
    [XmlRoot("DeviceConfig", Namespace = "http://www.w3.org/2001/XMLSchema")]
    public class LeStdBusInfoXml
    {
        /// <summary>
        /// Default namespace of the device configuration.
        /// </summary>
        public static readonly XmlQualifiedName nsDefault = new XmlQualifiedName("", "http://www.w3.org/2001/XMLSchema");

        /// <summary>
        /// Type identification part of the device configuration.
        /// </summary>
        [XmlElement("TypeIdentification", Namespace = "")]
        public TypeIdentification TypeIdentification;

        /// <summary>
        /// Communication configuration part of the device configuration.
        /// </summary>
        [XmlElement("LeStdComConfig", Namespace = "")]
        public LeStdComConfig ComConfig;

        /// <summary>
        /// Device information part of the device configuration.
        /// </summary>
        [XmlElement("DeviceInformation", Namespace = "")]
        public DeviceInformation DeviceInformation;

        /// <summary>
        /// Sub device list part of the device configuration.
        /// </summary>
        [XmlElement("SubDeviceList", Namespace = "")]
        public SubDeviceListXml SubDeviceList;

        /// <summary>
        /// Gets the device configuration element out of a user defined bus element.
        /// </summary>
        /// <param name="xUserDefinedBus">User defined bus element</param>
        /// <returns>Device configuration element or null if not found</returns>
        public static XElement GetDeviceConfig(XElement xUserDefinedBus)
        {
            XElement deviceConfig = null;
            if (xUserDefinedBus != null)
            {
                // The name part of nsDefault is empty; only its namespace is used to build the
                // lookup name.
                XNamespace ns = nsDefault.Namespace;
                // Looks only at direct children and takes the first match; a DeviceConfig element
                // in no namespace or another namespace is not found.
                deviceConfig = xUserDefinedBus.Element(ns + "DeviceConfig");
            }
            // A null input element and a missing match both give null.
            return deviceConfig;
        }
    }
}
