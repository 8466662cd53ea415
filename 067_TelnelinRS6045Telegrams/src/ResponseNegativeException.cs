using System;

namespace Telnelin.RS6045.Telegrams
{
    public class ResponseNegativeException : Exception
    {
        public TeleNegativeResponse.XmlDataContent NegativeResponse { private set; get; }


        public ResponseNegativeException(TeleNegativeResponse.XmlDataContent content)
        {
            NegativeResponse = content;
        }

        /// <summary>
        /// Throws if Details is missing from the XML, since it reads InnerXml directly.
        /// </summary>
        public string FormattedMessage
        {
            get
            {
                return String.Format("Negative Response -> Code: '{0}', Content: '{1}'",
                    NegativeResponse.ErrorId,
                    NegativeResponse.Details.InnerXml);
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
