/*
 * Exception that wraps the parsed content of a negative device reply, so callers can read its
 * error id and details. FormattedMessage renders the id and the inner XML of Details, and Message
 * appends the base exception text in brackets.
 */
using System;

namespace Telnelin.RS6045.Telegrams
{
    public class ResponseNegativeException : Exception
    {
        public TeleNegativeResponse.XmlDataContent NegativeResponse { private set; get; }


        /// <summary>
        /// The content is stored as given and is read only when a message is built.
        /// </summary>
        public ResponseNegativeException(TeleNegativeResponse.XmlDataContent content)
        {
            NegativeResponse = content;
        }

        /// <summary>
        /// A reply without Details shows an empty content.
        /// </summary>
        public string FormattedMessage
        {
            get
            {
                return String.Format("Negative Response -> Code: '{0}', Content: '{1}'",
                    NegativeResponse.ErrorId,
                    NegativeResponse.Details != null ? NegativeResponse.Details.InnerXml : string.Empty);
            }
        }

        public override string Message
        {
            get
            {
                return String.Format("{0} [{1}]", FormattedMessage, base.Message);
            }
        }
    }
}
