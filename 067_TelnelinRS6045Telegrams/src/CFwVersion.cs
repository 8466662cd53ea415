using System;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Firmware version as major, minor and build numbers, plus a free-text version string.
  /// </summary>
  public class CFwVersion
  {
    /// <summary>
    /// The version numbers start at zero and the text starts empty, so a version that was never
    /// filled reads "0.0".
    /// </summary>
    public CFwVersion()
    {
      VersionString = string.Empty;
      BuildVersion = 0;
      MinorVersion = 0;
      MajorVersion = 0;
    }
    # region XmlSerialization Members
    // Members of this section are used for serialization.

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Major")]    
    public uint MajorVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Minor")]    
    public uint MinorVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Build")]    
    public uint BuildVersion { get; set; }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("String")]    
    public string VersionString { get; set; }

    /// <summary>
    /// Returns major.minor version string.
    /// </summary>
    [XmlIgnore]
    public string MajorMinorVersion 
    { 
      // Build and VersionString are left out, so Major 2, Minor 15, Build 7 gives "2.15". Each
      // number is written in the current culture.
      get 
      { 
        return 
          MajorVersion.ToString() +
          "." +
          MinorVersion.ToString(); 
      } 
    }
    #endregion
  }
}
