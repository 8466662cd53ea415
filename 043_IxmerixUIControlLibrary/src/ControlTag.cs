using System;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Extended Tag
    /// </summary>
    public class ControlTag
    {
        private object[] m_parameter = null;    // any number of parameter for the class constructor
        private Control m_control = null;       // the control instance, alternativly it will be created on first access
        private string m_assemblyName = null;   // ASSEMBLY of this userControl
        private string m_className = null;      // CLASS type of the controll
        private Type m_type = null;             // type of the controll

        /// <summary>
        /// PARAMETERS for the constructor of the controls class
        /// (Will only be used by automatic instantiation)
        /// </summary>
        public object[] Parameter
        {
            get { return m_parameter; }
            set { m_parameter = value; }
        }

        /// <summary>
        /// The control itself
        /// (Will be instantiated on demand)
        /// </summary>
        public Control Control
        {
            get
            {
                // Lazy creation: the first read builds the control from Type or ClassName; if
                // creation fails, every later read retries and may return null.
                if (m_control == null)
                    CreateInstance();
                return m_control;
            }
            set { m_control = value; }
        }

        /// <summary>
        /// The assembly name
        /// (Can be needed for creating instances)
        /// </summary>
        public string AssemblyName
        {
            get { return m_assemblyName; }
            set { m_assemblyName = value; }
        }

        /// <summary>
        /// The namespace of the controls class
        /// (Can be needed for creating instances)
        /// </summary>
        public string ClassName
        {
            get { return m_className; }
            set { m_className = value; }
        }

        /// <summary>
        /// The type of the control
        /// (Can be needed for creating instances)
        /// </summary>
        public Type Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ControlTag(Control control)
        {
            m_control = control;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">the type of the control</param>
        /// <param name="parameter">the parameters for the constructor of the controls class (Only needed for automatic instantiation)</param>
        public ControlTag(Type type, params object[] parameter)
            : this(parameter)
        {
            m_type = type;
        }
        internal ControlTag(string assemblyName, string className, params object[] parameter)
            : this(className, parameter)
        {
            m_assemblyName = assemblyName;
        }
        internal ControlTag(string className, params object[] parameter)
            : this(parameter)
        {
            m_className = className;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parameter">the parameters for the constructor of the controls class (Only needed for automatic instantiation)</param>
        private ControlTag(params object[] parameter)
        {
            // Parameter is passed to Activator.CreateInstance as is, so its count and types must
            // match a public constructor of the control class.
            m_parameter = parameter;
        }

        /// <summary>
        /// creates the instance according to the assembly name and the class name and the parameters
        /// </summary>
        protected void CreateInstance()
        {
            // returns the instance from cache
            if (m_control != null) return;

            // Type resolution order: an explicit Type wins, then assembly plus class name, then a
            // plain class name; with none of them set, Control stays null.
            try
            {
                if (m_type == null)
                {
                    // Without a class name there is nothing to resolve, so Control returns null
                    // rather than throwing.
                    if (m_className == null || m_className.Length <= 0)
                        return;

                    // fetch the TYPE according to the assembly name and the class name
                    if (m_assemblyName != null && m_assemblyName.Length > 0)
                    {
                        // check if the ASSEMBLY was already loaded and is added in the current domain
                        Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                        Assembly assemblyObject = null;

                        foreach (Assembly a in assemblies)
                        {
                            var n = new AssemblyName(a.FullName);
                            // Matches either the short assembly name or the full display name, so
                            // both spellings in AssemblyName find an already loaded assembly.
                            if (n.Name.Equals(m_assemblyName) || a.FullName.Equals(m_assemblyName))
                            {
                                assemblyObject = a;
                                break;
                            }
                        }
                        // the ASSEMBLY is not in the cache, maybe it was not loaded yet. So LOAD it now
                        if (assemblyObject == null)
                            assemblyObject = AppDomain.CurrentDomain.Load(m_assemblyName);

                        // get the TYPE from the ASSEMBLY instance
                        if (assemblyObject != null)
                            m_type = assemblyObject.GetType(m_className, true, true);
                    }
                    else
                    {
                        // Without an assembly name, Type.GetType only looks in the calling
                        // assembly and mscorlib unless the class name is assembly-qualified; the
                        // flags throw on a miss and ignore case.
                        m_type = Type.GetType(m_className, true, true);
                    }
                }
                // create the CONTROL according to the classes TYPE and constructor parameter
                if (m_type != null)
                    m_control = Activator.CreateInstance(m_type, m_parameter) as Control;
            }
            catch (Exception err)
            {
                // Any load, lookup or constructor failure is only written to debug output; Control
                // then stays null and the next access tries again.
                Debug.WriteLine(m_type);
                Debug.Print((err.InnerException ?? err).Message);
            }
        }
    }
}
