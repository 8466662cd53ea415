using System;


namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Raised when a reply carries a command other than the one the request expected.
    /// </summary>
    public class ResponseUnexpectedCommandException : Exception
    {
        /// <summary>
        /// Gets the cmd expected.
        /// </summary>
        /// <value>
        /// The cmd expected.
        /// </value>
        public UInt16 CmdExpected { get; private set; }

        /// <summary>
        /// Gets the cmd received.
        /// </summary>
        /// <value>
        /// The cmd received.
        /// </value>
        public UInt16 CmdReceived { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseUnexpectedCommandException"/> class.
        /// </summary>
        /// <param name="expected">The expected.</param>
        /// <param name="received">The received.</param>
        public ResponseUnexpectedCommandException(UInt16 expected, UInt16 received)
        {
            this.CmdExpected = expected;
            this.CmdReceived = received;
        }

        /// <summary>
        /// Gets the formatted message.
        /// </summary>
        /// <value>
        /// The formatted message.
        /// </value>
        public string FormattedMessage 
        {
            get
            {
                // Both values are printed as decimal numbers.
                return String.Format("Unexpected command received (expected:'{0}', received:'{1}')", this.CmdExpected, this.CmdReceived); 
            } 
        }

        /// <summary>
        /// When overridden in a derived class, gets a message that describes the current exception.
        /// </summary>
        /// Gets a message that describes the current exception.
        public override string Message
        {
            get
            {
                // The base message is the default text, because no message is passed to the base
                // constructor.
                return this.FormattedMessage + "  [" + base.Message + "]";
            }
        }
    }
}
