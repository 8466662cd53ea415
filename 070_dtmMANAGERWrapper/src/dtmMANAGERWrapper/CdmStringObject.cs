/*
 * Keeps one string as a persistable object with a dirty flag. ReadFromXML stores the text as given
 * and clears the flag, WriteToXML returns it unchanged, and SetString marks the object dirty only
 * when the value changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace dtmMANAGERWrapper
{
    public class CdmStringObject : IdmPersistence
    {
        private Boolean m_bIsDirty;
        private System.String m_oString;

        public CdmStringObject()
        {
            IsDirty = false;
            m_oString = "";
        }
        
        // IdmPersistence methods
        // Methods

        public virtual Boolean IsDirty
        {
            // U1 marshals the flag as a single byte in both directions.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bIsDirty;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bIsDirty = value;
            }
        }

        public virtual void ReadFromXML(string oXML)
        {
            m_oString = oXML;
            IsDirty = false;
        }

        public virtual string WriteToXML()
        {
            return m_oString;
        }

        // Non-interface methods
        // Methods
        public void SetString(System.String oNewValue)
        {
            // String inequality compares values, so setting "abc" over "abc" leaves IsDirty false.
            // Any different value, including null, replaces the string and sets the flag.
            if (oNewValue != m_oString)
            {
                m_oString = oNewValue;
                IsDirty = true;
            }
        }

        public System.String GetString()
        {
            return m_oString;
        }

                                     }

}
