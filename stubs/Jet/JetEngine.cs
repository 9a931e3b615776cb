// Stand-in for the Jet database engine behind System.Data.OleDb: a Jet .mdb path names a SQLite
// file at the same place (Mono.Data.Sqlite), one shared connection per file; statements are
// translated (JetSql) and results come back with the .NET types Jet gives.
namespace System.Data.OleDb
{
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using Mono.Data.Sqlite;

	/// <summary>
	/// Jet reports its errors as OleDbException, but this type derives from DbException only, so
	/// code that catches OleDbException does not see the errors raised here.
	/// </summary>
	internal sealed class JetException : DbException
	{
		public JetException(string message) : base(message) { }
	}

	internal static class JetEngine
	{
		static readonly Dictionary<string, SqliteConnection> files = new Dictionary<string, SqliteConnection>();
		// connection -> table (lower case) -> its text columns
		static readonly Dictionary<SqliteConnection, Dictionary<string, HashSet<string>>> schemas = new Dictionary<SqliteConnection, Dictionary<string, HashSet<string>>>();

		/// <summary>Connection string keys (lower case) and values, quotes removed.</summary>
		internal static Dictionary<string, string> Parse(string cs)
		{
			var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			int i = 0;
			while (i < cs.Length)
			{
				int eq = cs.IndexOf('=', i);
				if (eq < 0) break;
				string key = cs.Substring(i, eq - i).Trim().TrimStart(';').Trim();
				int j = eq + 1;
				while (j < cs.Length && cs[j] == ' ') j++;
				string val;
				if (j < cs.Length && (cs[j] == '\'' || cs[j] == '"'))
				{
					int q = cs.IndexOf(cs[j], j + 1);
					if (q < 0) q = cs.Length;
					val = cs.Substring(j + 1, q - j - 1);
					j = cs.IndexOf(';', Math.Min(q, cs.Length));
				}
				else
				{
					int sc = cs.IndexOf(';', j);
					val = cs.Substring(j, (sc < 0 ? cs.Length : sc) - j);
					j = sc;
				}
				d[key] = val.Trim();
				if (j < 0) break;
				i = j + 1;
			}
			return d;
		}

		/// <summary>The file a Data Source names, with Windows separators turned into '/'.</summary>
		internal static string FilePath(string cs)
		{
			string src;
			Parse(cs).TryGetValue("Data Source", out src);
			return (src ?? "").Trim().Replace('\\', '/');
		}

		/// <summary>
		/// Jet gives each OleDbConnection a session of its own. Here every caller that opens one
		/// full path shares a single SQLite connection, so their statements run one at a time under
		/// the lock on that connection.
		/// </summary>
		internal static SqliteConnection OpenFile(string path)
		{
			JetFunctions.Register();
			lock (files)
			{
				string key = Path.GetFullPath(path);
				SqliteConnection c;
				if (files.TryGetValue(key, out c) && File.Exists(key)) return c;
				if (!File.Exists(key)) throw new JetException("Could not find file '" + path + "'.");
				c = new SqliteConnection("Data Source=" + key + ";FailIfMissing=True");
				c.Open();
				using (var cmd = new SqliteCommand("PRAGMA busy_timeout = 10000", c)) cmd.ExecuteNonQuery();
				files[key] = c;
				return c;
			}
		}

		/// <summary>Drops the shared connection to a file that is being made anew.</summary>
		internal static void Forget(string path)
		{
			lock (files)
			{
				string key = Path.GetFullPath(path);
				SqliteConnection c;
				if (!files.TryGetValue(key, out c)) return;
				files.Remove(key);
				lock (schemas) schemas.Remove(c);
				c.Dispose();
			}
		}

		static string Translate(SqliteConnection c, string jet, out bool[] textItems)
		{
			HashSet<string> text = null;
			return JetSql.Translate(jet, col =>
			{
				if (text == null) text = TextColumns(c, jet);
				return text.Contains(col);
			}, out textItems);
		}

		static HashSet<string> TextColumns(SqliteConnection c, string jet)
		{
			Dictionary<string, HashSet<string>> tables;
			lock (schemas)
			{
				if (!schemas.TryGetValue(c, out tables))
				{
					tables = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
					var names = new List<string>();
					using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table'", c))
					using (var r = cmd.ExecuteReader())
						while (r.Read()) names.Add(r.GetString(0));
					foreach (string n in names)
					{
						var cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
						using (var cmd = new SqliteCommand("PRAGMA table_info(\"" + n.Replace("\"", "\"\"") + "\")", c))
						using (var r = cmd.ExecuteReader())
							while (r.Read())
								if (TypeOf(System.Convert.ToString(r["type"])) == typeof(string)) cols.Add(System.Convert.ToString(r["name"]));
						tables[n] = cols;
					}
					schemas[c] = tables;
				}
			}
			var result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (string n in JetSql.Names(jet))
			{
				HashSet<string> cols;
				if (tables.TryGetValue(n, out cols)) result.UnionWith(cols);
			}
			return result;
		}

		internal static int NonQuery(SqliteConnection c, string jet, object[] args, bool translate)
		{
			lock (c)
			{
				bool[] textItems;
				string sql = translate ? Translate(c, jet, out textItems) : jet;
				if (sql.Trim() == "") return 0;
				using (var cmd = Command(sql, c, args))
				{
					int n = cmd.ExecuteNonQuery();
					SchemaChanged(c, sql);
					return n;
				}
			}
		}

		// DDL makes the cached text-column list of the connection stale.
		static void SchemaChanged(SqliteConnection c, string sql)
		{
			string head = sql.TrimStart().ToUpperInvariant();
			if (head.StartsWith("CREATE") || head.StartsWith("ALTER") || head.StartsWith("DROP"))
				lock (schemas) schemas.Remove(c);
		}

		static SqliteCommand Command(string sql, SqliteConnection c, object[] args)
		{
			var cmd = new SqliteCommand(sql, c);
			foreach (object a in args) cmd.Parameters.Add(new SqliteParameter { Value = a ?? DBNull.Value });
			return cmd;
		}

		internal static OleDbDataReader Query(SqliteConnection c, string jet, object[] args)
		{
			lock (c)
			{
				bool[] textItems;
				string sql = Translate(c, jet, out textItems);
				if (sql.Trim() == "") return new OleDbDataReader(new string[0], new string[0], new bool[0], new List<object[]>(), 0);
				using (var cmd = Command(sql, c, args))
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					SchemaChanged(c, sql);
					int n = r.FieldCount;
					var names = new string[n];
					var decl = new string[n];
					for (int i = 0; i < n; i++) { names[i] = r.GetName(i); decl[i] = r.GetDataTypeName(i); }
					Qualify(r, names, sql);
					// The real OleDbDataReader streams rows from the provider. Here every row is
					// read, and the SQLite reader closed, before the caller sees the first one, so
					// a large result is held whole in memory.
					var rows = new List<object[]>();
					while (r.Read())
					{
						var v = new object[n];
						r.GetValues(v);
						rows.Add(v);
					}
					return new OleDbDataReader(names, decl, textItems != null && textItems.Length == n ? textItems : new bool[n], rows, r.RecordsAffected);
				}
			}
		}

		// SELECT * over a join: Jet names a column that two tables share "alias.column".
		static void Qualify(SqliteDataReader r, string[] names, string sql)
		{
			var seen = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			foreach (string s in names) seen[s] = seen.ContainsKey(s) ? seen[s] + 1 : 1;
			DataTable schema = null;
			List<KeyValuePair<string, string>> alias = null;
			var used = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			string[] plain = (string[])names.Clone();
			for (int i = 0; i < names.Length; i++)
			{
				if (seen[names[i]] < 2) continue;
				if (schema == null) { schema = r.GetSchemaTable(); alias = JetSql.Aliases(sql); }
				string table = System.Convert.ToString(schema.Rows[i]["BaseTableName"]);
				if (table == "") continue;
				// a column selected twice from one table that is not joined to itself keeps its name
				if (alias.Count(p => string.Equals(p.Key, table, StringComparison.OrdinalIgnoreCase)) < 2
					&& Enumerable.Range(0, plain.Length).All(j => !string.Equals(plain[j], plain[i], StringComparison.OrdinalIgnoreCase)
						|| string.Equals(System.Convert.ToString(schema.Rows[j]["BaseTableName"]), table, StringComparison.OrdinalIgnoreCase)))
					continue;
				// the n-th column of this name from this table belongs to the table's n-th alias
				string key = table + "." + names[i];
				int n = used.ContainsKey(key) ? used[key] : 0;
				used[key] = n + 1;
				List<string> mine = alias.Where(p => string.Equals(p.Key, table, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).ToList();
				names[i] = (n < mine.Count ? mine[n] : table) + "." + names[i];
			}
		}

		/// <summary>The .NET type Jet gives for a declared column type; null for an expression.</summary>
		internal static Type TypeOf(string decl)
		{
			if (string.IsNullOrEmpty(decl)) return null;
			string u = decl.ToUpperInvariant();
			if (u.Contains("CHAR") || u.Contains("TEXT") || u.Contains("MEMO") || u.Contains("CLOB") || u.Contains("NOTE") || u.Contains("STRING")) return typeof(string);
			if (u.Contains("BIGINT")) return typeof(long);
			// Jet returns a Byte (TINYINT) column as System.Byte, but this map gives short for it.
			if (u.Contains("SMALLINT") || u.Contains("TINYINT") || u.Contains("BYTE") || u.Contains("SHORT")) return typeof(short);
			if (u.Contains("INT") || u.Contains("LONG") || u.Contains("COUNTER") || u.Contains("AUTOINCREMENT")) return typeof(int);
			// REAL also covers Jet's Single, which JetSql writes as REAL, so a Single column comes
			// back as double here where Jet gives System.Single.
			if (u.Contains("DOUBLE") || u.Contains("FLOAT") || u.Contains("REAL")) return typeof(double);
			if (u.Contains("CURRENCY") || u.Contains("MONEY") || u.Contains("DECIMAL") || u.Contains("NUMERIC")) return typeof(decimal);
			if (u.Contains("BIT") || u.Contains("BOOL") || u.Contains("YESNO") || u.Contains("LOGICAL")) return typeof(bool);
			if (u.Contains("DATE") || u.Contains("TIME")) return typeof(DateTime);
			if (u.Contains("BLOB") || u.Contains("BINARY") || u.Contains("IMAGE") || u.Contains("OLE")) return typeof(byte[]);
			return null;
		}

		/// <summary>Length a declared text column holds (varchar(50) -> 50; Memo -> no limit).</summary>
		internal static int SizeOf(string decl, Type t)
		{
			if (t != typeof(string)) return -1;
			if (string.IsNullOrEmpty(decl)) return -1;
			int a = decl.IndexOf('('), b = decl.IndexOf(')');
			int n;
			if (a > 0 && b > a && int.TryParse(decl.Substring(a + 1, b - a - 1).Trim(), out n)) return n;
			return int.MaxValue;
		}

		internal static object ToJet(object v, Type t)
		{
			if (v == null || v is DBNull) return DBNull.Value;
			if (t.IsInstanceOfType(v)) return v;
			try
			{
				if (t == typeof(string)) return System.Convert.ToString(v, CultureInfo.InvariantCulture);
				if (v is string)
				{
					if (t == typeof(DateTime) || t == typeof(byte[])) return v;
					double d;
					if (!double.TryParse(((string)v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return DBNull.Value;
					v = d;
				}
				return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return DBNull.Value;
			}
		}
	}
}
