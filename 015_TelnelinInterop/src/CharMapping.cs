/*
 * Defines two character mappings, Ansi and Unicode; the other names alias Ansi.
 */
namespace Telnelin.Interop {
	public enum CharMapping {
		Ansi,
		Unicode,
		Ascii = Ansi,
		AsciiBuffer = Ansi,
		FixedSizeAscii = Ansi
	}
}
