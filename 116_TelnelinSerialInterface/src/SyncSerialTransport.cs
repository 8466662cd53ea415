using System;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using Telnelin.DriverInterface;
using Telnelin.Services;

namespace Telnelin.SerialInterface
{
    /// <summary>
    /// Serial connection for scanners that answer each command at once: no reader thread;
    /// SendData writes the command and then reads the answer on the calling thread until the line
    /// stays quiet, and hands it to OnDataReceived.
    /// </summary>
    public class SyncSerialTransport : SerialTransport
    {
        /// <summary>Quiet time after the last received byte that ends an answer, in ms.</summary>
        public const int AnswerGap = 50;

        public SyncSerialTransport(Lookup lookup)
            : base(lookup)
        {
        }

        protected override void StartReader()
        {
        }

        public override void SendData(byte[] data)
        {
            byte[] answer = null;
            try
            {
                if (m_port == null || !m_port.IsOpen)
                {
                    throw new InvalidOperationException("Serial port is not open.");
                }
                m_port.DiscardInBuffer();
                m_port.Write(data, 0, data.Length);
                FireOnDataSend(new DataSendEventArgs());
                answer = ReadAnswer();
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("SendData failed", ex);
                }
                FireOnDataSend(new DataSendEventArgs(ex));
                return;
            }
            if (answer != null && answer.Length > 0)
            {
                FireOnDataReceived(new DataReceivedEventArgs(answer, answer.Length));
            }
        }

        /// <summary>
        /// Waits up to the connect timeout for the first byte, then collects until the line is
        /// quiet for AnswerGap ms.
        /// </summary>
        private byte[] ReadAnswer()
        {
            MemoryStream answer = new MemoryStream();
            byte[] buffer = new byte[4096];
            long firstWait = (m_timeout > 0 ? m_timeout : 10) * 1000L;
            Stopwatch watch = Stopwatch.StartNew();
            m_port.ReadTimeout = AnswerGap;
            try
            {
                while (true)
                {
                    int count;
                    try
                    {
                        count = m_port.Read(buffer, 0, buffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        if (answer.Length > 0 || watch.ElapsedMilliseconds >= firstWait)
                        {
                            break;
                        }
                        continue;
                    }
                    answer.Write(buffer, 0, count);
                }
            }
            finally
            {
                m_port.ReadTimeout = ReadPollTimeout;
            }
            return answer.ToArray();
        }
    }
}
