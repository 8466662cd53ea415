/*
 * Frames MX1020 device traffic. Serialize passes the request bytes through unchanged and records
 * in a tag whether the reply will begin with a length byte. Deserialize uses that tag to decide
 * how many bytes at the front of the receive stream form one complete reply. CreateResponse cuts
 * that reply off the stream, so any leftover bytes wait for the next call. When no request is
 * pending but ProcessDataRequest is set, all buffered bytes become one unsolicited message that is
 * handed to SendProcessDataResponse instead of being returned. Serialize must run before
 * Deserialize so that its tag reaches it.
 */
using System;
using System.IO;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using log4net;

using StreamLibrary = Alrotra.ProtocolInterface.CollectMemoryStream;

namespace Alrotra.MX1020Protocol
{
    public class ProtSerializer : IProtocol, IProcessDataSupport
    {
        /// <summary>
        /// Per-request state that Serialize creates and assigns to the caller's tag, and that
        /// Deserialize later reads back from the tag argument.
        /// </summary>
        public class MX1020Tag
        {
            public string MessageTerminator = null;
            public bool StartsWithLength = false;

        }

        public enum eMsgTerminator
        {
            Undefined = 0,
            CS11,
            CS12,
            CS13,
            CS14,
            CS15,
            CS16,
            CS17,
        }
        public const byte NUL = 0x00;
        public const byte STX = 0X02;
        public const byte ETX = 0X03;
        public const byte EOT = 0X04;
        public const byte HT = 0X09;
        public const byte LF = 0X0A;
        public const byte CR = 0X0D;
        public const byte ESC = 0X1B;
        public const byte ACK = 0X06;
        public const byte NAK = 0X15;

        public const byte CommandPrefix = 0xBA;
        public const byte StatusPrefix = 0xBB;

        /// <summary>
        /// Worked example: a LEN byte of 5 means 5 + 3 = 8 bytes in total on the stream.
        /// </summary>
        public const uint LengthFooter = 3; // Length + STX + ETX

        private ILog m_logger;

        //IProcessDataSupport
        public TransactionRequest ProcessDataRequest { get; set; }

        public Action<TransactionResponse> SendProcessDataResponse { get; set; }

        public ProtSerializer(ILog logger) { m_logger = logger; }

        /// <summary>
        /// The tag is assigned before any data is checked, so it is replaced even when the request
        /// turns out to be bad. On an exception the error is logged and an empty array is returned
        /// instead of throwing.
        /// </summary>
        public byte[] Serialize(TransactionRequest request, ref object tag)
        {
            try
            {
                MX1020Tag mx1020Tag = new MX1020Tag();
                tag = mx1020Tag;

                mx1020Tag.MessageTerminator = request.Details;
                if ((null != request.Data) && (request.Data.Length > 0) && (StatusPrefix == request.Data[0]))
                {
                    // Length must be first byte of the MSG
                    mx1020Tag.StartsWithLength = true;
                }

                return request.Data;
            }
            catch (Exception exc)
            {
                if (null != m_logger) m_logger.Error("Exception on MX1020Protocol.Serialize",exc);
            }
            return new byte[0];
        }

        /// <summary>
        /// A null return means no complete reply is buffered yet, so the caller should keep
        /// receiving. On an exception it returns a response carrying the exception.
        /// </summary>
        public TransactionResponse Deserialize(MemoryStream recvStream, TransactionRequest transRequest, object tag)
        {
            TransactionResponse response = null;

            bool startsWithLength = false;
            uint msgLength = 0u;

            try
            {
                if (recvStream.Length == 0)
                {
                    return response; // no transcation found yet
                }

                if (null != transRequest)
                {                    
                    // If the tag is missing or of another type, startsWithLength stays false and
                    // the reply is found by scanning for ACK or NAK.
                    MX1020Tag mx1020Tag = tag as MX1020Tag;
                    if (null != mx1020Tag)
                    {
                        startsWithLength = mx1020Tag.StartsWithLength;
                        string MessageTerminator = mx1020Tag.MessageTerminator;
                    }

                    msgLength = GetResponseLength(recvStream, startsWithLength);

                    // A length of 0 means the reply is incomplete, so the stream is left untouched
                    // for the next call.
                    if (msgLength > 0)
                    {
                        response = CreateResponse(recvStream, msgLength);
                    }

                }
                else if(null != ProcessDataRequest)
                {
                    // Server Unsolicited

                    msgLength = (uint)recvStream.Length;
                    // The unsolicited message goes only to the callback with FollowFlag set, while
                    // response stays null, so the caller gets null here.
                    TransactionResponse pdResp = null;
                    if (msgLength > 0)
                    {
                        pdResp = CreateResponse(recvStream, msgLength);
                    }

                    // Send it to the processData event
                    if (null != pdResp)
                    {
                        pdResp.FollowFlag = true;
                        if (null != SendProcessDataResponse) SendProcessDataResponse(pdResp);
                    }
                }

                return response;
            }
            catch (Exception exc)
            {
                if (null != m_logger) m_logger.Error("Exception on MX1020Protocol.Deserialize",exc);
                response = new TransactionResponse();


                response.Exception = exc;
            }
            return response;
        }

        /// <summary>
        /// Seeks to 0 because the stream position may sit at the end after receiving. The copied
        /// bytes are then removed, so the stream begins with whatever followed them.
        /// </summary>
        private TransactionResponse CreateResponse(MemoryStream recvStream, uint count)
        {
            byte[] respData = new byte[count];
            recvStream.Seek(0, SeekOrigin.Begin);
            recvStream.Read(respData, 0, respData.Length);

            StreamLibrary.RemoveData(recvStream, (int)count);

            return new TransactionResponse() { Data = respData };
        }

        private uint GetResponseLength(MemoryStream stream, bool startsWithLength)
        {
            uint msgLength = 0u;

            // GetBuffer can be longer than the data, so only indices below stream.Length hold
            // received bytes.
            byte[] buffer = stream.GetBuffer();

            if (1 == stream.Length)
            {
                if ((ACK == buffer[0]) || (NAK == buffer[0]))
                {
                    msgLength = 1; // Single response ACK/NAK
                    return msgLength;
                }
            }

            if (startsWithLength)
            {
                // Example: a stream starting 05 that holds only 6 bytes needs 8, so 0 is returned
                // until more data arrives.
                msgLength = buffer[0]; // LEN does not include this byte, or STX,ETX

                msgLength += LengthFooter; // LEN does not include itself, STX, nor ETX

                if (msgLength > stream.Length) return 0u; // more data on the way...
            }
            else
            {
                // Without a length byte, an ACK or NAK anywhere marks completion, and everything
                // buffered is taken. For example 02 41 03 06 yields a length of 4.
                for (int i = 0; i < stream.Length; i++)
                {
                    if ((ACK == buffer[i]) || (NAK == buffer[i]))
                    {
                        msgLength = (uint)stream.Length; // gobble up all data regardles of what is left
                    }
                }
            }

            return msgLength;
        }

    }
}
