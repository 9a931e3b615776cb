/*
 * Imports one sheet of an Excel workbook into tblForm801, for whichever of six grid parts the form
 * is showing. Each branch compares GrdType with "TreeNodePartN" + vTypeGrd and builds its own
 * sheet query through OpenEcelSheet. It then asks whether to overwrite, append or cancel when rows
 * already exist for the current code, year and part, and inserts one record per qualifying sheet
 * row. Parts other than part 5 also keep a single running total in tblOtherTurnover801: they read
 * the stored total, delete the stored row and insert a fresh one. StoredOtherTurnover reads that
 * stored total.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace ValraNex
{
    public partial class Frm801 : Form
    {
        /// <summary>
        /// Runs the whole import on the UI thread. Any exception not caught by an insert's own
        /// handler lands in the outer catch, which shows its message and does nothing more.
        /// </summary>
        public void Import801()
        {
            try
            {
                // Stays empty when the dialog is closed without picking a file, because FileName
                // is cleared first.
                string strFile = "";
                // Set only when existing data triggers the question. Otherwise it stays "", which
                // matches neither "Yes" nor "No", so nothing is deleted up front and no earlier
                // total is carried over.
                string strResult = "";
                // Used only by parts 3 and 4, whose GetDate call turns the note date cell into
                // text before it is parsed.
                ClsScheduleMain objSchedule = new ClsScheduleMain();
                // Running total written to tblOtherTurnover801 at the end of parts 1 to 4 and 6.
                double dblOtherTurnover = 0;
                // Clearing the name matters because the ShowDialog result is ignored; a cancelled
                // dialog leaves this empty and the test below skips the import.
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "Excel Files |*.xls";
                openFileDialog1.ShowDialog();
                strFile = openFileDialog1.FileName;

                if (strFile != "")
                {
                    this.Refresh();
                    // Only the branch whose suffix matches GrdType runs, since the six
                    // "TreeNodePartN" prefixes differ. The later ifs are still evaluated but find
                    // no match.
                    if (this.GrdType == "TreeNodePart1" + vTypeGrd)
                    {
                        // A worksheet named in brackets with a trailing $, the form the Excel OLE
                        // DB query expects.
                        string tableName = "[Sales$]";
                        // Groups the sheet by customer TIN and financial year and sums the
                        // amounts, so two sheet rows for one TIN and year with net 100 and 50
                        // arrive as one row of 150. Rows whose net taxable amount is 0 or blank
                        // are left out by the WHERE clause.
                        DataTable dtExcel1 = OpenEcelSheet(strFile, "Sales", " SELECT  `Financial year`,`TIN of customer`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`OtherLocal Taxable Sales`)  as `OtherLocal Taxable Sales` FROM  " + tableName + " where `Net taxable amount`<>0 group by `TIN of customer`,`Financial year`");
                        // A null table ends the import here, before anything in the database has
                        // been changed.
                        if (dtExcel1 == null)
                            return;
                        if (dtExcel1.Rows.Count == 0)
                        {
                            // An empty result closes the Excel connection and stops before any
                            // database work.
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Looks only at rows for the current code, year and grid part, so data of
                        // other parts never triggers the question.
                        DataTable dt = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + this.GrdType + "'", "Data");
                        // Read before any delete below, so in append mode it still holds the
                        // previous total. IIF(ISNULL(...)) turns the empty sum into 0 when no
                        // turnover row exists yet.
                        DataTable dt2 = od.Execute("select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) as `nTurnoverAmt` from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + this.GrdType + "'", "Data");
              
                        if (dt.Rows.Count > 0)
                        {

                            // The button text comes back through ToString and is compared as
                            // "Yes", "No" or "Cancel".
                            strResult = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            // Overwrite removes this part's records and its turnover row. The
                            // import then starts from an empty part with a carried total of 0.
                            if (strResult == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                               

                            }
                            else
                                if (strResult == "Cancel")
                                {
                                    // Cancel closes the Excel connection and leaves the database
                                    // as it was.
                                    objConexionExcel.Close();
                                    return;
                                }
                            
                        }
                        // This runs whether the user chose Yes or No, so append mode still
                        // replaces the other-turnover row. Only one total row exists per code,
                        // year and table, and in append mode it holds the old total plus the sum
                        // from this import.
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");

                      
                        // Counts only successful inserts and decides which closing message is
                        // shown.
                        int No = 0;
                        string TIN = "";
                        // Only append mode ("No") starts from the stored total. Overwrite and
                        // first import start from 0.
                        dblOtherTurnover = (strResult == "No") ? Program.val(dt2.Rows[0]["nTurnoverAmt"] + "") : 0;
                        for (int i = 0; i < dtExcel1.Rows.Count; i++)
                        {
                            // Rows with a blank year are skipped without being counted.
                            if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // The parentheses force numeric addition before concatenation, so
                                // nFyear 12 gives "12-13". Without them the text would be
                                // "12-121". Rows for any other year are skipped silently.
                                if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                {

                                    // Reset on every row so a blank TIN cell does not inherit the
                                    // previous row's value.
                                    TIN = "";
                                    // DBNull.ToString() gives "", so an empty cell stays an empty
                                    // TIN.
                                    if ((dtExcel1.Rows[i]["TIN of customer"].ToString() ?? "") != "")
                                    {
                                        // A TIN containing a "V" anywhere is kept as it is.
                                        // Otherwise one is appended, so "123" becomes "123V".
                                        if (dtExcel1.Rows[i]["TIN of customer"].ToString().LastIndexOf("V") >= 0)
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of customer"].ToString() ?? "";
                                        }
                                        else
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of customer"].ToString() + "V";
                                        }
                                    }
                                    try
                                    {
                                        // Period and return id are stored as '0' and the invoice
                                        // number and date stay empty for this part. Quotes in the
                                        // TIN are doubled so the literal stays intact. Each amount
                                        // goes through Program.val before being written.
                                        od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0', '" + this.GrdType + "','','','" + TIN.Replace("'", "''") + "','" + Program.val(dtExcel1.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(dtExcel1.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(dtExcel1.Rows[i]["Grand Total"] + "").ToString() + "')");
                                        // Adds after the insert has succeeded, so a failed row
                                        // never contributes to the total.
                                        dblOtherTurnover = dblOtherTurnover + Program.val((dtExcel1.Rows[i]["OtherLocal Taxable Sales"] + "").ToString());
                                        No = No + 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed insert stops the import right here. The
                                        // rollback undoes this run's deletes and the rows it
                                        // already inserted, so the stored data stays as it was.
                                        od.RollbackTrans();
                                        // Returns straight from the method, so the turnover insert
                                        // and the closing messages below are not reached.
                                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                }
                            }
                        }

                        // The total is written even when no rows were imported, in which case it
                        // keeps the earlier total, or 0 after an overwrite. This keeps exactly one
                        // turnover row after the delete above.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + this.GrdType + "',  + '" + Program.val(dblOtherTurnover + "").ToString() + "')");
                       
                        // In overwrite mode with no row of the current year, the old records are
                        // already deleted at this point and the count stays 0.
                        if (No > 0)
                        {
                            // The grid and data reload run only when something was inserted.
                            MessageBox.Show(No + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillGridPart1(this.GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.GrdType == "TreeNodePart2" + vTypeGrd)
                    {
                        // Part 2 reads the purchases sheet with the same shape of query, keyed on
                        // supplier TIN.
                        string tableName = "[Purchases$]";
                        // The SELECT spells "TIN of Supplier" while the loop reads "TIN of
                        // supplier". DataTable column lookup by name falls back to a
                        // case-insensitive match, so both refer to the same column.
                        DataTable dtExcel1 = OpenEcelSheet(strFile, "Purchases", " SELECT  `Financial year`,`TIN of Supplier`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`OtherLocal Taxable Sales`)  as `OtherLocal Taxable Sales` FROM  " + tableName + " where `Net taxable amount`<>0 group by `TIN of Supplier`,`Financial year`");
                        if (dtExcel1 == null)
                            return;
                        if (dtExcel1.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Same existence test as part 1, limited to this grid part.
                        DataTable dt = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                        if (dt.Rows.Count > 0)
                        {


                            strResult = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            // As in part 1, overwrite deletes both the records and the turnover
                            // row of this part.
                            if (strResult == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                            }
                            else
                                if (strResult == "Cancel")
                                {
                                    // Cancel closes the Excel connection and returns before
                                    // anything is changed.
                                    objConexionExcel.Close();
                                    return;
                                }

                        }
                        // Must run before the delete on the next line. Reading afterwards would
                        // always give an empty sum and lose the earlier total in append mode.
                        dblOtherTurnover = (strResult == "No") ? StoredOtherTurnover(false) : 0;
                        // Runs for every choice except Cancel, so exactly one turnover row is
                        // rebuilt by the insert after the loop.
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                       
                        int No = 0;
                        string TIN = "";
                        for (int i = 0; i < dtExcel1.Rows.Count; i++)
                        {
                            if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // Same year filter as part 1: only "nFyear-(nFyear+1)" rows are
                                // imported.
                                if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                {
                                    TIN = "";
                                    if ((dtExcel1.Rows[i]["TIN of supplier"].ToString() ?? "") != "")
                                    {
                                        // Same "V" rule as part 1: a supplier TIN without a "V"
                                        // gets one appended.
                                        if (dtExcel1.Rows[i]["TIN of supplier"].ToString().LastIndexOf("V") >= 0)
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of supplier"].ToString() ?? "";
                                        }
                                        else
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of supplier"].ToString() + "V";
                                        }
                                    }

                                    try
                                    {
                                        // Same column layout as part 1. Program.val here receives
                                        // the cell's ToString(), which for an empty cell is ""
                                        // just as with the + "" form.
                                        od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + this.GrdType + "','','','" + TIN.Replace("'", "''") + "','" + Program.val(dtExcel1.Rows[i]["Net taxable amount"].ToString()) + "','" + Program.val(dtExcel1.Rows[i]["Output VAT amount"].ToString()) + "','" + Program.val(dtExcel1.Rows[i]["Grand Total"].ToString()) + "')");
                                        // The supplier sheet also supplies the turnover figure
                                        // under the column name "OtherLocal Taxable Sales".
                                        dblOtherTurnover = dblOtherTurnover + Program.val((dtExcel1.Rows[i]["OtherLocal Taxable Sales"] + "").ToString());
                                        No = No + 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure ends the import before the turnover row is
                                        // written back.
                                        od.RollbackTrans();
                                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                        }
                        // Written once after the loop, holding the carried total plus this
                        // import's sum.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + this.GrdType + "',  + '" + Program.val(dblOtherTurnover + "").ToString() + "')");

                        if (No > 0)
                        {
                            MessageBox.Show(No + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Refreshes the part 2 grid only after at least one insert.
                            FillGridPart2(this.GrdForm801);
                            this.GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.GrdType == "TreeNodePart3" + vTypeGrd)
                    {
                        string tableName = "[Customer DR&CR$]";
                        // Also groups by note number and note date, so each debit or credit note
                        // stays a separate row even for the same customer and year. The note
                        // column name ends in a space, and that exact name must be used when
                        // reading it below.
                        DataTable dtExcel1 = OpenEcelSheet(strFile, "Customer DR&CR", " SELECT  `Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`,`TIN of customer`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`Sales Dr/Cr Note/Goods Return`)  as `Sales Dr/Cr Note/Goods Return` FROM  " + tableName + " where `Net taxable amount`<>0 group by `TIN of customer`,`Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`");
                        if (dtExcel1 == null)
                            return;
                        if (dtExcel1.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Same existence test, limited to the part 3 rows.
                        DataTable dt = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                        if (dt.Rows.Count > 0)
                        {

                            strResult = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strResult == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                               
                            }
                            else
                                if (strResult == "Cancel")
                                {
                                    objConexionExcel.Close();
                                    return;
                                }
                        }
                        // Read before the delete on the next line, so append mode keeps the stored
                        // total.
                        dblOtherTurnover = (strResult == "No") ? StoredOtherTurnover(false) : 0;
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
             
                        int No = 0;
                        string TIN = "";
                        for (int i = 0; i < dtExcel1.Rows.Count; i++)
                        {
                            if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // Same year filter as parts 1 and 2.
                                if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                {
                                    TIN = "";
                                    if ((dtExcel1.Rows[i]["TIN of customer"].ToString() ?? "") != "")
                                    {
                                        // Same "V" rule for the customer TIN.
                                        if (dtExcel1.Rows[i]["TIN of customer"].ToString().LastIndexOf("V") >= 0)
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of customer"].ToString() ?? "";
                                        }
                                        else
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of customer"].ToString() + "V";
                                        }
                                    }


                                    try
                                    {
                                        // The note number goes in with quotes doubled. The date
                                        // text from GetDate is parsed by Convert.ToDateTime and
                                        // stored as dd/MM/yyyy text. A value that does not parse
                                        // throws and ends the import through the catch below.
                                        od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "' ,'0','0','" + this.GrdType + "','" + dtExcel1.Rows[i]["Dr note/Cr note "].ToString().Replace("'", "''") + "','" + Convert.ToDateTime(objSchedule.GetDate(dtExcel1.Rows[i]["Dr note/Cr note Date"] + "")).ToString("dd/MM/yyyy") + "','" + TIN.Replace("'", "''") + "','" + Program.val(dtExcel1.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(dtExcel1.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(dtExcel1.Rows[i]["Grand Total"] + "").ToString() + "')");
                                        // For this part the turnover total sums the sales note or
                                        // goods return column.
                                        dblOtherTurnover = dblOtherTurnover + Program.val((dtExcel1.Rows[i]["Sales Dr/Cr Note/Goods Return"] + "").ToString());
                                        No = No + 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed insert or date parse stops the import here,
                                        // before the turnover row is rewritten.
                                        od.RollbackTrans();
                                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                        }
                        // Written once, after the loop, as in the earlier parts.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + this.GrdType + "',  + '" + Program.val(dblOtherTurnover + "").ToString() + "')");
                        if (No > 0)
                        {
                            MessageBox.Show(No + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The part 3 grid reload runs only when a record was imported.
                            FillGridPart3(this.GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.GrdType == "TreeNodePart4" + vTypeGrd)
                    {
                        string tableName = "[Supplier DR&CR$]";
                        // Supplier notes, grouped like part 3 by TIN, year, note number and note
                        // date.
                        DataTable dtExcel1 = OpenEcelSheet(strFile, "Supplier DR&CR", " SELECT  `Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`,`TIN of supplier`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`Purchase Cr/Dr Note/Goods`)  as `Purchase Cr/Dr Note/Goods` FROM  " + tableName + " where `Net taxable amount`<>0 group by `TIN of supplier`,`Financial year`,`Dr note/Cr note `,`Dr note/Cr note Date`");
                        if (dtExcel1 == null)
                            return;
                        if (dtExcel1.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Same existence test, limited to the part 4 rows.
                        DataTable dt = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                        if (dt.Rows.Count > 0)
                        {

                            strResult = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strResult == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + this.GrdType + "'", "Data");
                            }
                            else
                                if (strResult == "Cancel")
                                {
                                    objConexionExcel.Close();
                                    return;
                                }
                        }


                        // Read before the delete on the next line, as in parts 2 and 3.
                        dblOtherTurnover = (strResult == "No") ? StoredOtherTurnover(false) : 0;
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + this.GrdType + "'", "Data");
                       
                        int No = 0;
                        string TIN = "";
                        for (int i = 0; i < dtExcel1.Rows.Count; i++)
                        {
                            if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // Same year filter as the earlier parts.
                                if (Convert.ToString(dtExcel1.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                {
                                    TIN = "";
                                    if ((dtExcel1.Rows[i]["TIN of supplier"].ToString() ?? "") != "")
                                    {

                                        // Same "V" rule for the supplier TIN.
                                        if (dtExcel1.Rows[i]["TIN of supplier"].ToString().LastIndexOf("V") >= 0)
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of supplier"].ToString() ?? "";
                                        }
                                        else
                                        {
                                            TIN = dtExcel1.Rows[i]["TIN of supplier"].ToString() + "V";
                                        }
                                    }

                                    try
                                    {
                                        // Same note number and date handling as part 3. An
                                        // unparseable date ends the import through the catch.
                                        od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear,nPeriod,nReturnID  ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0' ,'" + this.GrdType + "','" + dtExcel1.Rows[i]["Dr note/Cr note "].ToString().Replace("'", "''") + "','" + Convert.ToDateTime(objSchedule.GetDate(dtExcel1.Rows[i]["Dr note/Cr note Date"] + "")).ToString("dd/MM/yyyy") + "','" + TIN.Replace("'", "''") + "','" + Program.val(dtExcel1.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(dtExcel1.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(dtExcel1.Rows[i]["Grand Total"] + "").ToString() + "')");
                                        // For this part the turnover total sums the purchase note
                                        // or goods column.
                                        dblOtherTurnover = dblOtherTurnover + Program.val((dtExcel1.Rows[i]["Purchase Cr/Dr Note/Goods"] + "").ToString());
                                        No = No + 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // Stops before the turnover insert, as in part 3.
                                        od.RollbackTrans();
                                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                            }
                        }
                        // Written once, after the loop, as in the earlier parts.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + this.GrdType + "',  + '" + Program.val(dblOtherTurnover + "").ToString() + "')");

                        if (No > 0)
                        {
                            MessageBox.Show(No + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The part 4 grid reload runs only when a record was imported.
                            FillGridPart4(this.GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.GrdType == "TreeNodePart5" + vTypeGrd)
                    {
                        string tableName = "[CST sales$]";
                        // No WHERE or GROUP BY here: every row the sheet returns becomes one
                        // record, and no year filter applies in the loop.
                        DataTable dtExcel1 = OpenEcelSheet(strFile, "CST sales", " SELECT  `Name of Customer`,`TIN of customer(if any)`,`Transaction Type`,`Gross Total(Rupee symbol)`,`Major Commodity` FROM  " + tableName + " ");
                        if (dtExcel1 == null)
                            return;
                        if (dtExcel1.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Same existence test, limited to the part 5 rows.
                        DataTable dt = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                        if (dt.Rows.Count > 0)
                        {
                            strResult = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            // Overwrite here deletes only tblForm801 rows. This part reads and
                            // writes no tblOtherTurnover801 row at all.
                            if (strResult == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                            }
                            else
                                if (strResult == "Cancel")
                                {
                                    // Cancel closes the Excel connection and returns before
                                    // anything is changed.
                                    objConexionExcel.Close();
                                    return;
                                }
                        }
                        
                        // No carried total is read for part 5, since nothing is summed into a
                        // turnover row here.
                        int No = 0;
                        dblOtherTurnover = 0;
                        string TIN = "";
                        for (int i = 0; i < dtExcel1.Rows.Count; i++)
                        {
                            TIN = "";
                            // Same "V" rule for the optional customer TIN. A blank cell leaves the
                            // TIN empty.
                            if ((dtExcel1.Rows[i]["TIN of customer(if any)"].ToString() ?? "") != "")
                            {
                                if (dtExcel1.Rows[i]["TIN of customer(if any)"].ToString().LastIndexOf("V") >= 0)
                                {
                                    TIN = dtExcel1.Rows[i]["TIN of customer(if any)"].ToString() ?? "";
                                }
                                else
                                {
                                    TIN = dtExcel1.Rows[i]["TIN of customer(if any)"].ToString() + "V";
                                }
                            }

                            try
                            {
                                // Unlike parts 1 to 4, period and return id come from clsCommon.
                                // Text cells go through clsCommon.Txt, the gross total is the only
                                // amount stored, and tax and output amounts are written as 0.
                                od.Execute("INSERT INTO  tblForm801(nCodeNo , nFinYear,nPeriod,nReturnID ,cTableId,cNameCS,cTINCustSupp,cTransType,nGrandAmount,cMajComm,cTaxIvoiceNo,cTaxInvoiceDate,nTaxAmount,nOutputAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + this.GrdType + "','" + clsCommon.Txt(dtExcel1.Rows[i]["Name of Customer"].ToString()) + "','" + TIN.Replace("'", "''") + "','" + clsCommon.Txt(dtExcel1.Rows[i]["Transaction Type"].ToString()) + "','" + Program.val(dtExcel1.Rows[i]["Gross Total(Rupee symbol)"] + "").ToString() + "','" + clsCommon.Txt(dtExcel1.Rows[i]["Major Commodity"].ToString()) + "','','','0','0')");

                                No = No + 1;
                            }
                            catch (Exception ex)
                            {
                                // A failed insert ends the import at once, with its message shown.
                                od.RollbackTrans();
                                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                        }

                        if (No > 0)
                        {
                            MessageBox.Show(No + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The part 5 grid reload runs only when a record was imported.
                            FillGridPart5(this.GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.GrdType == "TreeNodePart6" + vTypeGrd)
                    {
                        string tableName = "[CST Purchases$]";

                        // Rows with an empty supplier name are dropped by the query. There is no
                        // grouping, so each remaining row becomes one record.
                        DataTable dtExcel1 = OpenEcelSheet(strFile, "CST Purchases", " SELECT  `Name of Supplier`,`TIN of supplier(if any)`,`Transaction Type`,`Any other cost of purchase`,`Gross Total(Rupee symbol)`,`Purchase from Unregistered Dealer` FROM  " + tableName + " where `Name of Supplier`<>''");
                        if (dtExcel1 == null)
                            return;
                        if (dtExcel1.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Same existence test, limited to the part 6 rows.
                        DataTable dt = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                        if (dt.Rows.Count > 0)
                        {
                            strResult = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strResult == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + this.GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + this.GrdType + "'", "Data");
                            }
                            else
                                if (strResult == "Cancel")
                                {
                                    objConexionExcel.Close();
                                    return;
                                }
                        }        
                        // StoredOtherTurnover(false) sums across all periods of the year and is
                        // read before the delete. Every period's turnover row for this part is
                        // therefore folded into the single row inserted after the loop.
                        dblOtherTurnover = (strResult == "No") ? StoredOtherTurnover(false) : 0;
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + this.GrdType + "'", "Data");
                

                        int No = 0;
                        string TIN = "";
                        for (int i = 0; i < dtExcel1.Rows.Count; i++)
                        {
                            TIN = "";
                            if ((dtExcel1.Rows[i]["TIN of supplier(if any)"].ToString() ?? "") != "")
                            {

                                // A TIN already containing "V" is kept as it is. Otherwise the
                                // suffix depends on the transaction type.
                                if (dtExcel1.Rows[i]["TIN of supplier(if any)"].ToString().LastIndexOf("V") >= 0)
                                {
                                    TIN = dtExcel1.Rows[i]["TIN of supplier(if any)"].ToString() ?? "";
                                }
                                else
                                    if (dtExcel1.Rows[i]["Transaction Type"].ToString() == "OMS Purchase")
                                    {
                                        TIN = dtExcel1.Rows[i]["TIN of supplier(if any)"].ToString() + "C"; // these is only use for OMS Purchases 
                                    }
                                    else
                                    {
                                        // Any other transaction type gets "V" appended, as in the
                                        // other parts.
                                        TIN = dtExcel1.Rows[i]["TIN of supplier(if any)"].ToString() + "V";
                                    }
                            }
                            try
                            {
                                // Here nTaxAmount holds "Any other cost of purchase" and
                                // nGrandAmount the gross total. Commodity, invoice number and
                                // invoice date stay empty and the output amount is 0.
                                od.Execute("INSERT INTO  tblForm801(nCodeNo , nFinYear,nPeriod,nReturnID ,cTableId,cNameCS,cTINCustSupp,cTransType,nTaxAmount,nGrandAmount,cMajComm,cTaxIvoiceNo,cTaxInvoiceDate,nOutputAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + this.GrdType + "','" + clsCommon.Txt(dtExcel1.Rows[i]["Name of Supplier"].ToString()) + "','" + TIN.Replace("'", "''") + "','" + clsCommon.Txt(dtExcel1.Rows[i]["Transaction Type"].ToString()) + "','" + Program.val(dtExcel1.Rows[i]["Any other cost of purchase"].ToString() ?? "") + "','" + Program.val(dtExcel1.Rows[i]["Gross Total(Rupee symbol)"] + "").ToString() + "','','','','0')");
                                // The turnover total for this part sums purchases from
                                // unregistered dealers.
                                dblOtherTurnover = dblOtherTurnover + Program.val((dtExcel1.Rows[i]["Purchase from Unregistered Dealer"] + "").ToString());
                                No = No + 1;
                            }
                            catch (Exception ex)
                            {
                                // A failed insert ends the import before the turnover row is
                                // written.
                                od.RollbackTrans();
                                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                        }
                        // Unlike parts 1 to 4, this row carries the current period and return id.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + this.GrdType + "',  + '" + Program.val(dblOtherTurnover + "").ToString() + "')");
                       
                        if (No > 0)
                        {
                            MessageBox.Show(No + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The part 6 grid reload runs only when a record was imported.
                            FillGridPart6(this.GrdForm801);
                            this.GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                // Reached on normal completion and when no file was chosen. The early returns
                // above close the connection themselves or return without reaching this line.
                objConexionExcel.Close();

            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row handlers, such as the dialog, the sheet
                // query or a delete. It only shows the message.
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>The other-turnover total stored for this grid's part: of the year, or of the
        /// return's period.</summary>
        double StoredOtherTurnover(bool bPeriod)
        {
            // Uses ? placeholders, bound in order to code, year, and with bPeriod also period and
            // return id, then grid type. An aggregate without GROUP BY always returns one row, so
            // Rows[0] exists even when no turnover row is stored.
            DataTable dt = bPeriod
                ? od.setDataSetParam("select Sum(nTurnoverAmt) as nTurnoverAmt from tblOtherTurnover801 where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and cTableId = ?", "Data", clsCommon.vCodeNo, clsCommon.nFyear, clsCommon.nPeriodID, clsCommon.nReturnId, GrdType)
                : od.setDataSetParam("select Sum(nTurnoverAmt) as nTurnoverAmt from tblOtherTurnover801 where nCodeNo = ? and nFinYear = ? and cTableId = ?", "Data", clsCommon.vCodeNo, clsCommon.nFyear, GrdType);
            // The + "" turns a DBNull sum into "" before Program.val reads it.
            return Program.val(dt.Rows[0]["nTurnoverAmt"] + "");
        }
    }
}
