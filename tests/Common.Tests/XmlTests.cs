/*
 * Makes two checks on XmlSerialization. First, a document it wrote reads back, but once its
 * version text is edited by hand, reading it throws SecurityException. Second, an FDT
 * DTMSystemTagList document survives deserialize, serialize and deserialize with its namespaced
 * nodeId attributes intact.
 */
using System.IO;
using System.Security;
using Telnelin.DevicePool;
using Telnelin.Xml;
using Xunit;
using SystemTagList = Telnelin.FDT.Xml.DTMSystemTagList;

namespace Common.Tests
{
    public class XmlTests
    {
        [Fact]
        public void XmlSerialization_SignedDocument_IsAcceptedAndAChangedOneRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                XmlSerialization.Serialize(path, new XmlDeviceManager { Version = "7" });
                Assert.Equal("7", XmlSerialization.Deserialize<XmlDeviceManager>(path).Version);

                // Only the attribute's text is changed, bypassing the serializer. The next read
                // must catch that change.
                File.WriteAllText(path, File.ReadAllText(path).Replace("version=\"7\"", "version=\"8\""));
                Assert.Throws<SecurityException>(() => XmlSerialization.Deserialize<XmlDeviceManager>(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void XmlSerialization_RoundTripsFdtSystemTagList()
        {
            const string xml =
                "<FDT xmlns=\"x-schema:DTMSystemTagListSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\" fdt:nodeId=\"n1\">" +
                "<DtmParentList fdt:nodeId=\"n2\"><DtmPrimaryParentSystemTag fdt:nodeId=\"n3\" systemTag=\"COMM_1\" /></DtmParentList>" +
                "</FDT>";

            var fdt = XmlSerialization.DeserializeFromString<SystemTagList.FDT>(xml);
            // Reading the serialized text back checks that writing keeps the fdt:nodeId and
            // systemTag attributes.
            var again = XmlSerialization.DeserializeFromString<SystemTagList.FDT>(XmlSerialization.SerializeToString(fdt));

            Assert.Equal("COMM_1", again.DtmParentList.DtmPrimaryParentSystemTag.SystemTag);
            Assert.Equal("n1", again.NodeId);
        }
    }
}
