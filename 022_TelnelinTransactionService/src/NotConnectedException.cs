using System;

namespace Telnelin.TransactionService
{
    /// <summary>
    /// Not connected exception.
    /// </summary>
    public class NotConnectedException : Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public NotConnectedException()
            : base()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public NotConnectedException(string message)
            : base(message)
        { 
        }

    }
}
