/*
 * Holds the beams of one field, one per profile beam, sized and angled from a FieldAccessProfile,
 * and converts them to and from bytes at four bytes per beam. Every constructor runs Initialize
 * through the profile constructor, then optionally sets all radii or deserializes raw or Base64
 * data over the defaults. CopyTo and MergeChangedBeams move beam data between collections position
 * by position, and CheckCrc verifies each beam against its array index. The MinRadius and
 * MaxRadius properties drive RestrictBeamRadius, while CheckMinRadius and CheckMaxRadius take
 * their limits as arguments.
 */
using System;
using System.IO;
using System.Linq;

using Telnelin.Geometric;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    public class InvalidBeamException : System.Exception
    {
        /// <summary>
        /// FieldBeam.CheckCrc passes the freshly computed checksum as CrcSoll and the stored one as
        /// CrcIst.
        /// </summary>
        public readonly ushort Index;
        public readonly byte CrcSoll, CrcIst;
        public InvalidBeamException(ushort index, byte crcSoll, byte crcIst) 
        {
            this.Index = index;
            this.CrcSoll = crcSoll;
            this.CrcIst = crcIst;
        }
    }

    public class FieldBeams : IFieldBeams
    {
        #region Instanzvariablen

        /// <summary>
        /// Supplies the beam count, offset positions and start point for Initialize; CopyTo reuses
        /// it when it creates a destination.
        /// </summary>
        private FieldAccessProfile m_fieldAccessProfile;

        protected FieldBeam[] m_Beams;

        #endregion

        #region Constructor
        /// <summary>
        /// Used only by RestrictBeamRadius. Reset sets both limits to 0, and CopyTo does not copy
        /// them.
        /// </summary>
        public ushort MinRadius
        {
            get;
            set;
        }
        public ushort MaxRadius
        {
            get;
            set;
        }
        public FieldBeam[] Beams { get { return m_Beams; } }
        public bool Valid
        {
            get
            {
                // Radii and checksums are not examined; only an empty beam array is invalid.
                if (m_Beams.Length == 0)
                {
                    return false;
                }

                return true;
            }
        }

        public FieldBeams(FieldAccessProfile fieldAccessProfile)
        {
            m_fieldAccessProfile = fieldAccessProfile;

            Initialize();
        }
        public FieldBeams(ushort Radius, FieldAccessProfile fieldAccessProfile) : this(fieldAccessProfile)
        {
            // Sets each radius but leaves every checksum at 0 until CalcCrc runs.
            foreach (FieldBeam Beam in m_Beams)
            {
                Beam.Radius = Radius;
            }
        }
        public FieldBeams(byte[] fieldData, FieldAccessProfile fieldAccessProfile) : this(fieldAccessProfile)
        {
            // Null or empty data keeps the defaults from Initialize.
            if ((fieldData != null) && (fieldData.Length != 0))
            {
                Deserialize(fieldData);
            }
        }
        /// <summary>
        /// Convert.FromBase64String throws on null or malformed text. An empty string decodes to an
        /// empty array and keeps the defaults.
        /// </summary>
        public FieldBeams(string b64FieldData, FieldAccessProfile fieldAccessProfile) : this(Convert.FromBase64String(b64FieldData), fieldAccessProfile)
        {
        }
        protected virtual void Initialize()
        {
            // BeamOffsetPositions must hold at least BeamCount entries. Each beam's default index
            // is its array position, the same index CheckCrc hashes.
            m_Beams = new FieldBeam[m_fieldAccessProfile.BeamCount];

            for (int Pos = 0; Pos < m_Beams.Length; Pos++)
            {
                m_Beams[Pos] = new FieldBeam();
                m_Beams[Pos].SetDefaultSortedAngle(Pos, m_fieldAccessProfile.BeamOffsetPositions[Pos], m_fieldAccessProfile.FieldsStartPoint);
            }
        }
        #endregion      // Constructor

        public FieldBeam this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing.
                if ((index < 0) || (index >= m_Beams.Length))
                {
                    return null;
                }

                return m_Beams[index];
            }
        }

        IFieldBeam IFieldBeams.this[int index]
        {
            get { return this[index]; }
        }

        public int Length
        {
            get
            {
                return m_Beams.Length;
            }
        }

        #region CopyP
        public static FieldBeams GetEmpty(FieldAccessProfile fieldAccessProfile)
        {
            FieldBeams Ret = new FieldBeams(fieldAccessProfile);   

            // Each beam gets a zero radius and a checksum computed for its own position, so the
            // result passes CheckCrc.
            for (int Pos = 0; Pos < Ret.Length; Pos++)
            {
                Ret[Pos].Radius = 0;
                Ret[Pos].CalcCrc(Pos);
            }

            return Ret;
        }
        public virtual void CopyTo(ref FieldBeams destBeams)
        {
            // A null destination is created from this profile. The destination is reset first,
            // which also zeroes its radius limits, and then beams are copied pairwise up to the
            // shorter length.
            if (destBeams == null)
            {
                destBeams = new FieldBeams(m_fieldAccessProfile);
            }

            destBeams.Reset();

            for (int Pos = 0; ((Pos < m_Beams.Length) && (Pos < destBeams.Length)); Pos++)
            {
                m_Beams[Pos].CopyTo(destBeams.m_Beams[Pos]);
            }
        }
        /// <summary>
        /// Mischt die Änderungen in meine Felddaten
        /// </summary>
        public virtual void MergeChangedBeams(FieldBeams changedBeams)
        {
            // Beams are copied only where Changed is true, and the flag is copied too, so merged
            // beams stay marked. A null argument throws at its Length.
            for (int Pos = 0; ((Pos < Length) && (Pos < changedBeams.Length)); Pos++)
            {
                if (changedBeams[Pos].Changed == true)
                {
                    changedBeams[Pos].CopyTo(m_Beams[Pos]);
                }
            }
        }
        #endregion

        #region Check
        public void CheckCrc()
        {
            // Beams are checked in array order; the first mismatch throws, and later beams stay
            // unchecked.
            for (ushort Pos = 0; Pos < m_Beams.Length; Pos++)
            {
                m_Beams[Pos].CheckCrc(Pos);
            }
        }
        #endregion
        #region Restrictions
        // Reset()
        public virtual void Reset()
        {
            MinRadius = 0;
            MaxRadius = 0;

            foreach (FieldBeam Beam in m_Beams)
            {
                Beam.Reset();
            }
        }
        public virtual bool CheckMaxRadius(ushort maxRadius)
        {
            // A radius equal to maxRadius passes.
            int beamsOverMaxWarning = Beams.Where(beam => beam.Radius > maxRadius).Count();

            if (beamsOverMaxWarning > 0)
            {
                return false;
            }

            return true;
        }
        public virtual bool CheckMinRadius(ushort minRadius)
        {
            // Zero radii are skipped. For example, with minRadius 100, radii 0 and 200 pass, while
            // 50 makes the result false.
            int beamsUnderMinWarning = Beams.Where(beam => (beam.Radius > 0) && (beam.Radius < minRadius)).Count();

            if (beamsUnderMinWarning > 0)
            {
                return false;
            }

            return true;
        }
        public void RestrictBeamRadius(FieldBeam fieldBeam)
        {
            // After Reset both limits are 0, so any radius is clamped to 0.
            fieldBeam.RestrictRadius(MinRadius, MaxRadius);
        }
        public bool HasReferenceBeam()
        {
            foreach (FieldBeam Beam in m_Beams)
            {
                // Referenz is bit 0x01, which several BeamStates names share.
                if (Beam.CheckState(BeamStates.Referenz) == true)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Serialisierung

        public virtual byte[] Serialize()
        {
            // The output is exactly four bytes per beam in array order, for example 8 bytes for 2
            // beams. The capacity is only a starting size.
            using (MemoryStream stream = new MemoryStream(1080 * 10))
            {
                for (int Pos = 0; Pos < m_Beams.Length; Pos++)
                {
                    m_Beams[Pos].Serialize(stream);
                }

                return stream.ToArray();
            }
        }
        public virtual void Deserialize(byte[] data)
        {
            if ( data == null )
                return;

            using (MemoryStream stream = new MemoryStream(data))
            {
                // Surplus bytes are ignored; too few bytes leave later beams with what
                // FieldBeam.Deserialize reads from an ended stream. Checksums are not verified
                // here.
                for (int Pos = 0; Pos < m_Beams.Length; Pos++)
                {
                    m_Beams[Pos].Deserialize(stream);
                }
            }
        }

        // Ermittlung des Beam-Indexes falls notwendig
        public virtual int GetIndexBySortedIndex(int sortedIndex)
        {
            // Returns the position of the first match, or -1 if no beam has that sorted index.
            return Array.FindIndex(m_Beams, b => b.SortedIndex == sortedIndex);
        }

        #endregion
    } // class FieldBeams
} // namespace Telnelin.RS6045.FieldEditor
