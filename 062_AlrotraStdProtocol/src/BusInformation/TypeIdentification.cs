/*
 * Identifies a device type by family, type, OEM id, device version and configuration version.
 * LoadVersion prefers the configuration version over the device version, and IsDefined and
 * ToString build on it. Equality and hashing use family, type, configuration version and OEM id
 * only, so two objects that differ only in DevVersion compare equal and hash alike. CopyTo moves
 * all five values into another instance.
 */
using System;
using System.Xml.Serialization;
using Alrotra.StdProtocol.Properties;
using System.Globalization;

namespace Alrotra.StdProtocol.BusInformation
{
    /// <summary>
    /// Object which contains the type identification of a device.
    /// </summary>
    public class TypeIdentification
    {
        /// <summary>
        /// Fields start as empty strings, so a default instance returns "" rather than null;
        /// constructors and setters may still store null.
        /// </summary>
        private string m_devFamiliy = "";
        private string m_devType = "";
        private string m_oemId = "";
        private string m_devVersion = "";
        private string m_confVersion = "";

        /// <summary>
        /// Initializes a new instance of the TypeIdentificaiton class.
        /// </summary>
        public TypeIdentification()
        { }

        /// <summary>
        /// Initializes a new instance of the TypeIdentification class.
        /// </summary>
        /// <param name="devFamily">Device family of the default section.</param>
        /// <param name="oemId">OemId of the default section.</param>
        /// <param name="devType">Device type of the default section.</param>
        /// <param name="devVersion">Device version of the default section.</param>
        public TypeIdentification(string devFamily, string oemId, string devType, string devVersion)
            : this(devFamily, oemId, devType)
        {
            // The three-argument constructor runs first, and the device version is set after it;
            // ConfVersion stays empty.
            m_devVersion = devVersion;
        }

        /// <summary>
        /// Initializes a new instance of the TypeIdentification class.
        /// </summary>
        /// <param name="devFamily">Device family of the default section.</param>
        /// <param name="oemId">OemId of the default section.</param>
        /// <param name="devType">Device type of the default section.</param>
        public TypeIdentification(string devFamily, string oemId, string devType)
        {
            // Values are stored as given, null included.
            m_devFamiliy = devFamily;
            m_oemId = oemId;
            m_devType = devType;
        }

        /// <summary>
        /// Gets / Sets the device family of the type identification.
        /// </summary>
        [XmlElement("DevFamily")]
        public string DevFamily
        {
            get { return m_devFamiliy; }
            set { m_devFamiliy = value; }
        }

        /// <summary>
        /// Gets / Sets the device type of the type identification.
        /// </summary>
        [XmlElement("DevType")]
        public string DevType
        {
            get { return m_devType; }
            set { m_devType = value; }
        }

        /// <summary>
        /// Gets / Sets the device version of the type identification.
        /// </summary>
        [XmlElement("DevVersion")]
        public string DevVersion
        {
            get { return m_devVersion;}
            set { m_devVersion = value; }
        }

        /// <summary>
        /// Gets / Sets the configuration version of the type identification.
        /// </summary>
        [XmlElement("ConfVersion")]
        public string ConfVersion
        {
            get { return m_confVersion; }
            set { m_confVersion = value; }
        }

        /// <summary>
        /// Gets the load version depending on device version and configuration version
        /// </summary>
        /// <remarks>Checks this sequence: ConfVersion, DevVersion</remarks>
        [XmlIgnore]
        public string LoadVersion 
        {
            get 
            { 
                // A configuration version, when set, takes precedence: ConfVersion "" with
                // DevVersion "2.1" yields "2.1", while ConfVersion "3" yields "3" whatever
                // DevVersion holds.
                if(!string.IsNullOrEmpty(m_confVersion)) 
                    return m_confVersion;
                else
                    return m_devVersion;
            }
        }

        /// <summary>
        /// Gets / Sets the OemId of the type identification.
        /// </summary>
        [XmlElement("OemId")]
        public string OemId
        {
            get { return m_oemId; }
            set { m_oemId = value; }
        }

        /// <summary>
        /// Checks if type identification is defined.
        /// </summary>
        /// <returns>true if family, type, OemId and load version are set, otherwise false.</returns>
        public bool IsDefined()
        {
            // Null and empty count alike. Because LoadVersion falls back, either version is
            // enough: family, type and OEM id set with only DevVersion "1" returns true.
            if (String.IsNullOrEmpty(this.DevFamily) || String.IsNullOrEmpty(this.DevType) || String.IsNullOrEmpty(this.OemId) || String.IsNullOrEmpty(this.LoadVersion))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tells wheter the object ist not defined at all.
        /// </summary>
        /// <returns>true if the object has no value, otherwise false.</returns>
        public bool IsEmpty()
        {
            // DevVersion is not checked here, so an object holding only a DevVersion counts as
            // empty and, lacking family, type and OEM id, is also not defined.
            if(String.IsNullOrEmpty(this.DevFamily) && String.IsNullOrEmpty(this.DevType) && String.IsNullOrEmpty(this.ConfVersion) && String.IsNullOrEmpty(this.OemId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies all internal values into a target object.
        /// </summary>
        /// <param name="target">Target object to copy all internal values into.</param>
        public void CopyTo(TypeIdentification target)
        {
            // A null target is ignored without error.
            if (target == null)
                return;

            // String.Copy makes separate string instances and throws ArgumentNullException when a
            // source value is null, so all five values must be non-null.
            target.DevFamily = String.Copy(this.DevFamily);
            target.DevType = String.Copy(this.DevType);
            target.ConfVersion = String.Copy(this.ConfVersion);
            target.DevVersion = String.Copy(this.DevVersion);
            target.OemId = String.Copy(this.OemId);
        }

        /// <summary>
        /// Determines whether the the specified object has the same property values as this object.
        /// </summary>
        /// <param name="obj">The object to compare</param>
        /// <returns>true if the specified object has the same property values as this object; otherwise false</returns>
        public override bool Equals(object obj)
        {
            // Null or any other type is unequal; otherwise the typed overload below decides.
            var identification = obj as TypeIdentification;
            if (identification == null)
                return false;

            return this.Equals(identification);
        }

        /// <summary>
        /// Determines whether the the specified object has the same property values as this object.
        /// </summary>
        /// <param name="ident">The TypeIdentification object to compare</param>
        /// <returns>true if the specified object has the same property values as this object; otherwise false</returns>
        public bool Equals(TypeIdentification ident)
        {
            // Ordinal comparison of four values, DevVersion excluded; ident and this object's four
            // values must be non-null, or a NullReferenceException follows.
            if (DevFamily.Equals(ident.DevFamily) && DevType.Equals(ident.DevType) && ConfVersion.Equals(ident.ConfVersion) && OemId.Equals(ident.OemId))
                return true;
            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.</returns>
        public override int GetHashCode()
        {
            // Hashes the same four values as Equals, treating null as "", so equal objects hash
            // alike. Each step multiplies by 31, adds the next hash and wraps on overflow: hashes
            // 1, 2, 3 and 4 give ((1*31+2)*31+3)*31+4 = 31810.
            return unchecked(((((DevFamily ?? "").GetHashCode() * 31) + (DevType ?? "").GetHashCode()) * 31 + (ConfVersion ?? "").GetHashCode()) * 31 + (OemId ?? "").GetHashCode());
        }

        /// <summary>
        /// Returns the all properties of the an actual instance of the type defintion as a string
        /// </summary>
        /// <returns>The device version, configuration version, OemId, device type of the class</returns>
        public override string ToString()
        {
            // Uses the invariant culture, so the output does not follow the thread's culture.
            return this.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the all properties of the an actual instance of the type defintion as a string
        /// </summary>
        /// <param name="cultureInfo">Culture information which shall be used for the string format.</param>
        /// <returns>The device version, configuration version, OemId, device type of the class</returns>
        public string ToString(CultureInfo cultureInfo)
        {
			const string strTypeIdentString = "TypeIdentString";
			// The resource format string receives OemId as {0}, DevFamily as {1}, DevType as {2}
			// and LoadVersion as {3}; if the lookup finds no string for the culture, string.Format
			// gets null and throws ArgumentNullException.
			return string.Format(Resources.ResourceManager.GetString(strTypeIdentString,cultureInfo),
                        OemId,
                        DevFamily,
                        DevType,
                        this.LoadVersion);
        }
    }
}
