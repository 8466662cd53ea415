using System;
using System.Xml.Serialization;

namespace Telnelin.Parameter
{
    /// <summary>
    /// Denotes how a parameter should be handled by the compiler, whether it should be included as a key field or used only for description purposes.
    /// </summary>
    public enum ParameterGenerator
    {
        /// <summary>
        /// Numeric values are explicit, so reordering members leaves stored values unchanged.
        /// </summary>
        Container = 0,
        User = 1
    }
}

namespace Telnelin.Parameter.Serialized
{
    /// <summary>
    /// In theory, it should be possible to export data of various types from the protection explorer
    /// </summary>
    public enum XmlImportType
    {
        /// <summary>
        /// Instances of a single parameter set should be extracted
        /// </summary>
        [XmlEnum("ParameterSet")]
        ParameterSet
    }

    /// <summary>
    /// Which type of parameter is being serialized?
    /// </summary>
    public enum XmlParameterClassType
    {
        /// <summary>
        /// The XML name is what gets written and read, so renaming a member is harmless but
        /// changing a Name breaks existing files.
        /// </summary>
        [XmlEnum (Name = "Range")]
        Range,
        /// <summary>
        /// Serialized as "Enum", not "Enumeration"; readers must expect the short form.
        /// </summary>
        [XmlEnum (Name = "Enum")]
        Enumeration,
        [XmlEnum (Name = "Data")]
        Data,
        [XmlEnum (Name = "Matrix")]
        Matrix,
        [XmlEnum (Name = "DateTime")]
        DateTime,
        // Other names callers use for the same classes; not written to or read from files.
        [XmlIgnore] Enum = Enumeration,
        [XmlIgnore] String = Data,
        [XmlIgnore] RangeParameterClass = Range,
        [XmlIgnore] EnumParameterClass = Enumeration,
        [XmlIgnore] DataParameterClass = Data,
        [XmlIgnore] MatrixParameterClass = Matrix,
        [XmlIgnore] DateTimeParameterClass = DateTime,
        [XmlIgnore] range = Range,
        [XmlIgnore] selection = Enumeration,
        [XmlIgnore] plain = Data,
        [XmlIgnore] matrix = Matrix,
        // Classes no layout declares; no parameter reports them.
        [XmlIgnore] Bool = 100,
        [XmlIgnore] NoClass = 101,
        [XmlIgnore] vector = 102
    }
}
