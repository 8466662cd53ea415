/*
 * Passes request bytes through unchanged and turns incoming stream bytes into TransactionResponse
 * objects through a StreamParser that is created on first use. Serialize marks a new request, so
 * the next Deserialize resets a stopwatch that measures how long parsing has failed to yield data.
 * Deserialize keeps parsing while the stream holds bytes. With a request, it returns the latest
 * parsed response. Without one but with ProcessDataRequest set, it hands each parsed response to
 * SendProcessDataResponse with FollowFlag set.
 */
using System;
using System.Diagnostics;
using System.IO;
using Alrotra.Com.TelnelinStd2;
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using log4net;

namespace Alrotra.TelnelinStdCom2Protocol
{
    public class ProtSerializer: IProtocol, IProcessDataSupport
    {
        /// <summary>
        /// Created on the first CreateResponse call from that call's stream and reused for every
        /// later call.
        /// </summary>
        private StreamParser m_StreamParser;
        /// <summary>
        /// Runs from the first parse that yields nothing until the next successful parse or the
        /// next new request.
        /// </summary>
        private readonly Stopwatch m_WatchDog = new Stopwatch();
        private readonly ILog m_Logger;
        /// <summary>
        /// Set by Serialize and cleared by the next Deserialize, so the stopwatch is reset once per
        /// request.
        /// </summary>
        private bool _newRequest;

        public ProtSerializer(ILog logger)
        {
            m_Logger = logger;
        }

        public byte[] Serialize(TransactionRequest request, ref object tag)
        {
            byte[] result;
            try
            {
                _newRequest = true;
                result = request.Data;
            }
            catch(Exception)
            {
                // If reading request.Data throws, for example because request is null, an empty
                // array is returned instead.
                result = new byte[0];
            }
            return result;
        }

        public TransactionResponse Deserialize(MemoryStream stream, TransactionRequest request, object tag)
        {
            TransactionResponse response = null;
            int originalCount = 0;
            try
            {
                if (_newRequest)
                {
                    _newRequest = false;
                    m_WatchDog.Stop();
                    m_WatchDog.Reset();
                }
                while (stream.Length > 0)
                {
                    if (request != null)
                    {// Normale response
                        originalCount = (int)stream.Length;
                        if (originalCount <= 0)
                            continue;

                        // Parsing repeats until Parse returns null. Only the last response parsed
                        // in this call is returned, and earlier ones are overwritten.
                        var next = CreateResponse(stream, originalCount);
                        if (next == null)
                            break;
                        response = next;

                        continue;
                    }
                    else if (ProcessDataRequest != null)
                    {// asynchrone Response
                        originalCount = (int)stream.Length;
                        if (originalCount <= 0)
                            continue;
                        // When there is no request but ProcessDataRequest is set, each unsolicited
                        // response is pushed through the callback, and the last one is also
                        // returned.
                        response = CreateResponse(stream, originalCount);
                        if (response == null)
                            break;

                        if (SendProcessDataResponse != null)
                        {
                            response.FollowFlag = true;
                            SendProcessDataResponse(response);
                        }
                        continue;
                    }
                    // With neither a request nor ProcessDataRequest, the stream is left as it is
                    // and null is returned.
                    break;
                }
            }
            catch (Exception errorException)
            {
                if(m_Logger != null)
                    m_Logger.ErrorFormat("Exception in {0}.Deserialize: {1}", GetType().Name, errorException.Message);
                // Errors come back as a response instead of being thrown. The request's
                // CommunicationReference is attached when a request exists.
                if (request == null)
                    response = new TransactionResponse{ Exception = errorException};
                else
                    response = new TransactionResponse(request.CommunicationReference, errorException);
            }
            return response;
        }

        private TransactionResponse CreateResponse(MemoryStream stream, int count)
        {
            if (m_StreamParser == null)
                m_StreamParser = new StreamParser(stream);
            // Example: if Parse first returned null 31000 ms ago, the elapsed time exceeds 30 *
            // 1000. The stopwatch is reset and RemoveData is called with the whole stream length
            // before parsing again.
            if (m_WatchDog.IsRunning && m_WatchDog.ElapsedMilliseconds > 30 * 1000)
            {
                m_WatchDog.Stop();
                m_WatchDog.Reset();
                CollectMemoryStream.RemoveData(stream, (int)stream.Length);
            }
            var dat = m_StreamParser.Parse();
            if (dat == null)
            {
                // The stopwatch starts only on the first failure, so later null results keep
                // measuring from that point.
                if (!m_WatchDog.IsRunning)
                    m_WatchDog.Start();
                return null;
            }

            if (m_WatchDog.IsRunning)
            {
                m_WatchDog.Stop();
                m_WatchDog.Reset();
            }
            return new TransactionResponse
                {
                    Data = dat,
                };
        }

        public TransactionRequest ProcessDataRequest
        {
            get;
            set;
        }
        public Action<TransactionResponse> SendProcessDataResponse
        {
            get;
            set;
        }
    }
}
