/*
 * Byte-sized optics cover warning level, ordered from 0 Undefined up to 3 Error.
 */
namespace Alrotra.Telegrams.RS.Pluto
{
  public enum OpticsCoverWarnLevel : byte
  {
    Undefined = 0,
    Ok = 1,
    Warning = 2,
    Error = 3
  };
}
