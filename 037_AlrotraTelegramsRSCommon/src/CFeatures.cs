/*
 * Holds one XML-serializable feature flag, SimMod, which stays false until set.
 */
using System.Xml.Serialization;

namespace Alrotra.Telegrams.RS.Common
{
    public class CFeatures
    {
        public CFeatures()
        {
            SimMod = false;
        }

        [XmlElement("SimMod")]
        public bool SimMod { get; set; }
    }
}
