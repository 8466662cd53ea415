using System.Linq;
using System.Text;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Diagnostic request with a caller-chosen command and an optional text body.
  /// </summary>
  public class TeleDiagDataReq : TeleRequest
  {
    private string m_content;

    /// <summary>
    /// Initializes a new instance of the <see cref="TeleDiagDataReq"/> class.
    /// </summary>
    /// <param name="cmd">The cmd.</param>
    /// <param name="content">The content.</param>
    public TeleDiagDataReq(eTeleCmd cmd, string content)
      : base(cmd)
    {
      m_content = content;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="TeleDiagDataReq"/> class.
    /// </summary>
    /// <param name="cmd">The cmd.</param>
    public TeleDiagDataReq(eTeleCmd cmd)
      : base(cmd)
    {
    }

    public override byte[] Serialize()
    {
      var result = base.Serialize();
      // Null or empty content sends only the base bytes.
      if (!string.IsNullOrEmpty(m_content))
        result = result.Concat(System.Text.Encoding.UTF8.GetBytes(m_content))
                       .ToArray();
      return result;
    }
  }

}
