/*
 * Abstract base for factories that return a ParameterType for a type name; it also carries a
 * settable Lookup, which is null until assigned.
 */
using Telnelin.Services;


namespace Alrotra.CR50.Parameter
{
    public abstract class TypeFactory
    {
        public abstract ParameterType GetParameterType(string typeName);

        private Lookup m_lookup;
        
        /// <summary>
        /// The Lookup
        /// </summary>
        public Lookup Lookup
        {
            get { return m_lookup; }
            set { m_lookup = value; }
        }
    }
}
