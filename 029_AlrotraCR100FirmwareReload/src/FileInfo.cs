/*
 * Read-only description of a firmware file: an identifier plus three address ranges, one each for
 * application, boot loader and test software, each stored as a start and stop pair in a nested
 * ControlBlock.
 */
namespace Alrotra.CR100.FirmwareReload
{
    public class FileInfo
    {
        public class ControlBlock
        {
            /// <summary>
            /// Values are stored as given; nothing checks that start lies below stop.
            /// </summary>
            public ControlBlock(uint start, uint stop)
            {
                StartAddress = start;
                StopAddress = stop;
            }

            public uint StartAddress { get; private set; }
            public uint StopAddress { get; private set; }

        }

        public FileInfo(string fileId, uint appStart, uint appStop, uint bootStart, uint bootStop, uint testStart, uint testStop)
        {
            FileId = fileId;
            ApplicationControlBlock = new ControlBlock(appStart, appStop);
            BootLoaderControlBlock = new ControlBlock(bootStart, bootStop);
            TestSoftwareControlBlock = new ControlBlock(testStart, testStop);
        }

        public string FileId { get; private set; }

        public ControlBlock ApplicationControlBlock { get; private set; }

        public ControlBlock BootLoaderControlBlock { get; private set; }

        public ControlBlock TestSoftwareControlBlock { get; private set; }

    }
}
