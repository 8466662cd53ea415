/*
 * Checks that a storage value changed just before a failed config write still reaches the file on
 * the next good write. The test writes once with "COM1" and then sets "COM3". A write into a
 * folder that does not exist then throws. A last write to the original file follows, and the file
 * must read back "COM3". The temporary folder is always deleted afterwards.
 */
using System.IO;
using Telnelin.Common.Data;
using Telnelin.FDT.DTMCommon.Data;
using Xunit;

namespace Fdt.Tests
{
    public class DtmDataStorageTests
    {
        [Fact]
        public void ConfigValueChangedBeforeAFailedWriteReachesTheNextWrite()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string file = Path.Combine(dir, "config.xml");
                var storage = new DtmDataStorage();
                storage.Add("Port", StorageType.Config, "COM1");
                storage.Write2ConfigFile(file);

                storage.Set("Port", "COM3");
                // The "gone" subfolder is never created, so this write must throw an IOException
                // or a subclass of it.
                Assert.ThrowsAny<IOException>(() => storage.Write2ConfigFile(Path.Combine(dir, "gone", "config.xml")));
                storage.Write2ConfigFile(file);

                // The file is read through the serializer, independent of the storage instance, so
                // the check sees what was really written.
                Assert.Equal("COM3", DataSerializer.Deserialize<SerializableStorage>(file)["Port"]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
