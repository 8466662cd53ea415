using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Telnelin.Parameter.Condition
{
	/// <summary>
	/// Evaluates the match conditions of a parameter layout (value references, match values and
	/// constraints) against the current parameter values.
	///
	///   Condition  = "*" | OrExpr.
	///   OrExpr     = AndExpr { ("||" | "|" | "or") AndExpr }.
	///   AndExpr    = Unary { ("&amp;&amp;" | "&amp;" | "and") Unary }.
	///   Unary      = ("!" | "not") Unary | "(" OrExpr ")" | "*" | Comparison.
	///   Comparison = ParameterID ("=" | "==" | "!=" | "&lt;&gt;" | "&lt;" | "&lt;=" | "&gt;" | "&gt;=") Value.
	///
	/// ParameterID is the meta ID of a parameter ("Root.Mode"); its value is read relative to the
	/// given set through IConditionedParameterValue. Value is a quoted ('..' or "..") or bare word.
	/// Two numbers compare as numbers (invariant culture), anything else as ordinal text.
	/// A null condition matches nothing; "*" matches everything.
	/// </summary>
	public static class ConditionParser
	{
		public static bool Parse(IConditionedParameterValue values, string condition, ParameterSet parameterSet)
		{
			if (condition == null)
				return false;

			string trimmed = condition.Trim();
			if (trimmed == "*")
				return true;

			Evaluator evaluator = new Evaluator(values, parameterSet, Tokenize(trimmed));
			bool result = evaluator.OrExpr();
			if (!evaluator.AtEnd)
				throw new FormatException(string.Format("Condition '{0}': unexpected '{1}'.", condition, evaluator.Current));
			return result;
		}

		private static readonly string[] Operators = { "&&", "||", "==", "!=", "<>", "<=", ">=", "=", "<", ">", "!", "&", "|", "(", ")" };

		private static List<string> Tokenize(string text)
		{
			List<string> tokens = new List<string>();
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (char.IsWhiteSpace(c))
				{
					i++;
					continue;
				}
				if (c == '\'' || c == '"')
				{
					int end = text.IndexOf(c, i + 1);
					if (end < 0)
						throw new FormatException(string.Format("Condition '{0}': unterminated text.", text));
					// Quoted values keep their quote in front so they are never taken for IDs.
					tokens.Add("'" + text.Substring(i + 1, end - i - 1));
					i = end + 1;
					continue;
				}
				string op = null;
				foreach (string candidate in Operators)
				{
					if (string.CompareOrdinal(text, i, candidate, 0, candidate.Length) == 0)
					{
						op = candidate;
						break;
					}
				}
				if (op != null)
				{
					tokens.Add(op);
					i += op.Length;
					continue;
				}
				StringBuilder word = new StringBuilder();
				while (i < text.Length && !char.IsWhiteSpace(text[i]) && "&|=!<>()'\"".IndexOf(text[i]) < 0)
				{
					word.Append(text[i]);
					i++;
				}
				tokens.Add(word.ToString());
			}
			return tokens;
		}

		private class Evaluator
		{
			private readonly IConditionedParameterValue m_Values;
			private readonly ParameterSet m_ParameterSet;
			private readonly List<string> m_Tokens;
			private int m_Pos;

			public Evaluator(IConditionedParameterValue values, ParameterSet parameterSet, List<string> tokens)
			{
				m_Values = values;
				m_ParameterSet = parameterSet;
				m_Tokens = tokens;
			}

			public bool AtEnd
			{
				get { return m_Pos >= m_Tokens.Count; }
			}

			public string Current
			{
				get { return AtEnd ? "<end>" : m_Tokens[m_Pos]; }
			}

			private bool Accept(params string[] tokens)
			{
				if (AtEnd)
					return false;
				foreach (string token in tokens)
				{
					if (string.Equals(m_Tokens[m_Pos], token, StringComparison.OrdinalIgnoreCase))
					{
						m_Pos++;
						return true;
					}
				}
				return false;
			}

			private string Next()
			{
				if (AtEnd)
					throw new FormatException("Condition ends unexpectedly.");
				return m_Tokens[m_Pos++];
			}

			public bool OrExpr()
			{
				bool result = AndExpr();
				while (Accept("||", "|", "or"))
				{
					// Both sides are evaluated, so a syntax error on the right is always reported.
					bool right = AndExpr();
					result = result || right;
				}
				return result;
			}

			private bool AndExpr()
			{
				bool result = Unary();
				while (Accept("&&", "&", "and"))
				{
					bool right = Unary();
					result = result && right;
				}
				return result;
			}

			private bool Unary()
			{
				if (Accept("!", "not"))
					return !Unary();
				if (Accept("("))
				{
					bool result = OrExpr();
					if (!Accept(")"))
						throw new FormatException(string.Format("')' expected instead of '{0}'.", Current));
					return result;
				}
				if (Accept("*"))
					return true;
				return Comparison();
			}

			private bool Comparison()
			{
				string id = Next();
				if (id.StartsWith("'"))
					throw new FormatException(string.Format("Parameter ID expected instead of text '{0}'.", id.Substring(1)));
				string op = Next();
				string value = Next();
				if (value.StartsWith("'"))
					value = value.Substring(1);

				Data data = m_Values.EvalConditionAndGetValue(id, m_ParameterSet);
				string current = data.StringValue;

				int compared;
				double left, right;
				if (double.TryParse(current, NumberStyles.Float, CultureInfo.InvariantCulture, out left) &&
					double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out right))
					compared = left.CompareTo(right);
				else
					compared = string.CompareOrdinal(current, value);

				switch (op)
				{
					case "=":
					case "==":
						return compared == 0;
					case "!=":
					case "<>":
						return compared != 0;
					case "<":
						return compared < 0;
					case "<=":
						return compared <= 0;
					case ">":
						return compared > 0;
					case ">=":
						return compared >= 0;
				}
				throw new FormatException(string.Format("Comparison operator expected instead of '{0}'.", op));
			}
		}
	}
}
