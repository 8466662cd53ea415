/*
 * Checks that the logger writes a snapshot row only when its content differs from the row before.
 * Snapshot records one pair of values between StartSnapshot and StopSnapshot. The test runs three
 * snapshots between StartLogger and StopLogger on a temporary file, then reads the file back as
 * semicolon-separated lines.
 */
using System.IO;
using Alrotra.MC6040;
using Telnelin.Parameter;
using Xunit;

namespace Models.Tests
{
    public class MC6040DataLoggerTests
    {
        /// <summary>
        /// Both LogData calls sit between StartSnapshot and StopSnapshot, so the two values belong
        /// to one row.
        /// </summary>
        private static void Snapshot(MC6040DataLogger logger, long ossd, double voltage)
        {
            logger.StartSnapshot();
            logger.LogData(PathTool.ToMetaPath(Constants.ParamOssd), ossd);
            logger.LogData(PathTool.ToMetaPath(Constants.ParamVoltage), voltage);
            logger.StopSnapshot();
        }

        [Fact]
        public void SnapshotWhoseCrc32MatchesTheLastRowIsNotWrittenAndAChangedOneIs()
        {
            string path = System.IO.Path.GetTempFileName();
            try
            {
                var logger = new MC6040DataLogger { FilePath = path };
                logger.StartLogger();
                Snapshot(logger, 1, 24.04);
                Snapshot(logger, 1, 24.04);
                Snapshot(logger, 0, 24.04);
                logger.StopLogger();

                string[] lines = File.ReadAllLines(path);
                // A header and two rows: the second snapshot repeats the first exactly and adds no
                // row, while the third changes the OSSD value and does.
                Assert.Equal(3, lines.Length);
                Assert.Equal("\"" + PathTool.ToMetaPath("Timestamp") + "\"", lines[0].Split(';')[0]);
                // Column 15 is expected to hold the voltage with one decimal, so 24.04 appears as
                // "24.0".
                Assert.Equal(new[] { "\"1\"", "\"24.0\"" }, new[] { lines[1].Split(';')[1], lines[1].Split(';')[15] });
                Assert.Equal("\"0\"", lines[2].Split(';')[1]);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
