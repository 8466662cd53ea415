using Telnelin.RS6045.TransactionService;
using System.IO;


namespace Alrotra.Telegrams.RS.Base
{
    public class TeleGenericReq : TeleRequest
    {
        private byte[] m_data;

        /// <summary>
        /// The payload is appended unchanged after the 4-byte request header.
        /// </summary>
        public TeleGenericReq(ushort cmd, eEmbGWAddress dest, eEmbGWTeleType type, byte[] data) : base(dest, type, cmd)
        {
            m_data = data;
        }

        public TeleGenericReq(ushort cmd, byte dest, byte type, byte[] data)
            : base((eEmbGWAddress)dest, (eEmbGWTeleType)type, cmd)
        {
            m_data = data;
        }

        public override byte[] Serialize()
        {
            using (MemoryStream msSend = new MemoryStream())
            {
                // Writes the command and the Res1 and Res2 bytes. A null payload leaves just those
                // 4 bytes.
                byte[] cmdData = base.Serialize();
                msSend.Write(cmdData, 0, cmdData.Length);

                if (m_data != null)
                {
                    msSend.Write(m_data, 0, m_data.Length);
                }

                return msSend.ToArray();
            }
        }
    }
}
