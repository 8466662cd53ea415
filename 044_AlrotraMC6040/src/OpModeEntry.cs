namespace Alrotra.MC6040
{
  using Telnelin.Interop;
  using System;

  /// <summary>
  /// Represents an operation mode entry.
  /// </summary>
  [Struct(Pack = 1)]
  public class OpModeEntry
  {
    /// <summary>
    /// The main mode.
    /// </summary>
    [StructField(Order = 0)]
    public byte MainMode { get; set; }

    /// <summary>
    /// The sub mode.
    /// </summary>
    [StructField(Order = 1)]
    public byte SubMode { get; set; }

    /// <summary>
    /// The operation hours counter.
    /// </summary>
    [StructField(Order = 2)]
    public UInt32 HourCounter { get; set; }

    /// <summary>
    /// Gets the hash.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The modes fill the low 16 bits; the hour counter is rotated by 16 bits, so all its bits
      // are kept, and combined with them by XOR.
      return unchecked((int)((this.HourCounter << 16) | (this.HourCounter >> 16)) ^ (this.MainMode | (this.SubMode << 8)));
    }
  }
}
