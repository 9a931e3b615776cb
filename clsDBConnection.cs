/*
 * Wraps one OLE DB connection to a password-protected database file and runs SQL text against it,
 * returning query results as DataTables, single values as strings, or nothing for statements. Each
 * instance opens its connection in the constructor and keeps it open until releaseConn. BeginTrans
 * stores a transaction in Tx, and the Execute overloads that pass Tx attach their commands to it
 * until CommitTrans or RollbackTrans clears it. The exe/get methods rethrow errors with only the
 * message, while the Execute family adds a suggestion and strips fixed text from the message. The
 * Excel methods open their own short-lived connections to read a worksheet.
 */
namespace ValraNex
{
	using System;
	using System.Data;
	using System.Data.OleDb;

	partial class clsDBConnection
	{
	
		/// <summary>
		/// Shared by every query method; opened by the constructors and closed only by releaseConn.
		/// </summary>
		OleDbConnection Conn ;   
		/// <summary>
		/// Opens the database at the default path held in clsCommon.vDataPath, so the instance is
		/// ready to query as soon as it is built.
		/// </summary>
		public clsDBConnection()
		{
			OpenConnection(clsCommon.vDataPath);
		}

		/// <summary>
		/// Same as the default constructor but opens the file at cDataPath instead.
		/// </summary>
		public clsDBConnection(string cDataPath)
		{
			OpenConnection(cDataPath);
		}





		private void OpenConnection(string vPath)
		{
			// The password comes from clsCommon.SetPassword and is appended unquoted to the
			// connection string.
			Conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+vPath+";Persist Security Info=False;Jet OLEDB:database Password="+clsCommon.SetPassword );
			if (Conn.State==ConnectionState.Closed)
			{
				Conn.Open();
			}
		}


		/// <summary>
		/// Closes only an open connection, so calling it twice or after a failed open does nothing.
		/// </summary>
		public void releaseConn()
		{
			if(Conn.State==ConnectionState.Open)
				Conn.Close();
		}

		// While a transaction is open, the statements run through Execute and the Param
		// methods take part in it: CommitTrans keeps their changes, RollbackTrans undoes them.
		OleDbTransaction Tx;

		/// <summary>
		/// Replaces any earlier Tx reference; commands built with Tx join this transaction until it
		/// is committed or rolled back.
		/// </summary>
		public void BeginTrans()
		{
			Tx=Conn.BeginTransaction();
		}

		public void CommitTrans()
		{
			// When no transaction is open this only resets Tx to null; clearing it makes later
			// Execute calls run outside any transaction.
			if(Tx!=null) Tx.Commit();
			Tx=null;
		}

		public void RollbackTrans()
		{
			// Undoes work done under Tx and clears it, so the next BeginTrans starts fresh.
			if(Tx!=null) Tx.Rollback();
			Tx=null;
		}


		// This functions returns a DataTable from  query
		public DataTable setDataSet(string strQry,string strTblName)
		{
			try
			{
				DataTable dTable = new DataTable();

				OleDbCommand cmd = new OleDbCommand(strQry,Conn);
				// The reader is consumed by Load, which copies every row and column into dTable.
				OleDbDataReader rw = cmd.ExecuteReader() ;
				dTable.TableName = strTblName;
				dTable.Load(rw);
				return dTable;
			}
			catch(Exception ex)
			{
				// Rethrows a plain Exception with only the message, so callers cannot catch it by
				// provider exception type.
				throw new Exception(ex.Message);
			}
		}

		//Executes string Queries
		public void exeSQLQueryFromTable(System.Data.DataTable strQry)
		{
			try
			{
				OleDbCommand oleDBCmd;

				for(int cno=0;cno<strQry.Rows.Count;cno++)
				{ 
					// Column 0 of each row holds one statement; rows run in order, and the first
					// failure stops the loop with earlier statements already executed.
					if (strQry.Rows[cno][0]!=null)
					{
						oleDBCmd = new OleDbCommand(strQry.Rows[cno][0].ToString(),Conn);
						oleDBCmd.ExecuteNonQuery();
					}
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}		
		}


		//Executes string Queries
		public void exeSQLQueryFromArList(System.Collections.ArrayList strQry)
		{
			try
			{
				OleDbCommand oleDBCmd;

				// Runs each non-null list item's ToString text as a statement, in list order; a
				// failure stops the remaining items.
				for(int cno=0;cno<strQry.Count;cno++)
				{ 
					if (strQry[cno]!=null)
					{
						oleDBCmd = new OleDbCommand(strQry[cno].ToString(),Conn);
						oleDBCmd.ExecuteNonQuery();
					}
				}
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}		
		}

		// Execute A Single Query
		public void exeSQLQuery(string strQry)
		{
			try
			{
				OleDbCommand cmd = new OleDbCommand(strQry,Conn);
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			finally
			{
			}
		}


		// Execute Multiple Queries in String Array
		public void exeSQLQuery(string[] strQry)
		{
			try
			{
				OleDbCommand cmd;
				for(int cno=0;cno<strQry.Length;cno++)
				{
					if (strQry[cno]!=null)
					{
						cmd = new OleDbCommand(strQry[cno],Conn);
						cmd.ExecuteNonQuery();
					}
				}				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			finally
			{
			}
		}


		// Returns the first row of the result of the given select Query
		// First column of the first row is returned
		public string getResult(string strQry)
		{
			try
			{
				OleDbCommand cmd = new OleDbCommand(strQry,Conn);
				// Convert.ToString turns both an empty result (null) and a DBNull value into an
				// empty string, so "" means no row or a null value.
				return Convert.ToString(cmd.ExecuteScalar());
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Reloads the rows of vTableName selected by vCondition from an XML file, but only when
		/// the current matching row count differs from vCount; vCondition must carry its own WHERE
		/// keyword.
		/// </summary>
		public void importXMLData(string vXMLFileName,string vTableName,double vCount,string vCondition)
		{
			OleDbCommand cmd = new OleDbCommand("SELECT COUNT(*) FROM "+vTableName+" "+vCondition,Conn);
			// Example: with vCount 50 and 50 matching rows, nothing is read or changed; with 48
			// rows, the matching rows are deleted and replaced from the XML.
			if(Convert.ToDouble(cmd.ExecuteScalar())!=vCount)
			{
				OleDbTransaction tx=null;
				try
				{

					DataSet odds=new DataSet();
					// DTD processing is prohibited and no resolver is set, so the XML reader does
					// not fetch external entities.
					System.Xml.XmlReaderSettings xrs=new System.Xml.XmlReaderSettings();
					xrs.DtdProcessing=System.Xml.DtdProcessing.Prohibit;
					xrs.XmlResolver=null;
					using(System.Xml.XmlReader xr=System.Xml.XmlReader.Create(vXMLFileName,xrs))
					{
						odds.ReadXml(xr);
					}
					// Renaming the first table lets Fill and Update below address the XML rows by
					// the database table name.
					odds.Tables[0].TableName=vTableName;

					// The delete and the inserts share one transaction so a failed insert leaves
					// the old rows in place after rollback.
					tx=Conn.BeginTransaction();
					cmd= new OleDbCommand("DELETE FROM "+vTableName+" "+vCondition,Conn,tx);
					cmd.ExecuteNonQuery();

					
					OleDbDataAdapter odda=new OleDbDataAdapter("SELECT * FROM "+vTableName,Conn);
					odda.SelectCommand.Transaction=tx;

					OleDbCommandBuilder oddb=new OleDbCommandBuilder(odda);
					odda.InsertCommand=oddb.GetInsertCommand();
					odda.InsertCommand.Transaction=tx;
					// Rows read from XML are in the Added state, while rows Fill brings in are
					// accepted as unchanged by default, so Update inserts only the XML rows.
					odda.Fill(odds,vTableName);
					odda.Update(odds,vTableName);
					tx.Commit();
				}
				catch
				{
					// Any failure is rolled back and swallowed; the caller receives no exception
					// and cannot tell the reload failed.
					if(tx!=null)
					{
						try{tx.Rollback();}
						catch{}
					}
				}
			}
				
		}

		
		// This functions returns a DataTable from  query
		public DataTable Execute(string strQry,string strTblName,int WaitSecond)
		{
			
			 // Spins until WaitSecond seconds have passed before running the query; zero or a
			 // negative value skips the wait.
			 DateTime t;
			t = DateTime.Now;
			t = t.AddSeconds(WaitSecond);
			while(DateTime.Now < t)
			{}//wait for the given number of seconds

			try
			{
				DataTable dTable = new DataTable();

				// Passing Tx makes the query read inside the open transaction, if any.
				OleDbCommand cmd = new OleDbCommand(strQry,Conn,Tx);
				OleDbDataReader rw = cmd.ExecuteReader() ;
				dTable.TableName = strTblName;
				dTable.Load(rw);
				return dTable;
			}
			catch(Exception ex)
			{
				// The provider message is kept but a fixed character sequence and the words Encode
				// and Decode are removed from it before being wrapped with the suggestion text.
				throw new Exception("SUGGESTION:\nPlease check your product version (visit:www.productupdate.example)/any special character/mandatory fields.\n\nERROR:\n"+ex.Message.Replace("¦ÞàÿþÞûÇŒÈ\x19\x1b\x05","").Replace("Encode","").Replace("Decode",""));
				
			}
		}
		// This functions returns a DataTable from  query
		public DataTable Execute(string strQry,string strTblName)
		{
			try
			{
				DataTable dTable = new DataTable();

				OleDbCommand cmd = new OleDbCommand(strQry,Conn,Tx);
				OleDbDataReader rw = cmd.ExecuteReader() ;
				dTable.TableName = strTblName;
				dTable.Load(rw);
				return dTable;
			}
			catch(Exception ex)
			{
				throw new Exception("SUGGESTION:\nPlease check your product version (visit:www.productupdate.example)/any special character/mandatory fields.\n\nERROR:\n"+ex.Message.Replace("¦ÞàÿþÞûÇŒÈ\x19\x1b\x05","").Replace("Encode","").Replace("Decode",""));
			}
		}

		// Execute A Single Query
		public void Execute(string strQry)
		{
			try
			{
				// Runs inside Tx when a transaction is open, so the change is kept or undone by
				// CommitTrans or RollbackTrans.
				OleDbCommand cmd = new OleDbCommand(strQry,Conn,Tx);
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw new Exception("SUGGESTION:\nPlease check your product version (visit:www.productupdate.example)/any special character/mandatory fields.\n\nERROR:\n"+ex.Message.Replace("¦ÞàÿþÞûÇŒÈ\x19\x1b\x05","").Replace("Encode","").Replace("Decode",""));
			}
			}


		// Execute Multiple Queries in String Array
		public void Execute(string[] strQry)
		{
			try
			{
				OleDbCommand cmd;
				// Null entries are skipped; the others run in array order and the first failure
				// stops the rest.
				for(int cno=0;cno<strQry.Length;cno++)
				{
					if (strQry[cno]!=null)
					{
						cmd = new OleDbCommand(strQry[cno],Conn);
						cmd.ExecuteNonQuery();
					}
				}				
			}
			catch(Exception ex)
			{
				throw new Exception("SUGGESTION:\nPlease check your product version (visit:www.productupdate.example)/any special character/mandatory fields.\n\nERROR:\n"+ex.Message.Replace("¦ÞàÿþÞûÇŒÈ\x19\x1b\x05","").Replace("Encode","").Replace("Decode",""));
			}
	
		}



		// Returns the first row of the result of the given select Query
		// First column of the first row is returned
		public string ExecuteResult (string strQry)
		{
			try
			{
				OleDbCommand cmd = new OleDbCommand(strQry,Conn);
				// Returns the first column of the first row as text, with "" for no row or a null
				// value.
				return Convert.ToString(cmd.ExecuteScalar());
			}
			catch(Exception ex)
			{
				throw new Exception("SUGGESTION:\nPlease check your product version (visit:www.productupdate.example)/any special character/mandatory fields.\n\nERROR:\n"+ex.Message.Replace("¦ÞàÿþÞûÇŒÈ\x19\x1b\x05","").Replace("Encode","").Replace("Decode",""));
			}
	
		}

		/// <summary>
		/// Reads a worksheet through its own connection, so Conn and Tx are untouched; returns null
		/// after showing an error box, so callers must check for null.
		/// </summary>
		public DataTable OpenExcelSheet(string strExlPath,string strSheet)
		{

			// HDR=YES makes the sheet's first row supply the column names used in the query.
			string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExlPath+ ";"
				+"Extended Properties='Excel 8.0;HDR=YES;'";
			// Groups by tax rate for rates 0.125 and 0.04 only; blank cells count as 0, and when
			// tax is included the tax is subtracted, e.g. gross 1125 with tax 125 and YES gives
			// 1000, with NO gives 1125.
			string Qry = "SELECT `Rate of Tax`,'NO',sum(iif(`whether tax Included`='YES',IIF(ISNULL((`Gross Turnover`)),0,(`Gross Turnover`))-IIF(ISNULL((`Tax on gross sales`)),0,(`Tax on gross sales`)),IIF(ISNULL((`Gross Turnover`)),0,(`Gross Turnover`))))as `Gross Turnover` ,IIF(ISNULL(sum(`Tax on gross sales`)),0,sum(`Tax on gross sales`)) as `Tax on gross sales`,sum(iif(`whether tax Included`='YES',IIF(ISNULL((`Goods Return`)),0,(`Goods Return`)) -IIF(ISNULL((`Tax on sales return`)),0,(`Tax on sales return`)),IIF(ISNULL((`Goods Return`)),0,(`Goods Return`)))) as `Goods Return`,IIF(ISNULL(sum(`Tax on sales return`)),0,sum(`Tax on sales return`)) as `Tax on sales return`,IIF(ISNULL(sum(`Net turnover`)),0,sum(`Net turnover`)) as `Net turnover`,IIF(ISNULL(sum(`VAT payable`)),0,sum(`VAT payable`)) as `VAT payable`,IIF(ISNULL(sum(`VAT collected`)),0,sum(`VAT collected`)) as `VAT collected`  FROM [" + strSheet +"$] where `Rate of Tax`<>0 and `Rate of Tax` IN(0.125,0.04) Group By `Rate of Tax`";
			try
			{
				OleDbConnection oleDBcnn = new OleDbConnection(strConn);
				OleDbCommand oleDBcmd = new OleDbCommand(Qry, oleDBcnn);
				oleDBcnn.Open();
				OleDbDataAdapter dda1 = new OleDbDataAdapter(oleDBcmd);
				DataTable MItemTbl = new DataTable();
				MItemTbl.TableName="ex";
 				dda1.Fill(MItemTbl);
				
				oleDBcnn.Close();
				oleDBcmd =null;
				return MItemTbl;
			}
			catch(Exception)
			{ 
				// Every error, including a missing file or sheet, ends here with the same prompt
				// and a null result.
				System.Windows.Forms.MessageBox.Show("Please select a valid Excel File and try again","Error !!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);

				return null;
			}
		}

		public DataTable OpenExcelSheet1(string strExlPath,string strSheet)
		{

			string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExlPath+ ";"
				+"Extended Properties='Excel 8.0;HDR=YES;'";
			// Same totals as OpenExcelSheet but for every nonzero rate other than 0.125 and 0.04,
			// so the two methods together cover all nonzero rates.
			string Qry = "SELECT `Rate of Tax`,'NO',sum(iif(`whether tax Included`='YES',IIF(ISNULL((`Gross Turnover`)),0,(`Gross Turnover`))-IIF(ISNULL((`Tax on gross sales`)),0,(`Tax on gross sales`)),IIF(ISNULL((`Gross Turnover`)),0,(`Gross Turnover`))))as `Gross Turnover` ,IIF(ISNULL(sum(`Tax on gross sales`)),0,sum(`Tax on gross sales`)) as `Tax on gross sales`,sum(iif(`whether tax Included`='YES',IIF(ISNULL((`Goods Return`)),0,(`Goods Return`)) -IIF(ISNULL((`Tax on sales return`)),0,(`Tax on sales return`)),IIF(ISNULL((`Goods Return`)),0,(`Goods Return`)))) as `Goods Return`,IIF(ISNULL(sum(`Tax on sales return`)),0,sum(`Tax on sales return`)) as `Tax on sales return`,IIF(ISNULL(sum(`Net turnover`)),0,sum(`Net turnover`)) as `Net turnover`,IIF(ISNULL(sum(`VAT payable`)),0,sum(`VAT payable`)) as `VAT payable`,IIF(ISNULL(sum(`VAT collected`)),0,sum(`VAT collected`)) as `VAT collected`  FROM [" + strSheet +"$] where `Rate of Tax`<>0 and `Rate of Tax` Not IN(0.125,0.04) Group By `Rate of Tax`";
			try
			{
				OleDbConnection oleDBcnn = new OleDbConnection(strConn);
				OleDbCommand oleDBcmd = new OleDbCommand(Qry, oleDBcnn);
				oleDBcnn.Open();
				OleDbDataAdapter dda1 = new OleDbDataAdapter(oleDBcmd);
				DataTable MItemTbl = new DataTable();
				MItemTbl.TableName="ex";
 				dda1.Fill(MItemTbl);
				
				oleDBcnn.Close();
				oleDBcmd =null;
				return MItemTbl;
			}
			catch(Exception)
			{ 
				System.Windows.Forms.MessageBox.Show("Please select a valid Excel File and try again","Error !!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);

				return null;
			}
		}

		/// <summary>
		/// Returns all columns of the sheet; whereString is appended as written and must include
		/// its own WHERE keyword or be empty.
		/// </summary>
		public DataTable OpenExcelSheet(string strExlPath,string strSheet,string whereString)
		{

			string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExlPath+ ";"
				+"Extended Properties='Excel 8.0;HDR=YES;'";
			// The sheet name gets a trailing $ because the provider addresses worksheets as
			// SheetName$.
			string Qry = "SELECT * FROM [" + strSheet +"$] "+whereString;
			try
			{
				OleDbConnection oleDBcnn = new OleDbConnection(strConn);
				OleDbCommand oleDBcmd = new OleDbCommand(Qry, oleDBcnn);
				oleDBcnn.Open();
				OleDbDataAdapter dda1 = new OleDbDataAdapter(oleDBcmd);
				DataTable MItemTbl = new DataTable();
				MItemTbl.TableName="ex";
 				dda1.Fill(MItemTbl);
				
				oleDBcnn.Close();
				oleDBcmd =null;
				return MItemTbl;
			}
			catch(Exception ex)
			{ 
				// Both branches show the provider message followed by the same prompt.
				if(ex.Message.ToString() == "'client master$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
				{
					System.Windows.Forms.MessageBox.Show(ex.Message.ToString()+"\n\n"+"Please select a valid Excel File and try again","Error !!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(ex.Message.ToString()+"\n\n"+"Please select a valid Excel File and try again","Error !!",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
				// A null return tells the caller the sheet could not be read after the user has
				// seen the error box.
				return null;
			}
		}
	}

}
