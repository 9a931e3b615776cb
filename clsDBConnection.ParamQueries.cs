namespace ValraNex
{
	using System;
	using System.Data;
	using System.Data.OleDb;

	partial class clsDBConnection
	{
		// Runs a statement whose values are passed as ? parameters, in their order.
		public void ExecuteParam(string strQry, params object[] values)
		{
			ParamCommand(strQry, values).ExecuteNonQuery();
		}

		// Returns a DataTable from a query whose values are passed as ? parameters.
		public DataTable setDataSetParam(string strQry, string strTblName, params object[] values)
		{
			DataTable dTable = new DataTable();
			dTable.TableName = strTblName;
			dTable.Load(ParamCommand(strQry, values).ExecuteReader());
			return dTable;
		}

		private OleDbCommand ParamCommand(string strQry, object[] values)
		{
			OleDbCommand cmd = new OleDbCommand(strQry, Conn, Tx);
			foreach (object value in values)
				cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
			return cmd;
		}
	}
}
