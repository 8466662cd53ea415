/*
 * Holds the SimMod feature flag for XML serialization; the constructor sets it false until
 * deserialization fills it.
 */
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  public class CFeatures
  {
    public CFeatures()
    {
      SimMod = false;
    }

    /// <summary>
    /// For XML Serialization.
    /// </summary>
    [XmlElement("SimMod")]
    public bool SimMod { get; set; }    
  }
}
