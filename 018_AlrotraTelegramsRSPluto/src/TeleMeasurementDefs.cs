/*
 * Beam limits: there are 1400 beams, so valid zero-based indices run from 0 to 1399.
 */
using System;

namespace Alrotra.Telegrams.RS.Pluto
{
    public class TeleMeasurementDefs
    {
        static public UInt16 BEAM_COUNT = 1400;
        static public UInt16 BEAM_INDEX_MAX = (ushort)(BEAM_COUNT - 1);
    }
}
