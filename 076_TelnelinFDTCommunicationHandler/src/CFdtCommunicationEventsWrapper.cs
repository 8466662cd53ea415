/*
 * Adapts protocol-level communication events to an FDT callback object, passing on each
 * communication reference or response XML text to the wrapped callback. Every handler runs under
 * one lock and catches all exceptions, logging them only when a logger was obtained at
 * construction. An abort or a disconnect response is the last event passed on, because both
 * release the callback and clear the field; after that every handler finds it null and does
 * nothing.
 */
using System;

using Jigfdt.Fdt100;

using Alrotra.StdProtocol;

using log4net;

using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.I18N;

using Telnelin.CommunicationHandler;

using Telnelin.FDT.CommunicationHandler.Properties;

namespace Telnelin.FDT.CommunicationHandler
{
  public class CFdtCommunicationEventsWrapper : ICommunicationEvents
  {
    ILog m_logger = null;

    IFdtCommunicationEvents m_callback = null;
    public IFdtCommunicationEvents Callback
    {
      get { return m_callback; }
    }

    /// <summary>
    /// The logger is looked up only when a lookup is supplied and it offers a log service;
    /// otherwise it stays null and errors are silently dropped.
    /// </summary>
    public CFdtCommunicationEventsWrapper(IFdtCommunicationEvents callback, Lookup lookup)
    {
      m_callback = callback;

      ILogService logService;
      if (lookup != null)
      {
        logService = lookup.LookFor<ILogService>();

        if (logService != null)
        {
          m_logger = logService.GetLogger(GetType().Name);
        }
      }
    }

    /// <summary>
    /// Serializes the handlers so one thread cannot release and clear the callback while another is
    /// still calling it.
    /// </summary>
    object lockObj = new object();

    #region ICommunicationEvents Members

    public void OnAbort(string communicationReference)
    {
      try
      {
        // callback no longer valid

        lock (lockObj)
        {
          if (m_callback != null)
          {
            m_callback.OnAbort(communicationReference);

            // Released after the final call; clearing the field turns later events, such as a
            // response arriving after an abort, into no-ops.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_callback);
            m_callback = null;
          }
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("OnAbort Exception ...", ex);
        }
      }
    }

    public void OnConnectResponse(string invokeId, ConnectResponse response)
    {
      try
      {
        lock (lockObj)
        {
          if (m_callback != null)
          {
            m_callback.OnConnectResponse(invokeId, response.Xml);
          }
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("OnConnectResponse Exception ...", ex);
        }
      }
    }

    public void OnDisconnectResponse(string invokeId, DisconnectResponse response)
    {
      try
      {
        lock (lockObj)
        {
          if (m_callback != null)
          {
            m_callback.OnDisconnectResponse(invokeId, response.Xml);

            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_callback);
            m_callback = null;
          }
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("OnDisconnectResponse Exception ...", ex);
        }
      }
    }

    public void OnTransactionResponse(string invokeId, TransactionResponse response)
    {
      try
      {
        lock (lockObj)
        {
          if (m_callback != null)
          {
            m_callback.OnTransactionResponse(invokeId, response.Xml);
          }
        }
      }
      catch (Exception ex)
      {
        if (m_logger != null)
        {
          m_logger.Error("OnTransactionResponse Exception ...", ex);
        }
      }
    }

    #endregion
  }
}
