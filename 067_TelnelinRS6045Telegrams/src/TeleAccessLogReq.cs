namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// TeleSECY access log request.
  /// </summary>
  public class TeleAccessLogReq : TeleRequest
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="TeleAccessLogReq"/> class.
    /// </summary>
    public TeleAccessLogReq()
      : base(eTeleCmd.AccessLogReq)
    {
    }
  }

}
