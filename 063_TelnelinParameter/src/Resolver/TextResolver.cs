using System;
using System.IO;
using System.Text;
using Telnelin.Common.Crypt;

namespace Telnelin.Parameter.Resolver
{
	/// <summary>
	/// Parser of the resolver grammar (Coco/R style):
	///   Resolver = { Text | Open ScopeItem Close }.
	/// Each "{Scope}" is replaced by the display of that scope in the path (its instance number
	/// when it has no display); a scope the path does not hold keeps its placeholder text.
	/// </summary>
	public class Parser
	{
		public Errors errors;
		private readonly Scanner scanner;
		private readonly ParameterPath path;
		private readonly StringBuilder result = new StringBuilder();
		private Token la;

		public Parser(Scanner scanner, ParameterPath path)
		{
			this.scanner = scanner;
			this.path = path;
			errors = new Errors() { errorStream = new StringWriter() };
		}

		public string Result
		{
			get { return result.ToString(); }
		}

		private void Get()
		{
			la = scanner.Scan();
		}

		private void Expect(int n)
		{
			if (la.kind == n) Get();
			else errors.SynErr(la.line, la.col, n);
		}

		public void Parse()
		{
			Get();
			while (la.kind != Scanner.eofSym)
			{
				if (la.kind == Scanner.textSym)
				{
					result.Append(la.val);
					Get();
				}
				else if (la.kind == Scanner.openSym)
				{
					Get();
					if (la.kind != Scanner.scopeItemSym)
					{
						errors.SynErr(la.line, la.col, Scanner.scopeItemSym);
						return;
					}
					string scope = la.val;
					Get();
					if (la.kind != Scanner.closeSym)
					{
						errors.SynErr(la.line, la.col, Scanner.closeSym);
						return;
					}
					Get();
					result.Append(Resolve(scope));
				}
				else
				{
					errors.SynErr(la.line, la.col, 4);
					return;
				}
			}
		}

		private string Resolve(string scope)
		{
			if (path != null)
			{
				string display = path.Path.GetInstanceDisplay(scope);
				if (!string.IsNullOrEmpty(display))
					return display;
				long instance = path.Path.GetInstance(scope);
				if (instance != PathSegment.NoInstance)
					return instance.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			return "{" + scope + "}";
		}
	}

	/// <summary>
	/// Resolves the instance placeholders of a name template against a parameter path, for
	/// example "Field pair {FP}" with path "R:1[1].FP:3[1.3].Name" gives "Field pair 1.3".
	/// A template with a syntax error is returned unchanged.
	/// </summary>
	public static class TextResolver
	{
		public static string Parse(string text, ParameterPath path)
		{
			if (string.IsNullOrEmpty(text))
				return text;

			Parser parser = new Parser(new Scanner(text), path);
			parser.Parse();
			return parser.errors.count > 0 ? text : parser.Result;
		}

		/// <summary>
		/// Same for a name kept encoded with the container's DeEncoder: the result is encoded the
		/// same way.
		/// </summary>
		public static byte[] ParseEncoded(byte[] encodedText, ParameterPath path, IDeEncoder deEncoder)
		{
			if (encodedText == null)
				return null;

			byte[] buffer = (byte[])encodedText.Clone();
			CryptTool.DecodeBuffer(buffer, deEncoder);
			byte[] resolved = Encoding.UTF8.GetBytes(Parse(Encoding.UTF8.GetString(buffer), path));
			CryptTool.EncodeBuffer(resolved, deEncoder);
			return resolved;
		}
	}
}
