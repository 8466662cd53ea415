/*
 * Holds fixed numeric limits for beam count, gaps and beam radii as compile-time constants.
 */
using System;

namespace Telnelin.RS6045.FieldEditor
{
    public class Constants
    {
        public const int BEAM_COUNT = 2700;
        public const UInt16 REF_CONT_GAP = 200;
        public const UInt16 MIN_BEAM_RADIUS = 200;
        public const UInt16 MAX_PROT_BEAM_RADIUS = 8250;
        public const UInt16 MAX_WARN_BEAM_RADIUS = 20000;
    }
}
