using System;
using System.IO;
using System.Text;

namespace Telnelin.Parameter.Resolver
{
/// <summary>
/// Byte input of the text resolver's scanner (Coco/R style): reads one byte per call and returns
/// EOF at the end. UTF8Buffer wraps it to deliver code points.
/// </summary>
public class Buffer {
	public const int EOF = char.MaxValue + 1;

	private readonly byte[] buf;
	private int bufPos;

	public Buffer(Stream s, bool isUserStream) {
		using (MemoryStream ms = new MemoryStream()) {
			s.CopyTo(ms);
			buf = ms.ToArray();
		}
		if (!isUserStream) s.Close();
	}

	public Buffer(byte[] bytes) {
		buf = bytes;
	}

	public Buffer(string text) : this(Encoding.UTF8.GetBytes(text)) {
	}

	/// <summary>
	/// Shares the bytes of b and starts at its current position.
	/// </summary>
	protected Buffer(Buffer b) {
		buf = b.buf;
		bufPos = b.bufPos;
	}

	public virtual int Read() {
		if (bufPos < buf.Length) return buf[bufPos++];
		return EOF;
	}

	public int Peek() {
		int curPos = Pos;
		int ch = Read();
		Pos = curPos;
		return ch;
	}

	/// <summary>
	/// Text of the bytes between beg and end as UTF-8.
	/// </summary>
	public string GetString(int beg, int end) {
		return Encoding.UTF8.GetString(buf, beg, end - beg);
	}

	public int Pos {
		get { return bufPos; }
		set {
			if (value < 0 || value > buf.Length) throw new FatalError("buffer out of bounds access, position: " + value);
			bufPos = value;
		}
	}
} // Buffer

/// <summary>
/// One token of the resolver grammar: kind 1 Open "{", 2 ScopeItem (letters, digits, '_'),
/// 3 Close "}", 4 any other text.
/// </summary>
public class Token {
	public int kind;
	public int pos;
	public int col;
	public int line;
	public string val;
	public Token next;
}

/// <summary>
/// Splits a name template into tokens. Text outside braces is returned in chunks of kind 4, so
/// that "Field {Bank}" gives "Field ", "{", "Bank", "}".
/// </summary>
public class Scanner {
	public const int eofSym = 0;
	public const int openSym = 1;
	public const int scopeItemSym = 2;
	public const int closeSym = 3;
	public const int textSym = 4;

	public Buffer buffer;
	private int ch;
	private int pos;
	private int col;
	private int line = 1;
	private bool inPlaceholder;

	public Scanner(string text) {
		buffer = new UTF8Buffer(new Buffer(text));
		NextCh();
	}

	private void NextCh() {
		pos = buffer.Pos;
		ch = buffer.Read();
		col++;
		if (ch == '\n') { line++; col = 0; }
	}

	private static bool IsScopeChar(int c) {
		return c == '_' || (c < char.MaxValue && char.IsLetterOrDigit((char)c));
	}

	public Token Scan() {
		Token t = new Token() { pos = pos, col = col, line = line };
		StringBuilder sb = new StringBuilder();
		if (ch == Buffer.EOF) {
			t.kind = eofSym;
		} else if (ch == '{') {
			sb.Append('{'); NextCh();
			t.kind = openSym;
			inPlaceholder = true;
		} else if (ch == '}') {
			sb.Append('}'); NextCh();
			t.kind = closeSym;
			inPlaceholder = false;
		} else if (inPlaceholder && IsScopeChar(ch)) {
			while (IsScopeChar(ch)) { sb.Append(char.ConvertFromUtf32(ch)); NextCh(); }
			t.kind = scopeItemSym;
		} else if (inPlaceholder) {
			sb.Append(char.ConvertFromUtf32(ch)); NextCh();
			t.kind = textSym;
		} else {
			while (ch != Buffer.EOF && ch != '{' && ch != '}') { sb.Append(char.ConvertFromUtf32(ch)); NextCh(); }
			t.kind = textSym;
		}
		t.val = sb.ToString();
		return t;
	}
} // Scanner
}
