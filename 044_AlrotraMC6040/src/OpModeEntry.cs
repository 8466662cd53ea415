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
      // The parts are shifted by only one or two bits, so they overlap, and the top two bits of
      // the hour counter are lost.
      return this.MainMode | (this.SubMode << 1) | ((int)this.HourCounter << 2);
    }
  }
}
