/*
 * Persistence contract: a dirty flag marshalled as a one-byte bool in both directions, plus
 * reading state from and writing it to XML strings.
 */
using System;
using System.Runtime.InteropServices;

namespace dtmMANAGERWrapper
{
    /// <summary>
    /// Interface for persistence support
    /// </summary>
    public interface IdmPersistence
    {
        bool IsDirty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        void ReadFromXML(String  oXML);
        String WriteToXML();
    }
}
