/*
 * Ties one named node of the parameter tree to a ParameterType that holds its values. A shared
 * factory creates that type from a type name, either in the full constructor or when XML
 * deserialization sets TypeName on an instance built by the default constructor. The string
 * properties translate between text and the type: string and code-id types pass their own strings
 * through, and every other type goes through long values. With no type, reads return "0" and
 * writes are ignored. Besides the base attributes, only TypeName, MinVersion, MaxVersion and
 * CurrentValue are XML attributes; the remaining values live in the type.
 */
using System;

namespace Alrotra.CR50.Parameter 
{
    public class Parameter : ParameterComponent
    {
        /// <summary>
        /// Created on first access and then shared by every Parameter; it is always a
        /// ParameterTypeFactory.
        /// </summary>
        private static TypeFactory factory;
        [System.Xml.Serialization.XmlIgnore]
        public static TypeFactory Factroy 
        {
            get 
            {
                if (factory == null)
                {
                    factory = new ParameterTypeFactory();
                }
                return factory;
            }
        }

        private ParameterType dataItem;
        [System.Xml.Serialization.XmlIgnore]
        public ParameterType DataItem
        {
            get
            {
                return dataItem;
            }
            set
            {
                dataItem = value;
            }
        }

        //Type of parameter
        string typeName;
        [System.Xml.Serialization.XmlAttribute("TypeName")]
        public string TypeName
        {
            get
            {
                return typeName;
            }
            set
            {
                // Only the first assignment takes effect. Once a type exists, whether from the
                // constructor or an earlier set, later names are ignored and TypeName keeps its
                // old value.
                if (dataItem == null)
                {
                    //initially set by constructor
                    typeName = value;
                    //creat data Item;
                    dataItem = Factroy.GetParameterType(typeName);
                }
            }
        }

        double minVersion;
        [System.Xml.Serialization.XmlAttribute("MinVersion")]
        public double MinVersion
        {
            get
            {
                return minVersion;
            }
            set
            {
                minVersion = value;
            }
        }

        /// <summary>
        /// The 99.99 default matches what the shorter constructors pass, and minVersion defaults to
        /// 0, so an unset range accepts versions 0 through 99.99.
        /// </summary>
        double maxVersion = 99.99;
        [System.Xml.Serialization.XmlAttribute("MaxVersion")]
        public double MaxVersion
        {
            get
            {
                return maxVersion;
            }
            set
            {
                maxVersion = value;
            }
        }

        public Parameter()
        {
            dataItem = null;
        }

        public Parameter(ParameterComponent owner, int id, int va, string typeName, string instanceName):
            this(owner, id, va, typeName, instanceName, 0.0d) { }

        public Parameter(ParameterComponent owner, int id, int va, string typeName, string instanceName, Double minVersion) :
            this(owner, id, va, typeName, instanceName, minVersion, 99.99) {
        }

        public Parameter(ParameterComponent owner, int id, int va, string typeName, string instanceName, Double minVersion, double maxVersion):
            base(owner, id, va, instanceName)
        {
            this.minVersion = minVersion;
            this.maxVersion = maxVersion;
            this.typeName = typeName;
            // The type is built here, so the TypeName setter later finds dataItem set and ignores
            // any new name.
            dataItem = Factroy.GetParameterType(typeName);
        }

        [System.Xml.Serialization.XmlAttribute("CurrentValue")]
        public string CurrentValue
        {
            get
            {
                if (dataItem != null)
                {
                    // String and code-id types answer with their own text. Every other type
                    // formats its long value, so a current value of 42 reads "42".
                    if (this.DataItem is StringParameterType)
                    {
                        return ((StringParameterType)this.DataItem).CurrentString;
                    }
                    if (this.DataItem is CodeIdParameterType)
                    {
                        return ((CodeIdParameterType)this.DataItem).CurrentString;
                    }

                    return dataItem.CurrentValue.ToString();
                }
                return "0";
            }
            set
            {
                // During deserialization this needs TypeName to have been applied already. If
                // CurrentValue is set while dataItem is still null, the value is dropped.
                if (dataItem != null)
                {
                    if (this.DataItem is StringParameterType)
                    {
                        ((StringParameterType)this.DataItem).CurrentString = value;
                        return;
                    }
                    if (this.DataItem is CodeIdParameterType)
                    {
                        ((CodeIdParameterType)this.DataItem).CurrentString = value;
                        return;
                    }
                    // Non-numeric text throws FormatException. A null string converts to 0.
                    dataItem.CurrentValue = Convert.ToInt64(value);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string MinValue
        {
            get
            {
                if (dataItem != null)
                {
                    return dataItem.MinValue.ToString();
                }
                return "0";
            }
            set
            {
                if (dataItem != null)
                {
                    // Writes straight to the type with no range check here; Convert.ToInt64 throws
                    // on non-numeric text.
                    dataItem.MinValue = Convert.ToInt64(value);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string MaxValue
        {
            get
            {
                if (dataItem != null)
                {
                    return dataItem.MaxValue.ToString();
                }
                return "0";
            }
            set
            {
                if (dataItem != null)
                {
                    dataItem.MaxValue = Convert.ToInt64(value);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string DefaultValue
        {
            get
            {
                if (dataItem != null)
                {
                    if (this.DataItem is StringParameterType)
                    {
                        return ((StringParameterType)this.DataItem).DefaultString;
                    }

                    if (this.DataItem is CodeIdParameterType)
                    {
                        return ((CodeIdParameterType)this.DataItem).DefaultString;
                    }

                    return dataItem.DefaultValue.ToString();
                }
                return "0";
            }
            set
            {
                if (dataItem != null)
                {
                    if (this.DataItem is StringParameterType)
                    {
                        // DefaultString is reached through the ParameterType reference itself, so
                        // no cast is needed, unlike CurrentString and TempString.
                        dataItem.DefaultString = value;
                        return;
                    }
                    if (this.DataItem is CodeIdParameterType)
                    {
                        dataItem.DefaultString = value;
                        return;
                    }

                    dataItem.DefaultValue = Convert.ToInt64(value);
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string TempValue
        {
            get
            {
                if (dataItem != null)
                {
                    if (this.DataItem is StringParameterType)
                    {
                        return ((StringParameterType)this.DataItem).TempString;
                    }

                    if (this.DataItem is CodeIdParameterType)
                    {
                        return ((CodeIdParameterType)this.DataItem).TempString;
                    }
                    return dataItem.TempValue.ToString();
                }
                return "0";
            }
            set
            {

                if (dataItem != null)
                {
                    if (this.DataItem is StringParameterType)
                    {
                        ((StringParameterType)this.DataItem).TempString = value;
                        return;
                    }

                    if (this.DataItem is CodeIdParameterType)
                    {
                        ((CodeIdParameterType)this.DataItem).TempString = value;
                        return;
                    }

                    // Temporary values of numeric types go through Convert.ToInt64, so "12" sets
                    // 12 and null sets 0.
                    dataItem.TempValue = Convert.ToInt64(value);
                }
            }
        }

        public void updateFromDevice(ref Byte[] settings)
        {
            // Needs a created type. With no TypeName set, dataItem is null and this call throws
            // NullReferenceException.
            dataItem.updateFromDevice(ref settings);
        }

    }
}
