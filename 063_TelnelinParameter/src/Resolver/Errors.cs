/*
 * Collects parser diagnostics by writing each message to errorStream through errMsgFormat. Errors
 * add to count; warnings are written the same way but are not counted. FatalError is an exception
 * type that carries only a message.
 */
using System;
using System.IO;

namespace Telnelin.Parameter.Resolver
{

public class Errors {
	public int count = 0;                                    // number of errors detected
	public string errMsgFormat = "-- line {0} col {1}: {2}"; // 0=line, 1=column, 2=text
	public TextWriter errorStream = Console.Out;             // error messages go to this stream
	
  /// <summary>
  /// Codes 0 to 4 map to fixed "expected" texts. Any other code, such as 7, prints "error 7", so
  /// unknown codes still produce a message.
  /// </summary>
  public virtual void SynErr (int line, int col, int n) {
    string s;
    switch (n) {
			case 0: s = "EOF expected"; break;
			case 1: s = "Open expected"; break;
			case 2: s = "ScopeItem expected"; break;
			case 3: s = "Close expected"; break;
			case 4: s = "??? expected"; break;

      default: s = "error " + n; break;
    }
		errorStream.WriteLine(errMsgFormat, line, col, s);
		count++;
	}

  public virtual void SemErr (int line, int col, string s) {
		errorStream.WriteLine(errMsgFormat, line, col, s);
		count++;
	}
	
  public virtual void SemErr (string s) {
		errorStream.WriteLine(s);
		count++;
	}
	
	/// <summary>
	/// This method and the one-argument Warning leave count unchanged, so count reflects errors
	/// only.
	/// </summary>
	public virtual void Warning (int line, int col, string s) {
		errorStream.WriteLine(errMsgFormat, line, col, s);
	}
	
  public virtual void Warning(string s) {
		errorStream.WriteLine(s);
	}
} // Errors

public class FatalError: Exception {
	public FatalError(string m): base(m) {}
}
}
