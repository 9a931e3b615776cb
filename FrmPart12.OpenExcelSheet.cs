/*
 * Reads rows from an Excel workbook into a DataTable through OLE DB, reporting any failure in a
 * message box and returning null instead of throwing. It reuses the form's objConexionExcel
 * connection, opening and closing it on each call. The click handler opens a modal FrmNewACode
 * dialog on datagridview1, but only when GrdType is "OI".
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.Web.Mail;
using KDKWIN;
namespace ValraNex
{
	public partial class FrmPart12 : System.Windows.Forms.Form
	{
		private DataTable OpenEcelSheet(string strExlPath, string strSheet, string whereString)
		{
			// HDR=YES makes the sheet's first row supply the column names.
			string conexionExcelString = "Provider=Microsoft.Jet.OLEDB.4.0;"+"Data Source=" + strExlPath + 
				";" +
				"Extended Properties='Excel 8.0;HDR=YES;'";
			// The caller's string is run as the entire command text, so it must be a full query.
			string cmdExcelString = whereString;
			try
			{
				// The shared connection must be closed here, because an open connection rejects a
				// new ConnectionString.
				this.objConexionExcel.ConnectionString = conexionExcelString;
				OleDbCommand cmdExcel = new OleDbCommand(cmdExcelString, objConexionExcel);
				this.objConexionExcel.Open();
				OleDbDataAdapter dadapterExcel = new OleDbDataAdapter(cmdExcel);
				DataSet dtExcel = new DataSet();
				dadapterExcel.Fill(dtExcel);
				this.objConexionExcel.Close();
				// index 0 to get the data from Excel Sheet1
				return dtExcel.Tables[0];
			}
			catch (Exception exp)
			{
				// Only this exact message text gets the friendly notice; any other failure shows
				// its raw message.
				if (exp.Message == "'AnnexG$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
				{
					MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(exp.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				// The connection is closed on failure as well as after a successful fill,
				// so the next call's ConnectionString assignment runs on a closed connection.
				this.objConexionExcel.Close();
				// Callers must check for null before using the result.
				return null;
			}
		}
		
		private void CmdNewACode_Click(object sender, System.EventArgs e)
		{
			// In any other GrdType the click does nothing.
			if (GrdType == "OI")
			{
				FrmNewACode oCode = new FrmNewACode(datagridview1);
				oCode.ShowDialog();
			}
			
		}
	}
}
