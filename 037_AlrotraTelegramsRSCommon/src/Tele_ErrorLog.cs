/*
 * Requests the device's error log and parses the binary reply into entries. After the command and
 * status header, the reply is a series of length-prefixed records. Each record becomes a DataEntry
 * holding a five-character ASCII ID, an error count, a protection function, a CPU ID, an
 * operating-hour count and a block of developer data. DeveloperDataAsString renders the developer
 * data, itself a sequence of typed parameters, as text on demand. BitConverter reads and writes in
 * the host's byte order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alrotra.Telegrams.RS.Base;
using System.IO;

namespace Alrotra.Telegrams.RS.Common
{
    #region Request
    public class TeleErrorLogReq : TeleRequest
    {
        public TeleErrorLogReq()
            : base(TeleCmdFwInfo.FwInfoBase + (ushort)eTeleCmdFwInfo.ErrorLogReq)
        {
        }
    }
    #endregion

    #region Response
    public class TeleErrorLogRes : TeleResponse
    {
        /// <summary>
        /// Deserialize appends to this list, so calling it twice on one object accumulates entries.
        /// </summary>
        private List<DataEntry> m_dataList = new List<DataEntry>();

        public TeleErrorLogRes()
            : base(TeleCmdFwInfo.FwInfoBase + (ushort)eTeleCmdFwInfo.ErrorLogRes)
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
                UInt32 dataLen = BitConverter.ToUInt32(data, offset);
                // A record length includes its own four-byte prefix. A length of 0 would never
                // advance offset and a length past the buffer end cannot be copied, so either one
                // ends parsing and drops the rest.
                if (dataLen == 0 || dataLen > (uint)(data.Length - offset))
                {
                    break;
                }
                byte[] errorData = new byte[dataLen];
                Array.Copy(data, offset, errorData, 0, dataLen);
                offset += (int)dataLen;
                DataList.Add(new DataEntry(errorData));
            }
        }
        #endregion

        public class DataEntry
        {
            /// <summary>
            /// Fixed byte width of the ASCII ID field; both the parsing constructor and
            /// TestSerialize rely on it.
            /// </summary>
            private const int ID_LENGTH = 5;

            /// <summary>
            /// Type tags in developer data: 256 marks a string and 4 a list of 32-bit integers.
            /// </summary>
            private const ushort PARAMTYPE_INT16 = 2;
            private const ushort PARAMTYPE_INT32 = 4;
            private const ushort PARAMTYPE_STR = 256;
            
            string m_id = string.Empty;
            uint m_errorCount;
            eProtFunc m_protectionFunction;
            ushort m_cpuId;
            uint m_opHourCount;
            byte[] m_developerData;  //Audit developer data
           
            #region properties
            public string ID
            {
                get { return m_id; }
                set { m_id = value; }
            }

            public UInt32 ErrorCount
            {
                get { return m_errorCount; }
                set { m_errorCount = value; }
            }

            public eProtFunc ProtectionFunction
            {
                get { return m_protectionFunction; }
                set { m_protectionFunction = value; }
            }

            public UInt16 CpuId
            {
                get { return m_cpuId; }
                set { m_cpuId = value; }
            }

            /// <summary>
            /// shows the (internal) Timestamp of type uint. Represents the number of full hours 
            /// since the last device power up - a valid value indicates a validly recorded event
            /// </summary>
            public UInt32 Timestamp
            {
                get { return m_opHourCount; }
                set { m_opHourCount = value; }
            }

            public byte[] DeveloperData
            {
                get { return m_developerData; }
                set { m_developerData = value; }
            }

            public string DeveloperDataAsString
            {
                get
                {
                    return ParseDeveloperData(m_developerData);
                }
            }
            #endregion properties


            /// <summary>
            /// After the 4-byte length come a 5-byte ID, a 4-byte error count, a 2-byte protection
            /// function, a 2-byte CPU ID, a 4-byte hour count and a 4-byte developer-data length,
            /// 25 fixed bytes in all, followed by that many bytes of developer data. Parsing stops
            /// at the first field that does not fit and leaves the rest at their defaults.
            /// </summary>
            public DataEntry(byte[] data)
            {
                int offset = 4; //length
                if (data.Length >= offset + ID_LENGTH)
                {
                    ASCIIEncoding converter = new ASCIIEncoding();
                    m_id = converter.GetString(data, offset, ID_LENGTH);
                    offset += ID_LENGTH;
                }
                else return;

                if (data.Length >= offset + 4)
                {
                    m_errorCount = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                }
                else return;

                if (data.Length >= offset + 2)
                {
                    // The raw 16-bit value is cast to eProtFunc without a check, so a number with
                    // no matching member is kept as it is.
                    m_protectionFunction = (eProtFunc)BitConverter.ToUInt16(data, offset);
                    offset += 2;
                }
                else return;

                if (data.Length >= offset + 2)
                {
                    m_cpuId = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                }
                else return;

                if (data.Length >= offset + 4)
                {
                    m_opHourCount = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                }
                else return;

                UInt32 errorDataLen = 0;
                if (data.Length >= offset + 4)//delimiter length of error data
                {
                    errorDataLen = BitConverter.ToUInt32(data, offset);
                    offset += 4;
                }
                else return;

                // This comparison is done as long because the length is a uint, so an oversized
                // length leaves DeveloperData null instead of wrapping around.
                if (data.Length >= offset + errorDataLen)
                {
                    m_developerData = new byte[errorDataLen];
                    Array.Copy(data, offset, m_developerData, 0, errorDataLen);
                }
            }

            /// <summary>
            /// Reads one string parameter: a 2-byte type, a 2-byte length, then that many bytes cut
            /// at the first zero byte. For example, length 8 with a zero at the fifth byte gives a
            /// 4-character string, yet offset still moves past all 8 bytes. A wrong type consumes
            /// only the tag and returns an error text.
            /// </summary>
            private string getStrParam(byte[] data, ref int offset)
            {
                string parameter = string.Empty;
                UInt16 type = BitConverter.ToUInt16(data, offset);
                offset += 2;
                if (type == PARAMTYPE_STR)
                {
                    UInt16 length = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                    // IndexOf returns -1 when it finds no zero, which makes the difference
                    // negative and selects the full length.
                    int NonZeroLength = Array.IndexOf(data, (byte)0, offset, length) - offset;
                    if (NonZeroLength < 0) NonZeroLength = length;
                    parameter = new ASCIIEncoding().GetString(data, offset, NonZeroLength); 
                    offset += length;
                }
                else
                {
                    parameter = "ERROR: no string param" ;
                }
                return parameter;
            }

            /// <summary>
            /// Reads one integer-list parameter: a 2-byte type, a 2-byte count, then that many
            /// 32-bit values joined by commas, e.g. count 3 with 10, 20, 30 gives "10, 20, 30". A
            /// count of 0 gives an empty string. Any type other than 4 consumes only the tag and
            /// returns an error text.
            /// </summary>
            private string getIntParam(byte[] data, ref int offset)
            {
                string parameter = string.Empty;
                UInt16 type = BitConverter.ToUInt16(data, offset);
                offset += 2;
                if (type == PARAMTYPE_INT32)
                {
                    UInt16 amount = BitConverter.ToUInt16(data, offset);
                    offset += 2;
                    for (UInt16 i = 0; i < amount; i++)
                    {
                        UInt32 tmpInt = BitConverter.ToUInt32(data, offset);
                        offset += 4;
                        if (i > 0) parameter += ", ";
                        parameter += tmpInt.ToString();                   
                    }
                }
                else
                {
                    parameter = "ERROR: no Int32 param";
                }
                return parameter;
            }

            /// <summary>
            /// Renders developer data as a leading What string followed by repeated records. Each
            /// record holds a file string and the line and ErrorID integer lists. Then comes either
            /// a parameter name with its act, min and max values when the next tag is a string, or
            /// oP and dp lists otherwise.
            /// </summary>
            private string ParseDeveloperData(byte[] data)
            {
                string devData = string.Empty;

                try
                {
                    int offset = 0;
                    devData += "What: " + getStrParam(data, ref offset) + "  ###";
                    while (offset < data.Length)
                    {
                        devData += "  file:" + getStrParam(data, ref offset);
                        devData += "  line:" + getIntParam(data, ref offset);
                        devData += "  ErrorID:" + getIntParam(data, ref offset);

                        // Peeks at the next type tag without moving offset, to choose which pair
                        // of fields follows.
                        if (BitConverter.ToUInt16(data, offset) == PARAMTYPE_STR)
                        {
                            devData += "  Parameter:" + getStrParam(data, ref offset);
                            devData += "  act, min, max:" + getIntParam(data, ref offset);
                        }
                        else
                        {
                            devData += "  oP:" + getIntParam(data, ref offset);
                            devData += "  dp:" + getIntParam(data, ref offset);
                        }
                        devData += "  ##";
                    }
                }
                catch (Exception)
                {
                    // Any read past the end throws from BitConverter or the encoder. The whole
                    // block is then shown as ASCII text followed by a hex dump, e.g. bytes 41 42
                    // give "EX: AB HEX: 41 42 ".
                    devData = "EX: " + System.Text.Encoding.ASCII.GetString(data) + " HEX: ";
                    foreach (var item in data)
                    {
                        devData += item.ToString("X2") + " ";
                    }
                }


                return devData;
            }

            #region TEST
            /// <summary>
            /// Builds an entry from its fields for tests; the value passed as seconds goes into the
            /// same field that Timestamp returns.
            /// </summary>
            public DataEntry(string id,
                             UInt32 errorCount,
                             eProtFunc protFunc,
                             ushort cpuId,
                             UInt32 seconds,
                             byte[] errorData)
            {
                m_id = id;
                m_errorCount = errorCount;
                m_protectionFunction = protFunc;
                m_cpuId = cpuId;
                m_opHourCount = seconds;

                m_developerData = errorData;
            }

            public byte[] TestSerialize()
            {
                using (MemoryStream buffer = new MemoryStream())
                {
                    // Fixed 25 bytes plus the developer data, e.g. 10 bytes of developer data
                    // gives 35; the total includes the length field itself, which matches what
                    // Deserialize expects.
                    uint totalLength = (uint)(4 + ID_LENGTH + 4 + 2 + 2 + 4 + 4 + m_developerData.Length);
                    buffer.Write(BitConverter.GetBytes(totalLength), 0, 4);

                    ASCIIEncoding converter = new ASCIIEncoding();
                    // The ID must encode to at least ID_LENGTH bytes; only the first five are
                    // written, so longer IDs are cut.
                    byte[]id = converter.GetBytes(m_id);
                    buffer.Write(id, 0, ID_LENGTH);

                    buffer.Write(BitConverter.GetBytes(m_errorCount), 0, 4);

                    buffer.Write(BitConverter.GetBytes((ushort)m_protectionFunction), 0, 2);

                    buffer.Write(BitConverter.GetBytes(m_cpuId), 0, 2);

                    buffer.Write(BitConverter.GetBytes(m_opHourCount), 0, 4);

                    // Developer data must be non-null; its length and then its bytes are written
                    // last, in the order the parsing constructor reads them.
                    buffer.Write(BitConverter.GetBytes((uint)m_developerData.Length), 0, 4);
                    buffer.Write(m_developerData, 0, m_developerData.Length);

                    return buffer.ToArray();
                }
            }
            #endregion
        }
    }
    #endregion
}
