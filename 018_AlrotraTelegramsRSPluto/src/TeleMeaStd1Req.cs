/*
 * Builds a standard measurement request asking for beams from a start index to a stop index at a
 * given step. Serialize writes the base request bytes first and then appends the six-byte range
 * from DataContent, so the payload always follows the header.
 */
using System;
using System.IO;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Pluto;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleMeaStd1Req : TeleRequest
    {
        DataContent m_content;

        /// <summary>
        /// Without arguments, start and stop stay zero and resolution stays one.
        /// </summary>
        public TeleMeaStd1Req()
            : base((ushort)eTeleCmd.MeaStd1Req)
        {
            m_content = new DataContent();
        }

        public TeleMeaStd1Req(UInt16 start, UInt16 stop, UInt16 resolution)
            : base((ushort)eTeleCmd.MeaStd1Req)
        {
            m_content = new DataContent();

            m_content.StartIdx  = start;
            m_content.StopIdx   = stop;
            m_content.Resolution = resolution;
        }


        #region ACCESSORS
        public DataContent Content
        {
            get { return m_content; }
        }
        #endregion // ACCESSORS




        #region PUBLIC METHODS

        public override byte[] Serialize()
        {
            byte[] dataContent = Content.Serialize();

            // The capacity is only an initial size; the stream grows if the base bytes are longer.
            using (MemoryStream stream = new MemoryStream(CmdSize + ResSize + dataContent.Length))
            {
                // 1.) Write TeleRequest ...
                byte[] reqBytes = base.Serialize();
                stream.Write(reqBytes, 0, reqBytes.Length);

                // 2.) Write DataContent ...
                stream.Write(dataContent, 0, dataContent.Length);

                return stream.ToArray();
            }
        }
        #endregion // PUBLIC METHODS


        //----- NESTED TYPES -----

        public class DataContent
        {
            UInt16 m_startIdx;
            UInt16 m_stopIdx;
            /// <summary>
            /// Defaults to one, so a request built without arguments steps through every beam.
            /// </summary>
            UInt16 m_resolution = 1;

            public UInt16 StartIdx
            {
                get { return m_startIdx; }
                set { m_startIdx = value; }
            }
            public UInt16 StopIdx
            {
                get { return m_stopIdx; }
                set { m_stopIdx = value; }
            }
            public UInt16 Resolution
            {
                get { return m_resolution; }
                set { m_resolution = value; }
            }



            /// <summary>
            /// Writes start, stop and resolution as two bytes each, in the machine byte order used
            /// by BitConverter. For example, 10, 20 and 2 on a little-endian machine give 0A 00 14
            /// 00 02 00.
            /// </summary>
            public byte[] Serialize()
            {
                byte[] result = new byte[6];

                byte[] d = BitConverter.GetBytes(m_startIdx);
                result[0] = d[0];
                result[1] = d[1];

                d = BitConverter.GetBytes(m_stopIdx);
                result[2] = d[0];
                result[3] = d[1];

                d = BitConverter.GetBytes(m_resolution);
                result[4] = d[0];
                result[5] = d[1];

                return result;
            }
        }
    }
}
