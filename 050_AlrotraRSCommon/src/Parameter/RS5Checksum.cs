using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

using Telnelin.Common.Checksum;
using Telnelin.Parameter.Serialized;
using Telnelin.Common.Collection;
using Telnelin.Parameter;

namespace Alrotra.RS.Common.Parameter
{
    /// <summary>
    /// Container for both, the label and the value checksum
    /// </summary>
    public sealed class RS5Checksum : IChecksum
    {
        /// <summary>
        /// ChecksumID is used by FieldEditor
        /// </summary>
        /// <returns></returns>
        public static string GetID()
        {
            // Used as the checksum ID; changing it breaks matching with stored checksums.
            return "RS5";
        }

        /// <summary>
        /// Name for the checksum of the value on a default parameter
        /// </summary>
        public const string CrcParameter = "Parameter";
        /// <summary>
        /// Name for the checksum of the value
        /// </summary>
        public const string CrcValue = "Value";
        /// <summary>
        /// Name for the checksum of the label
        /// </summary>
        public const string CrcLabel = "Label";


        /// <summary>
        /// ID of the checksum
        /// </summary>
        public string ID
        {
            get { return RS5Checksum.GetID(); }
        }

        //##############################################################################

        /// <summary>
        /// Creates the checksum of the encoded label
        /// </summary>
        /// <param name="encodedName">The label encoded with one code point for each char</param>
        /// <returns>The checksum</returns>
        private static XmlChecksum ComputeLabel(IBaseParameter parameter, byte[] encodedName)
        {
            Crc32 crc = Crc32.CreateCumulativ();
            // Cumulative CRC: the ID is hashed first, then the Base64 text of the encoded name, so
            // swapping the order changes the result.
            crc.ComputeHash( Encoding.UTF8.GetBytes(parameter.ID.Item) );
            crc.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToBase64String(encodedName)));

            return new XmlChecksum { Name = CrcLabel, Checksum = crc.Hash };
        }

        /// <summary>
        /// Creates the checksum of the encoded value
        /// </summary>
        /// <param name="encodedData">The value encoded</param>
        /// <returns>The checksum</returns>
        private static XmlChecksum  ComputeValue(Telnelin.Parameter.Data data, byte[] encodedData)
        {
            Crc32 crc = Crc32.CreateCumulativ();
            // Hashes the value's text and its encoded form together, so a change in either one
            // breaks verification.
            crc.ComputeHash(Encoding.UTF8.GetBytes(data.StringValue));
            crc.ComputeHash(Encoding.UTF8.GetBytes(Convert.ToBase64String(encodedData)));

            return new XmlChecksum { Name = CrcValue, Checksum = crc.Hash };
        }

        /// <summary>
        /// Creates the checksum of the parameter
        /// </summary>
        /// <param name="calculateDefault">True if the checksum of the default value should be created</param>
        /// <param name="parameter">Parameter to compute the checksum</param>
        /// <param name="data">The value</param>
        /// <returns>The checksum</returns>
        private static XmlChecksum ComputeParameter(bool calculateDefault, IBaseParameter parameter, Telnelin.Parameter.Data data)
        {
            Crc32 crc = Crc32.CreateCumulativ();

            // Defaults are hashed with the internal ID item; device values use the device path, so
            // the two CRCs differ for the same data.
            if (calculateDefault == true)
            {
                crc.ComputeHash(Encoding.UTF8.GetBytes(parameter.ID.Item));
            }
            else
            {
                crc.ComputeHash(Encoding.UTF8.GetBytes(RS5PathConverter.ToDevice(parameter.ID)));
            }

            crc.ComputeHash(Encoding.UTF8.GetBytes(data.StringValue));

            return new XmlChecksum { Name = CrcParameter, Checksum = crc.Hash };
        }

        //##############################################################################

        /// <summary>
        /// Compute the checksum of the default value
        /// </summary>
        /// <param name="parameter">Parameter to compute</param>
        /// <param name="encodedName">Name encoded</param>
        /// <param name="defaultData">The default value</param>
        /// <param name="encodedDefaultData">The default value encoded</param>
        /// <returns></returns>
        public IDictionary<string, XmlChecksum> ComputeDefault(IBaseParameter parameter, byte[] encodedName, Telnelin.Parameter.Data defaultData, byte[] encodedDefaultData)
        {
            IDictionary<string, XmlChecksum> checksums = new HashTable<string, XmlChecksum>();

            checksums.Add(RS5Checksum.CrcLabel, ComputeLabel(parameter, encodedName));
            checksums.Add(RS5Checksum.CrcValue, ComputeValue(defaultData, encodedDefaultData));
            // Only defaults get a label checksum; Compute leaves it out, and Verify checks it only
            // when it is present.
            checksums.Add(RS5Checksum.CrcParameter, ComputeParameter(true, parameter, defaultData));

            return checksums;
        }

        /// <summary>
        /// Compute the checksum of the value
        /// </summary>
        /// <param name="parameter">Parameter to compute</param>
        /// <param name="data">The data</param>
        /// <param name="encodedData">The data encoded</param>
        /// <returns>Checksums of the value</returns>
        public IDictionary<string, XmlChecksum> Compute(IBaseParameter parameter, Telnelin.Parameter.Data data, byte[] encodedData)
        {
            IDictionary<string, XmlChecksum> checksums = new HashTable<string, XmlChecksum>();

            checksums.Add(RS5Checksum.CrcValue, ComputeValue(data, encodedData));
            checksums.Add(RS5Checksum.CrcParameter, ComputeParameter(false, parameter, data));

            return checksums;
        }

        /// <summary>
        /// Verifies the checksum of the data
        /// </summary>
        /// <param name="parameter">The parameter</param>
        /// <param name="encodedName">The label encoded</param>
        /// <param name="data">The data</param>
        /// <param name="encodedData">The data encoded</param>
        /// <param name="checksums">The checksums to check again</param>
        /// <returns>True if all checksums are equal</returns>
        public bool Verify(IBaseParameter parameter, byte[] encodedName, Telnelin.Parameter.Data data, byte[] encodedData, IDictionary<string, XmlChecksum> checksums)
        {
            // The label checksum is only present on defaults; the indexer throws KeyNotFoundException
            // if another checksum entry is missing.
            XmlChecksum label;
            if (((checksums.TryGetValue(RS5Checksum.CrcLabel, out label) == false) ||
                 (ComputeLabel(parameter, encodedName).Checksum.SequenceEqual(label.Checksum) == true)) &&
                (ComputeValue(data, encodedData).Checksum.SequenceEqual(checksums[RS5Checksum.CrcValue].Checksum) == true))
            {
                // Accepts either form of the parameter CRC (device path or default ID), so values
                // from either source verify.
                if (ComputeParameter(false, parameter, data).Checksum.SequenceEqual(checksums[RS5Checksum.CrcParameter].Checksum) == true)
                {
                    return true;
                }

                if (ComputeParameter(true, parameter, data).Checksum.SequenceEqual(checksums[RS5Checksum.CrcParameter].Checksum) == true)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
