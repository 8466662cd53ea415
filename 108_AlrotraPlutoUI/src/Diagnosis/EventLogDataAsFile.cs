/*
 * Saves diagnostic event-log data chosen in a save dialog to a compressed, password-protected XML
 * file, and loads such a file back through an open dialog. On export, the event-log bytes and a
 * packed reference scan number and timestamp are each Base64-encoded, placed with the hour-counter
 * object in an EventLogServiceFileDTO, serialized to XML and compressed. Import reverses these
 * steps and rebuilds an EventLogData. A serialization binder at the end resolves types by simple
 * assembly name among the assemblies already loaded.
 */
using Telnelin.I18N;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using Telnelin.Compress;
using System.Xml;
using System.Text;
using System.Runtime.Serialization;
using System.Reflection;
using Alrotra.Telegrams.RS.Pluto;
using System.Linq;

namespace Alrotra.PlutoUI.Diagnosis
{
    public static class ExportImportEventLogFile
    {
        /// <summary>
        /// ExportEventLogToFile and ImportEventLog both pass this constant to SharpZip, so files
        /// written by one are read by the other with the same value.
        /// </summary>
        private const string EventLogFilePassword = "EventLogForDev";

        const string TeleEventLog = "TeleEventLog";
        const string TeleEventLogReferenceRealTimeWithScanNo = "TeleEventLogReferenceDateTimeScanNo";
        const string EventLog = "EventLog";
        const string HourCounter = "HourCounter";
        

        /// <summary>
        /// Writes the file only when the dialog returns OK with a non-empty name; any exception
        /// during creation, serialization, compression or writing is shown in a message box and the
        /// method returns normally.
        /// </summary>
        public static void ExportEventLogToFile(CultureSwitcher cultureSwitcher, EventLogData eventLogData)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("EventLogDataExport", cultureSwitcher.Language);
                saveFileDialog.Filter = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("EventLogFile", cultureSwitcher.Language) + " (*.elg)|*.elg";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (saveFileDialog.FileName.Length > 0)
                    {
                        //Create the file as empty file.
                        FileStream emptyFile = new FileStream(saveFileDialog.FileName, FileMode.Create);
                        // FileMode.Create truncates an existing file, so if the later compression
                        // throws, the chosen file is left empty.
                        if (emptyFile != null)
                        {
                            emptyFile.Close();
                        }

                        // The DTO gets three parts: the reference value as a 16-character Base64
                        // string of 12 bytes, the raw telegram bytes as Base64, and the
                        // hour-counter object, which is serialized as nested XML.
                        byte[] compressedData = SharpZip.CompressData(Serialize(new EventLogServiceFileDTO()
                        {
                            TeleEventLogReferenceDateTimeScanNoDTO = ReferenceDateTimeScanNoToBase64(eventLogData.ReferenceDateTimeScanNo),
                            EventLogsDTOs = Convert.ToBase64String(eventLogData.EventLogTelegramData),
                            HourCounterDTO = eventLogData.HourCounterData
                        }), EventLog, EventLogFilePassword);

                        System.IO.File.WriteAllBytes(saveFileDialog.FileName, compressedData);
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller gets no return value, so an export error is known only from this box.
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns null in three cases: the dialog was cancelled, reading or decompression failed,
        /// or a required part was null after parsing. Exceptions from XML parsing or Base64
        /// decoding below are not caught here and reach the caller.
        /// </summary>
        public static EventLogData ImportEventLog(CultureSwitcher cultureSwitcher)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("EventLogFile", cultureSwitcher.Language) + " (*.elg)|*.elg";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Title = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("SelectEventLogFile", cultureSwitcher.Language);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string serviceFile = string.Empty;
                //Decompress the selected file
                try
                {
                    // Only this step is guarded; its failure message is fixed English text rather
                    // than a localized resource.
                    serviceFile = SharpZip.DecompressData(System.IO.File.ReadAllBytes(openFileDialog.FileName), ExportImportEventLogFile.EventLogFilePassword);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to Open / Decompress the service file\n\n" + ex.Message);
                    return null; //To indicate error in reading the file.
                }

                //Extract the event log data from the file
                EventLogServiceFileDTO eventLogServiceFileDTO = DeserializeXml<EventLogServiceFileDTO>(serviceFile);

                byte[] eventLogsDTOs = Convert.FromBase64String(eventLogServiceFileDTO.EventLogsDTOs);
                var teleEventLogReferenceTimeWithScanNoDTO = Base64ToReferenceDateTimeScanNo(eventLogServiceFileDTO.TeleEventLogReferenceDateTimeScanNoDTO);
                TeleHourCounterRes.XmlDataContent hourCounterDTO = eventLogServiceFileDTO.HourCounterDTO;

                // A missing HourCounter element in the XML leaves that property null, which leads
                // to the localized error box instead of an EventLogData.
                if (eventLogsDTOs != null && teleEventLogReferenceTimeWithScanNoDTO != null && hourCounterDTO != null)
                {
                    return new EventLogData(eventLogsDTOs, teleEventLogReferenceTimeWithScanNoDTO, eventLogServiceFileDTO.HourCounterDTO);
                }
                else
                {
                    MessageBox.Show(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("EventLogDataImportError", cultureSwitcher.Language));
                    return null; //To indicate error in reading the file.
                }
            }

            //To indicate that user has pressed cancel while selecting file.
            return null;
        }

        #region Public Utility Methods

        /// <summary>
        /// The root element of the input must match the XmlRoot name of T, e.g. "EventLog" for
        /// EventLogServiceFileDTO.
        /// </summary>
        public static T DeserializeXml<T>(string input) where T : class
        {
            var ser = new XmlSerializer(typeof(T));

            using (var sr = new StringReader(input))
            {
                return ser.Deserialize(sr) as T;
            }
        }


        /// <summary>
        /// Produces XML without namespace declarations by chaining the writer-based serializer with
        /// the attribute-stripping pass.
        /// </summary>
        public static string Serialize<T>(T obj) where T : class
        {
            return GetActualXML(ObjectToXML<T>(obj));
        }


        /// <summary>
        /// Removes the xsi and xsd declarations only from a root element named Configuration.
        /// OuterXml of the element drops the XML declaration, and loading without preserved
        /// whitespace discards the indentation.
        /// </summary>
        private static string GetActualXML(String xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode mainNode = doc.DocumentElement;
            XmlNodeList nodeList = mainNode.SelectNodes("/Configuration");
            foreach (XmlNode modelNode in nodeList)
            {
                if (modelNode.Attributes != null && modelNode.Attributes.Count > 0)
                {
                    modelNode.Attributes.RemoveNamedItem("xmlns:xsi");
                    modelNode.Attributes.RemoveNamedItem("xmlns:xsd");
                }
            }

            return mainNode.OuterXml;
        }

        /// <summary>
        /// The empty prefix-to-namespace mapping stops XmlSerializer from adding its default xsi
        /// and xsd declarations; a null object throws ArgumentNullException before any writing.
        /// </summary>
        private static string ObjectToXML<T>(T obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }

            using (MemoryStream memoryStream = new MemoryStream())
            {
                Encoding objectEncoding = Encoding.UTF8;
                XmlWriterSettings settings = new XmlWriterSettings()
                {
                    CloseOutput = false,
                    Encoding = objectEncoding,
                    OmitXmlDeclaration = false,
                    Indent = true
                };
                string xmlString;
                using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
                {
                    XmlSerializer ser = new XmlSerializer(typeof(T));
                    XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                    namespaces.Add("", "");
                    ser.Serialize(xmlWriter, obj, namespaces);
                }

                // Encoding.UTF8 makes the writer emit a byte-order mark. GetString decodes it as
                // the character U+FEFF, so the first character is not '<' and is cut off; without
                // that, LoadXml would reject the string.
                xmlString = objectEncoding.GetString(memoryStream.ToArray());
                if (xmlString[0] != '<')
                {
                    xmlString = xmlString.Substring(1);
                }
                return xmlString;
            }
        }

        /// <summary>
        /// Layout of the 12 bytes: 0–3 hold the scan number and 4–11 hold the timestamp ticks, both
        /// in BitConverter's machine byte order. Twelve bytes always give 16 Base64 characters.
        /// </summary>
        public static string ReferenceDateTimeScanNoToBase64(ReferenceDateTimeScanNo referenceDateTimeScanNo)
        {
            byte[] dataToSave = new byte[12];
            Array.Copy(BitConverter.GetBytes(referenceDateTimeScanNo.ReferenceScanNo), 0, dataToSave, 0, 4);
            // Only Ticks are stored, so DateTimeKind is lost. The top two bits of a ticks value
            // are zero, so FromBinary reads it back as Kind Unspecified with the same ticks.
            Array.Copy(BitConverter.GetBytes(referenceDateTimeScanNo.ReferenceTimeStamp.Ticks), 0, dataToSave, 4, 8);
            return Convert.ToBase64String(dataToSave);
        }

        public static ReferenceDateTimeScanNo Base64ToReferenceDateTimeScanNo(string base64)
        {
            // Decoded data shorter than 12 bytes makes BitConverter throw an ArgumentException.
            var rawData = Convert.FromBase64String(base64);
            return new ReferenceDateTimeScanNo()
            {
                ReferenceScanNo = (uint)BitConverter.ToInt32(rawData, 0),
                ReferenceTimeStamp = DateTime.FromBinary(BitConverter.ToInt64(rawData, 4))
            };
        }
        #endregion
    }
    /// <summary>
    /// These element names define the file format. Renaming them breaks reading files that were
    /// already exported.
    /// </summary>
    [XmlRoot(ElementName = "EventLog")]
    public class EventLogServiceFileDTO
    {
        [XmlElement(ElementName = "HourCounter")]
        public TeleHourCounterRes.XmlDataContent HourCounterDTO { get; set; }
        [XmlElement(ElementName = "TeleEventLog")]
        public string EventLogsDTOs { get; set; }
        [XmlElement(ElementName = "TeleEventLogReferenceDateTimeScanNo")]
        public string TeleEventLogReferenceDateTimeScanNoDTO { get; set; }
    }

    [XmlRoot(ElementName = "TeleEventLogReferenceDateTimeScanNo")]
    public class TeleEventLogReferenceDateTimeScanNo
    {
        public ReferenceDateTimeScanNo ReferenceDateTimeScanNo { get; set; }
    }

    /// <summary>
    /// Resolves a serialized type by the simple name of its assembly, ignoring version, culture and
    /// key, so data written under one assembly identity can bind to a type in any loaded assembly
    /// with the same short name.
    /// </summary>
    internal sealed class PreMergeToMergedDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type typeToDeserialize = null;
            try
            {
                String currentAssembly = assemblyName.Split(',')[0];
                // Get all the assemblies in the current  assembly 
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    //Get the assembly name we are looking for
                    if (assembly.FullName.Split(',')[0] == currentAssembly)
                    {
                        //Get the type from the assembly and fill in the
                        //type variable
                        typeToDeserialize = assembly.GetType(typeName);
                        // The first matching assembly wins even when it lacks the type. GetType
                        // then yields null, as it does when nothing matches or a lookup throws.
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
            //Return the found type back to the BinaryFormatter
            return typeToDeserialize;
        }
    }
}
