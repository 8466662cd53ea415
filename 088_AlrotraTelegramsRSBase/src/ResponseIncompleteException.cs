using System;
using Telnelin.Common.Utils;


namespace Alrotra.Telegrams.RS.Base
{
    /// <summary>
    /// Raised when a telegram is too short to hold its fixed fields. The raw bytes are kept so they
    /// can be dumped.
    /// </summary>
    public class ResponseIncompleteException : Exception
    {
        /// <summary>
        /// Gets the invalid response data.
        /// </summary>
        /// <value>
        /// The invalid response data.
        /// </value>
        public Byte[] InvalidResponseData { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseIncompleteException"/> class.
        /// </summary>
        /// <param name="invalidResponseData">The invalid response data.</param>
        public ResponseIncompleteException(Byte[] invalidResponseData)
        {
            this.InvalidResponseData = invalidResponseData;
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
                var msg = "Incomplete response telegram received:";
                // The data may be null, because DeserializeCommandAndStatus also throws this for a
                // null reply.
                if (InvalidResponseData != null)
                {
                    msg += "\r\n" + HexTool.Dump(InvalidResponseData, 0, InvalidResponseData.Length);
                }
                else
                {
                    msg += " <no data>";
                }

                return msg;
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
                // Combines the hex dump with the base message, which is the default text because
                // no message is passed to the base constructor.
                return this.FormattedMessage + "  [" + base.Message + "]";
            }
        }
    }
}
