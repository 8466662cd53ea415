using System;
using Telnelin.Common;

using Telnelin.Geometric;
using Telnelin.FieldEditor;

namespace Telnelin.RS6045.FieldEditor
{
    // Enums
    [Flags]
    public enum BeamStates: byte
    {
        /// <summary>
        /// Values combine bitwise. CheckState with a combined value requires every bit to be set.
        /// </summary>
        Referenz        = 0x01, 
        IS_SET          = Referenz,
        UserDefined     = 0x80,
        // Names the callers use for the user-defined point (mark) and the reference-contour flag.
        Point = UserDefined, Event = UserDefined, SwitchOnOff = UserDefined, IsDefiningOutline = UserDefined, LastBeamEndStateChanged = UserDefined,
        Included = UserDefined, Modified = UserDefined, BSTATE_DELETED_WEEK = UserDefined,
        Mcd = Referenz, Active = Referenz, BS_REFERENCE = Referenz, MARKED = UserDefined,
        Marked = UserDefined, isEndPoint = UserDefined, Configured = Referenz, CheckedOK = Referenz,
        // Names 102 (RS6045UI) uses: Checked (a point the user set, which the field pair export writes)
        // as the editor and the importers mark it, System (a point the device set) as Referenz;
        // the mirror/reflector flags and the temporary mark have no value in any source: PLACEHOLDER bits.
        Checked = UserDefined, System = Referenz, MIRRORED = 0x02, REFLECTOR = 0x04, e_BeamTmp = 0x08,
    }

    /// <summary>What the editor shows: the fields, or the proposed fields of a dialog.</summary>
    public enum eDisplayMode { Normal, ProposedFields, NORMAL = Normal, PROPOSED_CUSTOM = ProposedFields }

    public class BeamValue
    {
        public int       Index;       // Index des Strahls
        public ushort    Radius;      // Radiuswert

        public BeamValue() { ; }

    }    // class BeamValue
}    // namespace Telnelin.RS6045.FieldEditor
