using System;
using System.Collections.Generic;

namespace dtmMANAGERWrapper
{
    // Members the DTMs call on the wrapper that it lacked (issue 6): the parameter document's tag and
    // bus information, the device type's information and manufacturer, the system tags of child
    // DTMs, the bus address by index, and the toolkit's custom logger.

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

        /// <summary>Takes the bus information of the DTM into the document (its BusInformation element).</summary>
        public void SetBusInformation(CdmBusInformation oBusInformation)
        {
            Doc.BusInformationXml = oBusInformation != null ? oBusInformation.GetXML() : null;
        }

        /// <summary>Hands the parameter document that the frame or parent set to the DTM's bus information to parse.</summary>
        public void GetBusInformation(CdmBusInformation oBusInformation)
        {
            if (oBusInformation != null && !string.IsNullOrEmpty(Doc.Document))
                oBusInformation.Parse(Doc.Document);
        }

        internal void SetDocument(string parameterDocument) { Doc.Document = parameterDocument; }

        /// <summary>The FDT DTMParameter document: the device with its tag and bus information.</summary>
        public override string ToString()
        {
            return "<FDT xmlns=\"x-schema:DTMParameterSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><DtmDevice fdt:tag=\""
                + System.Security.SecurityElement.Escape(Doc.Tag) + "\">" + Doc.BusInformationXml + "</DtmDevice></FDT>";
        }
    }

    public partial class CdmDeviceType
    {
        /// <summary>The device type the frame chose for this DTM instance.</summary>
        public string GetDeviceTypeInformation() { return Info.DeviceTypeId; }
        public uint GetManufacturerId() { return Info.ManufacturerId; }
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
