using Alrotra.StdProtocol;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.TransactionService;
using log4net;
using System;
using System.IO;
using System.Text;

namespace Alrotra.CR50TelegramService
{
    /// <summary>
    /// Frames reader telegrams (header, length byte, payload, 16-bit checksum) and hands them to
    /// the CR50 transaction service. Instant commands are the only ones sent unframed.
    /// </summary>
    public class TelegramService
    {
        #region Members

        private Lookup m_lookup;
        private ILog m_logger;
        private ICR50TransactionService m_transService;
        private uint requestTimeout = 1; //The replay should only be valued in maximum 1 seconds

        public const string BCSCommand = "$BCS";

        public enum eInstantCmd : byte
        {
            WakeUp = 0x00,
            Enable = 0x0E,
            Disable = 0x0F,
            // Boot commands of the test panel (096 TestDataCtrl, called by nothing): numbered as
            // 026's boot status (1 boot loader, 2 application), 3 normal boot; the device bytes
            // are not known from the code.
            BOOT_BB_BOOTLOADER = 0x01,
            BOOT_BB_APPLICATION = 0x02,
            BOOT_BB_NORM_BOOT = 0x03
        }

        public const byte NULL = 0x00;

        #endregion //Members

        #region Construction

        /// <summary>
        /// Requests need the lookup to supply ICR50TransactionService. With a null lookup, or none
        /// registered, m_transService stays null and every request call fails. Logging is optional.
        /// </summary>
        public TelegramService(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_transService = m_lookup.LookFor<ICR50TransactionService>();
                ILogService log = m_lookup.LookFor<ILogService>();
                if (log != null) { m_logger = log.GetLogger(this.GetType().Name); }
            }
        }

        #endregion //Construction

        #region subscribe Interface

        /// <summary>
        /// Create a new unique invokeId.
        /// This invoke has to be used for every request to enabled the handling
        /// of asynchronous responses.
        /// </summary>
        /// <returns></returns>
        public string CreateInvokeId()
        {
            return Guid.NewGuid().ToString("D");
        }

        /// <summary>
        /// Tream telegram to transactionservice and east result back,
        /// Result: eRequestState.Success    => Success
        ///         eRequestState.Timeout    => Timeout
        ///         eRequestState.Error      => Check IsEbyResult Raw and/or ReturnCode
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="transactionCB"></param>
        /// <param name="requestType"></param>
        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB transactionCB, eRequestType requestType)
        {
            // Only this overload and SetParameterRequest pass requestTimeout. The other paths use
            // the transaction service's own default.
            m_transService.TransactionRequest(invokeId, sendData, cbLookup, transactionCB, requestTimeout, requestType);
        }

        /// <summary>
        ///  Tream telegram to transactionservice and east result back
        /// </summary>
        /// <param name="invokeId"></param>
        /// <param name="sendData"></param>
        /// <param name="cbLookup"></param>
        /// <param name="transactionCB"></param>
        public void TransactionRequest(string invokeId, byte[] sendData, Lookup cbLookup, TransactionCB transactionCB)
        {
            m_transService.TransactionRequest(invokeId, sendData, cbLookup, transactionCB);
        }

        /// <summary>
        /// Create instify request
        /// </summary>
        /// <param name="instantCmd"></param>
        /// <param name="cbLookup"></param>
        /// <param name="transactionCB"></param>
        public void SendInstantCmd(eInstantCmd instantCmd, Lookup cbLookup, TransactionCB transactionCB)
        {
            // Instant commands are one raw byte, with no header, length or checksum.
            byte[] cmd = new byte[] { (byte)instantCmd };
            TransactionRequest(CreateInvokeId(), cmd, cbLookup, transactionCB, eRequestType.ConnectionState);
        }


        /// <summary>
        /// Send status field request
        /// 
        /// Byte 0 – Header ID with the value 0xBB
        /// Byte 1 - Length of $BCS telegram data field(length of telegram from index 2 to 
        /// length of telegram incl. checksum)
        /// Byte 2 - Value 0x24 (ASCII character for ‘$’)
        /// Byte 3 - Value 0x42 (ASCII character for ‘B’)
        /// Byte 4 - Value 0x43 (ASCII character for ‘C’)
        /// Byte 5 - Value 0x53 (ASCII character for ‘S’)
        /// Byte 6 - First index for $OS status field
        /// … ….
        /// Byte n - n-th index for $OS status field
        /// Last byte – Null-byte
        /// </summary>
        /// <param name="fieldIndizes"></param>
        /// <param name="cbLookup"></param>
        /// <param name="transactionCB"></param>
        public void GetStatusRequest(byte[] fieldIndizes, Lookup cbLookup, TransactionCB transactionCB)
        {
            GetStatusRequest(CreateInvokeId(), fieldIndizes, cbLookup, transactionCB);
        }

        /// <summary>
        /// Send status field request
        /// 
        /// Byte 0 – Header ID with the value 0xBB
        /// Byte 1 - Length of $BCS telegram data field(length of telegram from index 2 to 
        /// length of telegram incl. checksum)
        /// Byte 2 - Value 0x24 (ASCII character for ‘$’)
        /// Byte 3 - Value 0x42 (ASCII character for ‘B’)
        /// Byte 4 - Value 0x43 (ASCII character for ‘C’)
        /// Byte 5 - Value 0x53 (ASCII character for ‘S’)
        /// Byte 6 - First index for $OS status field
        /// … ….
        /// Byte n - n-th index for $OS status field
        /// Last byte – Null-byte
        /// </summary>
        /// <param name="fieldIndizes"></param>
        /// <param name="cbLookup"></param>
        /// <param name="transactionCB"></param>
        public void GetStatusRequest(string invokeId, byte[] fieldIndizes, Lookup cbLookup, TransactionCB transactionCB)
        {
            using (MemoryStream ms = new MemoryStream(20))
            {
                ms.WriteByte(0xBB);
                // The length counts "$BCS" (4) + indices (n) + null byte (1) + checksum (2) = n +
                // 7. For example, 3 indices give 10 and a 12-byte telegram. The byte cast wraps
                // when n is above 248.
                ms.WriteByte((byte)(fieldIndizes.Length + 7));

                byte[] bcsCmd = Encoding.ASCII.GetBytes(BCSCommand);
                ms.Write(bcsCmd, 0, bcsCmd.Length);
                ms.Write(fieldIndizes, 0, fieldIndizes.Length);
                ms.WriteByte(NULL);

                // Must run after the whole payload is written, since the checksum covers every
                // byte already in the stream, header and length included.
                CalculateCrc(ms);

                byte[] telegram = new byte[ms.Length];
                // CalculateCrc leaves the position at the end, so rewind before copying the
                // telegram out.
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(telegram, 0, telegram.Length);

                m_transService.TransactionRequest(invokeId, telegram, cbLookup, transactionCB);
            }
        }

        public void SetParameterRequest(byte[] cmd, Lookup cbLookup, TransactionCB transactionCB)
        {
            SetParameterRequest(CreateInvokeId(), cmd, cbLookup, transactionCB);
        }
        public void SetParameterRequest(string invokeId, byte[] cmd, Lookup cbLookup, TransactionCB transactionCB)
        {
            using (MemoryStream ms = new MemoryStream(256))
            {
                ms.WriteByte(0xBA);
                // The length counts the command bytes plus the 2 checksum bytes, excluding header
                // and length. For example, a 5-byte cmd gives 7. It wraps for cmd longer than 253.
                ms.WriteByte((byte)(cmd.Length + 2));

                ms.Write(cmd, 0, cmd.Length);

                CalculateCrc(ms);

                byte[] telegram = new byte[ms.Length];
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(telegram, 0, telegram.Length);

                // Unlike the status request, this passes the 1-second timeout together with the
                // boolean overload flag.
                m_transService.TransactionRequest(invokeId, telegram, cbLookup, transactionCB, requestTimeout, true);
            }
        }

        #endregion

        #region helper

        /// <summary>
        /// Calculate checksum and add it at end of data in MemoryStream
        /// </summary>
        /// <param name="ms"></param>
        private void CalculateCrc(MemoryStream ms)
        {
            ushort crc = 0;

            // Sums from position 0, so the header and length byte are included. After the loop the
            // position sits at the end, so the checksum is appended rather than overwriting data.
            ms.Position = 0;
            for (int i = 0; i < ms.Length; i++)
            {
                int b = ms.ReadByte();
                crc += (ushort)b;
            }
            // The two's complement of the 16-bit byte sum makes the sum of all bytes plus the
            // checksum value wrap to 0 modulo 65536. For example, a sum of 0x0123 gives ~ =
            // 0xFEDC, +1 = 0xFEDD.
            crc = (ushort)~crc;
            crc += 1;

            
            byte[] crcArray = BitConverter.GetBytes(crc);  //Get crc crcArray in litle endian
            // The checksum goes on the wire high byte first, for example FE DD. This reversal
            // assumes BitConverter produced little-endian order.
            Array.Reverse(crcArray);                       //Change to big endian
            ms.Write(crcArray, 0, crcArray.Length);
        }

        #endregion
    }
}
