/*
 * Looks up which window frames cover a given beam index, using a fixed table of inclusive beam
 * ranges. Each frame key holds a two-element array whose first value is the upper bound and whose
 * second is the lower bound of its range. Ranges of neighbouring frames overlap, so one beam
 * usually belongs to several frames. The single public method scans the whole table on every call
 * and returns the matching keys as a new array. The table is filled once during static
 * initialisation, and nothing in this class changes it afterwards.
 */
using System.Linq;
using System.Collections.Generic;


namespace Alrotra.PlutoUI.Process
{
    /// <summary>
    /// Has no instance state; the only requirement before a call is the static table, which the
    /// runtime builds before first use.
    /// </summary>
    internal static class BeamToWindowFrameMapper
    {
        /// <summary>
        /// Keys run from 131 down to 69 and from 62 down to 0, so frames 63 to 68 never appear in a
        /// result. Every upper bound is at most 1399 and every lower bound is at least 0. Frames 55
        /// to 62 end at 699 and frames 69 to 76 start at 700, so no beam falls into both groups.
        /// Keep each array as upper bound first and lower bound second, because the query depends
        /// on that order.
        /// </summary>
        private static readonly Dictionary<int, int[]> WindowFrameToBeamsDictionary = new Dictionary<int, int[]>()
        {
            { 131, new int[] { 1399, 1396 } },
            { 130, new int[] { 1399, 1384 } },
            { 129, new int[] { 1399, 1372 } },
            { 128, new int[] { 1399, 1359 } },
            { 127, new int[] { 1399, 1347 } },
            { 126, new int[] { 1399, 1334 } },
            { 125, new int[] { 1399, 1321 } },
            { 124, new int[] { 1399, 1308 } },
            { 123, new int[] { 1399, 1295 } },
            { 122, new int[] { 1387, 1282 } },
            { 121, new int[] { 1374, 1268 } },
            { 120, new int[] { 1362, 1255 } },
            { 119, new int[] { 1349, 1241 } },
            { 118, new int[] { 1337, 1228 } },
            { 117, new int[] { 1324, 1214 } },
            { 116, new int[] { 1311, 1200 } },
            { 115, new int[] { 1298, 1186 } },
            { 114, new int[] { 1285, 1172 } },
            { 113, new int[] { 1271, 1159 } },
            { 112, new int[] { 1258, 1145 } },
            { 111, new int[] { 1244, 1131 } },
            { 110, new int[] { 1231, 1117 } },
            { 109, new int[] { 1217, 1103 } },
            { 108, new int[] { 1203, 1089 } },
            { 107, new int[] { 1190, 1075 } },
            { 106, new int[] { 1176, 1061 } },
            { 105, new int[] { 1162, 1047 } },
            { 104, new int[] { 1148, 1033 } },
            { 103, new int[] { 1134, 1019 } },
            { 102, new int[] { 1120, 1006 } },
            { 101, new int[] { 1106, 992 } },
            { 100, new int[] { 1092, 979 } },
            { 99, new int[] { 1078, 965 } },
            { 98, new int[] { 1064, 952 } },
            { 97, new int[] { 1050, 939 } },
            { 96, new int[] { 1036, 926 } },
            { 95, new int[] { 1022, 913 } },
            { 94, new int[] { 1009, 900 } },
            { 93, new int[] { 995, 888 } },
            { 92, new int[] { 982, 875 } },
            { 91, new int[] { 968, 863 } },
            { 90, new int[] { 955, 851} },
            { 89, new int[] { 942, 839 } },
            { 88, new int[] { 929, 827 } },
            { 87, new int[] { 916, 815 } },
            { 86, new int[] { 903, 803 } },
            { 85, new int[] { 890, 792 } },
            { 84, new int[] { 878, 780 } },
            { 83, new int[] { 866, 769 } },
            { 82, new int[] { 853, 758 } },
            { 81, new int[] { 841, 747 } },
            { 80, new int[] { 829, 736 } },
            { 79, new int[] { 817, 726 } },
            { 78, new int[] { 806, 715 } },
            { 77, new int[] { 794, 705 } },
            { 76, new int[] { 783, 700 } },
            { 75, new int[] { 772, 700 } },
            { 74, new int[] { 760, 700 } },
            { 73, new int[] { 749, 700 } },
            { 72, new int[] { 739, 700 } },
            { 71, new int[] { 728, 700 } },
            { 70, new int[] { 717, 700 } },
            { 69, new int[] { 707, 700 } },
            { 62, new int[] { 699, 692 } },
            { 61, new int[] { 699, 682 } },
            { 60, new int[] { 699, 671 } },
            { 59, new int[] { 699, 660 } },
            { 58, new int[] { 699, 650 } },
            { 57, new int[] { 699, 639 } },
            { 56, new int[] { 699, 627 } },
            { 55, new int[] { 699, 616 } },
            { 54, new int[] { 694, 605 } },
            { 53, new int[] { 684, 593 } },
            { 52, new int[] { 673, 582 } },
            { 51, new int[] { 663, 570 } },
            { 50, new int[] { 652, 558 } },
            { 49, new int[] { 641, 546 } },
            { 48, new int[] { 630, 533 } },
            { 47, new int[] { 619, 521 } },
            { 46, new int[] { 607, 509 } },
            { 45, new int[] { 596, 496 } },
            { 44, new int[] { 584, 483 } },
            { 43, new int[] { 572, 470 } },
            { 42, new int[] { 560, 457 } },
            { 41, new int[] { 548, 444 } },
            { 40, new int[] { 536, 431 } },
            { 39, new int[] { 524, 417 } },
            { 38, new int[] { 511, 404 } },
            { 37, new int[] { 499, 390 } },
            { 36, new int[] { 486, 377 } },
            { 35, new int[] { 473, 363 } },
            { 34, new int[] { 460, 349 } },
            { 33, new int[] { 447, 335 } },
            { 32, new int[] { 434, 321 } },
            { 31, new int[] { 420, 307 } },
            { 30, new int[] { 407, 293 } },
            { 29, new int[] { 393, 279 } },
            { 28, new int[] { 380, 265 } },
            { 27, new int[] { 366, 251 } },
            { 26, new int[] { 352, 237 } },
            { 25, new int[] { 338, 223 } },
            { 24, new int[] { 324, 209 } },
            { 23, new int[] { 310, 196 } },
            { 22, new int[] { 296, 182 } },
            { 21, new int[] { 282, 168 } },
            { 20, new int[] { 268, 155 } },
            { 19, new int[] { 254, 141 } },
            { 18, new int[] { 240, 128 } },
            { 17, new int[] { 227, 114 } },
            { 16, new int[] { 213, 101 } },
            { 15, new int[] { 199, 88 } },
            { 14, new int[] { 185, 75 } },
            { 13, new int[] { 171, 62 } },
            { 12, new int[] { 158, 50 } },
            { 11, new int[] { 144, 37 } },
            { 10, new int[] { 131, 25 } },
            { 9, new int[] { 117, 12 } },
            { 8, new int[] { 104, 0 } },
            { 7, new int[] { 91, 0 } },
            { 6, new int[] { 78, 0 } },
            { 5, new int[] { 65, 0 } },
            { 4, new int[] { 52, 0 } },
            { 3, new int[] { 40, 0 } },
            { 2, new int[] { 27, 0 } },
            { 1, new int[] { 15, 0 } },
            { 0, new int[] { 3, 0 } }
        };

        /// <summary>
        /// Returns an empty array, never null, when no range holds the index, for example for -1 or
        /// 1400. Beam 0 matches frames 8 down to 0, since frame 9 starts at 12. Beam 700 matches
        /// frames 76 down to 69, since frame 77 starts at 705 and frame 62 ends at 699.
        /// </summary>
        public static int[] GetWindowFrames(int beamIndex)
        {
            // Both bounds are inclusive. The result order follows Dictionary enumeration, which is
            // not specified, so callers that need an order should sort the result. All 126 entries
            // are checked on every call.
            return WindowFrameToBeamsDictionary.Where(item => item.Value[0] >= beamIndex && item.Value[1] <= beamIndex).Select(item => item.Key).ToArray();
        }
    }
}
