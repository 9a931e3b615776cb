// Stand-in for System.Data.OleDb with the Microsoft.Jet.OLEDB.4.0 provider (Mono's OleDb throws
// NotImplementedException): only the members the program calls. A .mdb Data Source is a SQLite
// file (JetEngine); "Extended Properties=Excel ..." reads the workbook (JetExcel).
namespace System.Data.OleDb
{
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;

	public sealed class OleDbConnection
	{
		string connectionString = "";
		internal SqliteConnection Sqlite;
		internal bool IsExcel;

		public OleDbConnection() { }

		public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

		public string ConnectionString
		{
			get { return connectionString; }
			set
			{
				if (State == ConnectionState.Open)
					throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
				connectionString = value ?? "";
			}
		}

		public ConnectionState State { get; private set; }

		public void Open()
		{
			if (State == ConnectionState.Open)
				throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
			string ext;
			JetEngine.Parse(connectionString).TryGetValue("Extended Properties", out ext);
			string path = JetEngine.FilePath(connectionString);
			if (ext != null && ext.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				Sqlite = JetExcel.Load(path, ext.Replace(" ", "").IndexOf("HDR=NO", StringComparison.OrdinalIgnoreCase) < 0);
				IsExcel = true;
			}
			else
				Sqlite = JetEngine.OpenFile(path);
			State = ConnectionState.Open;
		}

		public void Close()
		{
			// The .mdb connection is shared by every OleDbConnection on that file and stays open.
			if (IsExcel && Sqlite != null) Sqlite.Dispose();
			Sqlite = null;
			IsExcel = false;
			State = ConnectionState.Closed;
		}

		/// <summary>
		/// On a closed connection this stub fails with a NullReferenceException because Sqlite is
		/// null, whereas the real OleDbConnection throws an InvalidOperationException.
		/// </summary>
		public OleDbTransaction BeginTransaction() { return new OleDbTransaction(Sqlite.BeginTransaction()); }
	}

	/// <summary>A transaction on the connection's file: every command on that file takes part in it.</summary>
	public sealed class OleDbTransaction
	{
		readonly SqliteTransaction transaction;

		internal OleDbTransaction(SqliteTransaction transaction) { this.transaction = transaction; }

		public void Commit() { transaction.Commit(); }

		public void Rollback() { transaction.Rollback(); }
	}

	public sealed class OleDbCommand
	{
		internal string[] InsertColumns;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			CommandText = cmdText;
			Connection = connection;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

		/// <summary>
		/// The command methods here never read this property, so a command with no transaction or
		/// another one still runs. The real OleDbCommand throws when its connection has a pending
		/// transaction that this property does not hold.
		/// </summary>
		public OleDbTransaction Transaction { get; set; }

		public string CommandText { get; set; }

		public OleDbConnection Connection { get; set; }

		public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

		SqliteConnection Open(string method)
		{
			if (Connection == null || Connection.State != ConnectionState.Open)
				throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
			return Connection.Sqlite;
		}

		public int ExecuteNonQuery()
		{
			SqliteConnection c = Open("ExecuteNonQuery");
			try { return JetEngine.NonQuery(c, CommandText ?? "", Parameters.Values.ToArray(), true); }
			catch (SqliteException ex) { throw JetError(ex); }
		}

		public OleDbDataReader ExecuteReader()
		{
			SqliteConnection c = Open("ExecuteReader");
			try { return JetEngine.Query(c, CommandText ?? "", Parameters.Values.ToArray()); }
			catch (SqliteException ex) { throw JetError(ex); }
		}

		public object ExecuteScalar()
		{
			OleDbDataReader r = ExecuteReader();
			return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
		}

		/// <summary>Runs the INSERT that OleDbCommandBuilder made, with the row's values.</summary>
		internal int Insert(DataRow row)
		{
			var args = new object[InsertColumns.Length];
			for (int i = 0; i < args.Length; i++) args[i] = row[InsertColumns[i]];
			return JetEngine.NonQuery(Open("Update"), CommandText, args, false);
		}

		// A sheet missing from a workbook fails with Jet's own text, which callers compare.
		Exception JetError(SqliteException ex)
		{
			const string missing = "no such table: ";
			int p = ex.Message.IndexOf(missing, StringComparison.Ordinal);
			if (Connection.IsExcel && p >= 0)
			{
				string name = ex.Message.Substring(p + missing.Length).Split('\n')[0].Trim();
				return new JetException("'" + name + "' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.");
			}
			return ex;
		}
	}

	/// <summary>Values for the command's ? marks, in order.</summary>
	public sealed class OleDbParameterCollection
	{
		internal readonly List<object> Values = new List<object>();

		/// <summary>
		/// The name is ignored and nothing is returned, while the real AddWithValue returns the
		/// OleDbParameter it adds. Binding by position in ? order is the same as in the real
		/// provider.
		/// </summary>
		public void AddWithValue(string parameterName, object value) { Values.Add(value); }
	}

	/// <summary>Rows of a result, read in full when the command ran, typed as Jet types them.</summary>
	public sealed class OleDbDataReader : DbDataReader
	{
		readonly string[] names;
		readonly Type[] types;
		readonly int[] sizes;
		readonly List<object[]> rows;
		readonly int affected;
		int pos = -1;
		bool closed;

		internal OleDbDataReader(string[] names, string[] decl, bool[] textItems, List<object[]> rows, int affected)
		{
			this.names = names;
			this.rows = rows;
			this.affected = affected;
			types = new Type[names.Length];
			sizes = new int[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				// An expression column (no declared type) is text if any value is text, else Double,
				// as Jet types IIF/SUM results, so its type doesn't follow the first row; with no
				// values the expression itself tells (textItems).
				Type t = JetEngine.TypeOf(decl[i]);
				if (t == null)
				{
					t = textItems[i] && rows.TrueForAll(r => r[i] is DBNull) ? typeof(string) : typeof(double);
					foreach (object[] r in rows)
						if (r[i] is string) { t = typeof(string); break; }
						else if (r[i] is byte[]) t = typeof(byte[]);
				}
				types[i] = t;
				sizes[i] = JetEngine.SizeOf(decl[i], t);
				foreach (object[] r in rows)
				{
					r[i] = JetEngine.ToJet(r[i], t);
					string s = r[i] as string;
					if (s != null && sizes[i] >= 0 && s.Length > sizes[i]) sizes[i] = s.Length;
				}
			}
		}

		public override int FieldCount { get { return names.Length; } }
		public override int Depth { get { return 0; } }
		public override bool HasRows { get { return rows.Count > 0; } }
		public override bool IsClosed { get { return closed; } }
		public override int RecordsAffected { get { return affected; } }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

		/// <summary>
		/// After Close this stub's Read just returns false, while the real OleDbDataReader throws
		/// an InvalidOperationException.
		/// </summary>
		public override bool Read() { return !closed && ++pos < rows.Count; }
		public override bool NextResult() { return false; }
		public override void Close() { closed = true; }

		public override string GetName(int ordinal) { return names[ordinal]; }
		public override Type GetFieldType(int ordinal) { return types[ordinal]; }
		public override string GetDataTypeName(int ordinal) { return types[ordinal].Name; }

		public override int GetOrdinal(string name)
		{
			for (int i = 0; i < names.Length; i++)
				if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
			throw new IndexOutOfRangeException(name);
		}

		public override object GetValue(int ordinal) { return rows[pos][ordinal]; }

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, names.Length);
			Array.Copy(rows[pos], values, n);
			return n;
		}

		public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
		public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
		public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
		public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
		public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
		public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
		public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
		public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
		public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
		public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
		{
			var b = (byte[])GetValue(ordinal);
			if (buffer == null) return b.Length;
			int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
			Array.Copy(b, dataOffset, buffer, bufferOffset, n);
			return n;
		}

		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
		{
			string s = GetString(ordinal);
			if (buffer == null) return s.Length;
			int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
			s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
			return n;
		}

		public override Collections.IEnumerator GetEnumerator() { return new DbEnumerator(this); }

		// No key, unique or auto-increment column and every column nullable, as Jet's reader without
		// KeyInfo: DataTable.Load then keeps every row (a reported key would merge duplicates).
		public override DataTable GetSchemaTable()
		{
			var s = new DataTable("SchemaTable");
			s.Columns.Add("ColumnName", typeof(string));
			s.Columns.Add("ColumnOrdinal", typeof(int));
			s.Columns.Add("ColumnSize", typeof(int));
			s.Columns.Add("NumericPrecision", typeof(short));
			s.Columns.Add("NumericScale", typeof(short));
			s.Columns.Add("DataType", typeof(Type));
			s.Columns.Add("ProviderType", typeof(int));
			s.Columns.Add("IsLong", typeof(bool));
			s.Columns.Add("AllowDBNull", typeof(bool));
			s.Columns.Add("IsReadOnly", typeof(bool));
			s.Columns.Add("IsRowVersion", typeof(bool));
			s.Columns.Add("IsUnique", typeof(bool));
			s.Columns.Add("IsKey", typeof(bool));
			s.Columns.Add("IsAutoIncrement", typeof(bool));
			s.Columns.Add("BaseSchemaName", typeof(string));
			s.Columns.Add("BaseCatalogName", typeof(string));
			s.Columns.Add("BaseTableName", typeof(string));
			s.Columns.Add("BaseColumnName", typeof(string));
			for (int i = 0; i < names.Length; i++)
				s.Rows.Add(names[i], i, sizes[i], DBNull.Value, DBNull.Value, types[i], 0, sizes[i] == int.MaxValue, true, false, false, false, false, false,
					DBNull.Value, DBNull.Value, DBNull.Value, names[i]);
			return s;
		}
	}

	public sealed class OleDbDataAdapter
	{
		public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
			: this(new OleDbCommand(selectCommandText, selectConnection)) { }

		public OleDbCommand SelectCommand { get; set; }

		public OleDbCommand InsertCommand { get; set; }

		public int Fill(DataSet dataSet) { return Fill(dataSet, "Table"); }

		public int Fill(DataSet dataSet, string srcTable)
		{
			return Fill(dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable));
		}

		public int Fill(DataTable dataTable)
		{
			OleDbConnection c = SelectCommand.Connection;
			bool wasOpen = c.State == ConnectionState.Open;
			if (!wasOpen) c.Open();
			try
			{
				int before = dataTable.Rows.Count;
				dataTable.Load(SelectCommand.ExecuteReader());
				return dataTable.Rows.Count - before;
			}
			finally
			{
				if (!wasOpen) c.Close();
			}
		}

		/// <summary>Inserts the table's added rows with InsertCommand.</summary>
		public int Update(DataSet dataSet, string srcTable)
		{
			int n = 0;
			foreach (DataRow r in dataSet.Tables[srcTable].Rows)
			{
				// Modified and deleted rows are skipped and keep their state. The real
				// DataAdapter.Update runs UpdateCommand and DeleteCommand for them, and throws
				// when they are not set.
				if (r.RowState != DataRowState.Added) continue;
				n += InsertCommand.Insert(r);
				r.AcceptChanges();
			}
			return n;
		}
	}

	public sealed class OleDbCommandBuilder
	{
		readonly OleDbDataAdapter adapter;

		public OleDbCommandBuilder(OleDbDataAdapter adapter) { this.adapter = adapter; }

		/// <summary>INSERT into the select command's table, one parameter per selected column.</summary>
		public OleDbCommand GetInsertCommand()
		{
			OleDbCommand select = adapter.SelectCommand;
			string table = Regex.Match(select.CommandText, @"\bfrom\s+(\[[^\]]+\]|`[^`]+`|[^\s;]+)", RegexOptions.IgnoreCase).Groups[1].Value;
			// The whole select runs here only to learn its column names, and the reader is never
			// closed.
			OleDbDataReader r = select.ExecuteReader();
			var cols = new string[r.FieldCount];
			var marks = new string[r.FieldCount];
			for (int i = 0; i < cols.Length; i++) { cols[i] = r.GetName(i); marks[i] = "?"; }
			// Every selected column is inserted, autonumber ones included, while the real
			// OleDbCommandBuilder leaves auto-increment columns out of its INSERT.
			var cmd = new OleDbCommand("INSERT INTO " + table + " ([" + string.Join("],[", cols) + "]) VALUES (" + string.Join(",", marks) + ")", select.Connection);
			cmd.InsertColumns = cols;
			return cmd;
		}
	}
}
