/*
 * Prepares a parameter layout so its values can be checked and resolved from encoded forms. Names
 * and enum values become MD5 digests, other values are encoded with the container's DeEncoder, and
 * resource strings are copied into EncodedResources keyed by the hex of each ID's digest.
 * SecureParameterDescription builds a container, sets its defaults and calls
 * ApplyParameterChecksum. That method builds the encoded resources and then fills each value
 * reference's encoded default, encoded name and per-provider checksums. TranslateValue and
 * LookupEncodedValue later read those encoded resources back.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Telnelin.Common.Crypt;
using Telnelin.Common.Utils;
using Telnelin.Parameter.Resolver;
using Telnelin.Parameter.Serialized;
using Telnelin.Services;
using System.Globalization;
using Telnelin.Xml.Resources;
using System.Collections.Generic;

namespace Telnelin.Parameter
{
    public static class SafeParameter
    {
        #region Utils

        /// <summary>
        /// Returns the 16-byte MD5 digest of the UTF-8 bytes of id. The same digest, as hex, keys
        /// the entries built by CreateEncodedResource.
        /// </summary>
        public static byte[] ComputeEncodedName(string id)
        {
            return MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(id));
        }

        /// <summary>
        /// The digest comes from parameter.ID.ToString(), so every value reference of one parameter
        /// gets the same encoded name.
        /// </summary>
        public static byte[] ComputeEncodedName(IBaseParameter parameter)
        {
            return ComputeEncodedName(parameter.ID.ToString());
        }

        /// <summary>
        /// The lookup key is the hex form of encodedName. If a lookup in the requested culture
        /// throws KeyNotFoundException, the default culture is tried instead. A miss there
        /// propagates. The result is the base64-decoded text, which is still in its
        /// DeEncoder-encoded form.
        /// </summary>
        public static byte[] LookupEncodedString(byte[] encodedName, XmlResource xmlResource, CultureInfo culture)
        {
            try
            {
                return Convert.FromBase64String(xmlResource.FastFind(culture).FastFind(Conversion.BinaryToHexString(encodedName)));
            }
            catch (KeyNotFoundException)
            {
                return Convert.FromBase64String(xmlResource.FastFind(xmlResource.DefaultCulture).FastFind(Conversion.BinaryToHexString(encodedName)));
            }
        }

        /// <summary>
        /// Enum values become MD5(item.ID), a digest that LookupEncodedValue can later resolve
        /// through EncodedResources. Matrix values are encoded as text and then turned into UTF-8
        /// bytes. Every other class has its raw value buffer encoded with the container's
        /// DeEncoder.
        /// </summary>
        public static byte[] ComputeEncodedValue(IBaseParameter parameter, Data data)
        {
            byte[] value = null;
            //enums must be turned into IDs
            if (parameter.ParameterClass is EnumParameterClass)
            {
                //enum encoded identifies a resources to lookup
                //so the value is the identifier which is binary
                EnumItem item = ((EnumParameterClass)parameter.ParameterClass).Data2Item(data);
                value = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(item.ID));
            }
            else if (parameter.ParameterClass is MatrixParameterClass)
            {
                value = Encoding.UTF8.GetBytes(CryptTool.EncodeTextMatrix(data.StringValue, parameter.ParameterContainer.DeEncoder));
            }
            else
            {
                value = data.GetValueBuffer();
                CryptTool.EncodeBuffer(value, parameter.ParameterContainer.DeEncoder);
            }

            return value;
        }

        /// <summary>
        /// For enums, encodedData is the digest from ComputeEncodedValue. It resolves only if a
        /// resource string has the same ID as the enum item. Other classes get a copy of the array,
        /// so callers can change it without touching the stored EncodedDefault.
        /// </summary>
        public static byte[] LookupEncodedValue(IBaseParameter parameter, byte[] encodedData, XmlResource xmlResource, CultureInfo culture)
        {
            byte[] value = null;
            //enums are looked up
            if (parameter.ParameterClass is EnumParameterClass)
            {
                value = LookupEncodedString(encodedData, xmlResource, culture);
            }
            else
            {
                value = encodedData.Clone() as byte[];
            }
            return value; 
        }
        #endregion


        /// <summary>
        /// Replaces any existing EncodedResources and mirrors Resources culture by culture, keeping
        /// Culture and IsDefault. Each string ID becomes the hex of its MD5 digest. Each text
        /// becomes the base64 form of its UTF-8 bytes after DeEncoder encoding.
        /// </summary>
        private static void CreateEncodedResource(IParameterContainer parameterContainer)
        {
            parameterContainer.XmlParameterLayout.EncodedResources = new XmlResource();

            List<XmlStringsLayout> xmlEncodedResources = new List<XmlStringsLayout>();
            foreach (XmlStringsLayout xmlResource in parameterContainer.XmlParameterLayout.Resources)
            {
                XmlStringsLayout xmlEncodedResource = new XmlStringsLayout()
                {
                    Culture = xmlResource.Culture
                };
                                
                List<XmlString> xmlStrings = new List<XmlString>();
                foreach (XmlString xmlString in xmlResource)
                {
                    byte[] encData = Encoding.UTF8.GetBytes(xmlString.Text);
                    CryptTool.EncodeBuffer(encData, parameterContainer.DeEncoder);

                    xmlStrings.Add(
                        new XmlString()
                        {
                            ID = Conversion.BinaryToHexString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(xmlString.ID))),
                            Text = Convert.ToBase64String(encData)
                        }
                    );                         
                }
                xmlEncodedResource.String = xmlStrings.ToArray();
                xmlEncodedResource.IsDefault = xmlResource.IsDefault;

                xmlEncodedResources.Add(xmlEncodedResource);
            }
            //create the final resources
            
            parameterContainer.XmlParameterLayout.EncodedResources.Resource = xmlEncodedResources.ToArray();
        }

        /// <summary>
        /// Translate the encoded value into the right language
        /// </summary>
        /// <param name="encodedValue"></param>
        /// <returns></returns>
        public static byte[] TranslateValue(IBaseParameter parameter, byte[] encodedValue)
        {
            // Resolves against the container's EncodedResources in the container's Language, with
            // the same fallback to the default culture.
            return LookupEncodedValue(parameter, encodedValue, parameter.ParameterContainer.XmlParameterLayout.EncodedResources, parameter.ParameterContainer.Language);
        }

        /// <summary>
        /// Throws InvalidOperationException unless the container holds default values. It
        /// overwrites EncodedResources, ChecksumProviders and every value reference's
        /// EncodedDefault, EncodedName and Checksums.
        /// </summary>
        public static void ApplyParameterChecksum(IParameterContainer parameterContainer, string id, string providerClass)
        {
            //only accept default value sets
            if (!parameterContainer.HasDefaultValues()) throw new InvalidOperationException("Cannot apply checksum on non default parameter set.");

            CreateEncodedResource(parameterContainer);

            //write id and provider into the layout
            List<XmlChecksumProvider> providers = new List<XmlChecksumProvider>();

            providers.Add(
                new XmlChecksumProvider()
                {
                    ID = id,
                    ChecksumClass = providerClass
                }
            );
            // Replaces any earlier provider list with exactly this one entry.
            parameterContainer.XmlParameterLayout.ChecksumProviders = providers.ToArray();

            // The lookup is built from the provider list just written, so only the provider named
            // by id and providerClass takes part.
            Lookup checksumLookup = Checksums.ChecksumProvidersAsService(parameterContainer.XmlParameterLayout.ChecksumProviders);

            //over all
            foreach (XmlParameterSet xmlSet in parameterContainer.XmlParameterLayout.ParameterSets)
            {
                foreach (XmlParameter xmlParameter in xmlSet.Parameters)
                {
                    foreach (XmlValueReference valueReference in xmlParameter.ValueReferences)
                    {
                        // Each value reference is handled separately, and its parsed default
                        // becomes the data that is encoded and checksummed.
                        IBaseParameter baseParameter = new BaseParameter(parameterContainer, xmlParameter.ID, valueReference);
                        IDictionary<string, XmlChecksumClass> checkClasses = new Dictionary<string, XmlChecksumClass>();

                        //enum parameter have an encoded value
                        Data data = DataFactory.CreateData(baseParameter, valueReference.DefaultValue);

                        //only use encoded data if the value needs encoding
                        valueReference.EncodedDefault = baseParameter.UseEncValue ? SafeParameter.ComputeEncodedValue(baseParameter, data) : new byte[0];
                        // When UseEncValue is false, EncodedDefault is an empty array rather than
                        // null, so ComputeDefault always receives an array.
                        valueReference.EncodedName = SafeParameter.ComputeEncodedName(baseParameter);

                        //ask each provider for their checksum
                        foreach (IChecksum checksum in checksumLookup.LookForAll<IChecksum>())
                        {
                            XmlChecksumClass checkClass = new XmlChecksumClass();
                            checkClass.ProviderID = checksum.ID;
                            checkClass.ChecksumValues = checksum.ComputeDefault(baseParameter, valueReference.EncodedName, data, valueReference.EncodedDefault);

                            // Dictionary.Add throws ArgumentException if two providers report the
                            // same ID.
                            checkClasses.Add(checksum.ID, checkClass);
                        }

                        valueReference.Checksums = checkClasses;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a temporary container that uses XorDeEncoder(255) for encoding. The configuration
        /// context type is created by name with Activator, so it needs a public parameterless
        /// constructor. A type that does not implement IConfigurationContext leaves
        /// ConfigurationContext null.
        /// </summary>
        public static void SecureParameterDescription(XmlParameterLayout layout, IDeEncoder deEncoder, string configurationContextTypeClassName, string checksumId, string checksumProviderClassName)
        {
            ParameterContainer container = new ParameterContainer()
            {
                DeEncoder = new XorDeEncoder(255),
                XmlParameterLayout = layout
            };

            Type configurationContextType = AssemblyTool.GetTypeForClassName(configurationContextTypeClassName);
            container.ConfigurationContext = Activator.CreateInstance(configurationContextType) as IConfigurationContext;

            // ApplyParameterChecksum rejects a container without default values, so defaults are
            // set up before the call.
            container.InitializeDefaultValues();

            SafeParameter.ApplyParameterChecksum(container, checksumId, checksumProviderClassName);

            // Runs again after the layout has gained its encoded resources, provider list and
            // checksums.
            container.InitializeDefaultValues();
        }

    }
}
