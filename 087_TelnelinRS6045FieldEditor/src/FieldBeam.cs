/*
 * Holds one scanner beam: a radius, a status byte of BeamStates flags, a CRC8 checksum, and a
 * sorted index and angle used to order beams. The radius is set directly, derived from one or two
 * points by CalcRadiusFromXY, or clamped by RestrictRadius. Changing the radius or status never
 * updates the checksum. CalcCrc has to run with the beam's index before CheckCrc, which recomputes
 * with that same index, can match it. SetDefaultSortedAngle records the default index and angle
 * that Reset later restores.
 */
using System;
using System.IO;
using Telnelin.Geometric;
using Telnelin.FieldEditor;
using Telnelin.Common.Checksum;
using System.Security.Cryptography;
using Telnelin.FieldEditor.Utils;
using Telnelin.Common;

namespace Telnelin.RS6045.FieldEditor
{
    public class FieldBeam : IFieldBeam
    {
        /// <summary>
        /// Not serialized and not part of the checksum; CopyTo carries it, and
        /// FieldBeams.MergeChangedBeams uses it to choose which beams to copy.
        /// </summary>
        private bool   m_changed;
        private ushort m_radius;
        private byte   m_status;
        private byte   m_crc8;

        /// <summary>
        /// Set only by SetDefaultSortedAngle; GetIndex returns it, and Reset restores it into
        /// SortedIndex.
        /// </summary>
        private int    m_defaultIndex;
        private double m_defaultSortedAngle;
        private int    m_sortedIndex;
        private double m_sortedAngle;

        #region properties
        public virtual bool Changed
        {
            get { return m_changed; }
            set { m_changed = value; }
        }
        // Status
        public virtual ushort Radius
        {
            get { return m_radius; }
            set { m_radius = value; }
        }
        public virtual byte Status
        {
            get { return m_status; }
            set { m_status = value; }
        }
        public virtual byte Crc8
        {
            get { return m_crc8; }
        }
        public virtual int SortedIndex
        {
            get { return m_sortedIndex; }
            set { m_sortedIndex = value; }
        }
        public virtual double SortedAngle
        {
            get { return m_sortedAngle; }
            set { m_sortedAngle = value; }
        }
        #endregion

        #region For Condig
        /// <summary>
        /// True only when every bit of state is set. For example, status 0x81 with Referenz (0x01)
        /// masks to 0x01, which is true, while status 0x80 masks to 0, which is false. A state of 0
        /// is always true.
        /// </summary>
        public static bool CheckState(byte status, BeamStates state)
        {
            bool Ret = false;

            // Lässt sich nicht in eine Switch-Case Struktur umwandeln,
            //  daher if-Anweisungen.
            if (state == (BeamStates)(status & (byte)state))
            {
                Ret = true;
            }

            return Ret;
        }
        public bool CheckState(BeamStates state)
        {
            return CheckState(this.Status, state);
        }

        /// <summary>
        /// Sets or clears only the bits of state and keeps the others. For example, 0x80 with
        /// Referenz and true becomes 0x81, and false turns it back into 0x80.
        /// </summary>
        public static void SetState(ref byte status, BeamStates state, bool value)
        {
            if (value == true)
            {
                status |= (byte)state;
            }
            else
            {
                status &= (byte)~state;
            }
        }
        public void SetState(BeamStates state, bool value)
        {
            SetState(ref m_status, state, value);
        }

        /// <summary>
        /// The lower bound is tested first, so if minRadius exceeds maxRadius, a small radius ends
        /// at minRadius. The checksum is not recomputed.
        /// </summary>
        public virtual void RestrictRadius(ushort minRadius, ushort maxRadius)
        {
            if (this.Radius < minRadius)
            {
                this.Radius = minRadius;
            }
            else if (this.Radius > maxRadius)
            {
                this.Radius = maxRadius;
            }
        }

        public void CalcRadiusFromXY(PointD pSI)
        {
            this.CalcRadiusFromXY(pSI.X, pSI.Y);
        }
        public void CalcRadiusFromXY(double X, double Y)
        {
            // Euclidean distance from the origin, rounded with Math.Round's default to-even rule.
            // For example, (3,4) gives 5 and (0.5,0) gives 0. The ushort cast does not clamp.
            this.Radius = (ushort)Math.Round(Math.Sqrt(Math.Pow((double)X, 2) + Math.Pow((double)Y, 2)), 0);
        }
        public void CalcRadiusFromXY(PointD pSI1, PointD pSI2)
        {
            this.CalcRadiusFromXY(pSI1.X, pSI1.Y, pSI2.X, pSI2.Y);
        }
        public void CalcRadiusFromXY(double X1, double Y1, PointD pSI2)
        {
            this.CalcRadiusFromXY(X1, Y1, pSI2.X, pSI2.Y);
        }
        public void CalcRadiusFromXY(double X1, double Y1, double X2, double Y2)
        {
            // Same rounding for the distance between two points; for example, (1,1) and (4,5) give
            // 5.
            this.Radius = (ushort)Math.Round(Math.Sqrt(Math.Pow((double)X2 - X1, 2) + Math.Pow((double)Y2 - Y1, 2)), 0);
        }

        // Prüfsumme: Index ist bereits vorgegeben
        public void CheckCrc(ushort beamIndex)
        {
            // Throws InvalidBeamException, computed value first and stored value second, if the
            // stored byte differs or if feeding it into the same running CRC does not give 0.
            byte hash = 0;
            Crc8 crcValue = this.CalcCrc(beamIndex, out hash);

            if ((hash != m_crc8) || (0 != crcValue.ComputeHash(m_crc8)))
            {
                throw new InvalidBeamException(beamIndex, hash, m_crc8);
            }
        }
        public void CalcCrc(int beamIndex)
        {
            // The int is cast to ushort, so an index above 65535 wraps.
            this.CalcCrc((ushort)beamIndex);
        }
        public void CalcCrc(ushort beamIndex)
        {
            this.CalcCrc(beamIndex, out m_crc8);
        }
        private Crc8 CalcCrc(ushort beamIndex, out byte hash)
        {
            // Feeds one cumulative CRC with the two index bytes, the two radius bytes and the
            // status byte, and keeps the result after the status byte. Because the index is
            // hashed, the same radius and status at another position give another checksum.
            Crc8 crc = Telnelin.Common.Checksum.Crc8.CreateCumulativ();

            crc.ComputeHash(BitConverter.GetBytes(beamIndex));
            crc.ComputeHash(BitConverter.GetBytes(m_radius));
            hash = crc.ComputeHash(m_status);

            return crc;
        }

        public virtual void Serialize(MemoryStream stream)
        {
            try
            {
                // Writes four bytes per beam: the radius in BitConverter byte order, then the
                // status, then the stored CRC. The sorted index and angle are not written, and
                // exceptions are swallowed.
                byte[] writeValues = BitConverter.GetBytes(m_radius);
                stream.Write(writeValues, 0, writeValues.Length);
                stream.WriteByte(m_status);
                stream.WriteByte(m_crc8);
            }
            catch (Exception) { } // Tritt nie auf
        }

        public virtual void Deserialize(MemoryStream stream)
        {
            try
            {
                byte[] readValues = new byte[2];
                // If the stream ends early, missing radius bytes stay 0, and ReadByte's -1 becomes
                // 255 for status and CRC. The CRC is stored as read, without a check.
                stream.Read(readValues, 0, readValues.Length);
                m_radius = BitConverter.ToUInt16(readValues, 0);
                m_status = (byte)stream.ReadByte();
                m_crc8 = (byte)stream.ReadByte();
            }
            catch (Exception) { } // Tritt nie auf
        }

        public virtual void CopyTo(FieldBeam destBeam)
        {
            // Copies everything except the default index and angle, so the destination's Reset
            // still restores its own defaults. A null destination does nothing.
            if (destBeam != null)
            {
                destBeam.m_changed = this.m_changed;
                destBeam.m_radius = this.m_radius;
                destBeam.m_status = this.m_status;
                destBeam.m_crc8 = this.m_crc8;

                destBeam.SortedAngle = this.SortedAngle;
                destBeam.SortedIndex = this.SortedIndex;
            }
        }

        // Reset()
        public virtual void Reset()
        {
            // Sorted index and angle return to the values SetDefaultSortedAngle stored, or 0 if it
            // never ran.
            this.m_changed = false;
            this.m_status = 0;
            this.m_radius = 0;
            this.m_crc8 = 0;

            SortedIndex = m_defaultIndex;
            SortedAngle = m_defaultSortedAngle;
        }
        public void SetDefaultSortedAngle(int index, PointD offsetPos, PointD startPoint)
        {
            m_defaultIndex = index;
            SortedIndex = m_defaultIndex;

            // Atan2 of the offset relative to the start point, in radians from -π to π, is
            // converted afterwards. For example, offset (0,1) from (0,0) gives π/2 before
            // conversion.
            double deltaX = offsetPos.X - startPoint.X;
            double deltaY = offsetPos.Y - startPoint.Y;
            double angle = System.Math.Atan2(deltaY, deltaX);

            m_defaultSortedAngle = PolarPointTelnelin.Convert2TelnelinAngle(angle);

            // Index and angle become both the defaults and the current values.
            m_sortedAngle = m_defaultSortedAngle;
        }

        #endregion // For Config

        // Ermittlung des Beam-Indexes falls notwendig
        public int GetIndex()
        {
            // Unaffected by later SortedIndex changes; FieldBeams.Initialize sets it to the beam's
            // array position.
            return m_defaultIndex;
        }
    }
}
