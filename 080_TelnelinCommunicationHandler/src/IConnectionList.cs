/*
 * Keyed collection of connections with events for state changes, transport detail reports and UI
 * updates; lookups take the comm reference string, the same value LeStdConnection passes to
 * IConnectionListCB when it connects, reports or removes itself.
 */
using Telnelin.DriverInterface;
using System;
using System.Collections.Generic;

namespace Telnelin.CommunicationHandler
{
    //###--------------------------------------------------------------------###

    public interface IConnectionList : IDisposable
    {
        event Action<string, bool> ConnectionStateChanged;
        event Action<string, EventArgs> TransportReportsDetail;
        event Action<string> UpdateUIDeviceItem;

        int Count { get; }

        Dictionary<string, IConnection>.KeyCollection Keys { get; }

        Dictionary<string, IConnection>.Enumerator GetEnumerator();

        bool Exists(string commReference);
        bool IsConnected(string commReference);
        void AddConnection(IConnection connection);
        IConnection FindConnection(string commReference);
    }
}
