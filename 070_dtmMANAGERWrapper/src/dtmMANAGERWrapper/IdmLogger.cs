/*
 * Declares a logging contract for plain messages or messages with a level, an optional category, a
 * source, a code location and details, plus configuration from an XML string.
 */
using System;
using System.Runtime.InteropServices;

namespace dtmMANAGERWrapper
{
    public interface IdmLogger
    {
        /// <summary>
        /// U1 marshals the bool as a single byte, not as the four-byte default.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool LogMessage(String oMessage);
        [return: MarshalAs(UnmanagedType.U1)]
        bool LogMessage(dmLibConst.LogCategory eLogCategory, dmLibConst.LogLevel eLevel, String oSourceId, String oSourceCodeLocation, String oMessage, String oDetails);
        [return: MarshalAs(UnmanagedType.U1)]
        bool LogMessage(dmLibConst.LogLevel eLevel, String oSourceId, String oSourceCodeLocation, String oMessage, String oDetails);
        [return: MarshalAs(UnmanagedType.U1)]
        bool Configure(String oConfigurationXML);
    }
}
