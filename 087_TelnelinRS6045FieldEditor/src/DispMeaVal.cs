/*
 * Carries one round of measurement values as a mutable value struct: an index, a distance, six
 * violation flags (Pf, Wf and Wf2, each plain and RefCon) and a reflector mark.
 */
namespace Telnelin.RS6045.FieldEditor
{
    /// <summary>
    /// Structure represents one round of Measurement values
    /// </summary>
    public struct DispMeaVal
    {

        public ushort Index { get; set; }

        public ushort Distance { get; set; }

        public bool PfViolated { get; set; }

        public bool WfViolated { get; set; }

        public bool Wf2Violated { get; set; }

        public bool PfRefConViolated { get; set; }

        public bool WfRefConViolated { get; set; }

        public bool Wf2RefConViolated { get; set; }

        public bool ReflectorMark { get; set; }
    }
}
