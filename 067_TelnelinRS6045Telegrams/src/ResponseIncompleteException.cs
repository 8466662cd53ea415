using System;
using Telnelin.Common.Utils;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Response telegram incomplete exception.
  /// </summary>
  public class ResponseIncompleteException : Exception
  {
    /// <summary>
    /// Gets the incompletely received telegram.
    /// </summary>
    /// <value>The incompletely received data.</value>
    public byte[] InvalidResponseData { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseIncompleteException"/> class.
    /// </summary>
    /// <param name="invalidResponseData">Invalid (incompletely received) telegram</param>
    public ResponseIncompleteException(byte[] invalidResponseData)
    {
      // A null array is allowed; the message then says "<no data>".
      InvalidResponseData = invalidResponseData;
    }

    /// <summary>
    /// Formatted exception message
    /// </summary>
    public string FormattedMessage
    {
      get
      {
        string msg = "Incomplete response telegram received:";
        if (InvalidResponseData != null)
        {
          // The whole telegram is dumped as hex, so a large payload gives a long message.
          msg = msg + "\r\n" + HexTool.Dump(InvalidResponseData, 0, InvalidResponseData.Length);
        }
        else
        {
          msg += " <no data>";
        }
        return msg;
      }
    }

    /// <summary>
    /// Exception message
    /// </summary>
    public override string Message
    {
      // The default base message is added after the hex dump.
      get { return FormattedMessage + "  [" + base.Message + "]"; }
    }

  }
}
