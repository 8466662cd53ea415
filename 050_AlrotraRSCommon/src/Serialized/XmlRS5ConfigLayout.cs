using System;
using System.Xml.Serialization;

namespace Alrotra.RS.Common.Serialized
{

    /// <summary>
    /// Container des base Configuration for LMS10x 
    /// </summary>
    public abstract class XmlRS5BaseConfigLayout
    {
        /// <summary>
        /// Version of configuration file format
        /// </summary>
        [XmlAttribute( "version", DataType = "string" )]
        public string Version;

        /// <summary>
        /// Date and time of the configuration readout
        /// </summary>
        [XmlElement( "ConfigTimeDisplay", DataType = "string" )]
        public string ConfigTimeDisplay;

        /// <summary>
        /// Date and time of the configuration readout
        /// </summary>
        [XmlIgnore]
        public DateTime ConfigTime
        {
            // Stored as ticks, so a value of 0 reads back as DateTime.MinValue; Kind is not kept.
            get { return new DateTime( RawConfigTime ); }
            // Only the ticks are serialized (ConfigTime element); the readable ConfigTimeDisplay
            // is set separately and is not derived from this.
            set { RawConfigTime = value.Ticks; }
        }

        /// <summary>
        /// Date and time of the configuration readout
        /// </summary>
        [XmlElement( "ConfigTime", DataType = "long" )]
        public Int64 RawConfigTime;

        /// <summary>
        /// Parameter Checksum
        /// </summary>
        [XmlElement( "Crc", DataType = "string" )]
        public string Crc = String.Empty;

        /// <summary>
        /// Returns if sign-and-point-encoding will be used.
        /// </summary>
        /// <returns>True if the encoding is active</returns>
        public abstract bool IsSignatureUsed();
    }

    /// <summary>
    /// Container des LMS1xx Configuration
    /// </summary>
    [XmlRoot( "Configuration" )]
    public class XmlRS5ConfigLayout : XmlRS5BaseConfigLayout
    {
        /// <summary>
        /// Returns always false
        /// </summary>
        /// <returns>Always false</returns>
        public override bool IsSignatureUsed()
        {
            // Plain layout: parameters are stored as clear name/value pairs with no per-parameter
            // checksums.
            return false;
        }

        /// <summary>
        /// Configuration parameters
        /// </summary>
        [XmlElement( "Parameter" )]
        public XmlRS5Parameter[] Parameter;
    }

    /// <summary>
    /// Container for parameter
    /// </summary>
    public class XmlRS5Parameter
    {
        /// <summary>
        /// Parameter name
        /// </summary>
        [XmlAttribute( "name", DataType = "string" )]
        public string Name;

        /// <summary>
        /// Value
        /// </summary>
        [XmlElement( "Value", DataType = "string" )]
        public string Value;


        /// <summary>
        /// Custom sorter
        /// </summary>
        /// <param name="p1">First parameter</param>
        /// <param name="p2">Second parameter</param>
        public static int CompareTo( XmlRS5Parameter p1, XmlRS5Parameter p2 )
        {
            // Ordinal-by-culture string compare; a null Name throws, so every parameter must have
            // a name before sorting.
            return p1.Name.CompareTo( p2.Name );
        }
    }

    
    /// <summary>
    /// Container des LMS1xx Configuration
    /// </summary>
    [XmlRoot( "Configuration" )]
    public class XmlRS5SecuredConfigLayout : XmlRS5BaseConfigLayout
    {
        /// <summary>
        /// Returns always true
        /// </summary>
        /// <returns>Always true</returns>
        public override bool IsSignatureUsed()
        {
            // Secured layout: each parameter also carries encoded name and value plus CRCs.
            return true;
        }

        /// <summary>
        /// Configuration signature
        /// </summary>
        [XmlElement( "Signature", DataType = "string" )]
        public string Signature = String.Empty;

        /// <summary>
        /// Configuration parameters
        /// </summary>
        [XmlElement( "Parameter" )]
        public XmlRS5SecuredParameter[] Parameter;
    }

    /// <summary>
    /// Container for parameter
    /// </summary>
    public class XmlRS5SecuredParameter
    {
        /// <summary>
        /// Parameter name
        /// </summary>
        [XmlAttribute( "name", DataType = "string" )]
        public string Name;

        /// <summary>
        /// Name encrypted 
        /// </summary>
        [XmlElement( "EncName", DataType = "base64Binary" )]
        public byte[] EncName;

        /// <summary>
        /// Value
        /// </summary>
        [XmlElement( "Value", DataType = "string" )]
        public string Value;

        /// <summary>
        /// Value encrypted
        /// </summary>
        [XmlElement( "EncValue", DataType = "base64Binary" )]
        public byte[] EncValue;

        /// <summary>
        /// Parameter checksum
        /// </summary>
        [XmlElement( "CrcParam", DataType = "unsignedInt" )]
        public UInt32 CrcParam;

        /// <summary>
        /// Value checksum
        /// </summary>
        [XmlElement( "CrcValue", DataType = "unsignedInt" )]
        public UInt32 CrcValue;

        /// <summary>
        /// Name checksum
        /// </summary>
        [XmlElement( "CrcName", DataType = "unsignedInt" )]
        public UInt32 CrcName;


        /// <summary>
        /// Custom sorter
        /// </summary>
        /// <param name="p1">First parameter</param>
        /// <param name="p2">Second parameter</param>
        public static int CompareTo(XmlRS5SecuredParameter p1, XmlRS5SecuredParameter p2)
        {
            // Same ordering rule as the plain parameter; a null Name throws.
            return p1.Name.CompareTo(p2.Name);
        }
    }
}
