/*
 * Sends a firmware image as raw bytes added after the request header, and defines the matching
 * response, which adds only its command code.
 */
using Alrotra.Telegrams.RS.Base;
using System.IO;
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleFirmwareDownloadReq : TeleRequest
    {
        byte[] m_fwData;

        public TeleFirmwareDownloadReq(byte[] data) 
            : base((ushort)eTeleCmdCommon.FwDownloadReq)
        {
            m_fwData = data;
        }

        public byte[] FwData
        {
            get { return m_fwData; }
            set { m_fwData = value; }
        }

        public override byte[] Serialize()
        {
            byte[] cmd = base.Serialize();
            // The stream is sized to the header plus the image so it need not grow; FwData must be
            // non-null and is sent unchanged after the header.
            using (MemoryStream ms = new MemoryStream(cmd.Length + FwData.Length))
            {
                ms.Write(cmd, 0, cmd.Length);
                ms.Write(FwData, 0, FwData.Length);
                return ms.ToArray();
            }
        }
    }
    #endregion

    #region Response
    public class TeleFirmwareDownloadRes : TeleResponse
    {
        public TeleFirmwareDownloadRes()
            : base((ushort)eTeleCmdCommon.FwDownloadRes)
        { 
        }
    }
    #endregion
}
