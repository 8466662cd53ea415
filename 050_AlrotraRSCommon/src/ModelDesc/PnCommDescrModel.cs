/*
 * String keys for the PnComm model: the PnC:1 root and alarm set IDs, the item names PnDevName,
 * PnFAddress and PnAlarmMod, and the active/inactive values. PnCommModelValidator switches on the
 * first two item names.
 */
using System.Xml.Serialization;
using Telnelin.Parameter;

namespace Alrotra.RS.Common.ModelDesc
{
    public static class PnCommDescrModel
    {
        public const string Tag = "PnComm";

        public const string IdRoot = "PnC:1";
        public const string IdPnAlarmModASet = "PnC:1.PnAlarmModASet:1";
                        
        public const string PnDevName = "PnDevName";
        public const string PnFAddress = "PnFAddress";
        public const string PnAlarmMod = "PnAlarmMod";

        public const string Active = "active";
        public const string Inactive = "inactive";
    }
}
