/*
 * Defines the row objects of an event-recording tree, built on the Aga.Controls.Tree Node class,
 * with one string property per displayed column. EventListColumns stores each column as a settable
 * string and copies the node name into Main. TriggerBlockNode adds nothing, so only Main is filled
 * and every other column stays null unless set. StateImageNode keeps a StateImageType23 and
 * computes its columns on each read from the embedded StateImageType21 flags, showing flags as "1"
 * or "0" and the field triple and operation mode as ToString text.
 */
using Aga.Controls.Tree;

namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Base row type: the name goes both to the underlying Node and to the Main column, and the
    /// remaining columns start as null.
    /// </summary>
    public abstract class EventListColumns : Aga.Controls.Tree.Node
    {
        public string Main { get; set; }
        public string Park { get; set; }
        public string WfVio1 { get; set; }
        public string WfVio2 { get; set; }
        public string PfVio { get; set; }
        public string Ossd { get; set; }
        public string Res { get; set; }
        public string Clear { get; set; }
        public string Error { get; set; }
        public string Warning { get; set; }
        public string ScreenErrWarn { get; set; }
        public string EdmError { get; set; }
        public string FieldSelError { get; set; }
        public string ScreenError { get; set; }
        public string ScreenWarn { get; set; }
        public string In1 { get; set; }
        public string In2 { get; set; }
        public string In3 { get; set; }
        public string In4 { get; set; }
        public string In5 { get; set; }
        public string In6 { get; set; }
        public string In7 { get; set; }
        public string In8 { get; set; }
        public string SelFieldRecord { get; set; }
        public string OpMode { get; set; }


        public EventListColumns(string name)
            : base(name)
        {
            Main = name;
        }
    }

    /// <summary>
    /// Row with only its Main column set from the name, leaving all other columns null.
    /// </summary>
    public class TriggerBlockNode : EventListColumns
    {
        public TriggerBlockNode(string name)
            : base(name)
        {        
        }
    }

    public class StateImageNode : EventListColumns
    {
        /// <summary>
        /// Backing state image that every computed column and FieldViolations reads, so the columns
        /// always reflect its current contents.
        /// </summary>
        Alrotra.Pluto.UDP.StateImageType23 m_sit;
        public Alrotra.Pluto.UDP.StateImageType23.FieldViolation[] FieldViolations
        {
            get { return m_sit.FieldViolations; }
        }

        /// <summary>
        /// The column properties below are read-only and hide the settable base properties of the
        /// same names without overriding them, so a reference typed as StateImageNode returns these
        /// computed values while one typed as EventListColumns reads the base storage.
        /// </summary>
        public string Park
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsPark); }
        }

        public string WfVio1
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsWfVio1); }
        }

        public string WfVio2
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsWfVio2); }
        }

        public string PfVio
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsPfVio); }
        }
        
        public string Ossd
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsOSSD); }
        }

        public string Res
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsRes); }
        }

        public string Clear
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsClear); }
        }

        public string Error
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsError); }
        }

        public string Warning
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsWarning); }
        }

        public string ScreenErrWarn
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsScreenErrWarn); }
        }

        public string EdmError
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsEdmError); }
        }

        public string FieldSelError
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsFieldSelError); }
        }

        public string ScreenError
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsScreenError); }
        }

        public string ScreenWarn
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IsScreenWarn); }
        }

        public string In1
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN1); }
        }

        public string In2
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN2); }
        }

        public string In3
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN3); }
        }

        public string In4
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN4); }
        }

        public string In5
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN5); }
        }

        public string In6
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN6); }
        }

        public string In7
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN7); }
        }

        public string In8
        {
            get { return BoolToDisplay(m_sit.StateImageType21.IN8); }
        }

        /// <summary>
        /// Text comes from the ToString of SelectedFieldTriple rather than from BoolToDisplay.
        /// </summary>
        public string SelFieldRecord 
        {
            get { return m_sit.StateImageType21.SelectedFieldTriple.ToString(); }
        }

        public string OpMode
        {
            get { return m_sit.StateImageType21.OperationMode.ToString(); }
        }

        /// <summary>
        /// Wraps a bare StateImageType21 by assigning it into the StateImageType21 part of m_sit;
        /// FieldViolations then returns whatever that part of m_sit holds, since nothing here sets
        /// it.
        /// </summary>
        public StateImageNode(string name, Alrotra.Pluto.UDP.StateImageType21 sit)
            : base(name)
        {
            m_sit.StateImageType21 = sit;
        }

        /// <summary>
        /// Keeps the whole StateImageType23, so both the flag columns and FieldViolations come from
        /// the given image.
        /// </summary>
        public StateImageNode(string name, Alrotra.Pluto.UDP.StateImageType23 sit)
            : base(name)
        {
            m_sit = sit;
        }

        /// <summary>
        /// Turns a flag into a single digit for its column, so IsPark true gives "1" and false
        /// gives "0".
        /// </summary>
        private string BoolToDisplay(bool b)
        {
            if (b)
                return "1";
            else
                return "0";
        }
    }
}
