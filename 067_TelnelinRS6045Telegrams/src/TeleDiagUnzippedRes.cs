/*
 * Diagnostic data response whose payload is read as plain UTF-8 text and is not decompressed.
 */
namespace Telnelin.RS6045.Telegrams
{
    public class TeleDiagUnzippedRes : TeleDiagDataRes
    {
        public TeleDiagUnzippedRes(eTeleCmd cmdExpected) : base(cmdExpected) 
        {
            m_Content = new DataContent();
        }
    }
}
