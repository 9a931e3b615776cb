// Stand-in for the Access/Jet built-in functions that the program's queries call (Format, Val,
// UCase, Len, Mid, String, First, Year, Month), registered with SQLite for every connection.
namespace System.Data.OleDb
{
	using System.Globalization;
	using Mono.Data.Sqlite;

	internal static class JetFunctions
	{
		static bool done;

		public static void Register()
		{
			if (done) return;
			done = true;
			foreach (Type f in new[] { typeof(JetFormat), typeof(JetVal), typeof(JetUCase), typeof(JetLen), typeof(JetMid2),
				typeof(JetMid3), typeof(JetString), typeof(JetFirst), typeof(JetYear), typeof(JetMonth) })
				SqliteFunction.RegisterFunction(f);
		}

		internal static bool Null(object o) { return o == null || o is DBNull; }

		internal static string Str(object o) { return Null(o) ? null : Convert.ToString(o, CultureInfo.InvariantCulture); }

		/// <summary>VB's Val: the leading number of the text, spaces ignored; 0 when there is none.</summary>
		internal static double Val(object o)
		{
			if (Null(o)) return 0;
			if (!(o is string)) return Convert.ToDouble(o, CultureInfo.InvariantCulture);
			string s = ((string)o).Replace(" ", "").Replace("\t", "");
			int i = 0;
			// VB's Val also reads an exponent and &H or &O prefixes, so Val("1e3") is 1000 there.
			// Here reading stops at the 'e' and gives 1, and "&HFF" gives 0.
			if (i < s.Length && (s[i] == '-' || s[i] == '+')) i++;
			while (i < s.Length && char.IsDigit(s[i])) i++;
			if (i < s.Length && s[i] == '.') { i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
			double d;
			return double.TryParse(s.Substring(0, i), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		internal static DateTime? Date(object o)
		{
			if (Null(o)) return null;
			if (o is DateTime) return (DateTime)o;
			DateTime d;
			string s = Str(o);
			if (DateTime.TryParseExact(s, new[] { "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
			if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
			return null;
		}
	}

	// Format(x, '0.00000'): the number in the given pattern (overrides SQLite's printf-style format).
	[SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetFormat : SqliteFunction
	{
		/// <summary>
		/// Only .NET numeric patterns are applied, and only to numbers. Text that does not parse as
		/// a number comes back unchanged, where Jet's Format would also format a date with a
		/// pattern such as 'yyyy'.
		/// </summary>
		public override object Invoke(object[] a)
		{
			if (JetFunctions.Null(a[0])) return null;
			string f = JetFunctions.Str(a[1]) ?? "";
			double v;
			if (!(a[0] is string)) v = Convert.ToDouble(a[0], CultureInfo.InvariantCulture);
			else if (!double.TryParse((string)a[0], NumberStyles.Float, CultureInfo.CurrentCulture, out v)) return a[0];
			return v.ToString(f, CultureInfo.CurrentCulture);
		}
	}

	[SqliteFunction(Name = "val", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetVal : SqliteFunction
	{
		public override object Invoke(object[] a) { return JetFunctions.Val(a[0]); }
	}

	[SqliteFunction(Name = "ucase", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetUCase : SqliteFunction
	{
		public override object Invoke(object[] a) { string s = JetFunctions.Str(a[0]); return s == null ? null : s.ToUpper(); }
	}

	[SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetLen : SqliteFunction
	{
		public override object Invoke(object[] a) { string s = JetFunctions.Str(a[0]); return s == null ? null : (object)(long)s.Length; }
	}

	// Mid(s, start[, length]), 1-based.
	[SqliteFunction(Name = "mid", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetMid2 : SqliteFunction
	{
		public override object Invoke(object[] a) { return JetMid3.Mid(a[0], a[1], int.MaxValue); }
	}

	[SqliteFunction(Name = "mid", Arguments = 3, FuncType = FunctionType.Scalar)]
	internal sealed class JetMid3 : SqliteFunction
	{
		public override object Invoke(object[] a) { return Mid(a[0], a[1], JetFunctions.Null(a[2]) ? int.MaxValue : (int)JetFunctions.Val(a[2])); }

		internal static object Mid(object s0, object start, int len)
		{
			string s = JetFunctions.Str(s0);
			if (s == null) return null;
			int st = Math.Max(1, (int)JetFunctions.Val(start)) - 1;
			if (st >= s.Length) return "";
			return s.Substring(st, Math.Min(Math.Max(len, 0), s.Length - st));
		}
	}

	// String(n, c): c's first character n times.
	[SqliteFunction(Name = "string", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetString : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			string c = JetFunctions.Str(a[1]);
			if (JetFunctions.Null(a[0]) || string.IsNullOrEmpty(c)) return null;
			// VBA's String also takes a character code, so String(5, 42) gives "*****" there. Here
			// 42 becomes the text "42" and its first character '4' is repeated.
			return new string(c[0], Math.Max(0, (int)JetFunctions.Val(a[0])));
		}
	}

	// First(x): the value of the first row of the group.
	[SqliteFunction(Name = "first", Arguments = 1, FuncType = FunctionType.Aggregate)]
	internal sealed class JetFirst : SqliteFunction
	{
		sealed class Box { public object V; }

		public override void Step(object[] a, int step, ref object context)
		{
			if (context == null) context = new Box { V = a[0] };
		}

		public override object Final(object context) { return context == null ? null : ((Box)context).V; }
	}

	[SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetYear : SqliteFunction
	{
		public override object Invoke(object[] a) { DateTime? d = JetFunctions.Date(a[0]); return d.HasValue ? (object)(long)d.Value.Year : null; }
	}

	[SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetMonth : SqliteFunction
	{
		public override object Invoke(object[] a) { DateTime? d = JetFunctions.Date(a[0]); return d.HasValue ? (object)(long)d.Value.Month : null; }
	}
}
