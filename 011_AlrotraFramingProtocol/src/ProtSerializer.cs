/*
 * Wraps outgoing request data in a prefix, an optional block check character (BCC) and a postfix,
 * and cuts framed messages back out of a received byte stream. Serialize builds the frame
 * directly. Deserialize calls CreateResponse, which calls MessageData, which locates each frame
 * with MessageStart and MessageEnd, both built on IndexOfBytes, and joins the payloads of several
 * frames with CR LF. Prefix, postfix and BCC mode are state shared by both directions, so they
 * must be set before traffic flows. Incoming BCC bytes are stripped but not checked.
 */
using Alrotra.ProtocolInterface;
using Alrotra.StdProtocol;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Alrotra.FramingProtocol
{
    public class ProtSerializer : IProtocol, IProcessDataSupport, IFramingProtocol
	{

		#region Member Variables

		/// <summary>
		/// Zero entries act as padding and are skipped by the Prefix and Postfix getters, so a zero
		/// byte can never be part of a frame marker.
		/// </summary>
		private byte[] prefix;
		private byte[] postfix;
		private int bccMode;
		private ILog logger = null;

		#endregion 
		
		public ProtSerializer(ILog logger)
		{
            this.logger = logger;
			// The defaults give an effective prefix of STX (0x02) and an effective postfix of CR
			// LF; the third slot is padding.
			this.prefix = new byte[3] { 0x02, 0x00, 0x00 };
			this.postfix = new byte[3] { 0x0D, 0x0A, 0x00 };			
		}

		#region Properties
		/// <summary>
		/// Prefix bytes
		/// </summary>
		public byte[] Prefix
		{
			get
			{
                List<byte> list = new List<byte>();

                foreach (byte b in this.prefix)
                {
                    if ( b != 0)
                        list.Add(b);
                }

				return list.ToArray();
			}
			// Overwrites in place only up to the current array length, so a longer value is
			// truncated and a shorter one leaves the remaining old bytes in place; SetPrefix is
			// the way to change the length.
			set
			{
				for (int i = 0; i < this.prefix.Length && i < value.Length; i++)
				{
					this.prefix[i] = value[i];
				}
			}
		}

		/// <summary>
		/// Postfix bytes
		/// </summary>
		public byte[] Postfix
		{
			get
			{
                List<byte> list = new List<byte>();

                foreach (byte b in this.postfix)
                {
                    if (b != 0)
                        list.Add(b);
                }

				return list.ToArray();
			}
			// Same in-place, length-limited copy as the Prefix setter.
			set
			{
				for (int i = 0; i < this.postfix.Length && i < value.Length; i++)
				{
					this.postfix[i] = value[i];
				}
			}
		}

		/// <summary>
		/// BCC mode. 0 is none
		/// </summary>
		public int BccMode
		{
			get
			{
				return this.bccMode;
			}
			set
			{
				this.bccMode = value;
			}
		}

        /// <summary>
        /// When set, Deserialize parses incoming data even when no request is pending.
        /// </summary>
        public TransactionRequest ProcessDataRequest { get; set; }

        /// <summary>
        /// Receives each parsed response while its FollowFlag is set.
        /// </summary>
        public Action<TransactionResponse> SendProcessDataResponse { get; set; }

		#endregion

		#region Public Methods

        /// <summary>
        /// Serializes the request object to a byte stream
        /// </summary>
        /// <param name="request">Request object</param>
        /// <param name="tag">Result: User object</param>
        /// <returns>Serialized byte stream</returns>
        public byte[] Serialize(TransactionRequest request, ref object tag)
        {
            List<byte> list = new List<byte>();

            list.AddRange(this.Prefix);
            list.AddRange(request.Data);
            // The BCC covers only the payload, not the prefix or postfix; e.g. payload 41 42 in
            // mode 2 gives the frame 02 41 42 23 0D 0A.
            if (this.bccMode != 0)
                list.Add(CalculateBCC(request.Data));
            list.AddRange(this.Postfix);

            return (list.ToArray());
        }

        /// <summary>
        /// Deserializes a byte stream into a response object
        /// </summary>
        /// <param name="recvStream">Received byte stream</param>
        /// <param name="tag">User object</param>
        /// <returns>Response object</returns>
        public TransactionResponse Deserialize(MemoryStream recvStream, TransactionRequest request, object tag)
        {
            TransactionResponse resp = null;
            uint count = 0;
            // retry reading data until no more data is available and all comm level wraps are detected
            try
            {
                // Each pass parses the complete frames the stream holds, and an incomplete frame
                // breaks out to wait for more data. Only the last response is returned, so earlier
                // ones reach the caller only through SendProcessDataResponse.
                while (recvStream.Length > 0)
                {
                    // Normal response                                 
                    if (request != null)
                    {
                        count = (uint)recvStream.Length;
                        if (count > 0)
                        {
                            TransactionResponse next = CreateResponse(recvStream, count);
                            if (next == null)
                                break; // if no message was created -> request for more
                            resp = next;
                        }

                        // sent process data if requested
                        if (this.SendProcessDataResponse != null)
                        {
                            // FollowFlag is raised only for the duration of the callback, so the
                            // response returned to the caller has it cleared.
                            resp.FollowFlag = true;
                            SendProcessDataResponse(resp);
                            resp.FollowFlag = false;
                        }
                    }
                    else if (this.ProcessDataRequest != null) // Process data support
                    {
                        count = (uint)recvStream.Length;
                        if (count > 0)
                        {
                            resp = CreateResponse(recvStream, count);
                            if (resp == null)
                                break; // if no message was created -> request for more
                        }

                        // Without a request, every response is marked as following, including the
                        // one that is returned.
                        resp.FollowFlag = true; // follows always
                        if (this.SendProcessDataResponse != null)
                        {
                            SendProcessDataResponse(resp);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.logger != null)
                    this.logger.Error("Exception on FramingProtocol.Deserialize", ex);
                // A failure is reported as a response carrying the exception instead of being
                // thrown.
                resp = new TransactionResponse();
                resp.Exception = ex;
            }
            return resp;
        }

        /// <summary>
        /// Set prefix
        /// </summary>
        /// <param name="prefixList">List of prefix bytes</param>
        public void SetPrefix(Collection<string> prefixList)
        {
            // Replaces the array, so the prefix length follows the list; entries are hex strings,
            // as parsed by ToByteArray.
            prefix = this.ToByteArray(prefixList);
        }

        /// <summary>
        /// Set postfix
        /// </summary>
        /// <param name="postfixList">List of postfix bytes</param>
        public void SetPostfix(Collection<string> postfixList)
        {
            postfix = this.ToByteArray(postfixList);
        }

        /// <summary>
        /// Set BCC mode
        /// </summary>
        /// <param name="bccMode"></param>
        public void SetBCC(int bccMode)
        {
            this.BccMode = bccMode;
        }

		#endregion Public Methods

		#region Private Methods		

        /// <summary>
        /// Returns the absolute index where the pattern starts within the count bytes from
        /// startIndex, or -1. E.g. pattern 0D 0A in 41 42 0D 0A matches at index 3 with fidx 2,
        /// giving 3 - 2 + 1 = 2. The pattern must not be empty.
        /// </summary>
        private int IndexOfBytes(byte[] array, byte[] pattern, int startIndex, int count)
		{
			int fidx = 0;
			int idx = Array.FindIndex<byte>(array,startIndex,count, delegate(byte b)
				{
					// Rolling match: fidx counts how many pattern bytes matched so far. On a mismatch
					// the mismatching byte is re-checked as a new start of the pattern.
					// The match ends at the returned index, so the start is idx - fidx + 1.
					fidx = (b == pattern[fidx]) ? fidx + 1 : ((b == pattern[0]) ? 1 : 0);
					return (fidx == pattern.Length);
				});
			return (idx < 0) ? -1 : idx - fidx + 1;
		}

		private int MessageStart(byte[] messageAray)
		{
            return MessageStart(messageAray, 0);
		}

        /// <summary>
        /// Returns the index just past the first prefix at or after offset, or 0 when no prefix is
        /// configured or found, so unframed data is taken from the beginning; for 02 41 42 0D 0A it
        /// returns 1.
        /// </summary>
        private int MessageStart(byte[] messageArray, int offset)
        {
            int start = 0;
            int cnt = messageArray.Length - offset;
           
            if (this.Prefix.Length > 0)
            {
                start = IndexOfBytes(messageArray, this.Prefix, offset, cnt);
                if (start != -1)
                    start += this.Prefix.Length;
                else
                    start = 0;
            }
            return (start);
        }

        private int MessageEnd(byte[] messageArray)
        {
            return MessageEnd(messageArray, 0);
        }

		/// <summary>
		/// Returns the index where the postfix starts, or -1 while it has not arrived; with no
		/// postfix the whole buffer counts as one message ending at its length.
		/// </summary>
		private int MessageEnd(byte[] messageArray, int offset)
		{
            int end = Math.Max(0, messageArray.Length);
            int cnt = messageArray.Length - offset;
			if (this.Postfix.Length > 0)
			{				
                end = IndexOfBytes(messageArray, this.Postfix, offset, cnt);               
			}
            return (end);
		}

        /// <summary>
        /// Cuts every complete frame out of the first count bytes of the stream. Trace: 02 41 42 0D
        /// 0A 02 43 44 0D 0A with count 10 gives start 1, end 3 and payload 41 42, consumes 5 bytes
        /// and leaves count 5. The second pass re-reads from position 0 and yields 43 44, so the
        /// result is 41 42 0D 0A 43 44.
        /// </summary>
        private byte[] MessageData(MemoryStream recvStream, uint count)
        {
            List<byte> list = new List<byte>();
            int msgCnt = 0;
            while (count > 0)
            {
				byte[] messageArray = new byte[count];
				recvStream.Seek(0, SeekOrigin.Begin);
				recvStream.Read(messageArray, 0, messageArray.Length);
                if (this.logger.IsDebugEnabled)
                    this.logger.Debug(String.Format("received message: {0}", System.Text.Encoding.ASCII.GetString(messageArray)));
                int start = MessageStart(messageArray);
                int end = MessageEnd(messageArray, start);
				if(end == -1)
                    break; // end not found, get more data

                // calculate real start and end values based on Prefix and Postfix
                int dataLength = Math.Max(0, (end - start));
                // Consumes everything up to and including the postfix, including any bytes before
                // the prefix.
                CollectMemoryStream.RemoveData(recvStream, end + this.Postfix.Length);
                if (this.bccMode != 0)
                {
                    // The byte just before the postfix is the BCC; it is dropped, not verified.
                    dataLength -= 1;
                }

                byte[] data = new byte[dataLength]; 
				Array.Copy(messageArray, start, data, 0, dataLength);
                if (msgCnt > 0)
                {
                    // Separates the payloads of consecutive frames.
                    list.AddRange(new byte[2] { 0x0D, 0x0A });
                }
				list.AddRange(data);
               
                end += this.Postfix.Length;
                count -= (uint)(end);
                msgCnt += 1;
			}
			return (list.ToArray());
		}

        private TransactionResponse CreateResponse(MemoryStream recvStream, uint count)
		{
			if(this.logger.IsDebugEnabled)
						this.logger.Debug(String.Format("CreateResponse() "));
            byte[] data = MessageData(recvStream, count);
            // A complete frame with an empty payload also yields no data, so it is treated like
            // incomplete input.
            if (data.Length == 0)
                return null; // get more data

            TransactionResponse resp = new TransactionResponse();
            resp.Data = new byte [data.Length];            
            Array.Copy(data, 0, resp.Data, 0, data.Length);
            if (this.logger.IsDebugEnabled)
                this.logger.Debug(String.Format("response data message: {0}", System.Text.Encoding.ASCII.GetString(resp.Data, 0, data.Length)));

            return resp;
        }


        private byte[] ToByteArray(Collection<string> itemList)
        {
            List<byte> list = new List<byte>();

            foreach (string s in itemList)
            {
                // Each entry is parsed as hexadecimal, so "0D" becomes 13; a non-hex entry throws
                // FormatException.
                list.Add(Convert.ToByte(s, 16));
            }

            return (list.ToArray());
        }

        /// <summary>
        /// XORs all payload bytes, keeps 7 bits, then shifts the value into a printable band chosen
        /// by the mode. E.g. 41 42 gives 0x03, which becomes 0x33 in mode 1 and 0x23 in modes 2 and
        /// 3.
        /// </summary>
        private byte CalculateBCC(byte[] message)
        {
            byte bcc = 0;
            foreach (byte b in message)
            {
                bcc ^= b;
            }

            bcc &= (0x7F);
			
			switch(this.bccMode)
			{
				// Maps into 0x30 to 0x6F: values below 0x30 move up by 0x30, and 0x70 to 0x7F move
				// down by 0x10.
				case 1:	// BCC ASCII
					if (bcc < 0x30)
					{
						bcc += (0x30);
					}
					else if (bcc > 0x6F)
					{
						bcc -= (0x10);
					}
					break;
				case 2:	// BCC IBM
					// Maps into 0x20 to 0x7F by lifting control values by 0x20.
					if (bcc < 0x20)
					{
						bcc += (0x20);
					}					
					break;
				// Like mode 2, but also maps 0x7F to 0x20, giving 0x20 to 0x7E. Any other nonzero
				// mode keeps the raw 7-bit value.
				case 3:	// BCC IBM CH
					if (bcc < 0x20)
					{
						bcc += (0x20);
					}
					else if (bcc == 0x7f)
					{
						bcc = 0x20;
					}					
					break;
			}
			return (bcc);
        }

		#endregion Private Methods

	}
}
