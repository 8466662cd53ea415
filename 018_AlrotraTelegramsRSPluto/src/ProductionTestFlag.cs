/*
 * Production test flag codes (0 failed, 6 ok, 255 not tested) and a packed four-byte struct that
 * carries the raw flag.
 */
using System.Runtime.InteropServices;

namespace Alrotra.Telegrams.RS.Pluto
{
  public enum ProductionTestFlag : uint
  {
    TestFailed  = 0,
    TestOk      = 6,
    NotTested   = 255
  };

  [StructLayout(LayoutKind.Sequential, Pack = 1)]
  public struct ProductionTestFlagData
  {
    [MarshalAs(UnmanagedType.U4)] public uint Flag;
  };
}
