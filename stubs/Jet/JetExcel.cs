// Stand-in for Jet's Excel provider (Extended Properties 'Excel 8.0;HDR=YES'): reads the workbook
// with NPOI into an in-memory SQLite database, one table per sheet named "Sheet$", so the same
// Jet SQL (JetSql) runs over it.
namespace System.Data.OleDb
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using Mono.Data.Sqlite;
	using NPOI.SS.UserModel;

	internal static class JetExcel
	{
		internal static SqliteConnection Load(string path, bool header)
		{
			JetFunctions.Register();
			if (!File.Exists(path)) throw new JetException("Could not find file '" + path + "'.");
			IWorkbook book;
			using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				book = WorkbookFactory.Create(fs);
			// Jet's Excel provider writes INSERT and UPDATE through to the workbook. This
			// in-memory copy is built anew on each Load, and changes made to it never reach the
			// file.
			var c = new SqliteConnection("Data Source=:memory:");
			c.Open();
			for (int i = 0; i < book.NumberOfSheets; i++) AddSheet(c, book.GetSheetAt(i), header);
			return c;
		}

		static void AddSheet(SqliteConnection c, ISheet sheet, bool header)
		{
			var rows = new List<object[]>();
			int width = 0;
			for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				if (row == null || row.LastCellNum <= 0) continue;
				var v = new object[row.LastCellNum];
				for (int k = 0; k < v.Length; k++) v[k] = Value(row.GetCell(k));
				if (v.All(x => x == null)) continue;
				rows.Add(v);
				width = Math.Max(width, v.Length);
			}
			var names = new List<string>();
			for (int k = 0; k < width; k++)
			{
				string n = header && rows.Count > 0 && k < rows[0].Length && rows[0][k] != null ? Convert.ToString(rows[0][k], CultureInfo.InvariantCulture).Replace('.', '#') : "";
				if (n.Trim() == "" || names.Contains(n, StringComparer.OrdinalIgnoreCase)) n = "F" + (k + 1);
				names.Add(n);
			}
			if (header && rows.Count > 0) rows.RemoveAt(0);
			if (width == 0) { names.Add("F1"); width = 1; }

			// A column whose cells are all numbers is Double, all dates DateTime; anything else text.
			var types = new string[width];
			// Jet's Excel provider guesses a column's type from its first rows (eight by default)
			// and returns cells of any other type as null. Here every cell counts, and a mixed
			// column keeps all its values as text.
			for (int k = 0; k < width; k++)
			{
				var vals = rows.Where(r => k < r.Length && r[k] != null).Select(r => r[k]).ToList();
				types[k] = vals.Count > 0 && vals.All(x => x is double) ? "DOUBLE"
					: vals.Count > 0 && vals.All(x => x is DateTime) ? "DATETIME" : "VARCHAR COLLATE NOCASE";
			}
			string table = Quote(sheet.SheetName + "$");
			using (var cmd = new SqliteCommand("CREATE TABLE " + table + " (" + string.Join(", ", names.Select((n, k) => Quote(n) + " " + types[k])) + ")", c))
				cmd.ExecuteNonQuery();
			using (SqliteTransaction tr = c.BeginTransaction())
			using (var cmd = new SqliteCommand("INSERT INTO " + table + " VALUES (" + string.Join(",", Enumerable.Repeat("?", width)) + ")", c, tr))
			{
				var ps = new SqliteParameter[width];
				for (int k = 0; k < width; k++) cmd.Parameters.Add(ps[k] = new SqliteParameter());
				foreach (object[] r in rows)
				{
					for (int k = 0; k < width; k++)
					{
						object v = k < r.Length ? r[k] : null;
						if (v is DateTime) v = types[k] == "DATETIME" ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : ((DateTime)v).ToString(CultureInfo.CurrentCulture);
						else if (v is double && types[k] != "DOUBLE") v = ((double)v).ToString(CultureInfo.InvariantCulture);
						ps[k].Value = v ?? DBNull.Value;
					}
					cmd.ExecuteNonQuery();
				}
				tr.Commit();
			}
		}

		static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

		static object Value(ICell cell)
		{
			if (cell == null) return null;
			CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			switch (t)
			{
				case CellType.Numeric:
					if (DateUtil.IsCellDateFormatted(cell)) return DateUtil.GetJavaDate(cell.NumericCellValue);
					return cell.NumericCellValue;
				case CellType.String:
					string s = cell.StringCellValue;
					return s == "" ? null : s;
				case CellType.Boolean:
					return cell.BooleanCellValue ? "TRUE" : "FALSE";
				default:
					return null;
			}
		}
	}
}
