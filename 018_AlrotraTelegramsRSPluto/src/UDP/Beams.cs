using System;
using System.Runtime.InteropServices;
using Alrotra.Telegrams.RS.Pluto;

namespace Alrotra.Pluto.UDP
{
    /// <summary>
    /// Start, stop and step of the beams of a contour; value-type form (for StructHelper) of
    /// BeamDescription in Telnelin.RS6045.Telegrams.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BeamDescription
    {
        public ushort Start;
        public ushort Stop;
        public ushort Resolution;
        public ushort Reserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Beam6
    {
        public ushort Distance;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Beam
    {
        public Beam6 Beam6;
        public ushort Attribute;
    }

    /// <summary>
    /// Beams of one contour; sized for all beams of the device, the telegram carries as many as its
    /// beam description announces.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MeasurementContour
    {
        public const int BeamCount = 1400; // TeleMeasurementDefs.BEAM_COUNT

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = BeamCount)]
        public Beam[] Beams;
    }

    public static class BeamDescriptionTool
    {
        /// <summary>
        /// Same rule as BeamDescription.GetBeamCount of the RS6045 telegrams: an all-zero
        /// description has no beams, else 1 + ceil((Stop - Start) / Resolution).
        /// </summary>
        public static int GetBeamCount(BeamDescription description)
        {
            if (description.Start == 0 && description.Stop == 0 && description.Resolution == 0)
            {
                return 0;
            }
            return 1 + (int)System.Math.Ceiling((description.Stop - description.Start) / (double)description.Resolution);
        }

        /// <summary>
        /// Start not after Stop, Stop within the device's beams, a step of at least one.
        /// </summary>
        public static bool IsPlausible(BeamDescription description, ushort beamIndexMax)
        {
            return description.Resolution > 0
                && description.Start <= description.Stop
                && description.Stop <= beamIndexMax;
        }

        public static bool HasBeams(BeamDescription description)
        {
            return GetBeamCount(description) > 0;
        }
    }
}
