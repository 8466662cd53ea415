using System.Collections.Generic;
using System.Linq;
using Telnelin.FieldEditor;
using Telnelin.Geometric;

namespace Alrotra.PlutoUI.Fields
{
    /// <summary>
    /// Field geometry constants of the Pluto (RSL 200) scanner that the Pluto DTM hands its
    /// FieldAccessProfile (102's Telnelin.RS6045UI.Fields.Constants is the RS6045 counterpart).
    /// 1400 beams, every beam starting at the scanner origin as in 086's RSL200 beam layout; one
    /// protective and one warning field per field pair.
    /// </summary>
    public class Constants
    {
        public const int BEAM_COUNT = 1400;
        public static readonly PointD FIELD_START_POINT = PointD.Empty;

        public static Dictionary<eFieldType, int> FieldPattern = new Dictionary<eFieldType, int>()
            {{eFieldType.Protection, 1}, {eFieldType.Warning, 1}};

        public static readonly PointD[] BEAM_OFFSET_POSITIONS = Enumerable.Repeat(new PointD(0, 0), BEAM_COUNT).ToArray();
    }
}
