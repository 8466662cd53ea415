/*
 * Root ID and item names for the PnIm model. PnImModelValidator checks the function, location,
 * descriptor and installation-date items, and IM2_Reserved is the only item it leaves unchecked.
 */
using System.Xml.Serialization;
using Telnelin.Parameter;

namespace Alrotra.RS.Common.ModelDesc
{
    public static class PnImDescrModel
    {
        public const string Tag = "PnIm";

        public const string IdRoot = "PnIm:1";

        public const string IM1_Function = "IM1_Function";
        public const string IM1_Location = "IM1_Location";
        public const string IM2_InstDate = "IM2_InstDate";
        public const string IM2_Reserved = "IM2_Reserved"; //hidden param
        public const string IM3_Descriptor = "IM3_Descriptor";
    }
}
