namespace Alrotra.MC6040
{
  using Telnelin.Interop;

  /// <summary>
  /// Represents the 50 events.
  /// </summary>
  [Struct(Pack = 1)]
  public class EventHistory
  {
    /// <summary>
    /// <see cref="EventEntry"/> array.
    /// </summary>
    [StructField(Order = 0)]
    [StructArray(ArrayType.BlockArray, 50)]
    public EventEntry[] Events { get; set; }
  }
}
