/*
 * Receives FDT communication requests and routes them onto connections held in a connection list
 * keyed by communication reference. A connect request creates and registers a connection and
 * starts its transport. Disconnect and transaction requests deserialize their frame, find the
 * connection by the reference inside it and enqueue a job on it, while abort requests tear a
 * connection down at once. Scan and cancel requests go to a single topology scan built on first
 * use. Every request method returns 0 and reports its outcome only through bResult, which keeps
 * the caller's value when an exception is caught and logged.
 */
using System;
using System.Collections.Generic;

using Jigfdt.Fdt100;

using log4net;

using Alrotra.StdProtocol;

using Telnelin.Xml;

using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.Common.Data;


using dtmMANAGERWrapper;

using Telnelin.CommunicationHandler;

using Telnelin.DriverInterface;
using Telnelin.DeviceDiscovery;

namespace Telnelin.FDT.CommunicationHandler
{
  public class CJobHandler : IdmJobHandlerBase
  {
    ConnectionList m_connList = null;
    public IConnectionList ConnList
    {
      get { return m_connList; }
    }

    /// <summary>
    /// Handed to the topology scan as its notification target when the scan is first created.
    /// </summary>
    CdmDTMBase m_dmDTMBase = null;

    ToplogyScan m_topologyScan = null;
    public ToplogyScan TopoloyScan
    {
      get { return m_topologyScan; }
    }

    Lookup m_lookup = null;

    ILog m_logger = null;

    public CJobHandler(CdmDTMBase dmDTMBase, Lookup lookup)
    {
      m_dmDTMBase = dmDTMBase;
      m_lookup = lookup;

      if (m_lookup != null)
      {
        m_logger = (m_lookup.LookFor<ILogService>()).GetLogger(GetType().Name);
      }

      // The list shares the lookup, so connections and their event wrappers can find the same
      // services.
      m_connList = new ConnectionList(m_lookup);
    }

    public uint _ConnectRequest(IFdtCommunicationEvents callBack, string invokeId,
                                string protocolId, string fieldbusFrame, ref bool bResult,
                                object channelAttachment)
    {
      try
      {
        if (m_logger != null)
        {
          m_logger.InfoFormat("_ConnectRequest received. InvokeID: {0}", invokeId);
        }

        // Null when the frame names an unsupported interface or creation fails; bResult is then
        // left untouched.
        IConnection conn = m_connList.CreateConnection(callBack, protocolId, fieldbusFrame);
        if (conn != null)
        {
          conn.ConnectTransport(invokeId);
          bResult = true;
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Fatal("Exception in " + ex.TargetSite, ex);
        }
      }
      return 0;
    }

    public uint _DisconnectRequest(string invokeId, string fieldbusFrame, ref bool bResult)
    {
      try
      {
        if (m_logger != null)
        {
          m_logger.InfoFormat("_DisconnectRequest received. InvokeID: {0}", invokeId);
        }

        DisconnectRequest disconnReq = DisconnectRequest.Deserialize(fieldbusFrame);

        // A missing connection, such as one already aborted, sets bResult to false and returns
        // without queuing a job.
        IConnection conn = m_connList.FindConnection(disconnReq.CommunicationReference);

        if (conn == null)
        {
          if (m_logger != null)
          {
            m_logger.FatalFormat("Error in _DisconnectRequest. Connection for CommRef: {0} not found", disconnReq.CommunicationReference);
          }

          bResult = false;
          return 0;
        }

        IJob job = new JobDisconnect(conn, invokeId, disconnReq);

        conn.EnqueueJob(job);

        bResult = true;
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Fatal("Exception in " + ex.TargetSite, ex);
        }
      }
      return 0;
    }

    public uint _TransactionRequest(string invokeId, string fieldbusFrame, ref bool bResult)
    {
      try
      {
        if (m_logger != null && m_logger.IsDebugEnabled)
        {
          m_logger.DebugFormat("_TransactionRequest received. InvokeID: {0}", invokeId);
        }

        // Same lookup as a disconnect: the communication reference inside the frame selects the
        // connection, and a missing one sets bResult to false.
        TransactionRequest transReq = TransactionRequest.Deserialize(fieldbusFrame);

        IConnection conn = m_connList.FindConnection(transReq.CommunicationReference);

        if (conn == null)
        {
          if (m_logger != null)
          {
            m_logger.FatalFormat("Error in _TransactionRequest. Connection for CommRef: {0} not found", transReq.CommunicationReference);
          }

          bResult = false;
          return 0;
        }

        IJob job = new JobTransaction(conn, invokeId, transReq);

        conn.EnqueueJob(job);

        bResult = true;
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Fatal("Exception in " + ex.TargetSite, ex);
        }
      }
      return 0;
    }

    /// <summary>
    /// Starts a scan with an empty scan request string.
    /// </summary>
    public uint _ScanRequest(string invokeId, ref bool bResult, object channelAttachment)
    {
      return _ScanRequest(invokeId, "", ref bResult, channelAttachment);
    }

    public uint _ScanRequest(string invokeId, string scanRequest, ref bool bResult, object channelAttachment)
    {
      try
      {
        if (m_logger != null)
        {
          m_logger.InfoFormat("_ScanRequest received. InvokeID: {0}", invokeId);
        }

        // Created once and reused, so later scan and cancel requests all act on the same scan and
        // its discovery interface.
        if (m_topologyScan == null)
        {
          m_topologyScan = new ToplogyScan(m_dmDTMBase, m_lookup);
        }

        // bResult is false when the user cancels the options dialog or no interface or adapter was
        // chosen.
        bResult = m_topologyScan.StartScan(scanRequest, invokeId);
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("Exception in _ScanRequest()", ex);
        }
      }
      return 0;
    }

    public uint _CancelAction(string invokeId, ref bool bResult, object channelAttachment)
    {
      if (m_logger != null)
      {
        m_logger.WarnFormat("_CancelAction received. InvokeID: {0}", invokeId);
      }

      // Cancelling needs a scan that has been started at least once; before that, bResult is false
      // and nothing is terminated.
      if (m_topologyScan == null ||
        m_topologyScan.DtmNotification == null ||
        m_topologyScan.ScanIf == null)
      {
        bResult = false;
        return 0;
      }

      m_topologyScan.ScanIf.Terminate();

      bResult = true;
      return 0;
    }

    /// <summary>
    /// bSendOnAbort decides whether each connection's callback receives OnAbort before the
    /// connection is disposed.
    /// </summary>
    public void AbortAllConnections(bool bSendOnAbort)
    {
      try
      {
        if (m_logger != null)
        {
          m_logger.Warn("AbortAllConnections received.");
        }

        // The keys are copied first because aborting removes entries from the dictionary, and
        // changing it while enumerating its key collection would throw.
        List<string> commRefColl = new List<string>(m_connList.Keys);
        IConnection conn = null;
        foreach (string commRef in commRefColl)
        {
          conn = m_connList.FindConnection(commRef);
          if (conn != null)
          {
            AbortSingleConnection(conn, bSendOnAbort);
          }
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("Exception in AbortAllConnections", ex);
        }
      }
    }

    /// <summary>
    /// The host is always told through OnAbort here; an unknown reference is only logged.
    /// </summary>
    public uint _Abort(string fieldbusFrame)
    {
      try
      {
        if (m_logger != null)
        {
          m_logger.WarnFormat("Abort received. FieldbusFrame: {0}", fieldbusFrame);
        }

        // Like the other requests, the frame is deserialized to find the communication reference.
        DisconnectRequest disconnReq = DisconnectRequest.Deserialize(fieldbusFrame);
        IConnection conn = m_connList.FindConnection(disconnReq.CommunicationReference);

        if (conn == null)
        {
          if (m_logger != null)
          {
            m_logger.ErrorFormat("_Abort, can't find Connection for CommRef: {0}", disconnReq.CommunicationReference);
          }

          return 0;
        }

        AbortSingleConnection(conn, true);
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("Exception in _Abort", ex);
        }
      }
      return 0;
    }

    /// <summary>
    /// Order matters: the connection leaves the list and the host is told it is disconnected before
    /// the callback hears OnAbort, which releases the callback; the connection is disposed last.
    /// </summary>
    private void AbortSingleConnection(IConnection conn, bool bSendOnAbort)
    {
      m_connList.RemoveConnection(conn.CommReference);
      m_connList.FireConnectionStateChanged(conn.CommReference, false); // notify host

      ICommunicationEvents callBack = conn.Callback;
      string commReference = conn.CommReference;

      if (callBack != null && bSendOnAbort)
      {
        callBack.OnAbort(commReference);
      }

      if (m_logger != null)
      {
        m_logger.WarnFormat("AbortSingleConnection for CommRef: {0} executed.", commReference);
      }

      conn.Dispose();
    }

    /// <summary>
    /// Sequence requests are not handled: each always sets bResult to false without reading the
    /// frame.
    /// </summary>
    public uint _SequenceBegin(string fieldbusFrame, ref bool bResult)
    {
      bResult = false;
      return 0;
    }

    public uint _SequenceEnd(string fieldbusFrame, ref bool bResult)
    {
      bResult = false;
      return 0;
    }

    public uint _SequenceStart(string fieldbusFrame, ref bool bResult)
    {
      bResult = false;
      return 0;
    }
  }
}
