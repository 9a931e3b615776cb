/*
 * Reads Excel workbook sheets into DataTables through the Jet OLE DB provider and runs the form's
 * two import buttons. OpenEcelSheet runs a caller-supplied query on the form-level connection
 * objConexionExcel and returns the first result table, or shows a message and returns null on any
 * error. CmdImpReg_Click uses GrdType to choose between the sales and purchase register imports,
 * then refills the grid and calls GetData. CmdImpEx_Click uses vTypeGrd to pick one of four import
 * routines and runs it inside a transaction on od.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace ValraNex
{
    public partial class Frm801 : Form
    {
        public DataTable OpenEcelSheet(string strExlPath, string strSheet, string whereString)
        {
            // Excel 8.0 selects the .xls workbook format, and HDR=YES makes the first sheet row
            // supply the column names.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strExlPath + ";Extended Properties='Excel 8.0;HDR=YES;'";
            // whereString is run as the whole command text, so it must be a complete query such as
            // a SELECT from a bracketed sheet name.
            string sql = whereString;
            try
            {
                // objConexionExcel is shared with the rest of the form, and its connection string
                // is replaced on each call. OleDbConnection rejects a new ConnectionString while
                // it is open, so the connection must be closed on entry.
                objConexionExcel.ConnectionString = connectionString;
                OleDbCommand DataCommand = new OleDbCommand(sql, objConexionExcel);
                objConexionExcel.Open();
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(DataCommand);
                DataSet dataSet = new DataSet();
                // Fill creates the tables itself, so a query returning no rows still yields
                // Tables[0] with columns and zero rows.
                dataAdapter.Fill(dataSet);
                objConexionExcel.Close();
                return dataSet.Tables[0];
            }
            catch (Exception er)
            {
                // Messages are matched by exact string equality. A missing sheet under a name
                // other than the seven listed, or any change in the message wording, falls to the
                // generic branch.
                if (er.Message == "'Sales$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (er.Message == "'Purchases$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (er.Message == "'Customer DR&CR$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (er.Message == "'Supplier DR&CR$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (er.Message == "'CST sales$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (er.Message == "'CST Purchases$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (er.Message == "'AnnexG$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.")
                {
                    MessageBox.Show(" Sheet Does Not Exist ", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Any other failure, such as a bad path or a malformed query, shows the
                    // provider's raw message.
                    MessageBox.Show("" + er.Message.ToString() + "", "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The connection is closed on the failure path as well; a caller that gets null
                // must check for it before using the table.
                objConexionExcel.Close();
                return null;
            }
        }
        private void CmdImpReg_Click(object sender, EventArgs e)
        {
            try
            {
                // GrdType values other than these two do nothing.
                if (GrdType == "TreeNodePart1")
                {
                    ImportSalesRegister(GrdForm801);
                    GrdType = "TreeNodePart1";
                    // The grid is refilled only after the import returns, so it shows the imported
                    // rows before GetData runs.
                    FillGridPart1(GrdForm801);
                    GetData();
                }
                else if (GrdType == "TreeNodePart2")
                {
                    ImportPurRegister(GrdForm801);
                    GrdType = "TreeNodePart2";
                    FillGridPart2(GrdForm801);
                    GetData();
                }
            }
            catch (System.Exception ex)
            {
                // Unlike CmdImpEx_Click, no transaction is used here, so work done before a
                // failure is not undone by this handler.
                MessageBox.Show("" + ex.Message.ToString() + "", "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CmdImpEx_Click(object sender, EventArgs e)
        {
            try
            {
                // vTypeGrd picks the import routine by return type; any value not listed falls
                // back to Import801. The import runs in one transaction, which a routine rolls
                // back when a row fails to go in, so its deletes and earlier rows are undone.
                od.BeginTrans();
                // The string comparisons are ordinal and case-sensitive.
                if (vTypeGrd == "Form801")
                {
                    Import801OnForm();
                }
                else if (vTypeGrd == "AnnXJ12NonAudit")
                {
                    Import801ForNonAudit();
                }
                else if (vTypeGrd == "AnnXJ1RR")
                {
                    Import801ForRegularReturn();
                }
                else
                {
                    Import801();
                }
                // The commit is reached only if the chosen routine returns without throwing.
                od.CommitTrans();
            }
            catch (System.Exception ex)
            {
                // Any exception in the selected routine or in the commit ends up here.
                od.RollbackTrans();
                MessageBox.Show("" + ex.Message.ToString() + "", "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
