namespace Alrotra.MC6040
{
  /// <summary>
  /// Provides a description for an event.
  /// </summary>
  public class EventDescription
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="EventDescription"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public EventDescription(string message) : this(message, "-") { }

    /// <summary>
    /// Initializes a new instance of the <see cref="EventDescription"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="solution">The solution.</param>
    public EventDescription(string message, string solution)
    {
      // Both values are fixed after construction; the single-argument constructor sets the
      // solution to "-".
      this.Message = message;
      this.Solution = solution;
    }

    /// <summary>
    /// The message.
    /// </summary>
    public string Message { get; private set; }
    /// <summary>
    /// The solution.
    /// </summary>
    public string Solution { get; private set; }
  }
}
