/*
 * Holds one shared constant, the DTM log file name.
 */
namespace Telnelin.FDT.DTMCommon
{
    public static class DTMCommon
    {
        public static readonly string DtmLogFileName = "Dtm.log";
    }
}
