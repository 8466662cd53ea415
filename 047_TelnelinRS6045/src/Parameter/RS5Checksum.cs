using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telnelin.Common.Checksum;
using Telnelin.Common.Collection;
using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;
using Alrotra.RS.Common;

namespace Telnelin.RS6045.Parameter
{
    /// <summary>
    /// Checks stored parameter checksums with three cumulative CRC32 values: label, value, and a
    /// combination of path and value.
    /// </summary>
    [System.Obsolete("Use the same named class in Le.RS.Common project instead of this one in future implementations!")]
    public sealed class RS5Checksum : IChecksum
    {
        /// <summary>
        /// The name of the checksum of the label, value and path of a parameter. [CRC_PARAMETER]
        /// </summary>
        public const string CrcParameter = "Parameter";
        /// <summary>
        /// The name of the checksum of the value of a parameter. [CRC_VALUE]
        /// </summary>
        public const string CrcValue = "Value";
        /// <summary>
        /// The name of the checksum of the label of a parameter. [CRC_LABEL]
        /// </summary>
        public const string CrcLabel = "Label";

        /// <summary>
        /// RS5 implementation name.
        /// </summary>
        /// <returns></returns>
        public static string GetID()
        {
            return "RS5";
        }

        /// <summary>
        /// RS5 implementation name.
        /// </summary>
        public string ID
        {
            get
            {
                return GetID();
            }
        }

        private static XmlChecksum ComputeLabel(IBaseParameter parameter, byte[] encodedName)
        {
            var crc = Crc32.CreateCumulativ();

            // The order of the hash calls is part of the checksum. Swapping or adding inputs would
            // invalidate every stored value.
            crc.ComputeHash(Encoding.UTF8.GetBytes(parameter.ID.Item));
            // The encoded bytes are hashed through their Base64 text, not as raw bytes. Stored
            // checksums depend on that form.
            crc.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToBase64String(encodedName)));

            var checksumLabel = new XmlChecksum
            {
                Name = CrcLabel,
                Checksum = crc.Hash
            };

            return checksumLabel;
        }

        private static XmlChecksum ComputeValue(Data data, byte[] encodedData)
        {
            var crc = Crc32.CreateCumulativ();

            crc.ComputeHash(Encoding.UTF8.GetBytes(data.StringValue));
            crc.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToBase64String(encodedData)));

            var checksumValue = new XmlChecksum
            {
                Name = CrcValue,
                Checksum = crc.Hash
            };

            return checksumValue;
        }

        private static XmlChecksum ComputeParameter(bool calculateDefault, IBaseParameter parameter, Data data)
        {
            var crc = Crc32.CreateCumulativ();

            // A default checksum hashes the plain parameter ID, while a configured value hashes
            // the device path from RS5PathConverter. The two results therefore differ even for the
            // same data.
            if (calculateDefault)
            {
                //If this is the default we don't use the converter
                crc.ComputeHash(Encoding.UTF8.GetBytes(parameter.ID.Item));
            }
            else
            {
                var identPath = RS5PathConverter.ToDevice(parameter.ID);

                crc.ComputeHash(Encoding.UTF8.GetBytes(identPath));
            }

            crc.ComputeHash(Encoding.UTF8.GetBytes(data.StringValue));

            var checksumParameter = new XmlChecksum
            {
                Name = CrcParameter,
                Checksum = crc.Hash
            };

            return checksumParameter;
        }

        /// <summary>
        /// Computes the checksums for the default of the parameter.
        /// </summary>
        /// <param name="parameter">The parameter to compute the checksums for.</param>
        /// <returns>A dictionary of the computed checksums of the parameter.</returns>
        public IDictionary<string, XmlChecksum> ComputeDefault(IBaseParameter parameter, byte[] encodedName, Data defaultData, byte[] encodedDefaultData)
        {
            // Only default checksums include the label. Compute leaves it out, so Verify checks
            // the label only when it is present.
            IDictionary<string, XmlChecksum> checksums = new HashTable<string, XmlChecksum>();

            //---------- label
            checksums.Add(CrcLabel, ComputeLabel(parameter, encodedName));

            //---------- value
            checksums.Add(CrcValue, ComputeValue(defaultData, encodedDefaultData));

            // ---------- parameter
            checksums.Add(CrcParameter, ComputeParameter(true, parameter, defaultData));

            return checksums;
        }

        /// <summary>
        /// Computes the checksums for the given parameter to store it in a configuration file.
        /// </summary>
        /// <param name="parameter">The parameter to compute the checksum for. It does never return the label!</param>
        /// <param name="data">The data to compute the checksum for</param>
        /// <returns>A dictionary of the computed checksums of the parameter.</returns>
        public IDictionary<string, XmlChecksum> Compute(IBaseParameter parameter, Data data, byte[] encodedData)
        {
            IDictionary<string, XmlChecksum> checksums = new HashTable<string, XmlChecksum>();

            //---------- value
            checksums.Add(CrcValue, ComputeValue(data, encodedData));

            // ---------- parameter
            checksums.Add(CrcParameter, ComputeParameter(false, parameter, data));

            return checksums;
        }

        /// <summary>
        /// Verifies checksums for the given parameter and data.
        /// </summary>
        /// <param name="parameter">The parameter to verify the checksum for.</param>
        /// <param name="data">The data to verify the checksum for</param>
        /// <param name="checksums">The checksum dictionary to look up the checsums for</param>
        /// <returns>A flag which shows if the checksums are verified.</returns>
        public bool Verify(IBaseParameter parameter, byte[] encodedName, Data data, byte[] encodedData, IDictionary<string, XmlChecksum> checksums)
        {
            // Label (where present) and value must both match before the parameter checksum is
            // checked at all. Another missing key throws instead of returning false.
            XmlChecksum label;
            var valid =
                (!checksums.TryGetValue(CrcLabel, out label) || ComputeLabel(parameter, encodedName).Checksum.SequenceEqual(label.Checksum))
                && ComputeValue(data, encodedData).Checksum.SequenceEqual(checksums[CrcValue].Checksum);

            if (valid)
            {
                // The device path form is tried first, then the default form, so a value saved
                // unchanged from the defaults also verifies.
                valid = ComputeParameter(false, parameter, data).Checksum.SequenceEqual(checksums[CrcParameter].Checksum);

                // Check also for the default checksums
                if (valid == false)
                {
                    valid = ComputeParameter(true, parameter, data).Checksum.SequenceEqual(checksums[CrcParameter].Checksum);
                }
            }

            return valid;
        }
    }
}
