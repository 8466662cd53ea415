/*
 * Bundles three flags and thirteen parameter strings, all set by the constructor, with a public
 * string-to-string dictionary that starts empty and is filled later. The constructor copies every
 * argument exactly as given, so a null string stays null and no value is checked.
 */
using System.Collections.Generic;

namespace Telnelin.FieldEditor
{
    public class ParameterAccessProfile
    {
        /// <summary>
        /// This is a public field rather than a property, so callers can add entries and can also
        /// replace the dictionary or set it to null.
        /// </summary>
        public Dictionary<string, string> AdditionalParameterDictionary;

        /// <summary>
        /// Private setters fix these values once the constructor has run.
        /// </summary>
        public bool BankUsage { get; private set; }
        public bool IsFieldSet { get; private set; }
        public bool SaveDzCont { get; private set; }
        public string ParameterFR { get; private set; }
        public string ParameterFRDesc { get; private set; }
        public string ParameterFRMonMod { get; private set; }
        public string ParameterFRMod { get; private set; }
        public string ParameterFRModA { get; private set; }
        public string ParameterFRSeqMod { get; private set; }
        public string ParameterFRSeqModAset { get; private set; }
        public string ParameterFRFollowers { get; private set; }
        public string ParameterFRInputModSet { get; private set; }
        public string ParameterFRInputMod { get; private set; }
        public string ParameterFRInputModAset { get; private set; }
        public string ParameterFRSwitchTim { get; private set; }
        public string ParameterFieldRecordType { get; private set; }

        /// <summary>
        /// Arguments map one to one, in order, onto the properties. Many of them are strings, so
        /// swapping two still compiles; keep the order in step when adding a parameter.
        /// </summary>
        public ParameterAccessProfile(
            bool bankUsage,
            bool isFieldSet,
            bool saveDzCont,
            string parameterFR,
            string parameterFRDesc,
            string parameterFRMonMod,
            string parameterFRMod,
            string parameterFRModA,
            string parameterFRSeqMod,
            string parameterFRSeqModAset,
            string parameterFRFollowers,
            string parameterFRInputModSet,
            string parameterFRInputMod,
            string parameterFRInputModAset,
            string parameterFRSwitchTim,
            string parameterFieldRecordType)
        {
            AdditionalParameterDictionary = new Dictionary<string, string>();

            this.BankUsage = bankUsage;
            this.IsFieldSet = isFieldSet;
            this.SaveDzCont = saveDzCont;
            this.ParameterFR = parameterFR;
            this.ParameterFRDesc = parameterFRDesc;
            this.ParameterFRMonMod = parameterFRMonMod;
            this.ParameterFRMod = parameterFRMod;
            this.ParameterFRModA = parameterFRModA;
            this.ParameterFRSeqMod = parameterFRSeqMod;
            this.ParameterFRSeqModAset = parameterFRSeqModAset;
            this.ParameterFRFollowers = parameterFRFollowers;
            this.ParameterFRInputModSet = parameterFRInputModSet;
            this.ParameterFRInputMod = parameterFRInputMod;
            this.ParameterFRInputModAset = parameterFRInputModAset;
            this.ParameterFRSwitchTim = parameterFRSwitchTim;
            this.ParameterFieldRecordType = parameterFieldRecordType;
            
        }
    }
}
