namespace Alrotra.MC6040
{
  using Telnelin.Interop;

  /// <summary>
  /// Represents the 50 last operation modes.
  /// </summary>
  [Struct(Pack = 1)]
  public class OpModeHistory
  {
    /// <summary>
    /// 50 entries with type <see cref="OpModeEntry"/>.
    /// </summary>
    [StructField(Order = 0)]
    [StructArray(ArrayType.BlockArray, 50)]
    public OpModeEntry[] Entries { get; set; }
  }
}
