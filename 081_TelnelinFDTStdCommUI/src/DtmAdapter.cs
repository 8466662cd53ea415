/*
 * Presents one device's bus communication settings, held in LeStdBusInfo.ComConfig, as bindable
 * properties: the selected interface, the interface kinds the settings contain, the local adapters
 * usable for that interface, and a single connect string that reads and writes the matching
 * interface fields. The full constructor resolves services through the lookup, watches the
 * connection list, and builds the Interfaces and LocalAdapters lists. When the connection named by
 * SystemTag comes up on a serial DCR4x5x interface, changes to the live transport's serial
 * parameters are copied into the settings and pushed to the child DTM handler. Most members read
 * LeStdBusInfo, so it must be assigned before they are used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;

using Telnelin.CommunicationHandler;
using Telnelin.DriverInterface;
using Telnelin.FDT.DTMCommon;
using Telnelin.FDT.StdCommUI.Annotations;
using Telnelin.FDT.Xml.DTMParameter;
using Telnelin.SerialInterface;
using Telnelin.Services;
using Alrotra.CodeInterface;
using Alrotra.StdProtocol.BusInformation;

using Wrapper.CodeUtil2;

namespace Telnelin.FDT.StdCommUI
{
    using LANInterface = Alrotra.StdProtocol.BusInformation.LANInterface;
    using BTInterface = Alrotra.StdProtocol.BusInformation.BTInterface;
    using FDT = Telnelin.FDT.Xml.DTMParameter.FDT;
    using SerialInterface = Alrotra.StdProtocol.BusInformation.SerialInterface;

    public class DtmAdapter : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// When true, FirePropertyChanged returns at once and raises no event.
        /// </summary>
        private bool _noFireEvent;
        /// <summary>
        /// Gives access to IConnectionList, ChildDtmHandler and CodeService. Only the full
        /// constructor sets it, so it stays null after the short constructor and after Clone.
        /// </summary>
        private readonly Lookup _lookup;
        private IConnectionList _connectionList;

        #region Properties

        #region FDT

        /// <summary>
        /// Entspricht NetworkType
        /// </summary>
        public FDT DtmParameterDoc { get; set; }

        /// <summary>
        /// Entspricht DeviceData
        /// </summary>
        public LeStdBusInfoXml LeStdBusInfo { get; set; }

        /// <summary>
        /// FDT: BusInterface.Description oder Created by ProcessComm oder DeviceCatalog
        /// </summary>
        public string SystemGuiLabel { get; set; }

        #endregion

        /// <summary>
        /// Key that identifies this device. Incoming connection events are matched against it, the
        /// connection is looked up by it, and child data is stored under it.
        /// </summary>
        public string SystemTag { get; protected set; }

        #endregion

        /// <summary>
        /// Chains to the short constructor first, so the Interfaces and LocalAdapters lists already
        /// exist when they are filled below. The lookup must return an IConnectionList, because the
        /// subscription dereferences the result without a null check.
        /// </summary>
        public DtmAdapter(FDT dtmParameterDoc, LeStdBusInfoXml leStdBusInfo, string systemGuiLabel, string systemTag, Lookup lookup)
            : this(systemTag)
        {
            DtmParameterDoc = dtmParameterDoc;
            LeStdBusInfo = leStdBusInfo;
            SystemGuiLabel = systemGuiLabel;
            _lookup = lookup;
            _connectionList = _lookup.LookFor<IConnectionList>();
            // Stays subscribed for the lifetime of the connection list. The constructor never
            // unsubscribes it.
            _connectionList.ConnectionStateChanged += new Action<string, bool>(connectionList_ConnectionStateChanged);

            // Both updates read LeStdBusInfo.ComConfig, so it has to be assigned before this
            // point. Each update raises its own change notification.
            UpdateInterfaces();
            UpdateLocalAdapters();
        }

        /// <summary>
        /// Ignores events for other devices by comparing commRef exactly with SystemTag. A connect
        /// attaches the parameter-change handler and a disconnect detaches it.
        /// </summary>
        private void connectionList_ConnectionStateChanged(string commRef, bool connected)
        {
            if (commRef.Equals(SystemTag))
            {
                SetupTransportReconfiguration(connected);
            }
        }

        /// <summary>
        /// Acts only when the connection exists, the selected interface is SerialDCR4x5x, its
        /// InterfaceType is "Serial" and the transport is a CodeTransport. In every other case
        /// nothing is attached or detached. Detaching with a new delegate works because delegates
        /// compare equal when they share target and method.
        /// </summary>
        private void SetupTransportReconfiguration(bool activate)
        {
            var connection = _connectionList.FindConnection(SystemTag);
            if (connection != null)
            {
                if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialDCR4x5x)
                {
                    var drInterface = LeStdBusInfo.ComConfig.GetInterface<SerialDCR4x5xInterface>();
                    if (drInterface != null && drInterface.InterfaceType == "Serial")
                    {
                        var transport = connection.Transport as CodeTransport;
                        if (transport != null)
                        {
                            if (activate)
                            {
                                transport.OnConnectDataChanged += new Action<CodeConnectData, string>(codeTransport_OnConnectDataChanged);
                            }
                            else
                            {
                                transport.OnConnectDataChanged -= new Action<CodeConnectData, string>(codeTransport_OnConnectDataChanged);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The two-letter code s chooses which serial field to compare: "BA" baud rate, "DB" data
        /// bits, "SB" stop bits, "PA" parity. Any other code changes nothing. For example, with s
        /// "BA", a stored rate of 9600 and data.Baudrate 19200, the rate becomes 19200 and the
        /// settings are pushed. If the rates already match, nothing is pushed.
        /// </summary>
        private void codeTransport_OnConnectDataChanged(CodeConnectData data, string s)
        {
            var drInterface = LeStdBusInfo.ComConfig.GetInterface<SerialDCR4x5xInterface>();
            bool bReconfigOK = false;
            if (s == "BA")
            {
                if (drInterface.BaudRate != data.Baudrate)
                {
                    drInterface.BaudRate = data.Baudrate;
                    bReconfigOK = true;
                }
            }
            else if (s == "DB")
            {
                if (drInterface.DataBits != data.Databits)
                {
                    drInterface.DataBits = data.Databits;
                    bReconfigOK = true;
                }
            }
            else if (s == "SB")
            {
                if (drInterface.StopBits != data.Stopbits)
                {
                    drInterface.StopBits = data.Stopbits;
                    bReconfigOK = true;
                }
            }
            else if (s == "PA")
            {
                if (drInterface.Parity != data.Parity)
                {
                    drInterface.Parity = data.Parity;
                    bReconfigOK = true;
                }
            }

            if (bReconfigOK)
            {
                // Sends the whole updated LeStdBusInfo, keyed by SystemTag, so the child DTM sees
                // the new serial parameters.
                _lookup.LookFor<ChildDtmHandler>().SetChildData(SystemTag, LeStdBusInfo);
            }
        }

        public bool Enabled { get; set; }

        /// <summary>
        /// Creates empty lists only. LeStdBusInfo and the lookup stay null, so members that read
        /// ComConfig throw until LeStdBusInfo is assigned.
        /// </summary>
        public DtmAdapter(string systemTag)
        {
            SystemTag = systemTag;
            Interfaces = new List<LeStdComConfig.eInterfaceList>();
            LocalAdapters = new List<LocalAdapterItem>();
        }

        /// <summary>
        /// Never null: returns an empty string when no label is set.
        /// </summary>
        public string DtmName
        {
            get { return SystemGuiLabel ?? String.Empty; }
        }

        /// <summary>
        /// Interface kinds found in the settings, rebuilt by UpdateInterfaces.
        /// </summary>
        public IList<LeStdComConfig.eInterfaceList> Interfaces { get; private set; }

        /// <summary>
        /// The setter acts only on a real change. It rebuilds both lists for the new interface
        /// before raising "Interface", so listeners see lists that match the new selection.
        /// </summary>
        public LeStdComConfig.eInterfaceList Interface
        {
            get { return LeStdBusInfo.ComConfig.SelectedInterface; }
            set
            {
                if (LeStdBusInfo.ComConfig.SelectedInterface != value)
                {
                    LeStdBusInfo.ComConfig.SelectedInterface = value;
                    UpdateInterfaces();
                    UpdateLocalAdapters();
                    FirePropertyChanged("Interface");
                }
            }
        }

        /// <summary>
        /// Contents depend on the selected interface and are replaced by UpdateLocalAdapters.
        /// </summary>
        public List<LocalAdapterItem> LocalAdapters { get; private set; }

        /// <summary>
        /// Assigned only by SetConnectString, when a connect string is applied.
        /// </summary>
        public LocalAdapterItem SelectedAdapter { get; private set; }

        /// <summary>
        /// The getter is derived from the selected interface's fields. The setter ignores null,
        /// empty and unchanged values. It raises "ConnectString" after SetConnectString even if no
        /// adapter matched the value.
        /// </summary>
        public string ConnectString
        {
            get { return GetConnectString(); }
            set
            {
                if (!String.IsNullOrEmpty(value) && !value.Equals(GetConnectString()))
                {
                    SetConnectString(value);
                    FirePropertyChanged("ConnectString");
                }
            }
        }

        /// <summary>
        /// The IP address for LAN or the device address for Bluetooth; otherwise empty.
        /// </summary>
        public string AltConnectString
        {
            get { return GetAltConnectString(); }
        }

        /// <summary>
        /// Returns an empty string when TypeIdentification or its family is missing; DeviceType
        /// below follows the same rule.
        /// </summary>
        public string DeviceFamily
        {
            get
            {
                if (LeStdBusInfo.TypeIdentification == null)
                    return String.Empty;
                return LeStdBusInfo.TypeIdentification.DevFamily ?? String.Empty;
            }
        }

        public string DeviceType
        {
            get
            {
                if (LeStdBusInfo.TypeIdentification == null)
                    return String.Empty;
                return LeStdBusInfo.TypeIdentification.DevType ?? String.Empty;
            }
        }

        public string Description
        {
            get { return LeStdBusInfo.ComConfig.DevDescription ?? String.Empty; }
        }

        /// <summary>
        /// The clone shares the same DtmParameterDoc and LeStdBusInfo references, so changes made
        /// through either object affect both. It has no lookup, empty lists, no connection
        /// subscription and Enabled false.
        /// </summary>
        public object Clone()
        {
            return new DtmAdapter(SystemTag)
            {
                DtmParameterDoc = DtmParameterDoc,
                LeStdBusInfo = LeStdBusInfo,
                SystemGuiLabel = SystemGuiLabel,
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the handler into a local first, so a handler removed between the null check and
        /// the call cannot cause a null invocation.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void FirePropertyChanged(string propertyName)
        {
            if (_noFireEvent)
                return;

            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns an empty string for other interfaces or when the matching interface object is
        /// absent.
        /// </summary>
        private string GetAltConnectString()
        {
            if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.LAN_Interface)
            {
                var lanInterface = LeStdBusInfo.ComConfig.GetInterface<LANInterface>();
                if (lanInterface != null)
                    return lanInterface.IPAddress;
            }
            else if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.BT_Interface)
            {
                var btInterface = LeStdBusInfo.ComConfig.GetInterface<BTInterface>();
                if (btInterface != null)
                    return btInterface.Address;
            }
            return String.Empty;
        }

        /// <summary>
        /// For LAN, clears the description, resets the LAN interface to DHCP with empty addresses,
        /// and stores the value as DevName. Bluetooth does the same but only clears the address.
        /// Both replace LocalAdapters[0], which relies on UpdateLocalAdapters having added the
        /// single entry for that interface.
        /// </summary>
        private void SetConnectString(string value)
        {
            if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.LAN_Interface)
            {
                LeStdBusInfo.ComConfig.DevDescription = String.Empty;
                var lanInterface = LeStdBusInfo.ComConfig.GetInterface<LANInterface>();
                if (lanInterface != null)
                {
                    lanInterface.DHCP = true;
                    lanInterface.LocalEndPoint = String.Empty;
                    lanInterface.IPAddress = String.Empty;
                    lanInterface.MACAddress = String.Empty;
                    lanInterface.StaticIPAddress = String.Empty;
                }
                LeStdBusInfo.ComConfig.DevName = value;
                // local adapters
                var adapter = new LocalAdapterItem(value);
                LocalAdapters[0] = adapter;
                SelectedAdapter = adapter;
            }
            else if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.BT_Interface)
            {
                LeStdBusInfo.ComConfig.DevDescription = String.Empty;
                var btInterface = LeStdBusInfo.ComConfig.GetInterface<BTInterface>();
                if (btInterface != null)
                {
                    btInterface.Address = String.Empty;
                }
                LeStdBusInfo.ComConfig.DevName = value;
                // local adapters
                var adapter = new LocalAdapterItem(value);
                LocalAdapters[0] = adapter;
                SelectedAdapter = adapter;
            }
            // The selected interface holds one value, so this check never overlaps the LAN or
            // Bluetooth branches above.
            if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialDCR4x5x)
            {
                var serialInterface = LeStdBusInfo.ComConfig.GetInterface<SerialDCR4x5xInterface>();
                if (serialInterface != null)
                {
                    // Selects the first adapter whose text equals the value. If none matches, the
                    // settings and SelectedAdapter stay unchanged.
                    foreach (var item in LocalAdapters)
                    {
                        if (item.ToString().Equals(value))
                        {
                            SelectedAdapter = item;

                            var adapter = item as CodePortItem;
                            if (adapter != null)
                            {
                                // InterfaceType "Serial" or "Usb" decides which field
                                // GetConnectString later returns and whether
                                // SetupTransportReconfiguration attaches.
                                if (adapter.Port.IsSerial)
                                {
                                    serialInterface.PortName = adapter.ToString();
                                    serialInterface.InterfaceType = "Serial";
                                }
                                else if (adapter.Port.IsUsb)
                                {
                                    serialInterface.DevicePath = adapter.ToString();
                                    serialInterface.InterfaceType = "Usb";
                                }
                            }
                            break;
                        }
                    }
                }
            }
            else if ((LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS232) ||
                (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS422))
            {
                var serialInterface = LeStdBusInfo.ComConfig.GetInterface<SerialInterface>();
                if (serialInterface != null)
                {
                    // Matches the same way as the DCR4x5x branch, but copies only the port name of
                    // a SerialPortItem.
                    foreach (var item in LocalAdapters)
                    {
                        if (item.ToString().Equals(value))
                        {
                            SelectedAdapter = item;

                            var adapter = item as SerialPortItem;
                            if (adapter != null)
                            {
                                serialInterface.PortName = adapter.PortName;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// LAN and Bluetooth return DevName, which can be null. DCR4x5x returns PortName for
        /// InterfaceType "Serial" or DevicePath for "Usb". RS232 and RS422 return PortName. Any
        /// other case returns an empty string, for example DCR4x5x with an unknown InterfaceType.
        /// </summary>
        private string GetConnectString()
        {
            if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.LAN_Interface ||
                LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.BT_Interface)
            {
                return LeStdBusInfo.ComConfig.DevName;
            }
            if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialDCR4x5x)
            {
                var serialInterface = LeStdBusInfo.ComConfig.GetInterface<SerialDCR4x5xInterface>();
                if (serialInterface != null)
                {
                    if (serialInterface.InterfaceType == "Serial")
                    {
                        return serialInterface.PortName;
                    }
                    else if (serialInterface.InterfaceType == "Usb")
                    {
                        return serialInterface.DevicePath;
                    }
                }
            }
            else if ((LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS232) ||
                (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS422))
            {
                var serialInterface = LeStdBusInfo.ComConfig.GetInterface<SerialInterface>();
                if (serialInterface != null)
                {
                    return serialInterface.PortName;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Maps each interface object in the settings to its enum value, so duplicate objects give
        /// duplicate entries. A SerialInterface becomes RS422 or RS232 according to the current
        /// selection. If neither is selected, it adds nothing.
        /// </summary>
        public void UpdateInterfaces()
        {
            Interfaces.Clear();

            foreach (var item in LeStdBusInfo.ComConfig.Interfaces)
            {
                if (item is LANInterface)
                {
                    Interfaces.Add(LeStdComConfig.eInterfaceList.LAN_Interface);
                }
                else if (item is BTInterface)
                {
                    Interfaces.Add(LeStdComConfig.eInterfaceList.BT_Interface);
                }
                else if (item is SerialInterface)
                {
                    if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS422)
                    {
                        Interfaces.Add(LeStdComConfig.eInterfaceList.RS422);
                    }
                    else if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS232)
                    {
                        Interfaces.Add(LeStdComConfig.eInterfaceList.RS232);
                    }
                }

                else if (item is SerialDCR4x5xInterface)
                {
                    Interfaces.Add(LeStdComConfig.eInterfaceList.SerialDCR4x5x);
                }

            }

            FirePropertyChanged("Interfaces");
        }

        /// <summary>
        /// LAN and Bluetooth get one entry holding DevName, which SetConnectString later replaces.
        /// Other interfaces without a branch leave the list empty.
        /// </summary>
        public void UpdateLocalAdapters()
        {
            LocalAdapters.Clear();

            if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.LAN_Interface)
            {
                LocalAdapters.Add(new LocalAdapterItem(LeStdBusInfo.ComConfig.DevName));
            }
            else if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.BT_Interface)
            {
                LocalAdapters.Add(new LocalAdapterItem(LeStdBusInfo.ComConfig.DevName));
            }
            else if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialDCR4x5x ||
                LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS422 ||
                LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS232)
            {
                if (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialDCR4x5x)
                {
                    // If no CodeService is registered, the list stays empty for DCR4x5x.
                    var codeService = _lookup.LookFor<CodeService>();
                    if (codeService != null)
                    {
                        foreach (var item in codeService.GetCodeDevices())
                        {
                            var adapter = new CodePortItem(item);
                            LocalAdapters.Add(adapter);
                        }
                    }
                }
                else if ((LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS232) ||
                    (LeStdBusInfo.ComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS422))
                {
                    // Lists the port names present when this runs. Ports added later appear only
                    // after another call.
                    foreach (var item in SerialPort.GetPortNames())
                    {
                        var adapter = new SerialPortItem(item);
                        LocalAdapters.Add(adapter);
                    }
                }
            }

            FirePropertyChanged("LocalAdapters");
        }
    }
}
