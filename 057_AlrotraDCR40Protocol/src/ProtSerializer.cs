/*
 * Passes each request's bytes through unchanged as the outgoing frame and turns all received bytes
 * into a response. A response with no request is treated as pushed process data and, when both
 * process-data properties are set, is handed to the callback before it is returned.
 */
using System;
using log4net;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using Alrotra.Com.DCR40;
using System.IO;

namespace Alrotra.DCR40Protocol
{
    public class ProtSerializer : IProtocol, IProcessDataSupport
    {
        private ILog m_Logger;
        public ProtSerializer(ILog logger)
        {
            m_Logger = logger;
        }

        #region IProtocol Members

        public byte[] Serialize(TransactionRequest request, ref object tag)
        {
            try
            {
                return request.Data;
            }
            catch (Exception)
            {
                // Any exception, such as one from a null request, yields an empty frame instead of
                // propagating.
                return new byte[0];
            }
        }

        public TransactionResponse Deserialize(MemoryStream stream, TransactionRequest request, object tag)
        {
            TransactionResponse ret = new TransactionResponse { Data = new byte[stream.Length] };
            // GetBuffer can be longer than Length, so only Length bytes are copied; that many
            // bytes are then removed from the stream.
            Array.Copy(stream.GetBuffer(), ret.Data, stream.Length);
            CollectMemoryStream.RemoveData(stream, (int)stream.Length);
            
            if (request == null)//Execute ProcessDataCallBack function
            {
                if (ProcessDataRequest != null && SendProcessDataResponse != null)
                {
                    // FollowFlag is true only while the callback runs; DontCallback is set on the
                    // response returned afterwards.
                    ret.FollowFlag = true;
                    SendProcessDataResponse(ret);
                    ret.FollowFlag = false;
                    ret.DontCallback = true;
                }
                 
                return ret; 
            }

            ResponseData res = Alrotra.Com.DCR40.ResponseData.Deserialize(ret.Data);

            return ret;
        }

        #endregion


        #region IProcessDataRequestProvider 成员

        public TransactionRequest ProcessDataRequest
        { get; set; }

        #endregion

        #region IProcessDataSupport 成员

        public Action<TransactionResponse> SendProcessDataResponse
        { get; set; }

        #endregion
    }
}
