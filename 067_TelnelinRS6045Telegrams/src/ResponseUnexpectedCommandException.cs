using System;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// Unexpected command received.
  /// </summary>
  public class ResponseUnexpectedCommandException : Exception
  {
    /// <summary>
    /// Gets the command  expected.
    /// </summary>
    /// <value>The command expected.</value>
    public eTeleCmd CmdExpected { get; private set; }

    /// <summary>
    /// Gets the command  received.
    /// </summary>
    /// <value>The command received.</value>
    public eTeleCmd CmdReceived { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseUnexpectedCommandException"/> class.
    /// </summary>
    /// <param name="expected">The expected command.</param>
    /// <param name="received">The received command.</param>
    public ResponseUnexpectedCommandException(eTeleCmd expected, eTeleCmd received)
    {
      // The message is built when read, not when the exception is created.
      CmdExpected = expected;
      CmdReceived = received;
    }

    /// <summary>
    /// Formatted exception message
    /// </summary>
    public string FormattedMessage
    {
      get
      {
        return string.Format("Unexpected command received (expected:'{0}', received:'{1}')",
                            CmdExpected, CmdReceived);
      }
    }

    /// <summary>
    /// Exception message
    /// </summary>
    public override string Message
    {
      // Follows the same pattern as ResponseIncompleteException: formatted text first, base text
      // in brackets.
      get { return FormattedMessage + "  [" + base.Message + "]"; }
    }

  }
}
