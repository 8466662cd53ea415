/*
 * Decodes a monitored field record response into an operating-state header and, for each beam,
 * three distances and two attribute bytes. The outer class lets the base Deserialize handle the
 * command and status header and passes the payload offset to DataContent.Deserialize. That method
 * reads a 16-byte header, checks that the payload length matches the beam count implied by start,
 * stop and resolution, and builds the FrVal array. The bit-field properties recompute their values
 * from the first operating-state word on every read.
 */
using System;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Pluto;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleMonitoredFieldRecordRes : TeleResponse
    {
        
        DataContent m_Content;


        public TeleMonitoredFieldRecordRes() : base((ushort)eTeleCmd.MonitoredFieldRecRes)
        {
            m_Content = new DataContent();	
        }


        #region ACCESSORS

        public DataContent Content
        {
            get { return m_Content; }
        }

        #endregion // ACCESSORS








        #region PUBLIC METHODS
        public override void Deserialize(byte[] data)
        {
            base.Deserialize(data);

            int offset = TeleBase.CmdSize + StatusSize;

            if (m_Content != null)
            {
                m_Content.Deserialize(data, offset);
            }
        }
        #endregion // PUBLIC METHODS




        //----- NESTED TYPES -----

        public class DataContent
        {
            /// <summary>
            /// Header fields filled in wire order by Deserialize: two 32-bit state words, a
            /// reserved word, then start, stop and resolution.
            /// </summary>
            UInt32 m_opState1;
            UInt32 m_opState2;
            UInt16 m_reserved1;
            UInt16 m_startIdx;
            UInt16 m_stopIdx;
            UInt16 m_resolution = 1;

            FrVal[] m_frValues;





            public UInt32 OpState1          { get { return m_opState1;          } }
            public UInt32 OpState2          { get { return m_opState2;          } }
            public UInt16 Reserved1         { get { return m_reserved1;         } }
            public UInt16 StartIdx          { get { return m_startIdx;          } }
            public UInt16 StopIdx           { get { return m_stopIdx;           } }
            public UInt16 Resolution        { get { return m_resolution;        } }


            /// <summary>
            /// Bits are taken from m_opState1. For example, 0x031285E0 gives GetFp1 3 (bits 24 to
            /// 27), GetFp2 2 (bits 16 to 19) and a counter of 0x85, or 133 (bits 8 to 15). Its low
            /// byte E0 sets bits 7, 6 and 5, so all three flags below read true.
            /// </summary>
            public UInt16 GetFp1            { get { return (UInt16)((m_opState1 >> 24) & 0x0f); } }
            public UInt16 GetFp2            { get { return (UInt16)((m_opState1 >> 16) & 0x0f); } }
            public UInt16 GetMonitoredFpCounter  { get { return (UInt16)((m_opState1 >> 8) & 0xff); } }



            public bool  MonitoredFrCalculation  
            { 
                get
                { 
                    if (((m_opState1 >> 7) & 0x01) != 1)
                    {
                        return false;
                    }
                    return true;
                }
            }

            
            public bool  Wf1MonitoringSafe       
            { 
                get
                { 
                    if (((m_opState1 >> 6) & 0x01) != 1)
                    {
                        return false;
                    }
                    return true;
                }
            }

            public bool  Wf2MonitoringSafe
            { 
                get
                { 
                    if (((m_opState1 >> 5) & 0x01) != 1)
                    {
                        return false;
                    }
                    return true;
                }
            }





            public FrVal[] FrValues         { get { return m_frValues; } }

            /// <summary>
            /// Values of one beam, taken from eight consecutive payload bytes: DistPf, DistWf1 and
            /// DistWf2 as 16-bit words, then AttrPf and AttrWf as single bytes.
            /// </summary>
            public class FrVal
            {
                UInt16 m_index;
                UInt16 m_distPf;
                UInt16 m_distWf1;
                UInt16 m_distWf2;
                byte   m_attrPf;
                byte   m_attrWf;

                public FrVal(UInt16 distPf, UInt16 distWf1, UInt16 distWf2, byte attrPf, byte attrWf, UInt16 index)
                {
                    m_distPf = distPf;
                    m_distWf1 = distWf1;
                    m_distWf2 = distWf2;
                    m_attrPf = attrPf;
                    m_attrWf = attrWf;
                    m_index = index;
                }

                public UInt16 Index
                {
                    get { return m_index; }
                }

                public UInt16 DistPf 
                { 
                    get { return m_distPf; }
                }

                public UInt16 DistWf1
                {
                    get { return m_distWf1; }
                }

                public UInt16 DistWf2
                {
                    get { return m_distWf2; }
                }

                public byte AttrPf
                {
                    get { return m_attrPf; }
                }

                public byte AttrWf
                {
                    get { return m_attrWf; }
                }

                /// <summary>
                /// Only bit 0 of the attribute byte is tested; the other bits are ignored here.
                /// </summary>
                public bool IsPfRefCon
                {
                    get 
                    {
                        // Status marking: Diagnosis of reference contour
                        if ((m_attrPf & 1) != 1)
                        {
                            return false;
                        }
                        return true;
                    }
                }

                public bool IsWfRefCon
                {
                    get
                    {
                        // Status marking: Diagnosis of reference contour
                        if ((m_attrWf & 1) != 1)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }

            



            public void Deserialize(byte[] data, int offsetData)
            {
                // A null or empty array is reported as a NullReferenceException rather than as an
                // argument exception.
                if (data == null || data.Length < 1)
                {
                    throw new NullReferenceException();
                }

                // different measuring profiles, therefore different scanning extent:
                // 16 value bytes of header are obligatory
                int headerSize = offsetData + 16;
                // headerSize is an absolute position in data, offsetData plus 16 header bytes, and
                // is reused below as the read position of each beam. A shorter array throws before
                // any field is read.
                if (data.Length < headerSize)
                {
                    throw new ResponseIncompleteException(data);
                }

                int index = offsetData;
                m_opState1 = BitConverter.ToUInt32(data, index); index += 4;
                m_opState2 = BitConverter.ToUInt32(data, index); index += 4;
                m_reserved1 = BitConverter.ToUInt16(data, index); index += 2;
                m_startIdx = BitConverter.ToUInt16(data, index); index += 2;
                m_stopIdx = BitConverter.ToUInt16(data, index); index += 2;
                m_resolution = BitConverter.ToUInt16(data, index); index += 2;
                int dataCountRx = 0;
                int dataCountDeclared = 0;
                try
                {
                    dataCountRx = data.Length - headerSize;

                    // A reversed range or a stop beyond BEAM_INDEX_MAX, like the all-zero header
                    // below, skips the count calculation. The catch swallows the jump and
                    // dataCountDeclared stays zero, so the finally block always throws for these
                    // headers.
                    if ((m_stopIdx < m_startIdx) || (m_stopIdx > TeleMeasurementDefs.BEAM_INDEX_MAX))
                    {
                        throw new System.Exception(); // only for jump to finally
                    }

                    if ((m_startIdx == 0) && (m_stopIdx == 0) && (m_resolution == 0))
                    {
                        throw new System.Exception(); // only for jump to finally
                    }

                    // Beams are counted as 1 + ceil((stop − start) / resolution), at eight bytes
                    // each. For example, start 0, stop 10 and resolution 3 give 1 + ceil(3.33) = 5
                    // beams, which need exactly 40 payload bytes.
                    dataCountDeclared = (int)(1 + (Math.Ceiling((m_stopIdx - m_startIdx) / (double)m_resolution))) * 8; // 8 value bytes per beam
                }
                catch (System.Exception)
                {}
                finally
                {
                    // consolidation of the received values and the announced values in the beam header
                    if ((dataCountRx == 0) || (dataCountRx != dataCountDeclared))
                    {
                        // This runs on every path out of the try, so no beam is read unless the
                        // payload is non-empty and exactly the declared size. Both counts are
                        // reported in beams after integer division by eight.
                        throw new ResponseInconsistentNumberFpValuesException(m_startIdx, m_stopIdx, m_resolution, dataCountRx / 8, dataCountDeclared / 8);
                    }
                }

                // beam process to fill the Fp actual index and the Fp values in the up-calling container 
                int numBeamsDeclared = dataCountDeclared / 8;

                // The array is replaced only after the length check succeeds. A rejected telegram
                // therefore keeps the previous FrValues but has already overwritten the header
                // fields.
                m_frValues = new FrVal[numBeamsDeclared];
                for (int i = 0; i < numBeamsDeclared; i++)
                {
                    // Indices step by resolution but never pass stop. In the example above they
                    // run 0, 3, 6 and 9, and then 12 is cut back to 10.
                    UInt16 beamIndex = (UInt16)Math.Min(m_startIdx + (i * m_resolution), m_stopIdx);

                    // set sensor limitation, if the declared number of beam pairs exceeds the limit
                    if (beamIndex > TeleMeasurementDefs.BEAM_INDEX_MAX)
                    {
                        beamIndex = TeleMeasurementDefs.BEAM_INDEX_MAX;
                    }

                    m_frValues[i] = new FrVal(
                        /*DistPf*/          BitConverter.ToUInt16(data, headerSize + 0),
                        /*DistWf1*/         BitConverter.ToUInt16(data, headerSize + 2),
                        /*DistWf2*/         BitConverter.ToUInt16(data, headerSize + 4),
                        /*AttrPf*/          data[headerSize + 6],
                        /*AttrWf*/          data[headerSize + 7],
                        beamIndex
                        );
                    // Moves the cursor past the eight bytes just read so the next beam starts at
                    // the following block.
                    headerSize += 8;  // Offset 8 value bytes per beam
                }
            } // public void Deserialize
        }
    }
}
