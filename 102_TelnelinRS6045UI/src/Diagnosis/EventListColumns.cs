/*
 * Defines the column set of a diagnosis event list as a tree node. Each public string property
 * holds the text of one column. The constructor hands the name to the Aga tree Node base and also
 * copies it into Main, so the first column shows it. Derived nodes either leave these
 * auto-properties to be set from outside or declare same-named getters of their own.
 */
using System;
using Aga.Controls.Tree;

namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// Same-named properties in derived classes hide these rather than override them, since none is
    /// virtual. A column read through an EventListColumns reference therefore gets the
    /// auto-property declared here, not the derived getter.
    /// </summary>
    public abstract class EventListColumns: Node
    {
        public String Main { get; set; }
        public String Error { get; set; }
        public String Alarm { get; set; }
        public String Screen { get; set; }
        public String Edm { get; set; }
        public String FieldPair { get; set; }
        public String EStop { get; set; }
        public String AOssd { get; set; }
        public String BOssd { get; set; }
        public String AOssdWf { get; set; }
        public String BOssdWf { get; set; }
        public String StatusInputSe { get; set; }
        public String ModePark { get; set; }
        public String RflSeg1 { get; set; }
        public String RflSeg2 { get; set; }
        public String RflSeg3 { get; set; }
        public String RflSeg4 { get; set; }
        public String AActive { get; set; }
        public String AWfVio { get; set; }
        public String APfVio { get; set; }
        public String ARes { get; set; }
        public String AClear { get; set; }
        public String AResWf { get; set; }
        public String AClearWf { get; set; }
        public String AWfIsPf { get; set; }
        public String ABankSel { get; set; }
        public String APairSel1 { get; set; }
        public String APairSel2 { get; set; }
        public String APairSel3 { get; set; }
        public String AWfVioSeg1 { get; set; }
        public String AWfVioSeg2 { get; set; }
        public String APfVioSeg1 { get; set; }
        public String APfVioSeg2 { get; set; }
        public String AFpSel1 { get; set; }
        public String AFpSel2 { get; set; }
        public String BActive { get; set; }
        public String BWfVio { get; set; }
        public String BPfVio { get; set; }
        public String BRes { get; set; }
        public String BClear { get; set; }
        public String BResWf { get; set; }
        public String BClearWf { get; set; }
        public String BWfIsPf { get; set; }
        public String BBankSel { get; set; }
        public String BPairSel1 { get; set; }
        public String BPairSel2 { get; set; }
        public String BPairSel3 { get; set; }
        public String BWfVioSeg1 { get; set; }
        public String BWfVioSeg2 { get; set; }
        public String BPfVioSeg1 { get; set; }
        public String BPfVioSeg2 { get; set; }
        public String BFpSel1 { get; set; }
        public String BFpSel2 { get; set; }
        public String OpMode { get; set; }

        /// <summary>
        /// Main is set to the same name given to the Node base, so a new node shows its name in the
        /// Main column. Main is an ordinary auto-property and can be reassigned later.
        /// </summary>
        public EventListColumns(String name):base(name)
        {
            Main = name;
        }
    }
}
