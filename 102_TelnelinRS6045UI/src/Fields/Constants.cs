using System.Collections.Generic;
using System.Linq;
using Telnelin.FieldEditor;
using Telnelin.Geometric;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// Fixed beam, angle and radius limits of the scanner.
    /// </summary>
    public partial class Constants
    {
        // Allgemein
        public const int BEAM_COUNT = 2700;
        public static readonly PointD FIELD_START_POINT = PointD.Empty;

        // Tastfeld
        public const ushort REF_CONT_GAP = 200;
        /// <summary>
        /// Radii are in millimetres; 8250 is 8.25 m.
        /// </summary>
        public const ushort MIN_BEAM_RADIUS = 200;
        public const ushort MAX_PROT_BEAM_RADIUS = 8250; // 8,25m
        public const ushort MAX_WARN_BEAM_RADIUS = 20000;
        /// <summary>
        /// 270° at 0.1° per beam gives BEAM_COUNT = 2700 beams.
        /// </summary>
        public const double BEAM_ANGLE_DELTA = 0.1;
        /// <summary>
        /// Angle range
        /// </summary>
        public const int ANGLE_RANGE = 270;
        /// <summary>
        /// starting angle (at index 450)
        /// </summary>
        public const int START_ANGLE = 225;
        /// <summary>
        /// first digit for 180 degree protocol
        /// </summary>
        public const int FIRST_IDX_180 = 450;
        /// <summary>
        /// last digit for 180 degree protocol (+/-90°)
        /// </summary>
        public const int LAST_IDX_180 = 2250;
        /// <summary>
        /// Maximum beam length
        /// </summary>
        public const ushort MAX_BEAM_RADIUS = 0xFFFF;
        /// <summary>
        /// Maximum beam length
        /// </summary>
        public const ushort MAX_BEAM_RADIUS_RSL300 = 0x7FFF;
        /// <summary>
        /// OG-328
        /// </summary>
        public const double MIN_RECTANGLE_WIDTH = 0.0;
        public const bool BANK_USAGE = true; // Bank Mode (FW 2.0)

        
        /// <summary>
        /// Field pattern dictionary
        /// </summary>
        public static Dictionary<eFieldType, int> FieldPattern = new Dictionary<eFieldType, int>()
            {{eFieldType.eCircleField, 1}, { eFieldType.eCircleWarnField, 1}};
        /// <summary>
        /// Holds one zero offset for each of the BEAM_COUNT beams.
        /// </summary>
        public static readonly PointD[] BEAM_OFFSET_POSITIONS = Enumerable.Repeat(new PointD(0, 0), BEAM_COUNT).ToArray();
    }
}
