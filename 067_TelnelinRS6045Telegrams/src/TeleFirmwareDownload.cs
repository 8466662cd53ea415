/*
 * Firmware download request and response telegrams. The request's Serialize writes the base
 * command header and appends the firmware bytes unchanged. The response adds nothing to
 * TeleResponse beyond its expected command.
 */
using System.Linq;
using Telnelin.Interop;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleFirmwareDownloadReq : TeleRequest
    {

       

        
        private byte[] m_fwData;



        public TeleFirmwareDownloadReq(byte[] data)
            : base(eTeleCmd.FirmwareDownloadReq)
        {
            m_fwData = data;
        }


        public byte[] FwData 
        { 
            get
            {
                return m_fwData;
            }
            set
            {
                m_fwData = value;
            }
        }

        /// <summary>
        /// The stream is sized up front to header plus firmware length. FwData is read at serialize
        /// time, so a value set after construction is what gets sent.
        /// </summary>
        public override byte[] Serialize()
        {
            byte[] b_head = base.Serialize();
            using (System.IO.MemoryStream memStream = new System.IO.MemoryStream(b_head.Length + FwData.Length))
            {
                memStream.Write(b_head, 0, b_head.Length);
                memStream.Write(FwData, 0, FwData.Length);
                return memStream.ToArray();
            }
        }









    }

    public class TeleFirmwareDownloadRes : TeleResponse
    {
        public TeleFirmwareDownloadRes()
            : base(eTeleCmd.FirmwareDownloadRes)
        { }
    }
}
