/*
 * Presents one decoded state image as a row of the diagnosis event list. The node keeps the state
 * image object given to its constructor and computes every column on demand. Flags become "1" or
 * "0" through BoolToDisplay, while selections and the operation mode go through ToString. The A
 * and B columns read the ProtectionFunctionA and ProtectionFunctionB blocks of the same image, and
 * nothing is cached, so each read reflects the image's current values.
 */
using System;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.Telegrams.Internal;
using Telnelin.RS6045.DeviceIdentityService;
using System.Windows.Forms;
using Telnelin.Common;
using Alrotra.RS.Common;

namespace Telnelin.RS6045UI.Diagnosis
{
    public class StateImageNode : EventListColumns
    {
        /// <summary>
        /// This is the image behind all column getters and is set once in the constructor. A null
        /// image is stored without a check, and then every getter except FieldViolations throws
        /// when read.
        /// </summary>
        private StateImageType1 m_sit;

        /// <summary>
        /// Exposes the per-field violation list only for type 3 images; it is not one of the string
        /// columns declared by the base class.
        /// </summary>
        public StateImageType3.FieldViolation[] FieldViolations
        {
            // The as-cast followed by the type pattern yields null for a null image or for any
            // image that is not a StateImageType3, so callers must handle a null array.
            get { return (m_sit as StateImageType3) is StateImageType3 sit3?sit3.FieldViolations:null;}
            
        }

        /// <summary>
        /// Each of these getters hides the base auto-property of the same name. The computed text
        /// is seen only through a StateImageNode-typed reference, and the inherited setter still
        /// writes the hidden base value.
        /// </summary>
        public String Error
        {
            get { return BoolToDisplay(m_sit.IsError); }
        }

        public String Alarm
        {
            get { return BoolToDisplay(m_sit.IsAlarm); }
        }

        public String Screen
        {
            get { return BoolToDisplay(m_sit.IsScreen); }
        }

        public String Edm
        {
            get { return BoolToDisplay(m_sit.IsEdm); }
        }

        public String FieldPair
        {
            get { return BoolToDisplay(m_sit.IsFieldPairError); }
        }

        public String EStop
        {
            get { return BoolToDisplay(m_sit.IsEStopError); }
        }

        public String AOssd
        {
            get { return BoolToDisplay(m_sit.IsOssdA); }
        }

        public String BOssd
        {
            get { return BoolToDisplay(m_sit.IsOssdB); }
        }

        public String AOssdWf
        {
            get { return BoolToDisplay(m_sit.IsOssdWfA); }
        }

        public String BOssdWf
        {
            get { return BoolToDisplay(m_sit.IsOssdWfB); }
        }

        public String StatusInputSe
        {
            get { return BoolToDisplay(m_sit.IsStatusInputSeOn); }
        }

        public String ModePark
        {
            get { return BoolToDisplay(m_sit.IsModePark); }
        }

        public String RflSeg1
        {
            get { return BoolToDisplay(m_sit.IsRflSeg1); }
        }

        public String RflSeg2
        {
            get { return BoolToDisplay(m_sit.IsRflSeg2); }
        }

        public String RflSeg3
        {
            get { return BoolToDisplay(m_sit.IsRflSeg3); }
        }

        public String RflSeg4
        {
            get { return BoolToDisplay(m_sit.IsRflSeg4); }
        }

        /// <summary>
        /// The A columns read their flags from ProtectionFunctionA, and the B columns below repeat
        /// the same list from ProtectionFunctionB. Adding a column therefore means adding it in
        /// both blocks and in the base class.
        /// </summary>
        public String AActive
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsActive); }
        }

        /// <summary>
        /// Shows the IsWfFree flag exactly as ProtectionFunctionA reports it: 1 when it is true,
        /// with no inversion applied.
        /// </summary>
        public String AWfVio
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsWfFree); }
        }

        public String APfVio
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsPfFree); }
        }

        public String ARes
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsRestartActive); }
        }

        public String AClear
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsFFOutActive); }
        }

        public String AResWf
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsRestartWfActive); }
        }

        public String AClearWf
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsFFOutWfActive); }
        }

        public String AWfIsPf
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsWfConfiguredAsPf); }
        }

        /// <summary>
        /// Bank and field-pair selections are not flags, so they are shown with their ToString text
        /// instead of going through BoolToDisplay.
        /// </summary>
        public String ABankSel
        {
            get { return m_sit.ProtectionFunctionA.SelectedBank.ToString(); }
        }

        public String APairSel1
        {
            get { return m_sit.ProtectionFunctionA.SelectedFieldPair1.ToString(); }
        }

        public String APairSel2
        {
            get { return m_sit.ProtectionFunctionA.SelectedFieldPair2.ToString(); }
        }

        public String APairSel3
        {
            get { return m_sit.ProtectionFunctionA.SelectedFieldPair3.ToString(); }
        }

        public String AWfVioSeg1
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsWfSeg1Free); }
        }

        public String AWfVioSeg2
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsWfSeg2Free); }
        }

        public String APfVioSeg1
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsPfSeg1Free); }
        }

        public String APfVioSeg2
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsPfSeg2Free); }
        }

        public String AFpSel1
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsFpSel1); }
        }

        public String AFpSel2
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionA.IsFpSel2); }
        }

        public String BActive
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsActive); }
        }

        public String BWfVio
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsWfFree); }
        }

        public String BPfVio
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsPfFree); }
        }

        public String BRes
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsRestartActive); }
        }

        public String BClear
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsFFOutActive); }
        }

        public String BResWf
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsRestartWfActive); }
        }

        public String BClearWf
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsFFOutWfActive); }
        }

        public String BWfIsPf
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsWfConfiguredAsPf); }
        }

        public String BBankSel
        {
            get { return m_sit.ProtectionFunctionB.SelectedBank.ToString(); }
        }

        public String BPairSel1
        {
            get { return m_sit.ProtectionFunctionB.SelectedFieldPair1.ToString(); }
        }

        public String BPairSel2
        {
            get { return m_sit.ProtectionFunctionB.SelectedFieldPair2.ToString(); }
        }

        public String BPairSel3
        {
            get { return m_sit.ProtectionFunctionB.SelectedFieldPair3.ToString(); }
        }

        public String BWfVioSeg1
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsWfSeg1Free); }
        }

        public String BWfVioSeg2
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsWfSeg2Free); }
        }

        public String BPfVioSeg1
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsPfSeg1Free); }
        }

        public String BPfVioSeg2
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsPfSeg2Free); }
        }

        public String BFpSel1
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsFpSel1); }
        }

        public String BFpSel2
        {
            get { return BoolToDisplay(m_sit.ProtectionFunctionB.IsFpSel2); }
        }

        /// <summary>
        /// Shown as the ToString text of the image's operation mode, in the same way as the bank
        /// and pair selections.
        /// </summary>
        public String OpMode
        {
            get { return m_sit.OperationMode.ToString(); }
        }

        /// <summary>
        /// The name goes to the base constructor, which also puts it in Main. The image is a
        /// reference type, so it is kept by reference and later changes to it show in the columns.
        /// </summary>
        public StateImageNode(String name, StateImageType1 sit)
            : base(name)
        {
            m_sit = sit;
        }

        /// <summary>
        /// Maps a flag to the single-character text used in every boolean column: true gives "1"
        /// and false gives "0". For example, an image with IsAlarm true shows 1 in the Alarm
        /// column.
        /// </summary>
        String BoolToDisplay(bool b)
        {
            if (b)
                return "1";

            return "0";
        }
    }
}
