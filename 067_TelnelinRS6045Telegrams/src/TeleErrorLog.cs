/*
 * Request and response telegrams for reading the device error log, plus the record type that
 * parses one log entry. The response's Deserialize validates command and status through
 * TeleResponse, then cuts the payload into length-prefixed blocks and builds a DataEntry from
 * each. A DataEntry reads fixed binary fields from its block and keeps the remaining developer
 * data as bytes. DeveloperDataAsString turns those bytes into readable text on demand, and
 * TestSerialize writes an entry back in the same layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Telnelin.RS6045.Telegrams
{

    public class TeleErrorLogReq : TeleRequest
    {
        public TeleErrorLogReq()
            : base(eTeleCmd.ErrorLogReq)
        {
        }
    }

    public class TeleErrorLogRes : TeleResponse
    {

        /// <summary>
        /// Entries are only appended, so calling Deserialize twice on one object adds the second
        /// set after the first.
        /// </summary>
        private List<DataEntry> m_dataList = new List<DataEntry>();




        public TeleErrorLogRes()
            : base(eTeleCmd.ErrorLogRes)
        { }



        public List<DataEntry> DataList
        {
            get
            {
                return m_dataList;
            }
        }


        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);
            // Entry blocks start right after the command and the two status bytes.
            int pos = TeleBase.CmdSize + TeleResponse.StatusSize;

            // A block needs at least its 4-byte length field; 1 to 3 trailing bytes are ignored
            // without error.
            while ((pos + 4) <= data.Length)
            {
                // The length counts the whole block including these 4 bytes and is read in the
                // byte order BitConverter uses on this machine.
                UInt32 length = BitConverter.ToUInt32(data,pos);
                // A length below 4 would not move pos past the length field, and a length beyond
                // the remaining bytes would overrun the copy; both are reported as an incomplete
                // response. Example: 40 bytes left and a length of 45 throws.
                if (length < 4 || length > (UInt32)(data.Length - pos))
                    throw new ResponseIncompleteException(data);
                byte[] sub = new byte[length];
                Array.Copy(data, pos, sub, 0, length);
                pos += (int)length;
                DataList.Add(new DataEntry(sub));
            }
        }




        /// <summary>
        /// One error log entry. After the 4-byte length a block holds 5 ASCII ID bytes, then 4
        /// bytes of error count, 2 of protection function, 2 of CPU id, 4 of operating hour count
        /// and 4 of developer data length, then the developer data. The fixed part is 4+5+4+2+2+4+4
        /// = 25 bytes.
        /// </summary>
        public class DataEntry
        {
            private string m_id = String.Empty;
            private const int ID_LENGTH = 5;
            private UInt32 m_errorCount;
            private eProtFunc m_protectionFunction;
            private UInt16 m_cpuId;
            private UInt32 m_opHourCount;
            private byte[] m_developerData;

            private const UInt16 PARAMTYPE_INT16 = 0x0002;
            private const UInt16 PARAMTYPE_INT32 = 0x0004;
            private const UInt16 PARAMTYPE_STR = 0x0100;




            public string ID 
            { 
                get 
                { 
                    return m_id; 
                }
                set 
                {
                    m_id = value;
                }
            }

            public UInt32 ErrorCount
            {
                get
                {
                    return m_errorCount;
                }
                set
                {
                    m_errorCount = value;
                }
            }

            public eProtFunc ProtectionFunction 
            {
                get
                {
                    return m_protectionFunction;
                }
                set
                {
                    m_protectionFunction = value;
                }
            }

            public UInt16 CpuId
            {
                get
                {
                    return m_cpuId;
                }
                set
                {
                    m_cpuId = value;
                }
            }

            public UInt32 Timestamp
            {
                get
                {
                    return m_opHourCount;
                }
                set
                {
                    m_opHourCount = value;
                }
            }

            public byte[] DeveloperData 
            {
                get
                {
                    return m_developerData;
                }
                set
                {
                    m_developerData = value;
                }
            }


            public string DeveloperDataAsString
            {
                get
                {
                    return ParseDeveloperData(m_developerData);
                }
            }






            /// <summary>
            /// Parses one block, skipping its 4-byte length. Fields are read in order, and parsing
            /// stops at the first field that does not fit; that field and all later ones keep their
            /// defaults (empty ID, zero numbers, null developer data). Example: a 14-byte block
            /// gives only the ID and the error count, because the protection function would need
            /// bytes 13 and 14.
            /// </summary>
            public DataEntry(byte[] data)
            {
                int pos = 4;

                if (pos + ID_LENGTH <= data.Length)
                {
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    m_id = encoding.GetString(data, pos, ID_LENGTH);
                    pos += ID_LENGTH;
                }
                else
                {
                    return;
                }

                if (pos + 4 <= data.Length)
                {
                    m_errorCount = BitConverter.ToUInt32(data, pos);
                    pos += 4;
                }
                else
                {
                    return;
                }

                if (pos + 2 <= data.Length)
                {
                    m_protectionFunction = (eProtFunc)BitConverter.ToUInt16(data, pos);
                    pos += 2;
                }
                else
                {
                    return;
                }

                if (pos + 2 <= data.Length)
                {
                    m_cpuId = BitConverter.ToUInt16(data, pos);
                    pos += 2;

                }
                else
                {
                    return;
                }

                if (pos + 4 <= data.Length)
                {
                    m_opHourCount = BitConverter.ToUInt32(data, pos);
                    pos += 4;
                }
                else
                {
                    return;
                }

                UInt32 lenDevData = 0;
                if (pos + 4 <= data.Length)
                {
                    lenDevData = BitConverter.ToUInt32(data, pos);
                    pos += 4;
                }
                else
                {
                    return;
                }

                // Developer data is kept only when all declared bytes are present; otherwise it
                // stays null, although its length was read.
                if (pos + lenDevData <= data.Length)
                {
                    m_developerData = new byte[lenDevData];
                    Array.Copy(data, pos, m_developerData, 0, lenDevData);
                }
            }

            public DataEntry(string id, UInt32 errorCount, eProtFunc protFunc, UInt16 cpuId, UInt32 seconds, byte[] errorData)
            {
                m_id = id;
                m_errorCount = errorCount;
                m_protectionFunction = protFunc;
                m_cpuId = cpuId;
                m_opHourCount = seconds;
                m_developerData = errorData;
            }

            /// <summary>
            /// Writes the layout that the block constructor reads, with a total length of 25 plus
            /// the developer data, so 3 data bytes give 28. Exactly 5 ID bytes are written, so the
            /// ID must encode to at least 5 ASCII bytes, and any bytes beyond 5 are dropped. The
            /// developer data must not be null.
            /// </summary>
            public byte[] TestSerialize()
            {
                using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
                {
                    UInt32 length = (UInt32)(25 + m_developerData.Length);
                    memStream.Write(BitConverter.GetBytes(length), 0, 4);
                    byte[] idBytes = new ASCIIEncoding().GetBytes(m_id);
                    memStream.Write(idBytes, 0, ID_LENGTH);
                    memStream.Write(BitConverter.GetBytes(m_errorCount), 0, 4);
                    memStream.Write(BitConverter.GetBytes((UInt16)m_protectionFunction), 0, 2);
                    memStream.Write(BitConverter.GetBytes(m_cpuId), 0, 2);
                    memStream.Write(BitConverter.GetBytes(m_opHourCount), 0, 4);
                    memStream.Write(BitConverter.GetBytes((UInt32)m_developerData.Length), 0, 4);
                    memStream.Write(m_developerData, 0, m_developerData.Length);
                    return memStream.ToArray();
                }
            }

            /// <summary>
            /// For type 0x0100 this reads a 2-byte length and returns the text up to the first zero
            /// byte, but it always skips the full length. Example: length 8 holding "abc" and a
            /// zero returns "abc" and advances offset by 2+2+8. Any other type returns an error
            /// text and consumes only the 2 type bytes.
            /// </summary>
            private string getStrParam(byte[] data, ref int offset)
            {
                string parText = string.Empty;
                UInt16 type = BitConverter.ToUInt16(data, offset); offset += 2;
                if (type == 0x0100)
                {
                    UInt16 len = BitConverter.ToUInt16(data, offset); offset += 2;
                    // IndexOf returns an absolute position or -1. Subtracting offset makes the
                    // position relative, and the -1 case turns negative, which selects the whole
                    // length.
                    int index0 = Array.IndexOf<byte>(data, 0, offset, len) - offset;
                    if (index0 < 0)
                        index0 = len;
                    parText = new ASCIIEncoding().GetString(data, offset, index0); offset += len;

                }
                else
                {
                    parText = "ERROR: no string param";
                }

                return parText;
            }

            /// <summary>
            /// For type 0x0004 a 2-byte count follows, then that many 32-bit values joined with ",
            /// ". Example: count 3 holding 5, 0 and 10 gives "5, 0, 10" and advances offset by
            /// 2+2+12.
            /// </summary>
            private string getIntParam(byte[] data, ref int offset)
            {
                string parText = string.Empty;
                UInt16 type2 = BitConverter.ToUInt16(data, offset); offset += 2;
                if (type2 == 0x0004)
                {
                    UInt16 len = BitConverter.ToUInt16(data, offset); offset += 2;
                    for (UInt16 i = 0; i < len; i++)
                    {
                        UInt32 int1 = BitConverter.ToUInt32(data, offset); offset += 4;
                        if (i > 0)
                            parText += ", ";
                        parText += int1.ToString();
                    }

                }
                else
                {
                    parText = "ERROR: no Int32 param";
                }

                return parText;
            }


            /// <summary>
            /// Builds text from a leading "What" string followed by records of file, line and error
            /// id. Each record then carries either a named parameter with actual, min and max
            /// values or two integer lists labelled oP and dp. Any exception while reading discards
            /// the partial text and returns the bytes as ASCII plus a hex dump; for example, bytes
            /// 0x41 0x42 give "EX: AB HEX: 41 42 ".
            /// </summary>
            private string ParseDeveloperData(byte[] data)
            {
                string error = string.Empty;

                try
                {
                    int offset = 0;

                    //What
                    error += "What: " + getStrParam(data, ref offset) + "  ###";
                    // Records repeat while unread bytes remain; a read past the end throws and
                    // falls into the catch below.
                    while (offset < data.Length)
                    {
                        //file
                        error += "  file:" + getStrParam(data, ref offset);
                        //line
                        error += "  line:" + getIntParam(data, ref offset);
                        //errorID
                        error += "  ErrorID:" + getIntParam(data, ref offset);
                        //out of range?
                        UInt16 type3 = BitConverter.ToUInt16(data, offset);
                        // The type code is only peeked, and offset stays put, because the chosen
                        // branch reads it again. A string type means a named parameter with a
                        // range; any other type means two integer lists.
                        if (type3 == 0x0100)
                        {
                            error += "  Parameter:" + getStrParam(data, ref offset);
                            error += "  act, min, max:" + getIntParam(data, ref offset);
                        }
                        else
                        {
                            error += "  oP:" + getIntParam(data, ref offset);
                            error += "  dp:" + getIntParam(data, ref offset);
                        }

                        error += "  ##";
                    }
                    
                }
                catch (Exception)
                {
                    error = "EX: " + ASCIIEncoding.ASCII.GetString(data) + " HEX: ";
                    foreach (byte b in data)
                    {
                        error += b.ToString("X2") + " ";
                    }
                }

                return error;
            }

        }
    }
}
