using System;
using Telnelin.RS6045.TransactionService;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTele user level change response
  /// </summary>
  public class GWTeleUserLevelChangeRes : GWTeleResponse
  {
    /// <summary>
    /// Accepts the challenge and both answers to the authentication.
    /// </summary>
    public GWTeleUserLevelChangeRes()
      : base(eEmbGWTeleType.Challenge, eEmbGWTeleType.UserLevelChanged, eEmbGWTeleType.UserLevelNotChanged)
    {
    }

    /// <summary>
    /// ChallengeString, max len = 40
    /// </summary>
    public string ChallengeString { get; private set; }

    /// <summary>
    /// Any other expected type passes without a body, and ChallengeString then stays null.
    /// </summary>
    public override void Deserialize(byte[] data, eEmbGWTeleType typeReceived)
    {
      base.Deserialize(data, typeReceived);

      if (TypeReceived == eEmbGWTeleType.GWTeleUserLevelChangeRes)
      {
        if (data == null)
          throw new ArgumentNullException("data");

        if (data.Length == 0)
          throw new ArgumentOutOfRangeException("data");

        ChallengeString = System.Text.Encoding.UTF8.GetString(data);
      }
    }

  }

}
