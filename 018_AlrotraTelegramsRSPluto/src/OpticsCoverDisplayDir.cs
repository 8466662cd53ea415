/*
 * Byte-sized setting for which display edge shows small data; 0 means bottom.
 */
namespace Alrotra.Telegrams.RS.Pluto
{
  public enum OpticsCoverDisplayDir : byte
  {
    SmallDataAtBottom = 0,
    SmallDataAtTop = 1
  };
}
