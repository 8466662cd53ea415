/*
 * Cuts complete telegrams out of a receive buffer and hands each one to a callback as a
 * TransactionResponse, while the send direction produces no bytes. Deserialize repeatedly calls
 * CreateResponse, which drives a StreamParser through start sync, device ID, data blocks and
 * telegram emission, removing consumed bytes from the stream. The parser and a watchdog stopwatch
 * persist between calls, so a telegram split across several receives is resumed where it stopped.
 * If the parser waits longer than one second without finishing, the buffered bytes are discarded
 * and parsing starts over.
 */
using System;
using System.IO;
using System.Diagnostics;
using log4net;
using Alrotra.StdProtocol;
using Alrotra.ProtocolInterface;
using Alrotra.TelnelinStdCom;

namespace Alrotra.TelnelinStdComProtocol
{
    public class ProtSerializer : IProtocol, IProcessDataSupport
    {
        /// <summary>
        /// Created lazily around the first stream passed to CreateResponse and kept afterwards; its
        /// stage state carries over between calls.
        /// </summary>
        private StreamParser m_StreamParser;
        private ILog m_Logger;
        /// <summary>
        /// Runs while a stage is waiting for more bytes; stopped and reset when a telegram
        /// completes or after a timeout discard.
        /// </summary>
        private Stopwatch m_WatchDog = new Stopwatch();

        public ProtSerializer(ILog logger)
        {
            m_Logger = logger;
        }

        public byte[] Serialize(TransactionRequest request, ref object tag)
        {
            // Requests are not encoded here; the empty array means nothing is written.
            return new byte[0];
        }

        public TransactionResponse Deserialize(MemoryStream stream, TransactionRequest request, object tag)
        {
            TransactionResponse response = null;
            int count = 0;
            try
            {
                // Ends when CreateResponse yields null (incomplete telegram) or all bytes have
                // been consumed.
                while (stream.Length > 0)
                {
                    if (request != null)
                    {
                        count = (int)(stream.Length);
                        if (count > 0)
                        {
                            // Every telegram found goes to the callback, and only the last one is
                            // returned to the caller.
                            TransactionResponse next = CreateResponse(stream, count);
                            if (next == null)
                            {
                                break;
                            }
                            response = next;
                            if (response != null & SendProcessDataResponse != null)
                            {
                                response.FollowFlag = true;
                                SendProcessDataResponse(response);
                                // FollowFlag is true only during the callback for request-driven
                                // responses.
                                response.FollowFlag = false;
                            }
                        }
                    }
                    else
                    {
                        // Without a request, unsolicited data is parsed only while
                        // ProcessDataRequest is set; otherwise the bytes stay buffered.
                        if (ProcessDataRequest == null)
                        {
                            break;
                        }
                        count = (int)(stream.Length);
                        if (count > 0)
                        {
                            response = CreateResponse(stream, count);
                            if (response == null)
                            {
                                break;
                            }
                            if (response != null && SendProcessDataResponse != null)
                            {
                                response.FollowFlag = true;
                                // Unlike the request branch, FollowFlag stays true on the response
                                // returned.
                                SendProcessDataResponse(response);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_Logger != null)
                { m_Logger.ErrorFormat("Exception in {0}.Deserialize: {1}", GetType().Name, ex.Message); }

                // Errors become a response carrying the exception, tied to the request's
                // communication reference when one exists.
                if (request == null)
                {
                    response = new TransactionResponse();
                    response.Exception = ex;
                }
                else
                {
                    response = new TransactionResponse(request.CommunicationReference, ex);
                }
            }
            return response;
        }


        /// <summary>
        /// Advances the parser through its stages: sync the start, parse the device ID, collect
        /// blocks, or emit a finished telegram. Each stage that succeeds goes on to the next stage
        /// in the same call. It returns null unless a whole telegram was completed.
        /// </summary>
        private TransactionResponse CreateResponse(MemoryStream stream, int count)
        {
            if (m_StreamParser == null)
            {
                m_StreamParser = new StreamParser(stream);
            }
            // watch dog
            if (m_WatchDog.IsRunning && m_WatchDog.ElapsedMilliseconds > 1000)
            {
                m_WatchDog.Stop();    m_WatchDog.Reset();
                CollectMemoryStream.RemoveData(stream, (int)stream.Length);
                m_StreamParser.Reset();
            }

            // do the parsing
            if (m_StreamParser.IsStartSynced() == false)
            {
                // A negative result means the start is not yet found; otherwise it is the count of
                // leading bytes to drop. Example: three junk bytes before a start give 3, those
                // bytes are removed and the next stage runs at once.
                int removedCount = m_StreamParser.SyncTelegramStart();
                if (removedCount < 0)
                {
                    if (!m_WatchDog.IsRunning)
                    { m_WatchDog.Start(); }
                }
                else
                {
                    if (removedCount > 0)
                    {
                        CollectMemoryStream.RemoveData(stream, removedCount);
                    }
                    // Recursion lets one call advance through several stages when enough bytes are
                    // already present.
                    if (m_StreamParser.IsStartSynced())
                    { return CreateResponse(stream, (int)stream.Length); }
                }
            }
            else if (m_StreamParser.IsDeviceIDParsed() == false)
            {
                if (m_StreamParser.ParseDeviceID() == false)
                {
                    if (!m_WatchDog.IsRunning)
                    { m_WatchDog.Start(); }
                }
                else
                { return CreateResponse(stream, (int)stream.Length); }
            }
            else if (m_StreamParser.AllBlocksCollected() == true)
            {
                if (m_WatchDog.IsRunning)
                {
                    m_WatchDog.Stop(); m_WatchDog.Reset();
                }
                TransactionResponse response = new TransactionResponse();
                response.Data = new byte[m_StreamParser.TelegramSize];
                // copy the telegram and remove it from the stream
                System.Array.Copy(stream.GetBuffer(), response.Data, m_StreamParser.TelegramSize);
                CollectMemoryStream.RemoveData(stream, m_StreamParser.TelegramSize);
                // Reset returns the parser to start sync for the next telegram in the remaining
                // bytes.
                m_StreamParser.Reset();
                return response;
            }
            else
            {
                // collect data blocks
                if (m_StreamParser.ParseBlocks() == false)
                {
                    if (!m_WatchDog.IsRunning)
                    { m_WatchDog.Start(); }
                }
                else
                { return CreateResponse(stream, (int)stream.Length); }
            }

            return null;
        }
        /// <summary>
        /// Deserialize only checks this for null to decide whether unsolicited data is parsed.
        /// </summary>
        public TransactionRequest ProcessDataRequest { get; set; }
        /// <summary>
        /// Receives each completed telegram; when null, telegrams are still parsed but only
        /// returned.
        /// </summary>
        public Action<TransactionResponse> SendProcessDataResponse { get; set; }
    }
}
