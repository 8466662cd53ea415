/*
 * Reads a semicolon-separated text with a header row and checks that fields are found by header
 * name, including a quoted field that holds the delimiter.
 */
using System.IO;
using LumenWorks.Framework.IO.Csv;
using Xunit;

namespace UiSupport.Tests
{
    public class CsvReaderTests
    {
        [Fact]
        public void ReadsSemicolonFileWithHeaderByName()
        {
            // With ';' as delimiter the comma in 12,5 is plain data, and the quotes keep 13;5 as
            // one field.
            var text = "Angle;Distance\n12,5;1000\n\"13;5\";2000\n";
            using (var csv = new CsvReader(new StringReader(text), true, ';'))
            {
                Assert.Equal(new[] { "Angle", "Distance" }, csv.GetFieldHeaders());
                Assert.True(csv.ReadNextRecord());
                Assert.Equal("12,5", csv["Angle"]);
                Assert.True(csv.ReadNextRecord());
                Assert.Equal("13;5", csv["Angle"]);
                Assert.Equal("2000", csv["Distance"]);
                // The index counts data records from zero and skips the header, so the second
                // record is 1.
                Assert.Equal(1, csv.CurrentRecordIndex);
                Assert.False(csv.ReadNextRecord());
            }
        }
    }
}
