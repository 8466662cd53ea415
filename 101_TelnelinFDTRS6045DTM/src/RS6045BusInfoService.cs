/*
 * Keeps a communication configuration object in step with the device's "Comm" parameter model.
 * Reading LeStdComConfig merges parameter values into a copy of the held m_leStdComConfig, and
 * writing it pushes DevName, interface selection, LAN and Bluetooth settings back into the
 * parameters and the held object. Whether the "PnComm" service has a model picks one of two paths
 * for both directions: the Pn path always produces static LAN addressing, while the original path
 * honours DHCP and keeps the last deployed IP address in m_dynIPAddress for the next read. Setting
 * TypeIdentification normalises the version fields before passing them to the type identification
 * service. The constructor resolves its services from the lookup and then builds the sub-device
 * list from COD alias values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Telnelin.Common.Utils;
using Telnelin.DevicePool;
using Telnelin.FDT.DTMCommon;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.Services;

#region RS6045 Identifications
using TypeIdentification = Alrotra.StdProtocol.BusInformation.TypeIdentification;
#endregion

namespace Telnelin.FDT.RS6045DTM
{
    /// <summary>
    /// Both directions share m_leStdComConfig from the base class. Values written by the setter
    /// only show up again in the getter through the parameter model, m_dynIPAddress or that held
    /// object.
    /// </summary>
    public class RS6045BusInfoService : LeStdBusInfoService
    {
        /// <summary>
        /// Passed to string.Split; empty fields are kept, so "2.3." still splits into three parts.
        /// </summary>
        private static readonly char[] VersionSeparator = { '.' };
        private static readonly char[] ServiceNameSeparator = { ';' };

        /// <summary>
        /// Written into an empty StaticIPAddress by MergeConfigPn. It is also the value that allows
        /// DevName to be used as the static address.
        /// </summary>
        private string DEFAULT_IP_VAL = "0.0.0.0";
        /// <summary>
        /// Filled only by DeployConfigOriginal and read only by MergeConfigOriginal. Until the
        /// first deploy, reads return an empty IPAddress.
        /// </summary>
        private string m_dynIPAddress = string.Empty;

        /// <summary>
        /// The "PnComm" service only selects the Pn path. Both paths still read and write their
        /// parameters through this "Comm" service.
        /// </summary>
        private IModelDataService m_commService;
        private IModelDataService m_pnCommService;
        private TypeIdentService m_typeIdentService;
        private AliasSelector m_aliasSelector;
        private IDeviceManager2 m_deviceManager;

        /// <summary>
        /// Specifies the current configuration.
        /// </summary>
        /// <remarks>
        /// The specified object will be deployed into the DTM.
        /// Thus existing configuration will be overwritten.
        /// </remarks>
        public override LeStdComConfig LeStdComConfig
        {
            get
            {
                // Returns a merged copy. On the Pn path the call also writes DEFAULT_IP_VAL into
                // the held LAN interface when its StaticIPAddress is empty.
                return MergeConfig();
            }            
            set 
            {
                // A null value is ignored, so the held configuration stays unchanged.
                DeployConfig(value);
            }
        }

        /// <summary>
        /// Sets the type identification as read from the device. If the value of TypeId is null, it won't
        /// be set. DevVersion will be reduced to MAJOR.MINOR when it holds at least three fields. The
        /// identification is only applied when it is defined.
        /// </summary>
        /// <value>
        /// The type identification as read from the device.
        /// </value>
        public override TypeIdentification TypeIdentification
        {
            get 
            {
                if (m_typeIdentService != null) {
                    // Null when the lookup supplied no TypeIdentService.
                    return m_typeIdentService.DtmTypeIdent;
                }
                return null;
            }
            set
            {
                // The passed object is changed in place, so the caller sees the adjusted versions
                // as well.
                if (m_typeIdentService != null && value != null) 
                {
                 	if (DeviceInformation != null && DeviceInformation.Count > 0)
                    {
                        // Runs before the reduction so a version taken from ServiceName is reduced
                        // too. For example, "104084;1.4" yields DevVersion "1.4", which has two
                        // fields and stays as it is.
                        GetVersionFromBTServiceName(value, DeviceInformation);
                    }
                    
                    if (!string.IsNullOrEmpty(value.DevVersion))
                    {
                        value.DevVersion = ReduceVersionToMajorMinor(value.DevVersion);
                    }
                    // An identification that is not defined is dropped silently, even after its
                    // version fields were changed above.
                    if (value.IsDefined()) {
                        m_typeIdentService.SetTypeIdentification(value, eTypeOrigin.RealDevice);
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RS6045BusInfoService"/> class.
        /// </summary>
        /// <param name="lookup">The lookup.</param>
        public RS6045BusInfoService(Lookup lookup)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                // Any of these may be null if the lookup does not hold it. Later code checks each
                // one before use, except MergeLANInterface, which only runs once m_commService has
                // a model.
                m_typeIdentService = m_lookup.LookFor<TypeIdentService>();
                m_commService = ModelServiceSelector.LookFor(m_lookup, "Comm");
                m_pnCommService = ModelServiceSelector.LookFor(m_lookup, "PnComm");
                
                m_aliasSelector = m_lookup.LookFor<AliasSelector>();           
                m_deviceManager = m_lookup.LookFor<IDeviceManager2>();
            }

            // The sub-device list needs the alias selector, so this runs after the lookup; with a
            // null lookup the selector is still null and the list stays empty.
            CreateSubDeviceList();
        }

        /// <summary>
        /// Creates one SubDeviceXml for every "COD" alias of every XmlDevice, each holding a single
        /// "COD" entry. For example, devices with 3 and 1 COD aliases give 4 sub-devices. The
        /// capacity of 20 is only an initial size.
        /// </summary>
        private void CreateSubDeviceList()
        {
            IEnumerable<XmlAliasValue> aliasValues = null;
            List<SubDeviceXml> subDeviceList = new List<SubDeviceXml>(20);
            SubDeviceXml tmpSubDev = null;
            Entry tmpEntry = null;
            // This unbraced if controls the whole foreach. Without an alias selector the loop is
            // skipped.
            if (m_aliasSelector != null)
            foreach (XmlDevice xmlDevice in m_aliasSelector.XmlDevices)
            {
                aliasValues = xmlDevice.FindAll("COD");
                if (aliasValues != null)
                {
                    foreach (XmlAliasValue alias in aliasValues)
                    {
                        tmpSubDev = new SubDeviceXml();
                        tmpSubDev.DeviceFamily = xmlDevice.DeviceFamily;
                        tmpSubDev.DeviceType = xmlDevice.DeviceType;
                        tmpSubDev.OemId = alias.OemId;

                        tmpEntry = new Entry();
                        tmpEntry.Id = "COD";
                        tmpEntry.Value = alias.Value;

                        tmpSubDev.Entries = new Entry[] { tmpEntry };
                        subDeviceList.Add(tmpSubDev);
                    }
                }
            }


            // Replaced on every call, so with no aliases it becomes an empty array rather than
            // null.
            this.SubDeviceList = new SubDeviceListXml();
            SubDeviceList.SubDevices = subDeviceList.ToArray();
        }

        private void DeployConfig(LeStdComConfig leStdComConfig)
        {
            if (leStdComConfig == null)
            {
                return;
            }
           
            // Uses the same test as MergeConfig, so a write and the following read take the same
            // path.
            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                DeployConfigPn(leStdComConfig);
                return;
            }
            DeployConfigOriginal(leStdComConfig);
        }

        private void DeployConfigOriginal(LeStdComConfig leStdComConfig)
        {
            if (leStdComConfig == null)
            {
                return;
            }

            // With a Comm model, DevName goes into the "C:1" DevName parameter. It is written only
            // when the parameter is active, the new name is non-null and it differs from the
            // current value. Without a model it goes into the held configuration, even when it is
            // null.
            if (m_commService != null && m_commService.ParamContainer.HasModel())
            {
                string path = PathTool.JoinPath("C:1", "DevName");
                IParameter parameter = m_commService.GetParameterById(path);
                if (parameter != null && parameter.Active &&
                    leStdComConfig.DevName != null && !parameter.Data.StringValue.Equals(leStdComConfig.DevName))
                {
                    parameter.Data.StringValue = leStdComConfig.DevName;
                }
            }
            else
            {
                m_leStdComConfig.DevName = leStdComConfig.DevName;
            }

            // Copied without a check, so a null selection overwrites the held one.
            m_leStdComConfig.SelectedInterface = leStdComConfig.SelectedInterface;

            LANInterface targetLanInterface = m_leStdComConfig.GetInterface<LANInterface>();
            LANInterface lanInterface = leStdComConfig.GetInterface<LANInterface>();
            if (lanInterface != null)
            {
                //we are using GW S-Mod, so IPaddress is not static!
                if (lanInterface.DHCP && (m_commService != null && m_commService.ParamContainer.HasModel()))
                {
                    string path = Telnelin.Parameter.PathTool.JoinPath("C:1.TCPModASet:1", "IPSource");
                    
                    IParameter parameter = m_commService.GetParameterById(path);
                    if (parameter != null)
                    {
                        parameter.Data.StringValue = "DHCP";
                    }
                }

                // dynamic IP address is always deployed via download control
                m_dynIPAddress = lanInterface.IPAddress;
                // On this path only the endpoint and MAC address reach the held interface. Its
                // IPAddress comes from m_dynIPAddress when read, and DHCP comes from IPSource.
                if (targetLanInterface != null)
                {
                    targetLanInterface.LocalEndPoint = lanInterface.LocalEndPoint;
                    targetLanInterface.MACAddress = lanInterface.MACAddress;
                }
            }

            BTInterface targetBTInterface = m_leStdComConfig.GetInterface<BTInterface>();
            BTInterface btInterface = leStdComConfig.GetInterface<BTInterface>();
            // Values are copied only into an existing interface. A held configuration without a
            // BTInterface gets none added.
            if (targetBTInterface != null && btInterface != null)
            {
                targetBTInterface.Address = btInterface.Address;

                targetBTInterface.COD = btInterface.COD;
                targetBTInterface.SppChannel = btInterface.SppChannel;
            }
        }

        private void DeployConfigPn(LeStdComConfig leStdComConfig)
        {
            if (leStdComConfig == null)
            {
                return;
            }

            if (m_commService != null && m_commService.ParamContainer.HasModel())
            {
                string path = PathTool.JoinPath("C:1", "DevName");
                IParameter parameter = m_commService.GetParameterById(path);
                if (parameter != null && parameter.Active &&
                    leStdComConfig.DevName != null && !parameter.Data.StringValue.Equals(leStdComConfig.DevName))
                {
                    parameter.Data.StringValue = leStdComConfig.DevName;
                }
            }
            else
            {
                m_leStdComConfig.DevName = leStdComConfig.DevName;
            }

            m_leStdComConfig.SelectedInterface = leStdComConfig.SelectedInterface;

            LANInterface targetLanInterface = m_leStdComConfig.GetInterface<LANInterface>();
            LANInterface lanInterface = leStdComConfig.GetInterface<LANInterface>();
            // Copies the addresses, endpoint and MAC, and always clears DHCP. An incoming DHCP
            // flag is therefore lost.
            if (lanInterface != null && targetLanInterface != null)
            {
                //there is no _dBUSNET support for "DHCP+" option. Next deployment will perform "static" mode always!
                targetLanInterface.DHCP = false;
                targetLanInterface.IPAddress = lanInterface.IPAddress;
                targetLanInterface.StaticIPAddress = lanInterface.StaticIPAddress;
                targetLanInterface.LocalEndPoint = lanInterface.LocalEndPoint;
                targetLanInterface.MACAddress = lanInterface.MACAddress;

            }

            BTInterface targetBTInterface = m_leStdComConfig.GetInterface<BTInterface>();
            BTInterface btInterface = leStdComConfig.GetInterface<BTInterface>();
            if (targetBTInterface != null && btInterface != null)
            {
                targetBTInterface.Address = btInterface.Address;

                targetBTInterface.COD = btInterface.COD;
                targetBTInterface.SppChannel = btInterface.SppChannel;
            }
        }
        /// <summary>
        /// Takes the Pn deploy path directly, whether or not PnComm has a model.
        /// </summary>
        public void TciDeployConfigPnLan(LeStdComConfig leStdComConfig)
        {
            DeployConfigPn(leStdComConfig);
        }

        private LeStdComConfig MergeConfig()
        {
            if (m_pnCommService != null && m_pnCommService.ParamContainer.HasModel())
            {
                return MergeConfigPn();
            }
            return MergeConfigOriginal();
        }

        private LeStdComConfig MergeConfigOriginal()
        {
            LeStdComConfig rval = null;
            LANInterface lanInterface = null;

            // only download Comm configuration when parameter model available
            if (m_commService != null && m_commService.ParamContainer.HasModel())
            {
                // Interfaces are added only when the matching "BTMod" or "TCPMod" parameter is
                // available. The LAN clone then gets its DHCP and static address from the
                // parameters.
                rval = m_leStdComConfig.ShallowClone();

                string path = PathTool.JoinPath("C:1", "DevName");
                IParameter parameter = m_commService.GetParameterById(path);
                if (parameter != null && parameter.Active)
                {
                    rval.DevName = parameter.Data.StringValue;
                }

                path = PathTool.JoinPath("C:1", "DevDesc");
                parameter = m_commService.GetParameterById(path);
                if (parameter != null && parameter.Active)
                {
                    rval.DevDescription = parameter.Data.StringValue;
                }

                path = PathTool.JoinPath("C:1", "BTMod");
                parameter = m_commService.GetParameterById(path);

                if (parameter.IsAvailable())
                {
                    BTInterface btInterface = m_leStdComConfig.GetInterface<BTInterface>();
                    if (btInterface != null)
                    {
                        rval.Interfaces.Add(btInterface.ShallowClone());
                    }
                }

                path = PathTool.JoinPath("C:1", "TCPMod");
                parameter = m_commService.GetParameterById(path);

                if (parameter.IsAvailable())
                {
                    lanInterface = m_leStdComConfig.GetInterface<LANInterface>();
                    if (lanInterface != null)
                    {
                        LANInterface lanInterfaceClone = lanInterface.ShallowClone() as LANInterface;
                        MergeLANInterface(lanInterfaceClone);
                        rval.Interfaces.Add(lanInterfaceClone);
                    }
                }
            }
            else
            {
                // Without a Comm model, the whole held configuration is cloned, including all of
                // its interfaces.
                rval = CloneTool.Clone(m_leStdComConfig);
            }

            // In both branches, a LAN interface present in the result has its IPAddress replaced
            // by m_dynIPAddress, even an empty one.
            lanInterface = rval.GetInterface<LANInterface>();
            if (lanInterface != null)
            {
                //here, m_dynIPAddress is the one and only source for IP address!!!
                lanInterface.IPAddress = m_dynIPAddress;
            }
            

            return rval;
        }

        private LeStdComConfig MergeConfigPn()
        {
            LeStdComConfig rval = null;
            LANInterface lanInterface = null;

            // only download Comm configuration when parameter model available
            if (m_commService != null && m_commService.ParamContainer.HasModel())
            {
                rval = m_leStdComConfig.ShallowClone();

                string path = PathTool.JoinPath("C:1", "DevName");
                IParameter parameter = m_commService.GetParameterById(path);
                if (parameter != null && parameter.Active)
                {
                    rval.DevName = parameter.Data.StringValue;
                }

                path = PathTool.JoinPath("C:1", "DevDesc");
                parameter = m_commService.GetParameterById(path);
                if (parameter != null && parameter.Active)
                {
                    rval.DevDescription = parameter.Data.StringValue;
                }

                path = PathTool.JoinPath("C:1", "BTMod");
                parameter = m_commService.GetParameterById(path);

                if (parameter.IsAvailable())
                {
                    BTInterface btInterface = m_leStdComConfig.GetInterface<BTInterface>();
                    if (btInterface != null)
                    {
                        rval.Interfaces.Add(btInterface.ShallowClone());
                    }
                }
            }
            else
            {
                rval = CloneTool.Clone(m_leStdComConfig);
                // The LAN interface is removed here because the block below adds a LAN clone built
                // from the held configuration. Removing it keeps the result from holding two LAN
                // interfaces.
                rval.Interfaces.Remove(rval.GetInterface<LANInterface>());
            }

            // Reads the held configuration rather than rval, so it runs whether or not a Comm
            // model exists.
            lanInterface = m_leStdComConfig.GetInterface<LANInterface>();
            if (lanInterface != null)
            {
                //here, DEFAULT_IP_VAL value is set, if StaticIPAddress is empty. There is no _dBUSNET support for
                //"DHCP+" option!
                if (string.IsNullOrEmpty(lanInterface.StaticIPAddress)) {
                    // This writes to the held interface, not the clone, so later reads and deploys
                    // see DEFAULT_IP_VAL too.
                    lanInterface.StaticIPAddress = DEFAULT_IP_VAL;
                }

                LANInterface lanInterfaceClone = lanInterface.ShallowClone() as LANInterface;
                // Always static on this path, whatever the held DHCP flag says.
                lanInterfaceClone.DHCP = false;
                lanInterfaceClone.StaticIPAddress = lanInterface.StaticIPAddress;
                
                //Workaround: set static IP address from DeviceDiscovery tool, if it is not in Device parameter set
                try
                {
                    IPAddress ipAddress = null;
                    // Applies only when the static address is still DEFAULT_IP_VAL and the held
                    // DevName parses as an IP address. A DevName such as a plain device label
                    // fails TryParse and leaves the default in place.
                    if (!string.IsNullOrEmpty(lanInterfaceClone.StaticIPAddress) &&
                        lanInterfaceClone.StaticIPAddress.Equals(DEFAULT_IP_VAL) &&
                        !string.IsNullOrEmpty(m_leStdComConfig.DevName) &&
                        IPAddress.TryParse(m_leStdComConfig.DevName, out ipAddress))
                    {
                        lanInterfaceClone.StaticIPAddress = m_leStdComConfig.DevName;
                    }
                }
                catch (Exception) { }

                rval.Interfaces.Add(lanInterfaceClone);
            }

            return rval;
        }

        /// <summary>
        /// Sets DHCP on the given clone from the IPSource parameter. Only the exact string "DHCP"
        /// on an active parameter turns DHCP on and leaves StaticIPAddress as it was. Any other
        /// value, including an inactive or missing parameter, clears DHCP and takes the address
        /// from IPv4Set instance 1.
        /// </summary>
        private void MergeLANInterface(LANInterface lanInterface)
        {
            string path = PathTool.JoinPath("C:1.TCPModASet:1", "IPSource");

            IParameter parameter = m_commService.GetParameterById(path);
            if (parameter != null && parameter.Active && parameter.Data.StringValue.Equals("DHCP"))
            {
                // assuming IPSource is set to DHCP, also aware of addtl selection "DHCP+"
                lanInterface.DHCP = true;
                return;
            }

            lanInterface.DHCP = false;

            path = PathTool.JoinPath(
                "C:1.TCPModASet:1",
                PathSegment.BuildInstanceOnlyString("IPv4Set", 1),
                "IPAddress");
            parameter = m_commService.GetParameterById(path);
            if (parameter != null && parameter.Active)
            {
                // If this parameter is missing or inactive, the clone keeps the StaticIPAddress
                // copied from the held interface.
                lanInterface.StaticIPAddress = parameter.Data.StringValue;
            }

            return;
        }

        /// <summary>
        /// Reduces the version to the "major.minor" format when it holds at least three fields. The revision
        /// and build fields will be dropped. Shorter versions are returned unchanged.
        /// </summary>
        /// <param name="fwVersion">The full version as provided by the device e.g. 2.3.1.13.</param>
        /// <returns>
        /// Returns the reduced version (e.g. 2.3).
        /// </returns>
        private string ReduceVersionToMajorMinor(string fwVersion)
        {
            string reducedVersion = fwVersion;

            // The caller passes only non-empty strings, so Split returns at least one part.
            string[] versionTmp = fwVersion.Split(VersionSeparator);

            if (versionTmp.Length >= 3)
            {
                // Only the first two fields are kept, and they are not validated. For example,
                // "a.b.c" becomes "a.b".
                reducedVersion = versionTmp[0] + "." + versionTmp[1];
            }

            return reducedVersion;
        }

        /// <summary>
        /// Gets the version from the ServiceName value provided by the DeviceInformation dictionary
        /// (e.g. 104084;1.4 -> 1.4). If the service name holds no version, the configuration version 1.0
        /// is used. If there is no service name and no configuration version yet, the latest version
        /// will be taken from the device manager.
        /// </summary>
        /// <param name="newIdent">The new ident.</param>
        /// <param name="deviceInformation">The device information.</param>
        private void GetVersionFromBTServiceName(TypeIdentification newIdent, DeviceInformation deviceInformation)
        {
            string serviceName = null;            
            
            // Only the second ';'-separated field is used and any further fields are ignored.
            // "104084;" gives an empty DevVersion, which the setter then leaves unreduced.
            if (deviceInformation.TryGetValue("ServiceName", out serviceName) && !string.IsNullOrEmpty(serviceName))
            {
                string[] versionTmp = serviceName.Split(ServiceNameSeparator);
                if (versionTmp.Length > 1)
                {
                    // Note that this branch leaves ConfVersion untouched, while the else branch
                    // sets only ConfVersion and leaves DevVersion as given.
                    newIdent.DevVersion = versionTmp[1];
                }
                else
                {
                    //Set to midlayer caption/model version "1.0" for BusNET -> midlayer does not provide this information
                    newIdent.ConfVersion = "1.0";
                }
            }
            else if(string.IsNullOrEmpty(this.TypeIdentification.ConfVersion))
            {
                // Reached when ServiceName is missing or empty and the currently stored
                // identification has no ConfVersion.
                GetLatestVersionForType(newIdent);
            }           
        }

        private void GetLatestVersionForType(TypeIdentification newIdent)
        {
            IManagedDevice2[] managedDevices = null;

            if (m_deviceManager != null)
            {
                // Devices are matched by OEM id, family and type of the incoming identification.
                managedDevices = m_deviceManager.GetDevices(newIdent.OemId, newIdent.DevFamily, newIdent.DevType);
            }
            
            if (managedDevices != null && managedDevices.Length > 0)
            {
                // Versions are compared numerically through System.Version, so "1.10" beats "1.2".
                // ToString(2) keeps major.minor, so "2.3.1" becomes "2.3".
                newIdent.ConfVersion = managedDevices.Max(device => new Version(device.DeviceVersion)).ToString(2);
            }
            else
            {
                // Used when there is no device manager or it returned no matching devices.
                newIdent.ConfVersion = "1.0";
            }
        }

     }
}
