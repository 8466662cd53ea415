using System;
using System.Text.RegularExpressions;

namespace ALROTRA.Wizard
{
	/// <summary>
	/// Wildcard class which converts a wildcard to an regular expression
	/// </summary>
	public class Wildcard : Regex
	{
		/// <summary>
		/// Initializes a wildcard with the given search pattern.
		/// </summary>
		/// <param name="pattern">The wildcard pattern to match.</param>
		public Wildcard(string pattern) : base(WildcardToRegex(pattern)){}

		/// <summary>
		/// Initializes a wildcard with the given search pattern and options.
		/// </summary>
		/// <param name="pattern">The wildcard pattern to match.</param>
		/// <param name="options">A combination of one or more RegexOptions.</param>
		public Wildcard(string pattern, RegexOptions options) : base(WildcardToRegex(pattern), options){}

		/// <summary>
		/// Converts a wildcard to a regex.
		/// </summary>
		/// <param name="pattern">The wildcard pattern to convert.</param>
		/// <returns>A regex equivalent of the given wildcard.</returns>
		public static string WildcardToRegex(string pattern)
		{
			// Escaping first makes regex metacharacters in the pattern match literally; only the
			// escaped "\*" and "\?" then become ".*" and ".". The anchors force a whole-string
			// match, so "Abc*" becomes "^Abc.*$".
			return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
		}
	}
}
