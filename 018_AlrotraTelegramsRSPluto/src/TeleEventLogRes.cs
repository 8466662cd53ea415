/*
 * Parses an event-log response into a list of trigger blocks, each holding an operating-hour
 * timestamp and a sequence of state images. Deserialize lets the base class handle the command and
 * status header, then walks the remaining bytes as length-prefixed blocks and hands each block's
 * bytes to TriggerBlockEntry, which decodes its fields and images. Results pile up in DataList,
 * which is never cleared, so a second Deserialize on the same instance appends to the first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Telnelin.Interop;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Pluto.UDP;


namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleEventLogRes : TeleResponse
    {
        List<TriggerBlockEntry> m_dataList = new List<TriggerBlockEntry>();


        public TeleEventLogRes()
            : base((ushort)eTeleCmd.EventLogRes)
        {
        }


#region ACCESSORS

        public List<TriggerBlockEntry> DataList
        {
            get { return m_dataList; }
        }

#endregion // ACCESSORS




#region PUBLIC METHODS

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);

            int offset = TeleBase.CmdSize + StatusSize;

            // A remainder of fewer than four bytes cannot hold a length prefix and is ignored.
            while (offset + 4 <= data.Length)
            {
                UInt32 trigLenByte = BitConverter.ToUInt32(data, offset);

                // The prefix counts its own four bytes, so smaller values are rejected, which also
                // stops a zero length from looping forever. For example, with 40 bytes left and a
                // prefix of 24, 24 bytes are copied and 16 remain for the next block.
                if (trigLenByte < 4 || trigLenByte > (UInt32)(data.Length - offset))
                {
                    throw new ResponseIncompleteException(data);
                }

                byte[] trigData = new byte[trigLenByte];
                Array.Copy(data, offset, trigData, 0, trigLenByte);

                offset += (int)trigLenByte;

                DataList.Add(new TriggerBlockEntry(trigData));
            }
        }

#endregion // PUBLIC METHODS



#region NESTED CLASSES

        public class TriggerBlockEntry
        {
            UInt32 m_opHourCount = 0;
            UInt16 m_zasPre = 0;
            UInt16 m_zasPost = 0;

            public UInt32 Timestamp
            {
                get { return m_opHourCount; }
                set { m_opHourCount = value; }
            }


            List<StateImageType23> m_stateImageList = new List<StateImageType23>();
            public List<StateImageType23> StateImageList  { get { return m_stateImageList;} }



            /// <summary>
            /// Bytes 4 to 7 become the timestamp and 8 to 9 and 10 to 11 the pre and post image
            /// counts, followed by that many state images. A block that is too short returns early,
            /// and the remaining fields stay zero.
            /// </summary>
            public TriggerBlockEntry(byte[] data)
            {
                int stateImageV1Length = Marshal.SizeOf(typeof(StateImageType21));
                int stateImageV2Length = Marshal.SizeOf(typeof(StateImageType23));

                int offset = 4;
                if (data.Length >= offset + 4)
                {
                    m_opHourCount = BitConverter.ToUInt32(data, offset); offset += 4;
                }
                else
                    return;

                if (data.Length >= offset + 4)
                {
                    m_zasPre = BitConverter.ToUInt16(data, offset); offset += 2;
                    m_zasPost = BitConverter.ToUInt16(data, offset); offset += 2;
                }
                else
                    return;

                for (ushort i = 0; i < m_zasPre + m_zasPost; i++)
                {
                    if (data.Length >= offset + 1)
                    {
                        // The first byte of each image selects its layout and is part of the
                        // struct that is read. Version 21 images are wrapped in a
                        // StateImageType23, so the list holds a single type.
                        byte version = data[offset];

                        if (version == 21)
                        {
                            StateImageType21 siV1 = StructHelper.FromBytes<StateImageType21>(data, offset, stateImageV1Length);
                            StateImageList.Add(new StateImageType23() { StateImageType21 = siV1 });
                            
                            offset += stateImageV1Length;
                        }
                        else if (version == 23) {
                            StateImageType23 siV2 = StructHelper.FromBytes<StateImageType23>(data, offset, stateImageV2Length);
                            StateImageList.Add(siV2);

                            offset += stateImageV2Length;
                        }
                    }
                }
            }

        }


#endregion
    }
}
