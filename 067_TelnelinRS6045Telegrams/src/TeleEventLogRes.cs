/*
 * Parses the event log reply into a list of trigger blocks. Deserialize first lets the base class
 * read its part. It then walks the bytes after the command and status fields as a sequence of
 * length-prefixed blocks, copying each block into its own array for TriggerBlockEntry. Each entry
 * reads an op-hour counter and the counts of images before and after the trigger, then decodes
 * that many state images, choosing each layout by its leading type byte. Parsing stops quietly at
 * the first block or field that does not fit the data and keeps everything read up to that point.
 */
using System;
using System.Collections.Generic;

using Alrotra.Telegrams.RS.Base;
using Telnelin.Interop;

namespace Telnelin.RS6045.Telegrams
{
    public class TeleEventLogRes : TeleResponse
    {
        public TeleEventLogRes()
            : base((ushort)TelegramTypes.EventLog)
        {
        }

        public List<TriggerBlockEntry> DataList
        {
            get { return this.m_dataList; }
        }

        private List<TriggerBlockEntry> m_dataList = new List<TriggerBlockEntry>();

        #region TeleBase Member

        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data); //read/set OP-Hour counter and status byte

            //first entry pos
            int pos = CmdSize + StatusSize;
            // The length counts the whole block including its own 4 bytes, since pos advances by
            // exactly that length. Example: two blocks of 20 and 32 bytes starting at h = CmdSize
            // + StatusSize are read at h and h+20, and the loop ends at h+52.
            while (((pos + 4) <= data.Length)) //Check if at least 4 bytes are available for the length field
            {
                //Extract length of the trigger block and contained image trains
                UInt32 length = BitConverter.ToUInt32(data, pos);

                //Stop if the length field does not describe a block within the received data
                if (length == 0 || length > (UInt32)(data.Length - pos))
                {
                    // A zero length would never advance pos and would loop forever, and a length
                    // past the end would make Array.Copy throw. Either case ends parsing and keeps
                    // the blocks already added.
                    break;
                }

                //Allocate buffer space
                byte[] trigger = new byte[length];

                // extract the item
                Array.Copy(data, pos, trigger, 0, length);

                // relocate pos to next entry
                pos += ((int)length);

                // Each entry gets its own copy of the block, so offsets inside TriggerBlockEntry
                // start at 0 on the block's length field.
                DataList.Add(new TriggerBlockEntry(trigger));
            }
        }
        #endregion

        /// <summary>
        /// Decodes one block laid out as follows: bytes 0 to 3 hold the length, 4 to 7 the op-hour
        /// counter, 8 to 9 the count before the trigger, 10 to 11 the count after, and the state
        /// images start at offset 12. A block too short for a header field leaves that field and
        /// all later ones at their defaults.
        /// </summary>
        public class TriggerBlockEntry
        {
             public TriggerBlockEntry(byte[] data)
            {
                 // Starts past the 4-byte length field, which the outer loop has already used.
                 int pos = 4;
                 if (data.Length >= (pos + 4)) //4byte OP-Hour counter
                 {
                     m_opHourCount = BitConverter.ToUInt32(data, pos);
                     pos += 4;
                 }
                 else
                     return;
                 if (data.Length >= (pos + 4)) //2byte Number of images before trigger, 2byte Number of images after trigger
                 {
                     m_zasPre = BitConverter.ToUInt16(data, pos);
                     pos += 2;
                     m_zasPost = BitConverter.ToUInt16(data, pos);
                     pos += 2;

                 }
                 else
                     return;

                 // Reads pre plus post images; for example, 3 before and 2 after decode 5 images.
                 // The sum is taken as int, so the two UInt16 counts cannot overflow. If the block
                 // ends before the announced count, decoding returns with the images read so far.
                 for (int i = 0; i < (m_zasPre + m_zasPost); i++) //StateImages (already in chronological order)
                 {
                     if (data.Length >= (pos + 1)) //if at least TypeID can be read
                     {
                         byte stateImageType = data[pos];
                         // The type byte picks both the layout and how far pos advances. Values 1,
                         // 2 and 3 map to StateImageType1, StateImageType2 and StateImageType3,
                         // matching the TypeID note on StateImageType.
                         if (stateImageType == 1)
                         {
                             StateImageType1 stateImage = Interop.BufferSerialization.Deserialize(data, pos, StateImageType1.SizeOf, typeof(StateImageType1)) as StateImageType1;
                             StateImageList.Add(stateImage);
                             pos += StateImageType1.SizeOf;
                         }
                         else if (stateImageType == 2)
                         {
                             StateImageType2 stateImage = Interop.BufferSerialization.Deserialize(data, pos, StateImageType2.SizeOf, typeof(StateImageType2)) as StateImageType2;
                             StateImageList.Add(stateImage);
                             pos += StateImageType2.SizeOf;
                         }
                         else if (stateImageType == 3)
                         {
                             StateImageType3 stateImage = Interop.BufferSerialization.Deserialize(data, pos, StateImageType3.SizeOf, typeof(StateImageType3)) as StateImageType3;
                             StateImageList.Add(stateImage);
                             pos += StateImageType3.SizeOf;
                         }
                     }
                     else
                         return;
                 }
             }

            /// <summary>
            /// Exposes the op-hour counter read at offset 4, not a clock time. It stays 0 if the
            /// block was shorter than 8 bytes.
            /// </summary>
            public UInt32 Timestamp
            {
                get { return this.m_opHourCount; }
                set { this.m_opHourCount = value; }
            }

            private UInt32 m_opHourCount;
            private UInt16 m_zasPre;
            private UInt16 m_zasPost;

            /// <summary>
            /// Images are listed in the order they were read. The TypeID on each element tells
            /// which of the three layouts it was decoded from.
            /// </summary>
            public List<StateImageType1> StateImageList
            {
                get { return this.m_stateImageList; }
            }
            private List<StateImageType1> m_stateImageList = new List<StateImageType1>();
        }
    }
}
