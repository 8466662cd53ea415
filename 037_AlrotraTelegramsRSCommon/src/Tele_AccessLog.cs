/*
 * Requests the device's access log and parses the binary reply into a list of entries. After the
 * command and status header, the response body is a run of length-prefixed records. Deserialize
 * cuts them apart and hands each one to DataEntry, which reads an access ID, an operating-hour
 * count and an XML block describing the connection. BitConverter reads the numbers in the host's
 * byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alrotra.Telegrams.RS.Base;
using System.IO;
using System.Xml.Serialization;
using Alrotra.Telegrams.RS.GW;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleAccessLogReq : TeleRequest
    {
        /// <summary>
        /// The command code is the FwInfo base plus the access-log offset from eTeleCmdFwInfo.
        /// </summary>
        public TeleAccessLogReq()
            : base(TeleCmdFwInfo.FwInfoBase + (ushort)eTeleCmdFwInfo.AccessLogReq)
        {
        }
    }
    #endregion

    #region Response
    public class TeleAccessLogRes : TeleResponse
    {
        /// <summary>
        /// Filled by Deserialize; repeated calls add to the same list rather than clearing it.
        /// </summary>
        private List<DataEntry> m_dataList = new List<DataEntry>();
        
        public TeleAccessLogRes()
            : base(TeleCmdFwInfo.FwInfoBase + (ushort)eTeleCmdFwInfo.AccessLogRes)
        {
        }

        public List<DataEntry> DataList
        {
            get { return m_dataList; }
        }


        #region Deserialize
        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);
            int offset = TeleBase.CmdSize + TeleResponse.StatusSize;

            while (offset + 4 <= data.Length)
            {
                uint dataLen = BitConverter.ToUInt32(data, offset);
                // Each length counts its own four bytes. A length of 0 would never advance offset,
                // so it stops the loop, as does a length that runs past the buffer. For example,
                // with 30 bytes left, a length of 40 ends parsing and the remaining bytes are
                // ignored.
                if (dataLen == 0 || dataLen > (uint)(data.Length - offset))
                {
                    break;
                }
                byte[] accessLogData = new byte[dataLen];
                Array.Copy(data, offset, accessLogData, 0, dataLen);
                offset += (int)dataLen;
                DataList.Add(new DataEntry(accessLogData));
            }
        }
        #endregion
        
        public class DataEntry
        {
            uint m_accessId;
            uint m_opHourCount;

            GWTeleConnectData m_connectData;

            #region properties
            /// <summary>
            /// Acceptance of the connection by the user (=successful identification) a non-'0'-value is yields 'true'
            /// </summary>
            public uint AccessId
            {
                get { return m_accessId; }
                set { m_accessId = value; }
            }

            /// <summary>
            /// shows the (internal) Timestamp of type uint. Represents the number of full hours 
            /// since the last device power up - a valid value indicates a validly recorded event
            /// </summary>
            public uint Timestamp
            {
                get { return m_opHourCount; }
                set { m_opHourCount = value; }
            }

            /// <summary>
            ///  Contains further details of the connection and identification process..
            /// </summary>
            public GWTeleConnectData ConnectData
            {
                get { return m_connectData; }
                set { m_connectData = value; }
            }

            #endregion

            /// <summary>
            /// Reads the fields in order and returns as soon as one does not fit, leaving that
            /// field and all later ones at their defaults, so a short record gives a partial entry
            /// rather than an exception.
            /// </summary>
            public DataEntry(byte[] data)
            {
                int offset = 4; //length
                if (data.Length >= offset + 4) //access ID
                {
                    m_accessId = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                }
                else return;

                if (data.Length >= offset + 4) //OpHour
                {
                    m_opHourCount = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                }
                else return;

                #region xml payload
                uint XmlPayloadLen = 0;
                if (data.Length >= offset + 4)//delimiter length of XML payload
                {
                    XmlPayloadLen = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                }
                else return;

                // offset plus the uint length is evaluated as long, so a huge declared length
                // cannot wrap around and pass this check.
                if (data.Length >= offset + XmlPayloadLen)
                {
                    // Malformed XML is swallowed and leaves ConnectData null, so callers must
                    // check it for null.
                    try
                    {
                        using (TextReader r = new StringReader(new UTF8Encoding().GetString(data, offset, (int)XmlPayloadLen)))
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(GWTeleConnectData));
                            m_connectData = (GWTeleConnectData)xs.Deserialize(r);
                        }
                    }//NOT an error
                    catch (Exception) { }
                }
                #endregion
            }
        }
    }
    #endregion
}
