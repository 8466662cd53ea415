/*
 * Gives a DTM read and write access to the bus configuration stored in its child DTMs, and builds
 * the list of device subtypes it can host. The constructor pulls the logger, the DTM base object
 * and the container services out of the lookup. Every later method depends on those and returns an
 * empty or null result when one it needs is missing. A child fetched with GetDTMForSystemTag is
 * released with ReleaseDTMForSystemTag in a finally block whenever it was obtained, so it is freed
 * even when parsing fails. Subtype listing chains GetInfoList, GetSupportedBusCategory and
 * GetSubDeviceTypesBase, matching the container's DtmInfoList against this DTM's first supported
 * bus category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using Interop.dtmMANAGERSatellite_01;
using dtmMANAGERWrapper;

using Jigfdt.Fdt100;

using Telnelin.Services;
using Telnelin.LogService;
using Telnelin.FDT.Xml;
using Telnelin.FDT.Xml.DTMParameter;
using Telnelin.FDT.Xml.DTMInformation;
using Telnelin.FDT.Xml.DTMProtocols;
using Telnelin.FDT.Xml.DTMInfoList;
using Telnelin.FDT.Xml.FDTDataTypes;

using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;

using log4net;

namespace Telnelin.FDT.DTMCommon
{
    public class ChildDtmHandler
    {
        #region Fields

        /// <summary>
        /// The Lookup
        /// </summary>
        private Lookup                  m_lookup;

        /// <summary>
        /// The logger
        /// </summary>
        private ILog                    m_logger;

        /// <summary>
        /// The dtmBase object
        /// </summary>
        private CdmDTMBase              m_dmDtmBase;

        /// <summary>
        /// Container services used to enumerate, fetch and release child DTMs; null when the lookup
        /// passed in was null.
        /// </summary>
        private IdmContainerServices    m_dmContainerServices;

        #endregion


        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildDtmHandler"/> class.
        /// </summary>
        /// <param name="lookup">The lookup.</param>
        public ChildDtmHandler(Lookup lookup)
        {
            m_lookup = lookup;
            // With a null lookup all three fields stay null, and every method that needs them
            // returns an empty or null result instead of throwing.
            if (m_lookup != null)
            {
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(GetType().Name);
                m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
                m_dmContainerServices = m_lookup.LookFor<IdmContainerServices>();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the child list.
        /// </summary>
        /// <param name="channelName">Name of the channel.</param>
        /// <returns></returns>
        public List<string> GetChildList(string channelName)
        {
            var childList = new List<string>();
            if (m_dmContainerServices != null)
            {
                // The container fills the list created here, so the result is never null; without
                // container services it is simply empty.
                m_dmContainerServices.GetChildren(channelName, childList);
            }
            return childList;
        }

        /// <summary>
        /// Gets the child dtm data. Attention: The Dtm must be DeActivated.
        /// </summary>
        /// <param name="childSystemTag">The child system tag.</param>
        /// <param name="leStdBusInfo">The le standard bus information.</param>
        /// <returns></returns>
        public Telnelin.FDT.Xml.DTMParameter.FDT GetChildData(string childSystemTag, ref LeStdBusInfoXml leStdBusInfo)
        {
            // Convenience overload that discards the GUI label; the local only exists to satisfy
            // the ref parameter.
            string systemGuiLabel = null;
            return GetChildData(childSystemTag, ref leStdBusInfo, ref systemGuiLabel);
        }

        /// <summary>
        /// Gets the child dtm data.
        /// </summary>
        /// <param name="childSystemTag">The child system tag.</param>
        /// <param name="leStdBusInfo">The le standard bus info.</param>
        /// <param name="systemGuiLabel">The system GUI label.</param>
        /// <returns></returns>
        public Telnelin.FDT.Xml.DTMParameter.FDT GetChildData(string childSystemTag, ref LeStdBusInfoXml leStdBusInfo, ref string systemGuiLabel)
        {
            IDtm childDtm = null;
            // Stays at its default value when the child cannot be found, lacks IDtmParameter or
            // returns an empty document, so callers must check the result.
            var dtmParameters = default(Telnelin.FDT.Xml.DTMParameter.FDT);

            // Reset first so the caller never sees a stale label, even when the child is missing
            // or an exception occurs.
            systemGuiLabel = string.Empty;

            try
            {
                if (m_dmContainerServices != null)
                {
                    childDtm = m_dmContainerServices.GetDTMForSystemTag(childSystemTag);
                }
                if (childDtm == null)
                {
                    return dtmParameters;
                }

                var dtmParameter = childDtm as IDtmParameter;
                if (dtmParameter != null)
                {
                    var parameterDoc = dtmParameter.GetParameters("");
                    if (!string.IsNullOrEmpty(parameterDoc))
                    {
                        // Only the first BusInformation entry and its first UserDefinedBus are
                        // read, and its XmlContent is deserialized as LeStdBusInfoXml. If either
                        // list is empty, the exception lands in the catch, but dtmParameters
                        // already holds the parsed document and is still returned.
                        dtmParameters = parameterDoc.DeserializeFromXml<Telnelin.FDT.Xml.DTMParameter.FDT>();
                        leStdBusInfo = dtmParameters.DtmDevice.BusInformation[0].UserDefinedBus[0].XmlContent.DeserializeFromXml<LeStdBusInfoXml>();
                    }
                }

                var idmBase = childDtm as IDTMBaseServices;
                if (idmBase != null)
                {
                    // The label is read through the generic item store; a value that is not a
                    // string becomes null through the as cast.
                    systemGuiLabel = idmBase.GetItem("SystemGuiLabel") as string;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and logged, not rethrown, so the caller gets
                // whatever was parsed before the failure.
                ShowErrorMessage("Exception in GetChildDtmData", ex);
            }
            finally
            {
                // Release only what was acquired; a tag that resolved to no DTM is not released.
                if (childDtm != null)
                {
                    m_dmContainerServices.ReleaseDTMForSystemTag(childSystemTag);
                }
            }
            return dtmParameters;
        }


        /// <summary>
        /// Sets the child dtm data. Attention: The Dtm must be DeActivated.
        /// </summary>
        /// <param name="leStdBusInfo">The le standard bus info.</param>
        public void SetChildData(string systemTag, LeStdBusInfoXml leStdBusInfo)
        {
            // Nothing is touched unless container services, a tag and bus info are all present.
            if (m_dmContainerServices == null || string.IsNullOrEmpty(systemTag) || leStdBusInfo == null)
            {
                return;
            }
            IDtm childDtm = null;
            IDtmParameter dtmParameter = null;

            try
            {
                childDtm = m_dmContainerServices.GetDTMForSystemTag(systemTag);
                if (childDtm == null)
                {
                    return;
                }

                dtmParameter = childDtm as IDtmParameter;
                if (dtmParameter == null)
                {
                    return;
                }

                // The child's current parameter document is edited in place rather than rebuilt,
                // so every other section survives the write-back.
                var document = XElement.Parse(dtmParameter.GetParameters(""));

                // ChildDtm has keeped its own LeStdBusInfo
                XElement deviceConfig = null;
                // Locates the UserDefinedBus element and then its device configuration; if either
                // is absent, the document is written back unchanged.
                var userDefinedBus = Telnelin.FDT.Xml.DTMParameter.FDT.GetUserDefinedBus(document);
                if (userDefinedBus != null)
                {
                    deviceConfig = LeStdBusInfoXml.GetDeviceConfig(userDefinedBus);
                }
                if (deviceConfig != null)
                {
                    // The new bus info is serialized under LeStdBusInfoXml's default namespace and
                    // parsed into an element so it can take the old node's place.
                    var leStdBusInfoXml = XElement.Parse(
                        leStdBusInfo.SerializeToXml(LeStdBusInfoXml.nsDefault.Namespace, new[] {LeStdBusInfoXml.nsDefault}, true));
                    deviceConfig.ReplaceWith(leStdBusInfoXml);
                }
                // Runs even when no device configuration was found, in which case the child gets
                // back its own unchanged document.
                dtmParameter.SetParameters("", document.ToString());
            }
            catch (Exception ex)
            {
                ShowErrorMessage("Exception in SetChildDtmData", ex);
            }
            finally
            {
                if (childDtm != null)
                {
                    m_dmContainerServices.ReleaseDTMForSystemTag(systemTag);
                }
            }
        }

        /// <summary>
        /// Shows the AND Logs an Error message.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="ex">The exception which is to be loged.</param>
        private void ShowErrorMessage(string text, Exception ex)
        {
            // The dialog blocks the calling thread until dismissed; the exception's ToString text,
            // with its stack trace, follows the message on a new line.
            MessageBox.Show(text + Environment.NewLine + ex, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (m_logger != null)
            {
                m_logger.Error(text, ex);
            }
        }

        #region Bus specific part

        /// <summary>
        /// Gets the child types subdevice list by looking in DeviceTypeVariants.
        /// </summary>
        /// <return></return>
        public SubDeviceXml[] GetSubDeviceTypes()
        {
            // Without a DtmInfoList there is nothing to filter, so null rather than an empty array
            // is returned; the cause was already logged.
            var dTMInfoList = GetInfoList();
            if (dTMInfoList == null)
            {
                return null;
            }

            // Empty string when the DTM base or its protocol list cannot be read; then only device
            // types whose category equals the empty string pass the filter.
            var busCategory = GetSupportedBusCategory();
            try
            {
                // Flattens info list, device types and each type's bus categories, keeping a
                // device type once per matching category entry, so a type that lists the same
                // category twice appears twice.
                var dtmDeviceTypeList = from dtmInfo in dTMInfoList.DtmInfoList.DtmInfo
                                        from dtmDeviceTypes in dtmInfo.DtmDeviceTypes
                                        from dtmDeviceType in dtmDeviceTypes.DtmDeviceType
                                        from busCategories in dtmDeviceType.BusCategories.BusCategory
                                        where busCategories.BusCategory1.Equals(busCategory)
                                        select dtmDeviceType;

                // ToArray runs the query here, inside the try, so a null collection met while
                // iterating is caught and logged.
                return GetSubDeviceTypesBase(dtmDeviceTypeList.ToArray());
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in GetSubDeviceList", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the child types subdevice list by looking in DeviceTypeVariants.
        /// </summary>
        /// <param name="dtmDeviceType">Type of the DTM device.</param>
        /// <returns></returns>
        public SubDeviceXml[] GetSubDeviceTypes(DtmDeviceType dtmDeviceType)
        {
            // Used when the caller already holds a device type; no info list lookup or bus
            // category filter is applied.
            if (dtmDeviceType == null)
            {
                return null;
            }
            var dtmDeviceTypes = new[] {dtmDeviceType};
            return GetSubDeviceTypesBase(dtmDeviceTypes);
        }

        /// <summary>
        /// Gets the child types subdevice list by looking in DeviceTypeVariants.
        /// </summary>
        /// <param name="dtmDeviceTypes">Type of the DTM device.</param>
        /// <returns></returns>
        private SubDeviceXml[] GetSubDeviceTypesBase(IEnumerable<DtmDeviceType> dtmDeviceTypes)
        {
            // The capacity of 20 is only a starting size; the list grows as needed.
            var subDeviceSet = new List<SubDeviceXml>(20);

            SubDeviceXml subDeviceEntry = null;
            Identify deviceTypeInfo = null;

            foreach (var dtmDeviceType in dtmDeviceTypes)
            {
                // Device types without variants contribute nothing.
                if (dtmDeviceType.DeviceTypeVariants != null && dtmDeviceType.DeviceTypeVariants.DeviceTypeVariant != null)
                {
                    foreach (var deviceTypeVariant in dtmDeviceType.DeviceTypeVariants.DeviceTypeVariant)
                    {
                        // A variant needs both a name and an info XML. For example, two named
                        // variants where one has empty info yield a single entry.
                        if (!string.IsNullOrEmpty(deviceTypeVariant.DeviceTypeVariant1) &&
                            !string.IsNullOrEmpty(deviceTypeVariant.DeviceTypeVariantInfo))
                        {
                            // A variant whose info fails to deserialize as Identify is skipped
                            // silently, so one bad entry does not drop the rest.
                            try
                            {
                                subDeviceEntry = new SubDeviceXml();
                                // DeviceFamily takes the type's DeviceTypeInformation, and
                                // DeviceType takes the variant name.
                                subDeviceEntry.DeviceFamily = dtmDeviceType.DeviceTypeInformation;
                                subDeviceEntry.DeviceType = deviceTypeVariant.DeviceTypeVariant1;

                                deviceTypeInfo =
                                    deviceTypeVariant.DeviceTypeVariantInfo.DeserializeFromXml<Identify>();

                                subDeviceEntry.OemId = deviceTypeInfo.OemId;
                                subDeviceEntry.Entries = deviceTypeInfo.Entries;
                                subDeviceSet.Add(subDeviceEntry);
                            }
                            catch (Exception)
                            {
                                // ignore;
                            }
                        }
                    }
                }
            }
            // Always a non-null array, possibly empty.
            return subDeviceSet.ToArray();
        }

        
        /// <summary>
        /// Gets the supported bus protocol type.
        /// </summary>
        /// <returns></returns>
        private string GetSupportedBusCategory()
        {
            var busCategory = string.Empty;
            try
            {
                // Reads the supported protocols of this DTM's own device type; a null m_dmDtmBase
                // throws here and ends in the catch with an empty result.
                var deviceType = m_dmDtmBase.GetDeviceType();
                var xml = deviceType.ExtractSupportedProtocols();
                var dtmProtocolsXml = xml.DeserializeFromXml<Telnelin.FDT.Xml.DTMProtocols.FDT>();
                
                // we need only the first.
                if (dtmProtocolsXml.BusCategories.BusCategory[0] != null)
                {
                    // An empty BusCategory array makes the index access above throw, so the method
                    // logs and returns the empty string.
                    busCategory = dtmProtocolsXml.BusCategories.BusCategory[0].BusCategory1;
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in GetSupportedBusCategorie()", ex);
                }
            }
            return busCategory;
        }


        /// <summary>
        /// Gets the dtm information list.
        /// </summary>
        /// <returns></returns>
        private Telnelin.FDT.Xml.DTMInfoList.FDT GetInfoList()
        {
            IFdtTopology fdtTopology = null;
            Telnelin.FDT.Xml.DTMInfoList.FDT dTMInfoListXml = null;

            try
            {
                if (m_dmDtmBase != null)
                {
                    // The topology interface is obtained by casting the container; a container
                    // without it is treated as an error.
                    fdtTopology = m_dmDtmBase.GetIFdtContainer() as IFdtTopology;
                }
                if (fdtTopology == null)
                {
                    // Thrown so the missing-topology case goes through the shared catch, which
                    // logs and returns null.
                    throw new NullReferenceException("Couldn't get IFdtTopology");
                }

                string dtmInfoListXml =
                    fdtTopology.GetDtmInfoList();
                // An empty list is treated the same as a failure.
                if (string.IsNullOrEmpty(dtmInfoListXml))
                {
                    throw new Exception("Invalid DtmInfoList received");
                }
                dTMInfoListXml = dtmInfoListXml.DeserializeFromXml<Telnelin.FDT.Xml.DTMInfoList.FDT>();
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in GetDtmInfoList()", ex);
                }
            }
            // Null on any failure; GetSubDeviceTypes relies on that to return null.
            return dTMInfoListXml;
        }

        #endregion
        #endregion
    }
}
