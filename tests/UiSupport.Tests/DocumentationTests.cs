/*
 * Builds a one-section report and checks that the bytes left in PdfDataStream form a PDF.
 */
using System.Text;
using Telnelin.Documentation;
using Xunit;

namespace UiSupport.Tests
{
    public class DocumentationTests
    {
        [Fact]
        public void ReportIsWrittenAsPdf()
        {
            var doc = new TelnelinStandardDocument("Report", "Footer");
            doc.Open();
            doc.AddHeadline1("Device");
            doc.AddValue("Serial", "1234");
            doc.Close();
            byte[] pdf = doc.PdfDataStream.ToArray();
            // A file beginning with %PDF- and containing %%EOF has both the PDF header and the
            // end-of-file marker.
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(pdf, 0, 5));
            Assert.Contains("%%EOF", Encoding.ASCII.GetString(pdf));
        }
    }
}
