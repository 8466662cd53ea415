/*
 * Builds a throwaway device pool on disk: a DEVICES.XML catalogue plus one layout file under
 * Descriptions. It then checks that DeviceManager refuses to create a description when the
 * layout's checksum differs from the one the catalogue records. TestLayout is the layout type the
 * catalogue names through its assembly-qualified name.
 */
using System.IO;
using System.Security;
using System.Xml.Serialization;
using Telnelin.DevicePool;
using Telnelin.Xml;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// A device description as the pool stores it: a protected layout file with a guid.
    /// </summary>
    [XmlRoot("Layout")]
    public class TestLayout : IProtectableXml
    {
        [XmlAttribute("guid")]
        public string Guid;

        /// <summary>
        /// IProtectableXml needs this checksum; the hexBinary data type writes the bytes as hex
        /// text in the attribute.
        /// </summary>
        [XmlAttribute("checksum", DataType = "hexBinary")]
        public byte[] Checksum { get; set; }

        [XmlElement("Text")]
        public string Text;
    }

    public class DevicePoolTests
    {
        [Fact]
        public void CreateDescription_RefusesLayoutWhoseChecksumDiffersFromTheCatalogue()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "Descriptions"));
            try
            {
                XmlSerialization.Serialize(Path.Combine(dir, "Descriptions", "layout.xml"),
                    new TestLayout { Guid = "G1", Text = "layout" });

                var catalogue = new XmlDeviceManager
                {
                    Version = "1.0",
                    Device = new[]
                    {
                        new XmlManagedDevice
                        {
                            OemId = "Alrotra", DeviceFamily = "F", DeviceType = "T", DeviceVersion = "1.0",
                            Description = new[]
                            {
                                new XmlDeviceDescription
                                {
                                    Id = "D1", Guid = "G1",
                                    LayoutType = typeof(TestLayout).AssemblyQualifiedName,
                                    Checksum = new byte[] { 1, 2, 3, 4 },
                                },
                            },
                        },
                    },
                };
                XmlSerialization.Serialize(Path.Combine(dir, "DEVICES.XML"), catalogue);

                var pool = new DeviceManager();
                pool.Initialize(dir);
                var device = pool.GetLatestDevice("Alrotra", "F", "T");

                Assert.Throws<SecurityException>(() => device.CreateDescription("D1"));
            }
            finally
            {
                // The recursive delete removes the catalogue and layout even when the assertion
                // fails.
                Directory.Delete(dir, true);
            }
        }
    }
}
