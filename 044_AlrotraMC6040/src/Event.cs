namespace Alrotra.MC6040
{
  using Telnelin.Interop;
  using System;

  /// <summary>
  /// Represents an event.
  /// </summary>
  [Struct(Pack = 1)]
  public class Event
  {
    /// <summary>
    /// The event number.
    /// </summary>
    [StructField(Order = 0)]
    public Byte Num { get; set; }

    /// <summary>
    /// The event type.
    /// </summary>
    [StructField(Order = 1)]
    public Byte Type { get; set; }

    /// <summary>
    /// Gets the hash.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // Used by EventEntry.GetHashCode, whose value serves as the row ID in EventTable. Changing
      // this formula changes which rows count as already present.
      return this.Num | (this.Type << 8);
    }
  }

  /// <summary>
  /// Represents an event entry.
  /// </summary>
  [Struct(Pack = 1)]
  public class EventEntry
  {
    /// <summary>
    /// The event.
    /// </summary>
    [StructField(Order = 0)]
    public Event Event { get; set; }

    /// <summary>
    /// The hour counter in seconds.
    /// </summary>
    [StructField(Order = 1)]
    public UInt32 HourCounter { get; set; }

    /// <summary>
    /// Gets the hash.
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      // The hour counter is rotated by 16 bits, so all its bits are kept, and the event value is
      // combined with it by XOR.
      return unchecked((int)((this.HourCounter << 16) | (this.HourCounter >> 16)) ^ this.Event.GetHashCode());
    }
  }

  /// <summary>
  /// Provides additional functions for parsing and converting.
  /// </summary>
  public static class EventHelper
  {
    /// <summary>
    /// Determines whether the event entry is not default value.
    /// </summary>
    /// <param name="seconds">The seconds.</param>
    /// <returns></returns>
    public static bool IsEntryValid(uint seconds)
    {
      // A stored counter with all bits set marks an unused history slot.
      return (seconds != uint.MaxValue);
    }

    /// <summary>
    /// Determines whether the event entry is repeated event.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    public static bool IsReapeatEvent(Byte type)
    {
      // Bit 7 of the type byte flags a repeated event.
      return (type & 0x80) == 0x80;
    }
  }
}
