// Stand-in for the Jet (Microsoft Access) SQL dialect: rewrites the Jet SQL that the program
// sends into SQLite SQL, only where the two differ. Text inside quotes is never changed.
namespace System.Data.OleDb
{
	using System.Collections.Generic;
	using System.Text;

	internal static class JetSql
	{
		enum TokenKind { Space, Str, Ident, Word, Num, Op, Open, Close, Comma }

		sealed class Token
		{
			public TokenKind Kind; public string Text;
			public Token(TokenKind k, string s) { Kind = k; Text = s; }
		}

		static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
			"select", "distinct", "distinctrow", "all", "from", "where", "and", "or", "not", "is", "is not", "null", "as", "on",
			"join", "left", "right", "inner", "outer", "cross", "group", "order", "by", "having", "union", "in", "like",
			"between", "case", "when", "then", "else", "end", "set", "values", "into", "insert", "update", "delete",
			"asc", "desc", "limit", "exists", "top", "create", "table", "alter", "drop", "add", "column" };

		static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
			"string", "trim", "mid", "ucase", "format" };

		/// <summary>Translates one Jet statement. isTextColumn tells whether a column name is a text
		/// column of the tables the statement names. textItems tells, per result column, whether its
		/// expression is text (null when unknown), which types an expression column with no values.</summary>
		public static string Translate(string sql, Func<string, bool> isTextColumn, out bool[] textItems)
		{
			List<Token> t = Tokenize(sql);
			int first = NextSig(t, 0);
			textItems = null;
			if (first < t.Count && (Is(t[first], "create") || Is(t[first], "alter")))
				return Ddl(t, first);
			DeleteStar(t);
			IsNullCalls(t);
			Top(t);
			ParenthesisedUnion(t);
			NotEqualNull(t);
			QuotedAlias(t);
			isTextColumn = isTextColumn ?? (c => false);
			Concat(t, 0, t.Count, isTextColumn);
			textItems = ExprNames(t, isTextColumn);
			return Join(t);
		}

		// Jet keeps the quotes of an alias written as 'name' in the column name; SQLite drops them.
		static void QuotedAlias(List<Token> t)
		{
			for (int i = 0; i < t.Count; i++)
			{
				if (!Is(t[i], "as")) continue;
				int j = NextSig(t, i + 1);
				if (j < t.Count && t[j].Kind == TokenKind.Str && t[j].Text.StartsWith("'"))
					t[j] = new Token(TokenKind.Ident, "\"" + t[j].Text.Replace("\"", "\"\"") + "\"");
			}
		}

		/// <summary>Table names the statement may refer to (every plain name outside quotes).</summary>
		public static IEnumerable<string> Names(string sql)
		{
			foreach (Token x in Tokenize(sql))
				if (x.Kind == TokenKind.Word || x.Kind == TokenKind.Ident) yield return Bare(x.Text);
		}

		/// <summary>The (table, alias) pairs of the FROM clauses (a join or comma list), in order.</summary>
		public static List<KeyValuePair<string, string>> Aliases(string sql)
		{
			var list = new List<KeyValuePair<string, string>>();
			List<Token> t = Tokenize(sql);
			for (int i = 0; i < t.Count; i++)
			{
				if (!(Is(t[i], "from") || Is(t[i], "join") || t[i].Kind == TokenKind.Comma)) continue;
				int a = NextSig(t, i + 1);
				if (a >= t.Count || !(t[a].Kind == TokenKind.Word || t[a].Kind == TokenKind.Ident) || Keywords.Contains(t[a].Text)) continue;
				int b = NextSig(t, a + 1);
				if (b < t.Count && Is(t[b], "as")) b = NextSig(t, b + 1);
				if (b < t.Count && (t[b].Kind == TokenKind.Word || t[b].Kind == TokenKind.Ident) && !Keywords.Contains(t[b].Text))
					list.Add(new KeyValuePair<string, string>(Bare(t[a].Text), Bare(t[b].Text)));
			}
			return list;
		}

		// ---- tokens ----

		static List<Token> Tokenize(string s)
		{
			var t = new List<Token>();
			int i = 0, n = s.Length;
			while (i < n)
			{
				char c = s[i];
				int j = i + 1;
				if (char.IsWhiteSpace(c))
				{
					while (j < n && char.IsWhiteSpace(s[j])) j++;
					t.Add(new Token(TokenKind.Space, s.Substring(i, j - i)));
				}
				else if (c == '\'' || c == '"')
				{
					var sb = new StringBuilder();
					while (j < n)
					{
						if (s[j] == c) { if (j + 1 < n && s[j + 1] == c) { sb.Append(c); j += 2; continue; } j++; break; }
						sb.Append(s[j++]);
					}
					// Jet takes "text" as a string too; SQLite would read it as a name.
					t.Add(new Token(TokenKind.Str, "'" + sb.ToString().Replace("'", "''") + "'"));
				}
				else if (c == '[' || c == '`')
				{
					char close = c == '[' ? ']' : '`';
					while (j < n && s[j] != close) j++;
					j = Math.Min(j + 1, n);
					t.Add(new Token(TokenKind.Ident, s.Substring(i, j - i)));
				}
				else if (char.IsDigit(c) || (c == '.' && j < n && char.IsDigit(s[j]) && (i == 0 || !IsWordChar(s[i - 1]))))
				{
					while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
					if (j < n && (s[j] == 'e' || s[j] == 'E'))
					{
						int k = j + 1;
						if (k < n && (s[k] == '+' || s[k] == '-')) k++;
						if (k < n && char.IsDigit(s[k])) { j = k; while (j < n && char.IsDigit(s[j])) j++; }
					}
					t.Add(new Token(TokenKind.Num, s.Substring(i, j - i)));
					// A number glued to a keyword ("2012and") gets its space back.
					if (j < n && IsWordChar(s[j])) t.Add(new Token(TokenKind.Space, " "));
				}
				else if (IsWordChar(c))
				{
					while (j < n && IsWordChar(s[j])) j++;
					t.Add(new Token(TokenKind.Word, s.Substring(i, j - i)));
				}
				else if (c == '(') t.Add(new Token(TokenKind.Open, "("));
				else if (c == ')') t.Add(new Token(TokenKind.Close, ")"));
				else if (c == ',') t.Add(new Token(TokenKind.Comma, ","));
				else
				{
					if (j < n && (s.Substring(i, 2) == "<>" || s.Substring(i, 2) == "<=" || s.Substring(i, 2) == ">=" || s.Substring(i, 2) == "!=" || s.Substring(i, 2) == "||")) j++;
					t.Add(new Token(TokenKind.Op, s.Substring(i, j - i)));
				}
				i = j;
			}
			return t;
		}

		static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '$'; }

		static string Join(List<Token> t)
		{
			var sb = new StringBuilder();
			foreach (Token x in t) sb.Append(x.Text);
			return sb.ToString();
		}

		static bool Is(Token x, string w) { return x.Kind == TokenKind.Word && string.Equals(x.Text, w, StringComparison.OrdinalIgnoreCase); }

		static string Bare(string s)
		{
			return s.Length > 1 && (s[0] == '[' || s[0] == '`') ? s.Substring(1, s.Length - 2) : s;
		}

		static int NextSig(List<Token> t, int i) { while (i < t.Count && t[i].Kind == TokenKind.Space) i++; return i; }

		static int PrevSig(List<Token> t, int i, int lo) { i--; while (i >= lo && t[i].Kind == TokenKind.Space) i--; return i; }

		static int Match(List<Token> t, int open)
		{
			int d = 0;
			for (int i = open; i < t.Count; i++)
			{
				if (t[i].Kind == TokenKind.Open) d++;
				else if (t[i].Kind == TokenKind.Close && --d == 0) return i;
			}
			return t.Count;
		}

		/// <summary>End of the group that holds index i: its closing parenthesis, or the end.</summary>
		static int GroupEnd(List<Token> t, int i)
		{
			int d = 0;
			for (; i < t.Count; i++)
			{
				if (t[i].Kind == TokenKind.Open) d++;
				else if (t[i].Kind == TokenKind.Close && --d < 0) return i;
			}
			return t.Count;
		}

		// ---- rewrites ----

		// DELETE * FROM t -> DELETE FROM t; so is DELETE field FROM t, which Jet also reads as whole rows
		static void DeleteStar(List<Token> t)
		{
			for (int i = 0; i < t.Count; i++)
			{
				if (!Is(t[i], "delete")) continue;
				int a = NextSig(t, i + 1);
				if (a < t.Count && (t[a].Text == "*" || t[a].Kind == TokenKind.Word && !Is(t[a], "from")) && NextSig(t, a + 1) < t.Count && Is(t[NextSig(t, a + 1)], "from"))
					t[a] = new Token(TokenKind.Space, "");
			}
		}

		// ISNULL(x) -> ((x) IS NULL); SQLite reads ISNULL as an operator keyword.
		static void IsNullCalls(List<Token> t)
		{
			for (int i = 0; i < t.Count; i++)
			{
				if (!Is(t[i], "isnull")) continue;
				int a = NextSig(t, i + 1);
				if (a >= t.Count || t[a].Kind != TokenKind.Open) continue;
				int m = Match(t, a);
				// Jet's true is -1, while the IS NULL test that replaces the call gives 1 for a
				// null value.
				t[i] = new Token(TokenKind.Open, "(");
				t.InsertRange(Math.Min(m + 1, t.Count), new[] { new Token(TokenKind.Space, " "), new Token(TokenKind.Word, "IS"), new Token(TokenKind.Space, " "), new Token(TokenKind.Word, "NULL"), new Token(TokenKind.Close, ")") });
			}
		}

		// SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n
		static void Top(List<Token> t)
		{
			for (int i = 0; i < t.Count; i++)
			{
				if (!Is(t[i], "select")) continue;
				int a = NextSig(t, i + 1);
				if (a < t.Count && (Is(t[a], "distinct") || Is(t[a], "distinctrow") || Is(t[a], "all"))) a = NextSig(t, a + 1);
				if (a >= t.Count || !Is(t[a], "top")) continue;
				int b = NextSig(t, a + 1);
				if (b >= t.Count || t[b].Kind != TokenKind.Num) continue;
				string n = t[b].Text;
				int end = GroupEnd(t, b + 1);
				// Jet's TOP n also returns every row that ties with the nth row under the ORDER
				// BY, whereas LIMIT n stops at exactly n rows.
				t.Insert(end, new Token(TokenKind.Space, " LIMIT " + n + " "));
				int c = NextSig(t, b + 1);
				if (c < t.Count && t[c].Kind == TokenKind.Comma) t[c] = new Token(TokenKind.Space, " ");
				t[a] = new Token(TokenKind.Space, "");
				t[b] = new Token(TokenKind.Space, "");
			}
		}

		// (SELECT ... ORDER BY ..) UNION (SELECT ...) -> SELECT * FROM (...) UNION SELECT * FROM (...)
		static void ParenthesisedUnion(List<Token> t)
		{
			int i = NextSig(t, 0);
			if (i >= t.Count || t[i].Kind != TokenKind.Open) return;
			int m = Match(t, i);
			int u = NextSig(t, m + 1);
			if (u >= t.Count || !Is(t[u], "union")) return;
			bool member = true;
			for (int k = i; k < t.Count; k++)
			{
				if (t[k].Kind == TokenKind.Space) continue;
				if (t[k].Kind == TokenKind.Open)
				{
					int s = NextSig(t, k + 1);
					if (member && s < t.Count && Is(t[s], "select")) t[k] = new Token(TokenKind.Open, "SELECT * FROM (");
					k = Match(t, k);
					member = false;
				}
				else member = Is(t[k], "union") || Is(t[k], "all");
			}
		}

		// x <> NULL -> x IS NOT NULL (the Excel imports filter blank cells this way)
		static void NotEqualNull(List<Token> t)
		{
			for (int i = 0; i < t.Count; i++)
			{
				if (t[i].Kind != TokenKind.Op || (t[i].Text != "<>" && t[i].Text != "!=")) continue;
				int a = NextSig(t, i + 1);
				// In Jet, x <> Null is Null for every row, so such a WHERE clause matches nothing.
				// Here it matches every row whose x is not null.
				if (a < t.Count && Is(t[a], "null")) t[i] = new Token(TokenKind.Word, " IS NOT ");
			}
		}

		/// <summary>Rewrites '&amp;' and the '+' of string operands to '||' in tokens [a, b); returns,
		/// per comma-separated part, whether that part's (last) expression is text.</summary>
		static List<bool> Concat(List<Token> t, int a, int b, Func<string, bool> isText)
		{
			var parts = new List<bool>();
			var ops = new List<int>();
			bool text = false, amp = false, operand = true, last = false;
			Action endChain = () =>
			{
				if ((text || amp) && ops.Count > 0)
					foreach (int o in ops) t[o] = new Token(TokenKind.Op, "||");
				last = text || amp;
				ops.Clear(); text = false; amp = false; operand = true;
			};
			for (int i = a; i < b && i < t.Count; i++)
			{
				Token x = t[i];
				switch (x.Kind)
				{
					case TokenKind.Space: break;
					case TokenKind.Str: text = true; operand = false; break;
					case TokenKind.Num: operand = false; break;
					case TokenKind.Open:
						{
							int m = Match(t, i);
							List<bool> inner = Concat(t, i + 1, m, isText);
							int p = PrevSig(t, i, a);
							bool call = p >= a && (t[p].Kind == TokenKind.Word || t[p].Kind == TokenKind.Ident) && !Keywords.Contains(t[p].Text);
							bool hasSelect = NextSig(t, i + 1) < m && Is(t[NextSig(t, i + 1)], "select");
							if (call) text |= CallIsText(t[p].Text, inner);
							else if (!hasSelect && inner.Count == 1) text |= inner[0];
							operand = false;
							i = m;
							break;
						}
					case TokenKind.Close: break;
					case TokenKind.Comma: endChain(); parts.Add(last); break;
					case TokenKind.Word:
					case TokenKind.Ident:
						{
							if (x.Kind == TokenKind.Word && Keywords.Contains(x.Text.Trim())) { endChain(); break; }
							int nx = NextSig(t, i + 1);
							if (nx < t.Count && (t[nx].Kind == TokenKind.Open || t[nx].Text == ".")) break;
							if (isText(Bare(x.Text))) text = true;
							operand = false;
							break;
						}
					case TokenKind.Op:
						if (x.Text == ".") break;
						// In Jet, & treats Null as empty text, so "a" & Null gives "a". SQLite's
						// || gives NULL when either side is NULL, so a rewritten & chain yields
						// NULL where Jet yields text.
						if (x.Text == "+") { if (!operand) ops.Add(i); operand = true; }
						else if (x.Text == "&") { ops.Add(i); amp = true; operand = true; }
						else if (x.Text == "||") { text = true; operand = true; }
						else if (x.Text == "-" || x.Text == "*" || x.Text == "/" || x.Text == "\\" || x.Text == "^") operand = true;
						else endChain();
						break;
				}
			}
			endChain();
			parts.Add(last);
			return parts;
		}

		static bool CallIsText(string fn, List<bool> args)
		{
			fn = Bare(fn);
			if (TextFunctions.Contains(fn)) return true;
			string f = fn.ToLowerInvariant();
			if (f == "iif") return (args.Count > 1 && args[1]) || (args.Count > 2 && args[2]);
			if (f == "nz" || f == "coalesce" || f == "ifnull") return args.Contains(true);
			if (f == "max" || f == "min" || f == "first" || f == "last") return args.Count > 0 && args[0];
			return false;
		}

		// Jet names an unaliased expression column Expr1000 + its position; SQLite names it by its text.
		// Returns whether each item of the statement's first select list is text.
		static bool[] ExprNames(List<Token> t, Func<string, bool> isText)
		{
			bool[] textItems = null;
			bool descend = true;
			for (int i = 0; i < t.Count; i++)
			{
				if (!Is(t[i], "select")) continue;
				int a = NextSig(t, i + 1);
				if (a < t.Count && (Is(t[a], "distinct") || Is(t[a], "distinctrow") || Is(t[a], "all"))) a = NextSig(t, a + 1);
				var items = new List<List<int>>();
				var cur = new List<int>();
				int k = a;
				for (; k < t.Count; k++)
				{
					Token x = t[k];
					if (x.Kind == TokenKind.Close) break;
					if (x.Kind == TokenKind.Word && (Is(x, "from") || Is(x, "where") || Is(x, "union") || Is(x, "order") || Is(x, "group") || Is(x, "having") || Is(x, "into"))) break;
					if (x.Kind == TokenKind.Space && x.Text.Trim().StartsWith("LIMIT")) break;
					if (x.Kind == TokenKind.Comma) { items.Add(cur); cur = new List<int>(); continue; }
					if (x.Kind == TokenKind.Open) { int m = Match(t, k); cur.Add(k); cur.Add(m); k = m; continue; }
					if (x.Kind != TokenKind.Space) cur.Add(k);
				}
				items.Add(cur);
				if (textItems == null && descend)
				{
					// SELECT * FROM (SELECT ...): the columns are those of the inner select
					if (items.Count == 1 && items[0].Count == 1 && t[items[0][0]].Text == "*")
						descend = k < t.Count && Is(t[k], "from") && NextSig(t, k + 1) < t.Count && t[NextSig(t, k + 1)].Kind == TokenKind.Open;
					else
					{
						textItems = new bool[items.Count];
						for (int n = 0; n < items.Count; n++)
						{
							List<int> it = items[n];
							int end = it.Count == 0 ? -1 : Aliased(t, it) ? it[it.Count - (Is(t[it[it.Count - 2]], "as") ? 3 : 2)] : it[it.Count - 1];
							textItems[n] = end >= 0 && Concat(t, it[0], end + 1, isText)[0];
						}
					}
				}
				for (int n = items.Count - 1; n >= 0; n--)
				{
					List<int> it = items[n];
					if (it.Count == 0 || IsPlainItem(t, it)) continue;
					t.Insert(it[it.Count - 1] + 1, new Token(TokenKind.Space, " AS Expr" + (1000 + n) + " "));
				}
			}
			return textItems;
		}

		static bool IsPlainItem(List<Token> t, List<int> it)
		{
			Token l = t[it[it.Count - 1]];
			if (it.Count == 1) return l.Kind == TokenKind.Word || l.Kind == TokenKind.Ident || l.Text == "*";
			if (it.Count == 3 && t[it[1]].Text == ".") return true;
			return Aliased(t, it);
		}

		// "... AS name" or "... name"
		static bool Aliased(List<Token> t, List<int> it)
		{
			if (it.Count < 2) return false;
			Token l = t[it[it.Count - 1]];
			if (!(l.Kind == TokenKind.Word || l.Kind == TokenKind.Ident || l.Kind == TokenKind.Str) || Keywords.Contains(l.Text) || t[it[it.Count - 2]].Text == ".") return false;
			Token p = t[it[it.Count - 2]];
			return Is(p, "as") || p.Kind == TokenKind.Close || p.Kind == TokenKind.Word || p.Kind == TokenKind.Ident || p.Kind == TokenKind.Str || p.Kind == TokenKind.Num;
		}

		// ---- DDL: Jet column types -> types Mono.Data.Sqlite reads back as Jet's .NET types ----

		static string Ddl(List<Token> t, int first)
		{
			int i = NextSig(t, first + 1);
			if (i >= t.Count || !Is(t[i], "table")) return Join(t);
			if (Is(t[first], "create"))
			{
				int o = i;
				while (o < t.Count && t[o].Kind != TokenKind.Open) o++;
				if (o >= t.Count) return Join(t);
				int m = Match(t, o);
				var sb = new StringBuilder(Join(t.GetRange(0, o + 1)));
				int s = o + 1;
				for (int k = o + 1; k <= m && k < t.Count; k++)
				{
					if (k == m || t[k].Kind == TokenKind.Comma)
					{
						sb.Append(Column(t.GetRange(s, k - s), false));
						if (k < t.Count) sb.Append(t[k].Text);
						s = k + 1;
					}
					else if (t[k].Kind == TokenKind.Open) k = Match(t, k);
				}
				if (m + 1 < t.Count) sb.Append(Join(t.GetRange(m + 1, t.Count - m - 1)));
				return sb.ToString();
			}
			// ALTER TABLE t ADD [COLUMN] def | ALTER COLUMN (none in SQLite: no-op) | DROP COLUMN (native)
			int name = NextSig(t, i + 1);
			int verb = NextSig(t, name + 1);
			if (verb >= t.Count) return Join(t);
			// Jet's ALTER COLUMN changes a column's type or size. Here the statement becomes
			// empty, so NonQuery returns 0 without running it, and the column keeps its old type.
			if (Is(t[verb], "alter")) return "";
			if (!Is(t[verb], "add")) return Join(t);
			int c = NextSig(t, verb + 1);
			if (c < t.Count && Is(t[c], "column")) c = NextSig(t, c + 1);
			return Join(t.GetRange(0, c)) + Column(t.GetRange(c, t.Count - c), true);
		}

		static string Column(List<Token> d, bool adding)
		{
			int n = NextSig(d, 0);
			int ty = NextSig(d, n + 1);
			if (ty >= d.Count || d[ty].Kind != TokenKind.Word || Keywords.Contains(d[ty].Text) || Is(d[ty], "constraint") || Is(d[ty], "primary"))
				return Join(d);
			string type = d[ty].Text.ToLowerInvariant();
			int after = NextSig(d, ty + 1);
			string size = "";
			if (after < d.Count && d[after].Kind == TokenKind.Open) { int m = Match(d, after); size = Join(d.GetRange(after, m - after + 1)); after = m + 1; }
			string rest = after < d.Count ? Join(d.GetRange(after, d.Count - after)) : "";
			string restU = rest.ToUpperInvariant();
			bool pk = restU.Contains("PRIMARY KEY");
			string newType;
			bool textType = false;
			switch (type)
			{
				case "autoincrement":
				case "counter":
					newType = "INTEGER";
					if (pk) rest = ReplaceCI(rest, "PRIMARY KEY", "PRIMARY KEY AUTOINCREMENT");
					break;
				case "byte": case "tinyint": case "short": newType = "SMALLINT"; break;
				case "integer": newType = pk ? "INTEGER" : "INT"; break;
				case "long": newType = "INT"; break;
				case "single": newType = "REAL"; break;
				case "yesno": case "bit": case "logical": newType = "BIT"; break;
				case "currency": case "money": newType = "CURRENCY"; break;
				case "datetime": case "date": newType = "DATETIME"; break;
				case "text": newType = size == "" ? "VARCHAR(255)" : "VARCHAR" + size; size = ""; textType = true; break;
				case "memo": case "longtext": case "longchar": case "note": newType = "MEMO"; textType = true; break;
				case "varchar": case "char": case "nvarchar": case "nchar": case "string": newType = type.ToUpperInvariant() == "STRING" ? "VARCHAR" : d[ty].Text; textType = true; break;
				default: newType = d[ty].Text + size; size = ""; break;
			}
			// SQLite's NOCASE folds only ASCII letters, so 'É' and 'é' compare unequal here,
			// though Jet compares accented letters without regard to case as well.
			if (textType && !restU.Contains("COLLATE")) newType += size + " COLLATE NOCASE"; else newType += size;
			// SQLite adds a NOT NULL column only with a default; Jet leaves the old rows empty.
			if (adding && restU.Contains("NOT NULL") && !restU.Contains("DEFAULT")) rest = ReplaceCI(rest, "NOT NULL", "");
			return Join(d.GetRange(0, ty)) + newType + " " + rest;
		}

		static string ReplaceCI(string s, string what, string with)
		{
			int p = s.IndexOf(what, StringComparison.OrdinalIgnoreCase);
			return p < 0 ? s : s.Substring(0, p) + with + s.Substring(p + what.Length);
		}
	}
}
