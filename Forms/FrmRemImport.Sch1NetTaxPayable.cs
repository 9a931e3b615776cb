using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Net.Security;
using System.Net.Mime;
using System.Web;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using EPK = Microsoft.Win32.RegistryKey;
using System.Runtime.Serialization.Formatters.Binary;
using InValue = System.String;
using System.Web.Services.Protocols;
using System.CodeDom.Compiler;
using System.Runtime.Serialization.Formatters.Soap;
using Excel1 = Microsoft.Office.Interop.Excel;
using KDKWIN;

namespace ValraNex.Forms
{
    public partial class FrmRemImport: Form
    {
        /// <summary>
        /// This method is used to import Excel file for SCHEDULE I--COMPUTATION OF TAX PAYABLE
        /// </summary>
        /// <param name="xBook">xBook of object</param>
        /// <param name="vOverwrite">for overwriting</param>
        /// <param name="obcon">for database connection</param>
		private void Sch1NetTaxPayable(Microsoft.Office.Interop.Excel.Workbook xBook, bool vOverwrite, clsDBConnection obcon)
		{
			// vRowid holds the table row ID for the current sheet row, and -1 marks a sheet row
			// that has no mapping.
			double vRowid;
			double vAmt1;
			double vAmt2;
			System.Data.DataTable otable = new System.Data.DataTable();
			// get_Item(2) takes the second worksheet, because Excel interop collections are
			// 1-based.
			Excel.Worksheet xSheet = (Excel.Worksheet)xBook.Worksheets.get_Item(2);

			if (vOverwrite) {
				// Clearing every row of this table for the code number and year up front lets the
				// overwrite branch at the end insert without checking for existing rows.
				obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1'");
			}

			// Rows 92, 93, 94 and 98 match none of the checks below, so they keep vRowid -1 and
			// are never saved, although their cells and sums are still read.
			for (int Row1 = 87; Row1 <= 99; Row1++) {
				vRowid = -1;
				vAmt1 = 0;
				vAmt2 = 0;
				// Sheet row 87 maps to ID 7, rows 88 to 91 map to IDs 3 to 6, rows 95 to 97 map to
				// IDs 10 to 12, and row 99 maps to ID 14.
				if (Row1 == 87) vRowid = 7;
				if (Row1 == 88) vRowid = 3;
				if (Row1 == 89) vRowid = 4;
				if (Row1 == 90) vRowid = 5;
				if (Row1 == 91) vRowid = 6;
				if (Row1 == 95) vRowid = 10;
				if (Row1 == 96) vRowid = 11;
				if (Row1 == 97) vRowid = 12;
				if (Row1 == 99) vRowid = 14;
				if (!vOverwrite) {
					if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked) {
						// Row ID 7 is merged only when one of its stored sums is zero. If both
						// already hold a value, both amounts stay 0, the positive check further
						// down skips the row, and the stored row is left as it is.
						if (vRowid == 7) {
							double vAmt1_ret = Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '7'") + "");
							double vAmt2_ret = Program.val(obcon.ExecuteResult("Select sum(cAmt1),sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '7'") + "");
							if (vAmt2_ret == 0 || vAmt1_ret == 0) {
								// The new amount is the cell value plus the amount already stored.
								// For example, a cell of 500 with a stored sum of 1200 gives 1700.
								vAmt1 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '" + vRowid + "'") + "");
								vAmt2 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '" + vRowid + "' ") + "");
							} else {
								vAmt1 = 0;
								vAmt2 = 0;
							}
						} else {
							vAmt1 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '" + vRowid + "'") + "");
							vAmt2 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '" + vRowid + "' ") + "");
						}
					} else if (ChkAsPerReturn.Checked) {
						vAmt1 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt1) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '" + vRowid + "'") + "");
					} else if (ChkAsPerAudit.Checked) {
						vAmt2 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "") + Program.val(obcon.ExecuteResult("Select sum(cAmt2) from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowID = '" + vRowid + "' ") + "");
					}
                    
				} else {
					// In overwrite mode the same cell feeds both amount columns, and no stored
					// value is added.
					vAmt1 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "");
					vAmt2 = Program.val(((Excel.Range)xSheet.Cells[Row1, 22]).Value2 + "");
				}
				// If both amounts are zero or negative, nothing is written for this row.
				if (Program.val(vAmt1 + "") > 0 || Program.val(vAmt2 + "") > 0) {
					if (vRowid != -1) {
						if (!vOverwrite) {
							if (ChkAsPerAudit.Checked && ChkAsPerReturn.Checked) {
								// With both boxes ticked the row is replaced by a delete followed
								// by an insert, so the merged amounts computed above become the
								// only row for this ID.
								obcon.Execute("delete from tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and  cRowid ='" + Program.val(vRowid + "") + "'");
								obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule1','" + Program.val(vRowid + "") + "','','" + Program.val(vAmt1 + "") + "','" + Program.val(vAmt2 + "") + "','')");
							} else if (ChkAsPerReturn.Checked) {
								otable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid ='" + Program.val(vRowid + "") + "'", "DATA");
								if (otable.Rows.Count > 0) {
									// For row ID 7 an existing cAmt1 is kept unless it is zero, so
									// a later import leaves it unchanged. Every other ID takes the
									// new merged amount.
									if (Program.val(vRowid + "") == 7) {
										if (Program.val(otable.Rows[0]["cAmt1"] + "") == 0) {
											obcon.Execute("Update tblTableData set cAmt1=" + (vAmt1) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid ='" + Program.val(vRowid + "") + "'");
										}
									} else {
										obcon.Execute("Update tblTableData set cAmt1=" + (vAmt1) + " where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid ='" + Program.val(vRowid + "") + "'");
									}
								} else {
									// When no row is stored yet, the insert writes cAmt2 as 0,
									// because vAmt2 was never set in the return-only branch.
									obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule1','" + Program.val(vRowid + "") + "','','" + Program.val(vAmt1 + "") + "','" + Program.val(vAmt2 + "") + "','')");
								}
							} else if (ChkAsPerAudit.Checked) {
								otable = obcon.Execute("Select *  From tblTableData where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid ='" + Program.val(vRowid + "") + "'", "DATA");
								if (otable.Rows.Count > 0) {
									if (Program.val(vRowid + "") == 7) {
										// The audit-only branch applies the same row 7 rule to
										// cAmt2: the stored value is replaced only when it is
										// zero.
										if (Program.val(otable.Rows[0]["cAmt2"] + "") == 0) {
											obcon.Execute("Update tblTableData set cAmt2=" + (vAmt2) + "  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid ='" + Program.val(vRowid + "") + "'");
										}
									} else {
										obcon.Execute("Update tblTableData set cAmt2=" + (vAmt2) + "  where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear=" + clsCommon.nFyear + " and cTableID='ComputationOfTaxPayableSchedule1' and cRowid ='" + Program.val(vRowid + "") + "'");
									}
								} else {
									// This insert writes cAmt1 as 0, because vAmt1 was never set
									// in the audit-only branch.
									obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule1','" + Program.val(vRowid + "") + "','','" + Program.val(vAmt1 + "") + "','" + Program.val(vAmt2 + "") + "','')");
								}
							}
						} else {
							// A plain insert cannot duplicate a row here, because the opening
							// delete removed this table's rows for the year and each row ID maps
							// from a single sheet row.
							obcon.Execute("insert into tblTableData(nCodeNo,nFinYear,cTableID,cRowID,cParticulars,cAmt1,cAmt2,cRemarks)values('" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','ComputationOfTaxPayableSchedule1','" + Program.val(vRowid + "") + "','','" + Program.val(vAmt1 + "") + "','" + Program.val(vAmt2 + "") + "','')");

						}
					}
				}
			}
		}
	}
}
