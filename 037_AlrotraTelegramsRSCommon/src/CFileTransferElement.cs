/*
 * Names a file and where it lives for file-transfer telegrams, serialized through XmlSerializer;
 * request content classes derive from it.
 */
using System.Xml.Serialization;
 
namespace Alrotra.Telegrams.RS.Common
{
    public class CFileTransferElement
    {

        /// <summary>
        /// XmlEnum writes the locations as the text host, guest and rotor rather than the numbers 0
        /// to 2.
        /// </summary>
        public enum eLocation
        {
            [XmlEnum(Name = "host")]
            locationHost = 0,
            
            [XmlEnum(Name = "guest")]
            locationGuest,
            
            [XmlEnum(Name = "rotor")]
            locationRotor,
        }

        private eLocation m_location = eLocation.locationHost;
        private string m_fileName;
        
        #region XML exchange 

        [XmlElement("Location")]
        public eLocation Location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        [XmlElement("Name")]
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }
        #endregion 
    }
}
