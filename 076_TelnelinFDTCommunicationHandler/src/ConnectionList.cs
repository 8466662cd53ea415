/*
 * Keeps the open connections in a dictionary keyed by communication reference and builds new ones
 * from serialized connect requests. CreateConnection deserializes the frame, drops any existing
 * connection under the request's system tag, creates a connection only for a fixed set of
 * interface types and registers it. The list passes itself to each connection it creates, and its
 * Fire methods raise state-change, transport-detail and UI-update events only when subscribers are
 * attached.
 */
using System;
using System.Collections.Generic;


using Jigfdt.Fdt100;

using Telnelin.CommunicationHandler;

using Telnelin.Services;
using Telnelin.LogService;

using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;

using log4net;

namespace Telnelin.FDT.CommunicationHandler
{
  public class ConnectionList : Dictionary<string, IConnection>, IConnectionList, IDisposable, IConnectionListCB
  {
    ILog m_logger = null;

    Lookup m_lookup = null;
    public Lookup Lookup
    {
      get { return m_lookup; }
    }

    /// <summary>
    /// Starts with capacity for five entries; the dictionary grows beyond that as needed.
    /// </summary>
    public ConnectionList(Lookup lookup)
      : base(5)
    {
      m_lookup = lookup;

      if (m_lookup != null)
      {
        m_logger = (m_lookup.LookFor<ILogService>()).GetLogger(this.GetType().Name);
      }
    }

    public bool Exists(string commReference)
    {
      return ContainsKey(commReference);
    }

    /// <summary>
    /// True only when the connection exists, has a transport, and that transport reports itself
    /// connected.
    /// </summary>
    public bool IsConnected(string commReference)
    {
      bool connected = false;

      IConnection element = FindConnection(commReference);

      if (element != null &&
          element.Transport != null &&
          element.Transport.Connected)
      {
        connected = true;
      }
      return connected;
    }

    public void AddConnection(IConnection connection)
    {
      this.Add(connection.CommReference, connection);
    }

    /// <summary>
    /// Returns the removed connection, or null when the reference was not present; the removed
    /// connection is not disposed here.
    /// </summary>
    public IConnection RemoveConnection(string commReference)
    {
      IConnection conn = null;
      if (TryGetValue(commReference, out conn))
      {
        Remove(commReference);
      }

      return conn;
    }

    /// <summary>
    /// Returns null instead of throwing when the reference is unknown.
    /// </summary>
    public IConnection FindConnection(string commReference)
    {
      IConnection conn = null;

      TryGetValue(commReference, out conn);
      
      return conn;
    }

    public IConnection CreateConnection(IFdtCommunicationEvents callBack, string protocolId, string fieldbusFrame)
    {
      IConnection connection = null;

      try
      {
        // A frame that fails to deserialize is caught below and the method returns null.
        ConnectRequest b = ConnectRequest.Deserialize(fieldbusFrame);

        // A request reusing a system tag replaces the old connection: the old one is disposed and
        // removed here before a new one is built.
        connection = FindConnection(b.SystemTag);

        if (connection != null) { connection.Dispose(); RemoveConnection(b.SystemTag); connection = null; }

        // Only these interfaces get a connection; any other value leaves the variable null, so
        // nothing is added.
        if (b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.NONE
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.RS232
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.USB
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.Ethernet
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.TCP
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.BTSPP
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialSync
          || b.LeStdComConfig.SelectedInterface == LeStdComConfig.eInterfaceList.SerialDCR4x5x )
        {
          // The FDT callback is wrapped so the connection receives protocol-level events that are
          // forwarded to it.
          connection = new LeStdConnection(this, new CFdtCommunicationEventsWrapper(callBack, m_lookup),
                                           protocolId, b, m_lookup);
        }

        // Add would throw for an existing key; that exception is caught and logged below.
        if (connection != null) AddConnection(connection);
      }
      catch (Exception ex)
      {
        m_logger.Error("Exception in CreateConnection()", ex);
      }
      return connection;
    }

    public event Action<string, bool> ConnectionStateChanged;

    /// <summary>
    /// Raised only when a handler is attached; with none, the call does nothing.
    /// </summary>
    public void FireConnectionStateChanged(string commReference, bool connected)
    {
      if (ConnectionStateChanged != null)
      {
        ConnectionStateChanged(commReference, connected);
      }
    }

    public event Action<string, EventArgs> TransportReportsDetail;

    public void FireTransportReportsDetail(string commReference, EventArgs e)
    {
      if (TransportReportsDetail != null)
      {
        TransportReportsDetail(commReference, e);
      }
    }

    public event Action<string> UpdateUIDeviceItem;

    public void FireUpdateUIDeviceItem(string commReference)
    {
      if (UpdateUIDeviceItem != null)
      {
        UpdateUIDeviceItem(commReference);
      }
    }

    /// <summary>
    /// Every connection is disposed before the entries are cleared, leaving the list empty.
    /// </summary>
    public void Dispose()
    {
      foreach (IConnection conn in Values)
      {
        if (conn != null)
        {
          conn.Dispose();
        }
      }
      Clear();
    }

    /// <summary>
    /// Explicit implementations let the interface hand out the dictionary's own key collection and
    /// enumerator.
    /// </summary>
    Dictionary<string, IConnection>.KeyCollection IConnectionList.Keys
    {
      get { return this.Keys; }
    }

    Dictionary<string, IConnection>.Enumerator IConnectionList.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
