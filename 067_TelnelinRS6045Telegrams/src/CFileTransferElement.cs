using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Representation of file location and name for file transfer access.
  /// </summary>
  public class CFileTransferElement
  {
    /// <summary>
    /// Specifies where a file to read with a transfer element is located.
    /// </summary>
    public enum eLocation : int
    {
      /// <summary>
      /// For Xml Serialization.
      /// </summary>
      [XmlEnum(Name = "host")]
      locationHost,
      /// <summary>
      /// For Xml Serialization.
      /// </summary>
      [XmlEnum(Name = "guest")]
      locationGuest,
      /// <summary>
      /// For Xml Serialization.
      /// </summary>
      [XmlEnum(Name = "rotor")]
      locationRotor,
      // The locations 102's factory reset deletes from; no source gives their values or wire
      // names: PLACEHOLDER values and names.
      [XmlEnum(Name = "devIntConfig")]
      DevIntConfig = 0xFF00,
      [XmlEnum(Name = "devTraffic")]
      DevTraiffic = 0xFF01
    }

    /// <summary>
    /// These back the serialized properties below; no other member reads or writes them.
    /// </summary>
    private eLocation m_location;
    private string m_fileName;

    #region XmlSerialization Members
    // Members of this section are used for serialization
    // and contain representations of the members above
    // (with proper data types).

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Location")]
    public eLocation Location
    {
      // Becomes "host", "guest" or "rotor" in the XML through the XmlEnum names, not the C# member
      // name.
      get { return m_location; }
      set { m_location = value; }
    }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("Name")]
    public string FileName
    {
      get { return m_fileName; }
      set { m_fileName = value; }
    }
    #endregion
  }
}
