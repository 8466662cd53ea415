/*
 * Holds compile-time constants: three boolean switches and a set of string keys whose values match
 * their own identifiers.
 */
namespace Alrotra.PlutoUI.ModelDesc
{
    public static class ParameterDescriptions
    {
        /// <summary>
        /// Being const, these booleans are copied into calling assemblies at compile time, so
        /// changing one requires rebuilding every assembly that uses it.
        /// </summary>
        public const bool BankUsage = false;
        public const bool IsFieldSet = true;
        public const bool SaveDzCont = true;

        public const string FR = "FR";
        public const string FRDesc = "FRDesc";
        public const string FRMonMod = "FRMonMod";
        public const string FRMod = "FRMod";
        public const string FRModA = "FRModA";
        public const string FRSeqMod = "FRSeqMod";
        public const string FRSeqModAset = "FRSeqModAset";
        public const string FRFollowers = "FRFollowers";


        public const string FRInputModSet = "FRInputModSet";
        public const string FRInputMod = "FRInputMod";
        public const string FRInputModAset = "FRInputModAset";
        public const string FRSwitchTim = "FRSwitchTim";
        public const string FieldRecordType = "FieldRecordType";
    }
}
