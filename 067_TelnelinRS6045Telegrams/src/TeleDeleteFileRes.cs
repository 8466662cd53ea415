/*
 * Response to DeleteFileReq with no fields of its own.
 */
namespace Telnelin.RS6045.Telegrams
{
  public class TeleDeleteFileRes : TeleResponse
  {
    public TeleDeleteFileRes()
      : base(eTeleCmd.DeleteFileRes)
    {
    }
  }
}
