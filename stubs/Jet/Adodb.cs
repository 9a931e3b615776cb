// Stand-in for the ADODB (ADO 2.x COM interop) members that ClsDb calls: a Connection and a
// Recordset opened on a table, both served by the Jet stand-in (System.Data.OleDb here).
namespace ADODB
{
	using System.Data;
	using System.Data.OleDb;

	public enum CursorTypeEnum { adOpenKeyset = 1 }

	public enum LockTypeEnum { adLockOptimistic = 3 }

	public enum ObjectStateEnum { adStateClosed = 0, adStateOpen = 1 }

	public interface Connection
	{
		void Open(string ConnectionString, string UserID, string Password, int Options);
		void Close();
		int State { get; }
	}

	public class ConnectionClass : Connection
	{
		internal OleDbConnection Jet;

		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			var c = new OleDbConnection(ConnectionString);
			c.Open();
			Jet = c;
		}

		public void Close()
		{
			Jet.Close();
			Jet = null;
		}

		public int State
		{
			get { return (int)(Jet != null && Jet.State == ConnectionState.Open ? ObjectStateEnum.adStateOpen : ObjectStateEnum.adStateClosed); }
		}
	}

	public interface Recordset
	{
		void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options);
		void Close();
		int State { get; }
	}

	public class RecordsetClass : Recordset
	{
		DataTable rows;

		/// <summary>Opens a table by name (or a SELECT); fails when the table is not there.</summary>
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
		{
			string src = System.Convert.ToString(Source).Trim();
			string sql = src.IndexOf(' ') < 0 ? "SELECT * FROM [" + src + "]" : src;
			var t = new DataTable();
			t.Load(new OleDbCommand(sql, ((ConnectionClass)ActiveConnection).Jet).ExecuteReader());
			rows = t;
		}

		public void Close() { rows = null; }

		public int State
		{
			get { return (int)(rows != null ? ObjectStateEnum.adStateOpen : ObjectStateEnum.adStateClosed); }
		}
	}
}
