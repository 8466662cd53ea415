/*
 * Holds a configuration item's path, encodings, checksums and unparsed text value as given, for
 * use where an IBaseConfigurationItem is expected.
 */
using System.Collections.Generic;
using Telnelin.Parameter.Serialized;

namespace Telnelin.Parameter
{
    public class ExternalConfigurationItem : IExternalConfigurationItem, IBaseConfigurationItem
    {
        /// <summary>
        /// The id string is turned into a path with ParameterPath.CreateFromPathItem; the arrays
        /// and the dictionary are stored without cloning.
        /// </summary>
        public ExternalConfigurationItem(string id, byte[] encodedName, string rawValue, byte[] encodedValue, IDictionary<string, XmlChecksumClass> checksums)
        {
            ID              = ParameterPath.CreateFromPathItem(id);
            EncodedName     = encodedName;
            EncodedValue    = encodedValue;
            Checksums       = checksums;
            RawValue        = rawValue;
        }

        public ParameterPath ID { get; private set; }

        public byte[] EncodedName { get; set; }

        public byte[] EncodedValue { get; set; }

        public IDictionary<string, XmlChecksumClass> Checksums { get; set; }

        public string RawValue { get; set; }
    }
}
