/*
 * Copies one section of audit data from the previous financial year into the current one for the
 * code number in clsCommon.vCodeNo, choosing the section by the GrdType string. Each branch first
 * selects the prior year's rows, with the year taken as clsCommon.nFyear minus one. Only if rows
 * exist does it delete the current year's rows for the same key and insert copies that carry the
 * current year. As a result, an empty previous year leaves current data untouched in every branch
 * except the later parts of GN. Single-record sections copy just the first row under a new nID one
 * above the table's highest, while multi-row sections insert every row. In most branches a
 * successful copy ends with a Fill method for that section and a success message, and a missing
 * previous year shows a notice that skips the Fill call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using TXTextControl;
using DataTable = System.Data.DataTable;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;

namespace ValraNex
{
    public partial class FrmPart12 : Form
    {
        /// <summary>
        /// Dispatches on GrdType; a value that matches no branch does nothing at all. Every branch
        /// keeps the same order: read the previous year, test the row count, delete the current
        /// year, insert the copies, refresh, confirm. The delete has to come after the row-count
        /// test so that pressing the button when the previous year is empty never wipes the current
        /// data. Only the BI1 branch asks the user before overwriting.
        /// </summary>
        private void CmdImportPreYear_Click(object sender, EventArgs e)
        {
            // Holds the previous year's source rows; each branch reassigns it, and GN reuses it
            // for three different tables in turn.
            var selectdt = new DataTable();
            // Holds the max-ID lookup in the AuditCertification and table1 branches, and the
            // previous-year source rows in the GN, BI and RUA branches.
            var dt = new DataTable();
            // Next nID to write; being a double with a whole value, it concatenates as plain
            // digits such as 8.
            double vid = 0;
            // Loop index shared by every multi-row branch.
            int i;

            // The comparisons with == are case-sensitive, so GrdType must match these literals
            // exactly.
            if (GrdType == "AuditCertification")
            {
                // The previous year is computed by turning nFyear into text, passing it through
                // Program.val and subtracting one: if nFyear holds 12, the select asks for
                // nFinYear = 11.
                selectdt =
                    od.Execute(
                        "Select * from tblAuditCertification where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + (Program.val(clsCommon.nFyear + "") - 1) + " ",
                        "tblAuditCertification");
                // The current record is replaced only when the previous year has one; otherwise
                // the else branch leaves current data as it is.
                if (selectdt.Rows.Count > 0)
                {
                    // Removes the current year's certification for this code before the copy is
                    // inserted, so afterwards the code and year have exactly one row.
                    od.Execute(
                        "Delete from tblAuditCertification  where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + clsCommon.nFyear + "",
                        "DEL1");
                   
                    // The next ID is the table's largest nID plus one, or 1 when the table is
                    // empty and Max yields null: with IDs 3, 5 and 7 present, the result is 8. It
                    // is read after the delete, so an ID freed by the delete can be reused when it
                    // was the highest.
                    dt = od.Execute(
                        "Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditCertification ",
                        "tblAuditCertification");
                    // Guards the read of MaxId; if no row came back, vid stays 0.
                    if (dt.Rows.Count > 0)
                    {
                        vid = Convert.ToDouble(dt.Rows[0]["MaxId"]);
                    }

                    // Only the first previous-year row is copied. cFilingDate and cFilingNo are
                    // written as empty text and nAuditApp as 0 rather than copied, so filing
                    // details start blank in the new year. Numeric columns such as nACompleted,
                    // nADone, nFirmID and nAuditorID are spliced in unquoted, using the DataRow
                    // value's string form, while text columns go through datastr inside quotes.
                    od.Execute(
                        "INSERT INTO tblAuditCertification (nCodeNo,nFinYear,nID,nACompleted,nADone,cNameAct,nADoneAnother,cNameActOther,cAuditDateOther,nFirmID,nAuditorID,cAuditDate,cFilingDate,cFilingNo,nAuditApp) VALUES ( " + clsCommon.vCodeNo + ", " +
                        clsCommon.nFyear + " ," + vid + ", " + selectdt.Rows[0]["nACompleted"] + " ," +
                        selectdt.Rows[0]["nADone"] + ", '" + datastr(Convert.ToString(selectdt.Rows[0]["cNameAct"])) + "' ,  " +
                        selectdt.Rows[0]["nADoneAnother"] + "  ,'" + datastr(Convert.ToString(selectdt.Rows[0]["cNameActOther"])) +
                        "' ,'" + datastr(Convert.ToString(selectdt.Rows[0]["cAuditDateOther"])) + "' , " + selectdt.Rows[0]["nFirmID"] +
                        " ," + selectdt.Rows[0]["nAuditorID"] + ", '" + datastr(Convert.ToString(selectdt.Rows[0]["cAuditDate"])) +
                        "','','',0)");
                    
                    dt.Clear();
                }
                else
                {
                    // Previous year empty: nothing has been deleted, and the return skips both the
                    // refresh and the success message.
                    MessageBox.Show("No Record Found In Prevoius Year");
                    return;
                }
                // Reached only after the insert, because the empty case returned above.
                FillAuditCert();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "table1")
            {
                // Same pattern as the certification branch, applied to tblAuditTable1: one record,
                // copied from the first row under a new nID.
                selectdt =
                    od.Execute(
                        "Select * from tblAuditTable1 where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + (Program.val(clsCommon.nFyear + "") - 1) + " ",
                        "tblAuditTable1");
                if (selectdt.Rows.Count > 0)
                {
                    // Clears the current year's row for this code before the copy, keeping one row
                    // per code and year.
                    od.Execute(
                        "Delete from tblAuditTable1  where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + clsCommon.nFyear + "",
                        "DEL1");
                    // The ID is computed after the delete, using the same largest-plus-one rule,
                    // with 1 for an empty table.
                    dt = od.Execute(
                        "Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditTable1 ",
                        "tblAuditTable1");
                    if (dt.Rows.Count > 0)
                    {
                        vid = Convert.ToDouble(dt.Rows[0]["MaxId"]);
                    }

                    // Copies the first previous-year row. The c-prefixed text columns pass through
                    // datastr inside quotes, while nReturnAct2002, nReturnAct1956, nStockMaintain,
                    // nProperMaintain, nForm405 and nDealerFreq are inserted unquoted and
                    // unconverted.
                    od.Execute(
                        "INSERT INTO tblAuditTable1 (nCodeNo,nFinYear,nID,nReturnAct2002,nReturnAct1956,cEligiCerNo,cEntiCerNo,cVarDateFrom,cVarDateTo,nStockMaintain,nProperMaintain,nForm405,nDealerFreq) VALUES ( " + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " ," + vid + ", " + selectdt.Rows[0]["nReturnAct2002"] + " ," + selectdt.Rows[0]["nReturnAct1956"] + ", '" + datastr(Convert.ToString(selectdt.Rows[0]["cEligiCerNo"])) + "' ,  '" + datastr(Convert.ToString(selectdt.Rows[0]["cEntiCerNo"])) + "'  ,'" + datastr(Convert.ToString(selectdt.Rows[0]["cVarDateFrom"])) + "' ,'" + datastr(Convert.ToString(selectdt.Rows[0]["cVarDateTo"])) + "' , " + selectdt.Rows[0]["nStockMaintain"] + " ," + selectdt.Rows[0]["nProperMaintain"] + "," + selectdt.Rows[0]["nForm405"] + "," + selectdt.Rows[0]["nDealerFreq"] + ")");
                    dt.Clear();
                }
                else
                {
                    // No previous-year row: current data stays, and the refresh is skipped.
                    MessageBox.Show("No Record Found In Prevoius Year");
                    return;
                }
                // Called only when the copy has been inserted.
                FillTabOne();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "parta")
            {
                // The parts parta, partb, partc and table5 share tblTableData and are told apart
                // by cTableID, which is set to GrdType itself. Because the select, delete and
                // insert all use it, importing one part leaves other parts' rows alone.
                selectdt = od.Execute(
                    "Select * from tblTableData where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + " and cTableID = '" + GrdType + "' ", "tblTableData");
                {
                    // Rows are copied only when the previous year holds at least one row for this
                    // part.
                    if (selectdt.Rows.Count > 0)
                    {
                        // Deletes all current-year rows of this part at once before the loop
                        // reinserts them; without it, copied rows would sit beside the existing
                        // ones.
                        od.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo +
                                   " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
                        // Copies each previous-year row in turn; with 4 rows the loop runs i = 0
                        // to 3.
                        for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                        {
                            // Every value is quoted here, including nCodeNo and nFinYear.
                            // cParticulars is always stored empty, cAmt1 and cAmt2 pass through
                            // Program.val, and cRowID and cRemarks pass through datastr. No nID is
                            // written for tblTableData.
                            od.Execute(
                                "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" +
                                datastr(Convert.ToString(selectdt.Rows[i]["cRowID"])) + "','','" + Program.val(selectdt.Rows[i]["cAmt1"].ToString()) +
                                "','" + Program.val(selectdt.Rows[i]["cAmt2"].ToString()) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cRemarks"])) +
                                "')");
                        }
                    }
                    else
                    {
                        // Empty previous year for this part: the return skips the refresh and
                        // success message.
                        MessageBox.Show("No Record Found In Prevoius Year");
                        return;
                    }
                }
                // FilldataFromTblTable is shared by the parta, partb, partc and BI1 branches.
                FilldataFromTblTable();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "partb")
            {
                // Same steps as the parta branch, with cTableID 'partb'.
                selectdt = od.Execute(
                    "Select * from tblTableData where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + " and cTableID = '" + GrdType + "' ", "tblTableData");
                {
                    if (selectdt.Rows.Count > 0)
                    {
                        // Only partb rows of the current year are removed.
                        od.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo +
                                   " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
                        for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                        {
                            // Same column mapping as parta: empty cParticulars, amounts through
                            // Program.val, remarks copied.
                            od.Execute(
                                "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" +
                                datastr(Convert.ToString(selectdt.Rows[i]["cRowID"])) + "','','" + Program.val(selectdt.Rows[i]["cAmt1"].ToString()) +
                                "','" + Program.val(selectdt.Rows[i]["cAmt2"].ToString()) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cRemarks"])) +
                                "')");
                        }
                    }
                    else
                    {
                        MessageBox.Show("No Record Found In Prevoius Year");
                        return;
                    }
                }
                FilldataFromTblTable();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "partc")
            {
                // Same steps again, with cTableID 'partc'.
                selectdt = od.Execute(
                    "Select * from tblTableData where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + " and cTableID = '" + GrdType + "' ", "tblTableData");
                {
                    if (selectdt.Rows.Count > 0)
                    {
                        // Only partc rows of the current year are removed.
                        od.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo +
                                   " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
                        for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                        {
                            od.Execute(
                                "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" +
                                datastr(Convert.ToString(selectdt.Rows[i]["cRowID"])) + "','','" + Program.val(selectdt.Rows[i]["cAmt1"].ToString()) +
                                "','" + Program.val(selectdt.Rows[i]["cAmt2"].ToString()) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cRemarks"])) +
                                "')");
                        }
                    }
                    else
                    {
                        MessageBox.Show("No Record Found In Prevoius Year");
                        return;
                    }
                }
                FilldataFromTblTable();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "table5")
            {
                // Same steps as the parts branches for cTableID 'table5', except that remarks are
                // not carried over.
                selectdt = od.Execute(
                    "Select * from tblTableData where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + " and cTableID = '" + GrdType + "' ", "tblTableData");
                {
                    if (selectdt.Rows.Count > 0)
                    {
                        od.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo +
                                   " and nFinYear=" + clsCommon.nFyear + " and cTableID='" + GrdType + "'");
                        for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                        {
                            // cRemarks is written as empty text instead of being copied, so only
                            // row IDs and both amounts move to the new year.
                            od.Execute(
                                "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" +
                                datastr(Convert.ToString(selectdt.Rows[i]["cRowID"])) + "','','" + Program.val(selectdt.Rows[i]["cAmt1"].ToString()) +
                                "','" + Program.val(selectdt.Rows[i]["cAmt2"].ToString()) + "','')");
                        }
                    }
                    else
                    {
                        // Nothing was deleted, and Filltable5 is not reached.
                        MessageBox.Show("No Record Found In Prevoius Year");
                        return;
                    }
                }
                // Reached only after the loop has inserted the copies.
                Filltable5();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "partd")
            {
                // tblAuditTable2 has no cTableID, so this select, and the delete below, cover all
                // of this code's rows for the year.
                selectdt =
                    od.Execute(
                        "Select * from tblAuditTable2 where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + (Program.val(clsCommon.nFyear + "") - 1) + "  ", "tblTableData");
                if (selectdt.Rows.Count > 0)
                {
                    // Removes every current-year row for the code before the loop reinserts the
                    // copies.
                    od.Execute(
                        "delete from tblAuditTable2 where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                        clsCommon.nFyear + " ");
                    for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                    {
                        // No nID column is set. Each row's two revision dates and cActApp pass
                        // through datastr, and the eight amounts from nPayAdd to nPayInt304 pass
                        // through val; all of them are quoted.
                        od.Execute(
                            "insert into tblAuditTable2(nCodeNo,nFinYear,cRevisedFrom,cRevisedTo,nPayAdd,nPayBack,nClaimAdd,nReduceClaim,nReduceTax,nReviseCQB,nPayInt302,nPayInt304,cActApp)" +
                            "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" +
                            datastr(Convert.ToString(selectdt.Rows[i]["cRevisedFrom"])) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cRevisedTo"])) + "','" +
                            val(Convert.ToString(selectdt.Rows[i]["nPayAdd"])) + "','" + val(Convert.ToString(selectdt.Rows[i]["nPayBack"])) +
                            "','" + val(Convert.ToString(selectdt.Rows[i]["nClaimAdd"])) + "','" + val(Convert.ToString(selectdt.Rows[i]["nReduceClaim"])) +
                            "','" + val(Convert.ToString(selectdt.Rows[i]["nReduceTax"])) + "','" + val(Convert.ToString(selectdt.Rows[i]["nReviseCQB"])) +
                            "','" + val(Convert.ToString(selectdt.Rows[i]["nPayInt302"])) + "','" + val(Convert.ToString(selectdt.Rows[i]["nPayInt304"])) +
                            "','" + datastr(Convert.ToString(selectdt.Rows[i]["cActApp"])) + "')");
                    }
                }
                else
                {
                    // Previous year empty: current rows stay, and the refresh is skipped.
                    MessageBox.Show("No Record Found In Prevoius Year");
                    return;
                }
                FilldataFromtblAuditTable2();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "Qlf")
            {
                // Qualifications are a list of cDesc lines, and the branch copies all of them.
                selectdt =
                    od.Execute(
                        "Select * from tblQualification where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                        (Program.val(clsCommon.nFyear + "") - 1) + "  ", "tblTableData");
                if (selectdt.Rows.Count > 0)
                {
                    // Clears the current year's list first, so the copied lines replace it rather
                    // than append to it.
                    od.Execute(
                        "delete from tblQualification where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                        clsCommon.nFyear + " ");
                    for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                    {
                        // Only cDesc is carried over, through datastr.
                        od.Execute("insert into tblQualification(nCodeNo,nFinYear,cDesc)" + "values('" +
                                   clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" +
                                   datastr(Convert.ToString(selectdt.Rows[i]["cDesc"])) + "')");
                    }
                }
                else
                {
                    MessageBox.Show("No Record Found In Prevoius Year");
                    return;
                }
                FillTabQualification();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "GN")
            {
                // GN copies three tables one after another: the single general-info record, its
                // units, and the GeneralInfo rows of tblAuditSpecify. Each is tested on its own,
                // so one can be copied while another is skipped.
                dt = od.Execute(
                    "Select * from tblAuditGenInfo where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + "  ", "tblAuditGenInfo");
                // There is no else here: when the general-info record is missing, the branch moves
                // on to the units and the specify rows.
                if (dt.Rows.Count > 0)
                {
                    od.Execute(
                        "Delete from tblAuditGenInfo  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                        clsCommon.nFyear + "", "DEL1");

                    // Same largest-plus-one ID rule, read once because only one row is inserted.
                    vid = Convert.ToDouble(od.ExecuteResult("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditGenInfo "));

                    // Copies the first row only, and every column goes in as quoted text through
                    // datastr.
                    od.Execute(
                        "INSERT INTO tblAuditGenInfo (nCodeNo,nFinYear,nID,cNameofSoftware,cVersionSoftware,cValuationStock,cAccSystem,cAccSoftware,cProductLine,cBusinessAct,cOtherAny) " +
                        "VALUES ( " + clsCommon.vCodeNo + ", " + clsCommon.nFyear + " ," + vid + ", '" +
                        datastr(Convert.ToString(dt.Rows[0]["cNameofSoftware"])) + "' ,'" + datastr(Convert.ToString(dt.Rows[0]["cVersionSoftware"])) + "', '" +
                        datastr(Convert.ToString(dt.Rows[0]["cValuationStock"])) + "' ,  '" + datastr(Convert.ToString(dt.Rows[0]["cAccSystem"])) + "'  ,'" +
                        datastr(Convert.ToString(dt.Rows[0]["cAccSoftware"])) + "' ,'" + datastr(Convert.ToString(dt.Rows[0]["cProductLine"])) + "' , '" +
                        datastr(Convert.ToString(dt.Rows[0]["cBusinessAct"])) + "' ,'" + datastr(Convert.ToString(dt.Rows[0]["cOtherAny"])) + "')");
                }

                // Units can be many rows per code and year.
                selectdt =
                    od.Execute(
                        "Select * from tblAuditGenInfoUnits where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + (Program.val(clsCommon.nFyear + "") - 1) + "  ",
                        "tblAuditGenInfoUnits");
                // Again no else, so missing units are skipped without a message.
                if (selectdt.Rows.Count > 0)
                {
                    // All current-year units for the code go before the copies are inserted.
                    od.Execute(
                        "Delete from tblAuditGenInfoUnits  where nCodeNo = " + clsCommon.vCodeNo +
                        " and nFinYear =" + clsCommon.nFyear + "", "DEL1");
                    for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                    {
                        // The next ID is looked up inside the loop, once per row, because each
                        // insert raises the maximum: if the highest nID is 10, three copied units
                        // get 11, 12 and 13.
                        vid = System.Convert.ToDouble(od.ExecuteResult("Select  IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditGenInfoUnits "));

                        // nWhSepBooks is inserted unconverted inside quotes, and every other unit
                        // column passes through datastr.
                        od.Execute(
                            "insert into tblAuditGenInfoUnits(nCodeNo,nFinYear,nID,cUnits ,cAddress ,cFloor,cBuildName,cPlotNo,cStreet,cCity,cPIN,cDistrict,nWhSepBooks)" + "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "'," + vid + ",'" + datastr(Convert.ToString(selectdt.Rows[i]["cUnits"])) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cAddress"])) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cFloor"])) +
                            "','" +
                            datastr(Convert.ToString(selectdt.Rows[i]["cBuildName"])) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cPlotNo"])) + "','" +
                            datastr(Convert.ToString(selectdt.Rows[i]["cStreet"])) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cCity"])) + "','" +
                            datastr(Convert.ToString(selectdt.Rows[i]["cPIN"])) + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cDistrict"])) + "','" +
                            selectdt.Rows[i]["nWhSepBooks"] + "')");
                    }
                }

                // order by nid returns the previous year's rows in ID order. Because each copy
                // gets the next higher ID, the current year's rows keep the same order.
                selectdt = od.Execute(
                    "Select * From tblAuditSpecify where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" +
                    (Program.val(clsCommon.nFyear + "") - 1) + " and cTableId ='GeneralInfo'  order by nid ", "DATA");
                if (selectdt.Rows.Count > 0)
                {
                    // The delete is limited to cTableId 'GeneralInfo', so specify rows of other
                    // tables are kept.
                    od.Execute(
                        "Delete from tblAuditSpecify  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                        clsCommon.nFyear + " and cTableId ='GeneralInfo'", "DEL1");
                    for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                    {
                        // Same plus-one rule per row, converted with Convert.ToInt32 and then
                        // stored into the double vid.
                        vid = Convert.ToInt32(od.ExecuteResult("select iif(isnull(max(nID)),1,max(nID)+1) from tblAuditSpecify"));

                        // cDesc passes through datastr and both amounts through Program.val, and
                        // cTableId is fixed to 'GeneralInfo'.
                        od.Execute(
                            "INSERT INTO tblAuditSpecify(nCodeNo,nFinYear,nID,cDesc,nAmount,nAmount2,cTableId) values ( '" +
                            clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + vid + "','" + datastr(Convert.ToString(selectdt.Rows[i]["cDesc"])) +
                            "','" + Program.val(Convert.ToString(selectdt.Rows[i]["nAmount"])) + "','" +
                            Program.val(Convert.ToString(selectdt.Rows[i]["nAmount2"])) + "','GeneralInfo')");
                    }
                }
                else
                {
                    // This notice depends only on tblAuditSpecify. When that table is empty, the
                    // branch returns even if the general-info record and units were already copied
                    // above, and FillGI is not called.
                    MessageBox.Show("No Record Found In Prevoius Year");
                    return;
                }
                // Reached only when specify rows existed.
                FillGI();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "BI")
            {
                // BI handles the single business-info record for the code and year.
                dt = od.Execute(
                    "Select * from tblAuditBusInfo where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + "  ", "tblAuditBusInfo");
                if (dt.Rows.Count > 0)
                {
                    // Removes the current record so that only the copy remains.
                    od.Execute(
                        "Delete from tblAuditBusInfo  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                        clsCommon.nFyear + "", "DEL1");
                    // Same largest-plus-one ID rule, computed after the delete.
                    vid = Convert.ToDouble(od.ExecuteResult("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblAuditBusInfo "));                    

                    // Copies the first row only. nWCapital, nTaxReturns and nDuePTax are spliced
                    // in unquoted and unconverted; every other column, including nScheduleEnt
                    // despite its n prefix, passes through datastr inside quotes.
                    od.Execute(
                        "INSERT INTO tblAuditBusInfo (nCodeNo,nFinYear,nID,cBAcitvity,cClassGoods,cBAddress,nWCapital,nTaxReturns,cECNo,cECDate,nDuePTax,cECCNo,cIECCode,cChangeAddress,cChangeAddPlace,cCommodity,nScheduleEnt) VALUES ( " +
                        clsCommon.vCodeNo + ", " + clsCommon.nFyear + " ," + vid + ", '" +
                        datastr(Convert.ToString(dt.Rows[0]["cBAcitvity"])) + "' ,'" + datastr(Convert.ToString(dt.Rows[0]["cClassGoods"])) + "', '" +
                        datastr(Convert.ToString(dt.Rows[0]["cBAddress"])) + "' ,  " + dt.Rows[0]["nWCapital"] + "  ," +
                        dt.Rows[0]["nTaxReturns"] + " ,'" + datastr(Convert.ToString(dt.Rows[0]["cECNo"])) + "' , '" +
                        datastr(Convert.ToString(dt.Rows[0]["cECDate"])) + "' ," + dt.Rows[0]["nDuePTax"] + ",'" +
                        datastr(Convert.ToString(dt.Rows[0]["cECCNo"])) + "','" + datastr(Convert.ToString(dt.Rows[0]["cIECCode"])) + "','" +
                        datastr(Convert.ToString(dt.Rows[0]["cChangeAddress"])) + "','" + datastr(Convert.ToString(dt.Rows[0]["cChangeAddPlace"])) + "','" +
                        datastr(Convert.ToString(dt.Rows[0]["cCommodity"])) + "','" + datastr(Convert.ToString(dt.Rows[0]["nScheduleEnt"])) + "')");
                }
                else
                {
                    // Previous year empty: nothing deleted, and FillBI is skipped.
                    MessageBox.Show("No Record Found In Prevoius Year");
                    return;
                }
                FillBI();

                MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (GrdType == "RUA")
            {
                // RUA copies every previous-year row of tblAuditBusInfoOAct, without any nID.
                dt = od.Execute(
                    "Select * from tblAuditBusInfoOAct where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                    (Program.val(clsCommon.nFyear + "") - 1) + "  ", "tblAuditBusInfoOAct");
                if (dt.Rows.Count > 0)
                {
                    // Clears the current year's rows for the code before the loop.
                    od.Execute(
                        "Delete from tblAuditBusInfoOAct  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                        clsCommon.nFyear + "", "DEL1");
                    for (i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        // Text columns pass through datastr; nReturnFiled and nPaymentMade are
                        // inserted unconverted inside quotes.
                        od.Execute("insert into tblAuditBusInfoOAct(nCodeNo,nFinYear,cActName,cRegNo,cEffectDate,cSpecifyName,nReturnFiled,nPaymentMade)" +
                                   "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" +
                                   datastr(Convert.ToString(dt.Rows[i]["cActName"])) + "','" +
                                   datastr(Convert.ToString(dt.Rows[i]["cRegNo"])) + "','" +
                                   datastr(Convert.ToString(dt.Rows[i]["cEffectDate"])) + "','" +
                                   datastr(Convert.ToString(dt.Rows[i]["cSpecifyName"])) + "','" +
                                   dt.Rows[i]["nReturnFiled"] + "','" + dt.Rows[i]["nPaymentMade"] + "')");
                    }
                    // The refresh and success message sit inside the found branch, so the else
                    // below needs no return.
                    FilldataFromtblAuditBusInfoOAct();

                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Current rows are untouched, and the method simply ends.
                    MessageBox.Show("No Record Found In Prevoius Year");
                }
            }
            else if (GrdType == "BI1")
            {
                // Holds the dialog answer as text.
                string strok = "";
                // Reads the previous year's tblTableData rows tagged 'BI1'.
                selectdt =
                    od.Execute(
                        "Select *  from tblTableData where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                        (Program.val(clsCommon.nFyear + "") - 1) + "  and cTableID = '" + GrdType + "'",
                        "tblAuditBusInfoOAct");
                if (selectdt.Rows.Count > 0)
                {
                    // This is the only branch that asks before overwriting. The DialogResult of a
                    // YesNo box turns into the text "Yes" or "No", which the tests below compare
                    // against.
                    strok = MessageBox.Show(
                        "After import, Current Year Data will be overwrite.\n  Do You want to continue ? ",
                        "VALRANEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                    // Current data is deleted and replaced only after a Yes.
                    if (strok == "Yes")
                    {
                        // Limited to this code, the current year and cTableID 'BI1'.
                        od.Execute(
                            "Delete * from tblTableData  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" +
                            clsCommon.nFyear + "  and cTableID = '" + GrdType + "'", "DEL1");
                        for (i = 0; i <= selectdt.Rows.Count - 1; i++)
                        {
                            // cRowID passes through val, not datastr. cAmt1 is always written as
                            // '0', and the previous year's cAmt1, through Program.val, is stored
                            // in cAmt2. A prior row whose cAmt1 was 500 therefore lands with cAmt1
                            // '0' and the converted 500 in cAmt2. cParticulars and cRemarks are
                            // left empty.
                            od.Execute(
                                "insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)" +
                                "values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + GrdType + "','" +
                                val(Convert.ToString(selectdt.Rows[i]["cRowID"])) + "','','0','" +
                                Program.val(Convert.ToString(selectdt.Rows[i]["cAmt1"])) + "','')");
                        }
                        // Runs only after the Yes path has inserted the rows.
                        FilldataFromTblTable();

                        MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    else if (strok == "No")
                    {
                        // No: nothing has been deleted and no message follows.
                        return;
                    }
                }
                else
                {
                    // Unlike the other branches, this notice carries a title and an information
                    // icon.
                    MessageBox.Show("No record found in previous year", "Bravetix e MVAT", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }
        }
    }
}
