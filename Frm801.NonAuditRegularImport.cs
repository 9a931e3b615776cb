/*
 * Imports Form 801 customer or supplier rows from an Excel .xls workbook into tblForm801 and keeps
 * one other-turnover row per import in tblOtherTurnover801. Both methods follow the same path. The
 * user picks a file, GrdType selects the Sales or Purchases sheet, and OpenEcelSheet returns the
 * rows. A check for existing data then offers overwrite, append or cancel, and rows whose
 * financial year matches clsCommon.nFyear are inserted one at a time through od. The non-audit
 * import covers the whole year and groups sheet rows by TIN, while the regular-return import is
 * keyed to clsCommon.nPeriodID and copies rows as they stand.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TXTextControl;
using KDKWIN;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Diagnostics;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Soap;
using System.Web.Services;
using System.Xml.Serialization;

namespace ValraNex
{
    public partial class Frm801 : Form
    {
        /// <summary>
        /// Year-wide import. Sheet rows are summed per TIN and financial year and stored with the
        /// current period and return ids. The sheet's OtherLocal Taxable Sales column is totalled
        /// into a single tblOtherTurnover801 row with period and return id 0. Existing data is
        /// detected across the whole year for the selected grid type, not per period.
        /// </summary>
        public void Import801ForNonAudit()
        {
            try
            {
                string strFileName = "";
                string strresponse = "";

                DataTable datatable;
                DataTable DtCheckSales;
                DataTable DtCheckPurchase;
                ClsScheduleMain objClsschedulemain = new ClsScheduleMain();
                double dblTotalOtherTurnOver = 0;


                // FileName is cleared first, so closing the dialog without choosing a file leaves
                // an empty name. The result of ShowDialog is not checked; the empty-name test
                // below is what ends the method in that case.
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "Excel Files |*.xls";
                openFileDialog1.ShowDialog();

                strFileName = openFileDialog1.FileName;



                if (strFileName != "")
                {
                    // Repaints the form after the dialog closes, before the blocking database work
                    // starts.
                    this.Refresh();
                    string strQuery;
                    int nCount = 0;
                    string strTin;

                    // GrdType picks the sheet. Both tests share the vTypeGrd suffix and differ
                    // only in the part number, so at most one branch runs. If neither matches,
                    // only the Excel connection close below runs.
                    if (GrdType == "TreeNodePart1" + vTypeGrd)
                    {
                        strQuery = "[Sales$]";

                        // Access-style SQL over the Sales sheet. Rows with a zero net taxable
                        // amount are dropped, and the rest collapse into one row per customer TIN
                        // and financial year, with all four amounts summed. Example: two invoices
                        // for one TIN in 2014-2015 with net amounts 100 and 250 come back as one
                        // row holding 350.
                        datatable = OpenEcelSheet(strFileName, "Sales", " SELECT  `Financial year`,`TIN of customer`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`OtherLocal Taxable Sales`)  as `OtherLocal Taxable Sales` FROM  " + strQuery + " where `Net taxable amount`<>0 group by `TIN of customer`,`Financial year`");
                        // A null table ends the method at once, before anything is written.
                        if (datatable == null)
                            return;

                        // An empty result means the sheet had no rows with a non-zero net amount;
                        // the Excel connection is closed before returning.
                        if (datatable.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Only the row count is used. Any tblForm801 row for this code number,
                        // year and grid type, in any period, triggers the overwrite/append prompt.
                        DtCheckSales = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + GrdType + "'", "Data");


                        // Read before any delete, so on append it still holds the stored
                        // other-turnover total. IIF(ISNULL(...)) turns the NULL that Sum gives
                        // over no rows into 0.
                        DtCheckPurchase = od.Execute("select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) as `nTurnoverAmt` from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableId = '" + GrdType + "'", "Data");

                        if (DtCheckSales.Rows.Count > 0)
                        {
                            // ToString on the DialogResult gives the enum name, so strresponse
                            // becomes "Yes", "No" or "Cancel". It stays "" when no data exists,
                            // and the total then starts at 0, as on overwrite.
                            strresponse = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strresponse == "Yes")
                            {
                                // Overwrite removes both the year's detail rows and its
                                // other-turnover row for this grid type before the new rows go in.
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");
                            }
                            else if (strresponse == "Cancel")
                            {
                                objConexionExcel.Close();
                                return;
                            }
                        }

                        // This clear runs on both 'Yes' and 'No'. On append ('No') the existing
                        // tblForm801 rows stay, but the other-turnover row for this code, year and
                        // table is still removed. The total written below then holds the old total
                        // plus this file's rows on append, and this file's rows alone otherwise.
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");



                        nCount = 0;
                        strTin = "";
                        // Only an append carries the stored total forward; with overwrite or no
                        // earlier data the running total starts at 0. Example: a stored 500 plus
                        // two imported rows with other sales of 100 and 50 gives 650 in the new
                        // other-turnover row.
                        dblTotalOtherTurnOver = (strresponse == "No") ? Program.val(DtCheckPurchase.Rows[0]["nTurnoverAmt"] + "") : 0;
                        for (int i = 0; i < datatable.Rows.Count; i++)
                        {
                            // Rows with an empty financial year are skipped without being counted,
                            // and so are rows for any other year.
                            if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // The expected text is built from the selected year: with nFyear
                                // 2014 it is "2014-2015", so a sheet row must hold exactly that
                                // string to be imported.
                                if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                {
                                    strTin = "";
                                    // A DBNull cell gives "" from ToString, so a missing TIN is
                                    // stored as an empty string.
                                    if ((datatable.Rows[i]["TIN of customer"].ToString() ?? "") != "")
                                    {
                                        // A TIN that contains a V anywhere is kept as it is, and
                                        // any other TIN gets a V appended. For example,
                                        // 27000000001 becomes 27000000001V, while 27000000001V is
                                        // left unchanged.
                                        if (datatable.Rows[i]["TIN of customer"].ToString().LastIndexOf("V") >= 0)
                                        {
                                            strTin = (datatable.Rows[i]["TIN of customer"].ToString() ?? "");
                                        }
                                        else
                                        {
                                            strTin = datatable.Rows[i]["TIN of customer"].ToString() + "V";
                                        }
                                    }

                                    try
                                    {
                                        // Each grouped row becomes one tblForm801 row with a blank
                                        // invoice number and date. Values go into the SQL as
                                        // quoted text, and single quotes in the TIN are doubled so
                                        // the literal stays closed. Each amount is joined with ""
                                        // before Program.val, so a DBNull cell arrives as an empty
                                        // string.
                                        od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "', '" + GrdType + "','','','" + strTin.Replace("'", "''") + "','" + Program.val(datatable.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Grand Total"] + "").ToString() + "')");
                                        // The total grows only after the insert succeeds, so a row
                                        // that fails never reaches the other-turnover figure.
                                        dblTotalOtherTurnOver += Program.val((datatable.Rows[i]["OtherLocal Taxable Sales"] + "").ToString());
                                        // nCount counts inserted rows only; rows skipped for their
                                        // year do not add to it.
                                        nCount = nCount + 1;
                                    }
                                    catch (Exception ex)
                                    {

                                        // The rollback undoes this run's deletes and the rows
                                        // inserted before the failing one. This return also skips
                                        // the Excel connection close and the other-turnover insert.
                                        od.RollbackTrans();
                                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }


                                }
                            }
                        }

                        // One other-turnover row is written per run, with period and return id 0,
                        // so it stands for the whole year. It is written even when no sheet row
                        // matched the year, and then holds the carried-forward total or 0.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + GrdType + "',  + '" + Program.val(dblTotalOtherTurnOver + "").ToString() + "')");

                        // The grid refresh and GetData run only when something was inserted. With
                        // nothing inserted only the message appears, though the deletes and the
                        // other-turnover insert above have still run.
                        if (nCount > 0)
                        {
                            MessageBox.Show(nCount + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillGridPart1(GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // Same flow as the Sales branch, over the Purchases sheet grouped by supplier
                    // TIN.
                    if (GrdType == "TreeNodePart2" + vTypeGrd)
                    {
                        strQuery = "[Purchases$]";
                        // The Purchases sheet must also carry an OtherLocal Taxable Sales column,
                        // which is summed into the year's other-turnover total as in the Sales
                        // branch.
                        datatable = OpenEcelSheet(strFileName, "Purchases", " SELECT  `Financial year`,`TIN of Supplier`,sum(`Net taxable amount`) as `Net taxable amount`,sum(`Output VAT amount`) as `Output VAT amount`,sum(`Grand Total`) as `Grand Total`,sum(`OtherLocal Taxable Sales`)  as `OtherLocal Taxable Sales` FROM  " + strQuery + " where `Net taxable amount`<>0 group by `TIN of Supplier`,`Financial year`");
                        if (datatable == null)
                            return;

                        if (datatable.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // No separate turnover query runs here; the stored amount is taken later
                        // through StoredOtherTurnover.
                        DtCheckSales = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");
                        if (DtCheckSales.Rows.Count > 0)
                        {
                            strresponse = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strresponse == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");
                            }
                            else if (strresponse == "Cancel")
                            {
                                objConexionExcel.Close();
                                return;
                            }

                        }
                        // Evaluated after the prompt and before the delete on the next line, so
                        // the amount is taken while the stored other-turnover row still exists.
                        // Only an append ('No') uses it; otherwise the total starts at 0.
                        dblTotalOtherTurnOver = (strresponse == "No") ? StoredOtherTurnover(false) : 0;
                        // Clears the other-turnover row on every answer, because a fresh one
                        // holding the new total is inserted after the loop.
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "'", "Data");

                        nCount = 0;
                        strTin = "";
                        for (int i = 0; i < datatable.Rows.Count; i++)
                        {
                            if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) != "")
                            {
                                if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                {
                                    strTin = "";
                                    // The query names the column "TIN of Supplier" but rows read
                                    // it as "TIN of supplier". DataColumnCollection falls back to
                                    // a case-insensitive match when no exact one exists, so the
                                    // lookup still finds the column.
                                    if ((datatable.Rows[i]["TIN of supplier"].ToString() ?? "") != "")
                                    {
                                        if (datatable.Rows[i]["TIN of supplier"].ToString().LastIndexOf("V") >= 0)
                                        {
                                            strTin = (datatable.Rows[i]["TIN of supplier"].ToString() ?? "");
                                        }
                                        else
                                        {
                                            strTin = datatable.Rows[i]["TIN of supplier"].ToString() + "V";
                                        }
                                    }

                                    try
                                    {
                                        od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID ,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "','','','" + strTin.Replace("'", "''") + "','" + Program.val(datatable.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Grand Total"] + "").ToString() + "')");
                                        dblTotalOtherTurnOver += Program.val((datatable.Rows[i]["OtherLocal Taxable Sales"] + "").ToString());
                                        nCount = nCount + 1;

                                    }
                                    catch (Exception ex)
                                    {

                                        // Mirrors the Sales branch error path: it calls
                                        // od.RollbackTrans, shows the error and leaves before the
                                        // other-turnover insert.
                                        od.RollbackTrans();
                                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                }
                            }
                        }

                        // Written with period and return id 0, as in the Sales branch, holding the
                        // carried total plus this file's OtherLocal Taxable Sales.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId,nTurnoverAmt)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','0','0','" + GrdType + "',  + '" + Program.val(dblTotalOtherTurnOver + "").ToString() + "')");

                        if (nCount > 0)
                        {
                            MessageBox.Show(nCount + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillGridPart2(GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Closes the Excel connection on the normal path after either branch, or
                    // directly when GrdType matched neither.
                    objConexionExcel.Close();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-row insert, such as the sheet read, the check
                // queries or the deletes; this handler only shows the message.
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


        }
        /// <summary>
        /// Per-period import for a regular return. Sheet rows are copied one for one, with no
        /// grouping and no zero-amount filter. Every existence check and delete is limited to
        /// clsCommon.nPeriodID, so other periods of the year stay untouched, and no other-turnover
        /// amount is collected from the sheet.
        /// </summary>
        public void Import801ForRegularReturn()
        {
            try
            {
                string strFileName = "";
                string strresponse = "";

                DataTable datatable;
                DataTable DtCheckSales;
                DataTable DtCheckPurchase;
                ClsScheduleMain objClsschedulemain = new ClsScheduleMain();
                double dblTotalOtherTurnOver = 0;


                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "Excel Files |*.xls";
                openFileDialog1.ShowDialog();

                strFileName = openFileDialog1.FileName;



                if (strFileName != "")
                {
                    this.Refresh();
                    string strQuery;
                    int nCount = 0;
                    string strTin;


                    if (GrdType == "TreeNodePart1" + vTypeGrd)
                    {
                        strQuery = "[Sales$]";

                        // Reads every sheet row as it stands. Two invoices for the same TIN
                        // produce two tblForm801 rows, and rows with a zero net amount are kept.
                        datatable = OpenEcelSheet(strFileName, "Sales", " SELECT  `Financial year`,`TIN of customer`,`Net taxable amount`,`Output VAT amount`,`Grand Total` FROM  " + strQuery);
                        if (datatable == null)
                            return;

                        if (datatable.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }
                        // Adding nPeriod narrows the check to the current period, so data in other
                        // periods of the same year does not trigger the prompt.
                        DtCheckSales = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");

                        DtCheckPurchase = od.Execute("select IIF(ISNULL(Sum(nTurnoverAmt)),0,Sum(nTurnoverAmt)) as `nTurnoverAmt` from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");


                        if (DtCheckSales.Rows.Count > 0)
                        {
                            // Prompt handling matches the non-audit import. "Yes" deletes this
                            // period's rows, "Cancel" closes the sheet connection and stops, and
                            // "No", or no prompt at all, leaves the detail rows in place.
                            strresponse = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strresponse == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");
                            }
                            else if (strresponse == "Cancel")
                            {
                                objConexionExcel.Close();
                                return;
                            }

                        }

                        // Runs on every answer, so this period's other-turnover row is always
                        // replaced by the one inserted after the loop.
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");

                        nCount = 0;
                        strTin = "";
                        // The running total stays 0 here; nothing in the loop adds to it.
                        dblTotalOtherTurnOver = 0;
                        for (int i = 0; i < datatable.Rows.Count; i++)
                        {
                            if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // Two year tests apply: the text must be exactly "2014-2015" and
                                // must also equal the year built from nFyear. Both hold only when
                                // nFyear is 2014. For any other selected year every row is
                                // skipped, and nCount stays 0.
                                if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) == "2014-2015")
                                {
                                    if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                    {

                                        strTin = "";
                                        // Same TIN rule as the non-audit import: an empty cell
                                        // stays empty, a TIN containing V is kept, and any other
                                        // TIN gets a V appended.
                                        if ((datatable.Rows[i]["TIN of customer"].ToString() ?? "") != "")
                                        {
                                            if (datatable.Rows[i]["TIN of customer"].ToString().LastIndexOf("V") >= 0)
                                            {
                                                strTin = (datatable.Rows[i]["TIN of customer"].ToString() ?? "");
                                            }
                                            else
                                            {
                                                strTin = datatable.Rows[i]["TIN of customer"].ToString() + "V";
                                            }
                                        }

                                        try
                                        {
                                            // One tblForm801 row per sheet row, tagged with the
                                            // current period and return id. Quoting and numeric
                                            // conversion match the non-audit import.
                                            od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "', '" + GrdType + "','','','" + strTin.Replace("'", "''") + "','" + Program.val(datatable.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Grand Total"] + "").ToString() + "')");

                                            nCount = nCount + 1;
                                        }
                                        catch (Exception ex)
                                        {

                                            // A failing insert calls od.RollbackTrans, reports the
                                            // error and leaves before the other-turnover insert
                                            // and the Excel close.
                                            od.RollbackTrans();
                                            MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                    }
                                }
                            }
                        }


                        // Writes only the keys for this period and return. No nTurnoverAmt is
                        // supplied, so that column gets whatever the table assigns when it is
                        // omitted. The row is written even when nCount is 0.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "')");

                        // The grid and totals refresh only after at least one insert.
                        if (nCount > 0)
                        {
                            MessageBox.Show(nCount + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FillGridPart1(GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }

                    // Purchases counterpart of the Sales branch above, keyed the same way by
                    // period.
                    if (GrdType == "TreeNodePart2" + vTypeGrd)
                    {
                        strQuery = "[Purchases$]";

                        // Rows are read as they stand, giving one tblForm801 row each, with no
                        // grouping by supplier TIN.
                        datatable = OpenEcelSheet(strFileName, "Purchases", " SELECT  `Financial year`,`TIN of Supplier`,`Net taxable amount`,`Output VAT amount`,`Grand Total` FROM  " + strQuery);
                        if (datatable == null)
                            return;

                        if (datatable.Rows.Count == 0)
                        {
                            MessageBox.Show("No Record found for import!", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            objConexionExcel.Close();
                            return;
                        }

                        // Period-scoped existence check; only the row count matters, and no
                        // turnover query runs in this branch.
                        DtCheckSales = od.Execute("select * from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");

                        if (DtCheckSales.Rows.Count > 0)
                        {
                            strresponse = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "eMVAT VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                            if (strresponse == "Yes")
                            {
                                od.Execute("delete from tblForm801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");
                                od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");
                            }
                            else if (strresponse == "Cancel")
                            {
                                objConexionExcel.Close();
                                return;
                            }

                        }

                        // Clears this period's other-turnover row on every answer, before the new
                        // one is inserted after the loop.
                        od.Execute("delete from tblOtherTurnover801 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + "  and cTableId = '" + GrdType + "' and nPeriod = " + clsCommon.nPeriodID + "", "Data");


                        nCount = 0;
                        dblTotalOtherTurnOver = 0;
                        strTin = "";
                        for (int i = 0; i < datatable.Rows.Count; i++)
                        {
                            if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) != "")
                            {
                                // Same double year test as the Sales branch: rows import only when
                                // the selected year is 2014 and the cell reads "2014-2015".
                                if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) == "2014-2015")
                                {
                                    if (Convert.ToString(datatable.Rows[i]["Financial year"].ToString()) == Convert.ToString(clsCommon.nFyear + "-" + (clsCommon.nFyear + 1)))
                                    {


                                        strTin = "";
                                        // Read as "TIN of supplier" while the query selects "TIN
                                        // of Supplier"; the case-insensitive column lookup matches
                                        // the two.
                                        if ((datatable.Rows[i]["TIN of supplier"].ToString() ?? "") != "")
                                        {
                                            if (datatable.Rows[i]["TIN of supplier"].ToString().LastIndexOf("V") >= 0)
                                            {
                                                strTin = (datatable.Rows[i]["TIN of supplier"].ToString() ?? "");
                                            }
                                            else
                                            {
                                                strTin = datatable.Rows[i]["TIN of supplier"].ToString() + "V";
                                            }
                                        }

                                        try
                                        {
                                            od.Execute("INSERT INTO  tblForm801  (nCodeNo , nFinYear ,nPeriod,nReturnID,cTableId,cTaxIvoiceNo,cTaxInvoiceDate,cTINCustSupp, nTaxAmount , nOutputAmount , nGrandAmount) values ('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "', '" + GrdType + "','','','" + strTin.Replace("'", "''") + "','" + Program.val(datatable.Rows[i]["Net taxable amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Output VAT amount"] + "").ToString() + "','" + Program.val(datatable.Rows[i]["Grand Total"] + "").ToString() + "')");

                                            nCount = nCount + 1;
                                        }
                                        catch (Exception ex)
                                        {

                                            // Same error path as the other inserts: it calls the
                                            // rollback, shows the message and returns.
                                            od.RollbackTrans();
                                            MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            return;
                                        }

                                    }
                                }
                            }
                        }

                        // Key-only other-turnover row for this period, written whether or not any
                        // row was imported.
                        od.Execute("insert into tblOtherTurnover801(nCodeNo,nFinYear,nPeriod,nReturnID,cTableId)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + clsCommon.nPeriodID + "','" + clsCommon.nReturnId + "','" + GrdType + "')");

                        if (nCount > 0)
                        {
                            MessageBox.Show(nCount + " Record Import Successfully", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Refreshes the Part 2 grid only when rows were inserted.
                            FillGridPart2(GrdForm801);
                            GetData();
                        }
                        else
                            MessageBox.Show("No Record found for import", "eMVAT VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Normal-path close of the Excel connection after either branch, or when
                    // neither branch matched.
                    objConexionExcel.Close();
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-row insert, such as the sheet read, the check queries
                // or the deletes, are reported here; this handler only shows the message.
                MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


        }
    }
}
