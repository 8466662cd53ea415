using System;
using System.Collections.Generic;

namespace dtmMANAGERWrapper
{
    // Members the DTMs call on the wrapper: the parameter document's tag and bus information, the
    // device type's information and manufacturer, the system tags of child DTMs, the bus address by
    // index, and the toolkit's custom logger.

    public partial class CdmGlobal
    {
        private static IdmLogger s_customLogger;

        /// <summary>The logger the toolkit writes its own messages to (state transitions).</summary>
        public static void SetCustomLogger(IdmLogger pdmLogger)
        {
            s_customLogger = pdmLogger;
        }

        internal static void Log(dmLibConst.LogLevel eLevel, string oSourceCodeLocation, string oMessage)
        {
            IdmLogger logger = s_customLogger;
            if (logger != null)
                logger.LogMessage(eLevel, "dtmMANAGER", oSourceCodeLocation, oMessage, string.Empty);
        }
    }

    public unsafe partial class CdmDTMParameterDocument
    {
        private dtmMANAGER.ParameterDocumentState Doc
        {
            get { return (dtmMANAGER.ParameterDocumentState)Module1.NativeState(m_pDTMParameterDocument); }
        }

        public void SetTag(string oTag) { Doc.Tag = oTag ?? string.Empty; }
        public string GetTag() { return Doc.Tag; }

        /// <summary>Takes the bus information section of the DTM (its GetXML) into the document.</summary>
        public void SetBusInformation(CdmBusInformation oBusInformation)
        {
            Doc.BusInformationXml = oBusInformation.GetXML();
        }

        /// <summary>Lets the DTM's bus information parse the document the frame set (SetParameters).</summary>
        public void GetBusInformation(CdmBusInformation oBusInformation)
        {
            if (!string.IsNullOrEmpty(Doc.Document))
                oBusInformation.Parse(Doc.Document);
        }

        /// <summary>The DTM parameter document (DTMParameterSchema) the frame gets from GetParameters.</summary>
        public override string ToString()
        {
            return "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><DtmDevice fdt:tag=\""
                + System.Security.SecurityElement.Escape(Doc.Tag) + "\">" + Doc.BusInformationXml + "</DtmDevice></FDT>";
        }

        internal void SetDocument(string parameterDocument) { Doc.Document = parameterDocument; }
    }

    public partial class CdmDeviceType
    {
        /// <summary>The device type the frame chose for this DTM instance.</summary>
        public string GetDeviceTypeInformation() { return Info.DeviceTypeId; }
        public uint GetManufacturerId() { return Info.ManufacturerId; }
        // The DtmDeviceType element of the DTM information (Info.Xml) gives these (040's export file).
        public string GetDtmDevTypeID() { return DeviceTypeAttribute(null, "dtmDevTypeID") ?? Info.DeviceTypeId; }
        public uint GetDtmDevTypeIDVersion() { uint v; return uint.TryParse(DeviceTypeAttribute(null, "dtmDevTypeIDVersion"), out v) ? v : 0; }
        public string GetVerInfo_Vendor() { return DeviceTypeAttribute("VersionInformation", "vendor") ?? string.Empty; }
        public string GetVerInfo_Date() { return DeviceTypeAttribute("VersionInformation", "date") ?? string.Empty; }

        private string DeviceTypeAttribute(string child, string attribute)
        {
            if (string.IsNullOrEmpty(Info.Xml)) return null;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(Info.Xml);
            System.Xml.XmlElement element = doc.DocumentElement;
            if (child != null)
            {
                element = null;
                foreach (System.Xml.XmlNode node in doc.DocumentElement.ChildNodes)
                    if (node.LocalName == child) { element = node as System.Xml.XmlElement; break; }
            }
            return element != null && element.HasAttribute(attribute) ? element.GetAttribute(attribute) : null;
        }
    }

    public unsafe partial class CdmDTMDevice
    {
        public string GetSystemTag() { return Module1.NativeState(m_pDTMDevice) as string ?? string.Empty; }
    }

    public unsafe partial class CdmDTMProxy
    {
        public string GetSystemTag() { return Module1.NativeState(m_pDTMProxy) as string ?? string.Empty; }
    }

    public unsafe partial class CdmBusAddressList
    {
        public string GetBusAddressByIndex(uint nIndex)
        {
            List<string> list = Module1.NativeState(m_pBusAddressList) as List<string>;
            return list != null && nIndex < list.Count ? list[(int)nIndex] : string.Empty;
        }
    }
}
