using System;

namespace Telnelin.CommunicationHandler
{
    //###--------------------------------------------------------------------###
    
    // internal interface to announce events to the connectionlist which are handled in the connection
    public interface IConnectionListCB
    {
        /// <summary>
        /// Raised when the connect response carries a changed config, for example a new address.
        /// </summary>
        void FireUpdateUIDeviceItem(string commReference);
        void FireConnectionStateChanged(string commReference, bool connected);
        void FireTransportReportsDetail(string commReference, EventArgs e);
        /// <summary>
        /// Returns the removed connection. The connection disposes itself after calling this.
        /// </summary>
        IConnection RemoveConnection(string commReference);
    }

}
