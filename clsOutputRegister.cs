using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ValraNex
{
    /// <summary>
    /// Common part of the output registers of frmReportSQL. The caller sets the register's
    /// properties and calls ShowReport, which lists the bills (tblBill with their stock transfer
    /// and party from tblStockTransfer and tblAccountMaster) that match them and writes the list
    /// to ReportName + ".xls" in the data folder, where frmReport shows it. A property that names
    /// a column filters on it ("" or "-" means any); the others are printed in the heading.
    /// </summary>
    public abstract class clsOutputRegister
    {
        public string FormNo = "";
        public string CommCode = "";
        public string BillType = "";
        public string ReportName = "";

        private List<string> vHeading = new List<string>();
        private string vWhere = "";
        private List<object> vValues = new List<object>();

        /// <summary>
        /// Calls Filter once for each property of the register.
        /// </summary>
        protected abstract void AddFilters();

        protected virtual string FileName()
        {
            return ReportName;
        }

        /// <summary>
        /// Prints "vCaption : vValue" in the heading and, when vColumn is given and the value is
        /// set, keeps only the rows whose vColumn equals it.
        /// </summary>
        protected void Filter(string vCaption, string vColumn, string vValue)
        {
            vHeading.Add(vCaption + " : " + vValue);
            if (vColumn != null && !string.IsNullOrEmpty(vValue) && vValue != "-")
            {
                vWhere += " AND " + vColumn + " = ?";
                vValues.Add(vValue);
            }
        }

        public static string ReportPath(string vFile)
        {
            return Path.Combine(Path.GetDirectoryName(clsCommon.vDataPath), vFile);
        }

        public void ShowReport()
        {
            vHeading.Clear();
            vValues.Clear();
            vWhere = "";
            Filter("Form No", null, FormNo);
            Filter("Commodity Code", null, CommCode);
            Filter("Bill Type", "tblBill.cBillType", BillType);
            AddFilters();
            clsDBConnection obcon = new clsDBConnection();
            DataTable dt;
            try
            {
                dt = obcon.setDataSetParam("SELECT tblBill.nBillNo, tblBill.cBillNo, tblStockTransfer.cFormNo, tblStockTransfer.dSTDate, tblBill.cFormC, tblAccountMaster.nStateCode, tblBill.nBillAMt, tblBill.nTaxAmt"
                    + " FROM (tblBill LEFT JOIN tblStockTransfer ON tblStockTransfer.cBillNo = tblBill.cBillNo)"
                    + " LEFT JOIN tblAccountMaster ON tblAccountMaster.nAccountId = tblStockTransfer.nAccountType"
                    + " WHERE 1 = 1" + vWhere + " ORDER BY tblBill.nBillNo", "Register", vValues.ToArray());
            }
            finally
            {
                obcon.releaseConn();
            }

            HSSFWorkbook xBook = new HSSFWorkbook();
            ISheet xSheet = xBook.CreateSheet("Register");
            int nRow = 0;
            foreach (string vLine in vHeading)
            {
                xSheet.CreateRow(nRow++).CreateCell(0).SetCellValue(vLine);
            }
            IRow xHead = xSheet.CreateRow(++nRow);
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                xHead.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
            }
            foreach (DataRow dr in dt.Rows)
            {
                IRow xRow = xSheet.CreateRow(++nRow);
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    object v = dr[c];
                    if (v is DateTime)
                        xRow.CreateCell(c).SetCellValue(((DateTime)v).ToString("dd/MM/yyyy"));
                    else if (v is double || v is int || v is long || v is decimal || v is short || v is float)
                        xRow.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                    else
                        xRow.CreateCell(c).SetCellValue(Convert.ToString(v));
                }
            }
            using (FileStream fs = File.Create(ReportPath(FileName() + ".xls")))
            {
                xBook.Write(fs);
            }
        }
    }

    /// <summary>Sales register (A-1A / A-1): bills by Form C and party state.</summary>
    public class clsS1OutputRegister : clsOutputRegister
    {
        public string CFormType = "";
        public string OStateCode = "";
        public string RStateCode = "";
        public string RType = "";

        protected override void AddFilters()
        {
            Filter("Form C", "tblBill.cFormC", CFormType);
            Filter("State Code", "tblAccountMaster.nStateCode", OStateCode);
            Filter("Receiving State", null, RStateCode);
            Filter("Type", null, RType);
        }
    }

    /// <summary>Sales register (A-1B), laid out as the A-1 register.</summary>
    public class clsS1_7OutputRegister : clsS1OutputRegister
    {
    }

    /// <summary>Register A-15: purchases by purpose and Form C.</summary>
    public class clsS5OutputRegister : clsOutputRegister
    {
        public string Purpose = "";
        public string PType = "";
        public string CType = "";

        protected override void AddFilters()
        {
            Filter("Purpose", null, Purpose);
            Filter("Purchase Type", null, PType);
            Filter("Form C", "tblBill.cFormC", CType);
        }
    }

    /// <summary>Register A-7: stock transfers of one kind by Form C.</summary>
    public class clsS7OutputRegister : clsOutputRegister
    {
        public string CForm = "";
        public string STType = "";

        protected override void AddFilters()
        {
            Filter("Form C", "tblBill.cFormC", CForm);
            Filter("Stock Transfer", "tblStockTransfer.cSTType", STType);
        }
    }

    /// <summary>
    /// Registers A-8 to A-10 by mode of transport; without a ReportName the file is named after
    /// it: R road, A air, any other the rest.
    /// </summary>
    public class clsS8OutputRegister : clsOutputRegister
    {
        public string MOT = "";

        protected override void AddFilters()
        {
            Filter("Mode of Transport", null, MOT == "R" ? "Road" : MOT == "A" ? "Air" : "Others");
        }

        protected override string FileName()
        {
            if (ReportName != "")
                return ReportName;
            return MOT == "R" ? "29_A8_Road" : MOT == "A" ? "29_A8_Air" : "29_A10_Others";
        }
    }

    /// <summary>The (I) copy of registers A-8 to A-10, laid out and named as clsS8OutputRegister.</summary>
    public class clsS8IOutputRegister : clsS8OutputRegister
    {
    }
}
