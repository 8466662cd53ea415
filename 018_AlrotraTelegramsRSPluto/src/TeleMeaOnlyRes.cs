/*
 * Decodes a measurement-only response into a beam range plus one distance and attribute per beam.
 * The outer class strips the command and status header through the base Deserialize and passes the
 * remaining offset to DataContent.Deserialize. That method maps the bytes onto a packed struct of
 * beam description plus contour, checks the received beam count against the count the description
 * declares, and then builds MeaVal entries with each beam's index. The range properties read from
 * the stored struct, so they hold defaults until a telegram has been accepted.
 */
using System;
using System.Runtime.InteropServices;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Common;
using Telnelin.Interop;
using Alrotra.Pluto.UDP;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleMeaOnlyRes : TeleResponse
    {
        DataContent m_Content;


        public TeleMeaOnlyRes() : base((ushort)eTeleCmd.MeaOnlyRes)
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
            /// Pack = 1 keeps the struct byte-for-byte equal to the telegram layout, with the beam
            /// description directly followed by the contour.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            struct MeaOnlyData
            {
                public BeamDescription BeamDescription;
                public MeasurementContour MeasurementContour;
            }

            MeaOnlyData _measData;
            
            public UInt16 StartIdx
            {
                get { return _measData.BeamDescription.Start; }
            }

            public UInt16 StopIdx
            {
                get { return _measData.BeamDescription.Stop; }
            }

            public UInt16 Resolution
            {
                get { return _measData.BeamDescription.Resolution; }
            }

            public UInt16 Reserve
            {
                get { return _measData.BeamDescription.Reserved; }
            }

            /// <summary>
            /// Null until a valid telegram has been deserialized.
            /// </summary>
            MeaVal[] m_meaValues;

            public MeaVal[] MeaValues
            {
                get { return m_meaValues; }
            }


            /// <summary>
            /// Read-only holder for one beam's distance, attribute and computed index.
            /// </summary>
            public class MeaVal
            {
                UInt16 _index;
                UInt16 _distance;
                UInt16 _attribute;


                public MeaVal(UInt16 distance, UInt16 attribute, UInt16 index)
                {
                    _distance   = distance;
                    _attribute  = attribute;
                    _index      = index;
                }

                public UInt16 Index
                {
                    get { return _index; }
                }
                public UInt16 Distance
                {
                    get { return _distance; }
                }
                public UInt16 Attribute
                {
                    get { return _attribute; }
                }
            }



            /// <summary>
            /// data holds the whole telegram; offsetData points at the beam description.
            /// </summary>
            public void Deserialize(byte[] data, int offsetData)
            {
                // at least one measuring value has to be transferred
                if (data == null) throw new ArgumentNullException("data");
                if (data.Length < 1) throw new ArgumentOutOfRangeException("data");

                // verify that there are any measuring values
                int offset = Marshal.SizeOf(typeof(BeamDescription)) + offsetData;
                // Throws when nothing follows the beam description, before any struct conversion
                // is attempted.
                if (data.Length - offset <= 0)
                {
                    throw new ResponseInconsistentNumberMeaValuesException(0, 0, 0, data.Length, 0);
                }

                // transfer data into struct
                MeaOnlyData dt = StructHelper.FromBytes<MeaOnlyData>(data, offsetData, data.Length - offsetData);

                // consolidation of received values and announced values in the beam description header
                int nrDataList = StructHelper.CalculateVarArrayLength<Beam>(typeof(MeasurementContour), dt.MeasurementContour.Beams, (data.Length - offset));
                // nrDataList is the number of Beam entries that fit in the bytes after the
                // description, and nrBeams is the count declared by start, stop and resolution.
                // The two must agree.
                int nrBeams = BeamDescriptionTool.GetBeamCount(dt.BeamDescription);
                if (nrDataList != nrBeams)
                {
                    throw new ResponseInconsistentNumberMeaValuesException(dt.BeamDescription.Start, dt.BeamDescription.Stop, dt.BeamDescription.Resolution, data.Length, offset);
                }

                // values in the beam description header are plausible?
                bool isPlausible = BeamDescriptionTool.IsPlausible(dt.BeamDescription, TeleMeasurementDefs.BEAM_INDEX_MAX);
                if (!isPlausible)
                {
                    throw new ResponseInconsistentNumberMeaValuesException(dt.BeamDescription.Start, dt.BeamDescription.Stop, dt.BeamDescription.Resolution, data.Length, offset);
                }
                // Every check throws the same exception type, so a count mismatch cannot be told
                // apart from an implausible or empty range by type alone.
                if (!BeamDescriptionTool.HasBeams(dt.BeamDescription))
                {
                    throw new ResponseInconsistentNumberMeaValuesException(dt.BeamDescription.Start, dt.BeamDescription.Stop, dt.BeamDescription.Resolution, data.Length, offset);
                }

                // -- The received telegram is considered as valid at this point --

                Array.Resize(ref dt.MeasurementContour.Beams, nrBeams);
                // This is stored only after all checks pass, so a rejected telegram leaves the
                // previous values in place.
                _measData = dt;

                // fill actual beam index values and measuring values into container class
                m_meaValues = new MeaVal[nrBeams];
                for (int i = 0; i < nrBeams; i++)
                {
                    // Beam i sits at Start + i × Resolution. For example, Start 1390 and
                    // Resolution 5 give 1390, 1395 and 1400, and the third is capped to
                    // BEAM_INDEX_MAX, 1399.
                    UInt16 beamIndex = (UInt16)(dt.BeamDescription.Start + (i * dt.BeamDescription.Resolution));

                    // set sensor limitation if declared number of measuring values exceeds the limit
                    if (beamIndex > TeleMeasurementDefs.BEAM_INDEX_MAX)
                    {
                        beamIndex = TeleMeasurementDefs.BEAM_INDEX_MAX;
                    }

                    // Only the Beam6 distance and the Attribute of each beam are kept.
                    m_meaValues[i] = new MeaVal(dt.MeasurementContour.Beams[i].Beam6.Distance, dt.MeasurementContour.Beams[i].Attribute, beamIndex);
                }
            }
        }
    }
}
