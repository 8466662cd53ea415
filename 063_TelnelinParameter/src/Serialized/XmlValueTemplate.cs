using System.Xml.Serialization;

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// Value Template
    /// </summary>
    public class XmlValueTemplate : XmlIdentity
    {
        /// <summary>
        /// Parameter class of the Value
        /// </summary>
        [XmlAttribute("class")]
        public XmlParameterClassType ClassType;

        /// <summary>
        /// Datatype of the parameter
        /// </summary>
        [XmlAttribute("dataType")]
        public DataType DataType;

        /// <summary>
        /// Whether the value should be read-only
        /// </summary>
        [XmlAttribute("readOnly")]
        public bool ReadOnly;

        /// <summary>
        /// Whether the data value needs to be retrieved from a resource identified from a digest value inside the configuration
		/// instead of a writing a string value directly in the configuration.
        /// </summary>
        [XmlAttribute("useEncValue")]
        public bool UseEncValue;
       
        #region String derived classes data
        /// <summary>
        /// Enumerations for enum types, only enum type accept enumeration types
        /// </summary>
        [XmlArray("Enums")]
        [XmlArrayItem("Enum")]
        public XmlEnum[] Enums;

        /// <summary>
        /// Range for types range
        /// </summary>
        [XmlElement("Range")]
        public XmlRange Range;
        #endregion

        #region Value derived DataClass  data
        /// <summary>
        /// Data for data type
        /// </summary>
        [XmlElement("Data")]
        public XmlData Data;

        /// <summary>
        /// Matrix for matrix
        /// </summary>
        [XmlElement("Matrix")]
        public XmlMatrix Matrix;

        /// <summary>
        /// DateTime information
        /// </summary>
        [XmlElement("DateTime")]
        public XmlDateTime DateTime;
        #endregion
    }

    /// <summary>
    /// One enum entry    
    /// </summary>
    public class XmlEnum : XmlIdentity
    {
        /// <summary>
        /// Display order
        /// </summary>
        [XmlAttribute("displayOrder", DataType = "int")]
        public int DisplayOrder;

        /// <summary>
        /// Whether to translate the value from a resource
        /// </summary>
        [XmlAttribute("translate", DataType = "boolean")]
        public bool Translate;

        /// <summary>
        /// Which instances to display the value on
        /// </summary>
        [XmlAttribute("instancesUsage")]
        public InstanceUsage InstancesUsage;

        /// <summary>
        /// List of distinct instances to display the value on
        /// </summary>
        [XmlAttribute("instances", DataType = "long")]
        public long[] Instances;

        /// <summary>
        /// Value
        /// </summary>
        [XmlText]
        public string Value;
    }

    /// <summary>
    /// Limit for data values.
    /// </summary>
    public class XmlData
    {
        /// <summary>
        /// Maximal size of data in bytes
        /// </summary>
        [XmlAttribute("maxSize", DataType = "long")]
        public long MaxSize;
    }

    /// <summary>
    /// Numeric range. For example, min 0, max 100 and step 10 give the values 0, 10, ..., 100.
    /// </summary>
    public class XmlRange
    {
        /// <summary>
        /// Minimum of range
        /// </summary>
        [XmlAttribute("min", DataType = "double")]
        public double Min;

        /// <summary>
        /// Maximum of range
        /// </summary>
        [XmlAttribute("max", DataType = "double")]
        public double Max;

        /// <summary>
        /// Step within the Range (the distance from one valid range element to the next next-- i.e. range 0-100, step 10 = {0,10,20,30,...,100})
        /// </summary>
        [XmlAttribute("step", DataType = "double")]
        public double Step;

        /// <summary>
        /// Unit to display behind min/max
        /// This value should be looked up in the resource string file
        /// </summary>
        [XmlAttribute("unit", DataType = "string")]
        public string Unit;

        /// <summary>
        /// A key to translate with resource file, that accelerates determine
        /// the most reasonable value
        /// This value should be looked up in the resource string file
        /// </summary>
        [XmlAttribute("accelerator", DataType = "string")]
        public string Accelerator;
    }

    /// <summary>
    /// Matrix size in cells along each axis.
    /// </summary>
    public class XmlMatrix
    {
        /// <summary>
        /// Dimension in X
        /// </summary>
        [XmlAttribute("DimX", DataType = "long")]
        public long DimX;

        /// <summary>
        /// Dimension in Y
        /// </summary>
        [XmlAttribute("DimY", DataType = "long")]
        public long DimY;
    }

    /// <summary>
    /// Date and time data
    /// </summary>
    public class XmlDateTime
    {
    }
}
