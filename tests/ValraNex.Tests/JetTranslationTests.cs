/*
 * Checks that Jet SQL sent through clsDBConnection gives what Jet itself would give: scalar text
 * from ExecuteResult, column names, types and rows from setDataSet, and Excel sheets read through
 * OpenExcelSheet. One static database is built in a temp folder with three tables and fixed rows,
 * and every test uses it, so rows inserted, deleted or altered by one test are seen by the others.
 * The Excel test writes its own .xls with NPOI and also opens it through ADODB directly to read
 * Jet's own error text for a missing sheet.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>The Jet SQL the program sends, run through its own clsDBConnection on a temp database.</summary>
    public class JetTranslationTests
    {
        /// <summary>
        /// Built once when the class is first used; every test method reads and writes this same
        /// connection.
        /// </summary>
        static readonly clsDBConnection db = NewDb();

        static clsDBConnection NewDb()
        {
            // A fresh Guid folder ("N" gives 32 hex digits, no hyphens) keeps repeated runs from
            // finding an older DBMVAT.mdb.
            string dir = Path.Combine(Path.GetTempPath(), "vnx-jet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "DBMVAT.mdb");
            // ADOX creates the empty Jet 4.0 file with its database password before
            // clsDBConnection opens it; the CREATE TABLE statements below need the file to exist.
            new ADOX.Catalog().Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Jet OLEDB:database Password=x");
            clsDBConnection con = new clsDBConnection(path);
            // Jet DDL as ClsDb writes it
            con.Execute("CREATE TABLE tblClientMaster ( nCodeNo Double Not Null Primary Key, cDisplayCodeNo varchar(100) Not Null, cClientName varchar(100) Not Null, cBldNo varchar(30) Not Null, cBldName varchar(100) Not Null, cDOB varchar(15) Not Null, nFlag Byte Not Null, nReturnID Integer Not Null)");
            con.Execute("CREATE TABLE tblReturnMIS ( nCodeNo Double Not Null, nReturnID Integer Not Null, nChDeposit Byte Not Null)");
            // AutoIncrement numbers the four rows inserted below 1 to 4, which the max(nID)+1 case
            // (5) and the nID between tests rely on.
            con.Execute("CREATE TABLE tblTableData ( nID AutoIncrement Primary Key, nCodeNo Double Not Null, cRowID varchar(10) Not Null, cAmt1 Double Not Null, cRemarks Memo)");
            con.Execute("insert into tblClientMaster values (1,'45','Abc Traders','12','Tower','15/04/1970',-1,2)");
            con.Execute("insert into tblClientMaster values (2,'7','Xyz Stores','5','Hall','01/01/1980',1,3)");
            con.Execute("insert into tblReturnMIS values (1,2,1)");
            // Code 1 gets rows '4' with 10 and 0 and rows '6' with 20 and 12.5, so sums are 10 and
            // 32.5 and '4' counts 2.
            foreach (string v in new[] { "'4',10", "'4',0", "'6',20", "'6',12.5" })
                con.Execute("insert into tblTableData (nCodeNo,cRowID,cAmt1) values (1," + v + ")");
            return con;
        }

        /// <summary>
        /// Worked case: LEN('45') is 2, so STRING(8,'0')+'45' gives "0000000045"; "nCodeNo=1and"
        /// checks that a number directly followed by a keyword still parses, and 'ABC TRADERS'
        /// matches because the comparison ignores case.
        /// </summary>
        [Theory]
        [InlineData("select top 1 cClientName from tblClientMaster order by nCodeNo desc", "Xyz Stores")]
        [InlineData("select IIF(ISNULL(SUM(cAmt1)),0,SUM(cAmt1)) from tblTableData where nCodeNo=9", "0")]
        [InlineData("select iif(isnull(max(nID)),1,max(nID)+1) from tblTableData", "5")]
        [InlineData("select count(*) from tblTableData where nCodeNo=1and cRowID='4'", "2")]
        [InlineData("select 'Fresh' & '(' & nReturnID & ')' from tblClientMaster where nCodeNo=1", "Fresh(2)")]
        [InlineData("select trim(cBldNo +' '+ cBldName) from tblClientMaster where nCodeNo=1", "12 Tower")]
        [InlineData("select (IIf(cBldNo='','',(cBldNo+',')))+(IIf(cBldName='','',(cBldName+','))) from tblClientMaster where nCodeNo=2", "5,Hall,")]
        [InlineData("select STRING(10-iif(LEN(cDisplayCodeNo)>10,10,LEN(cDisplayCodeNo)),'0')+cDisplayCodeNo from tblClientMaster where nCodeNo=1", "0000000045")]
        [InlineData("select nCodeNo + nReturnID + 1 from tblClientMaster where nCodeNo=2", "6")]
        [InlineData("select 'a''b + c & d' & cBldNo from tblClientMaster where nCodeNo=2", "a'b + c & d5")]
        [InlineData("select count(*) from tblClientMaster where cClientName = 'ABC TRADERS' and Ucase(cBldName) = 'TOWER'", "1")]
        [InlineData("select cClientName from tblClientMaster where MID(cDOB,1,5) = '15/04'", "Abc Traders")]
        [InlineData("select count(*) from tblClientMaster where Val(cDisplayCodeNo) = 45", "1")]
        [InlineData("select first(cRowID) from tblTableData where cAmt1 > 0", "4")]
        [InlineData("select nFlag from tblClientMaster where nCodeNo=1", "-1")]
        public void JetSqlRunsAsJetWould(string sql, string expected)
        {
            // ExecuteResult returns text, so each expected value is written as Jet's result would
            // print.
            Assert.Equal(expected, db.ExecuteResult(sql));
        }

        [Fact]
        public void FormatAndDeleteStarAndAlterColumn()
        {
            // Sum over '4' rows is 10, over '6' rows 32.5, so the ratio 0.307692... formats as
            // 0.30769.
            string ratio = db.ExecuteResult("select Format(sum(iif(cRowID='4',cAmt1,0))/sum(iif(cRowID='6',cAmt1,0)),'0.00000') from tblTableData");
            // The expected text is formatted by .NET so the decimal separator follows the current
            // culture, as Format's does.
            Assert.Equal((10 / 32.5).ToString("0.00000"), ratio);
            db.Execute("insert into tblTableData (nCodeNo,cRowID,cAmt1) values (7,'x',1)");
            // Jet's "Delete *" form; the count of 0 below shows the row with nCodeNo 7 is gone.
            db.Execute("Delete * from tblTableData where nCodeNo=7");
            Assert.Equal("0", db.ExecuteResult("select count(*) from tblTableData where nCodeNo=7"));
            // No assertion follows: the test passes if the ALTER statement runs without throwing.
            db.Execute("ALTER TABLE tblTableData Alter COLUMN cRowID TEXT(20)");
        }

        [Fact]
        public void ResultsKeepJetNamesTypesAndRows()
        {
            // unaliased expressions are Expr1000 + position (ClsNonAudit, FrmPart12.GridSaveFill)
            DataTable t = db.setDataSet("select cRowID,sum(cAmt1),sum(nCodeNo) from tblTableData group by cRowID", "x");
            // Column 0 is the plain field; the two sums are positions 1 and 2, hence Expr1001 and
            // Expr1002.
            Assert.Equal(new[] { "cRowID", "Expr1001", "Expr1002" }, new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName, t.Columns[2].ColumnName });
            // SELECT * over a join qualifies the shared names (ClsRptReturnMIS)
            t = db.setDataSet("Select * from tblClientMaster as a ,tblReturnMIS as b where a.nCodeno= 1 and a.nCodeno in (Select nCodeNo from tblReturnMIS where nReturnID = 2)", "x");
            // nCodeNo and nReturnID exist in both tables, so each comes back prefixed with its
            // table alias.
            Assert.Equal("1", t.Rows[0]["a.nCodeNo"].ToString());
            Assert.Equal("2", t.Rows[0]["a.nReturnID"].ToString());
            // identical rows stay separate rows; text columns keep their size
            t = db.setDataSet("select cRowID from tblTableData where cRowID='4' union all select cRowID from tblTableData where cRowID='4'", "x");
            // Two '4' rows on each side of UNION ALL give 4 rows, not 2.
            Assert.Equal(4, t.Rows.Count);
            // 10 is the varchar(10) size cRowID was created with.
            Assert.Equal(10, t.Columns[0].MaxLength);
            // a parenthesised UNION with ORDER BY members (FrmTaxPaymentDetails)
            t = db.setDataSet("(Select cRowID , nID From tblTableData Where nid between 3 and 4 order by nid asc ) union all (Select cRowID , nID From tblTableData Where nid between 1 and 2 order by nid asc)", "x");
            // Each member keeps its own ORDER BY, so nIDs 3,4 come before 1,2.
            Assert.Equal("3412", string.Concat(t.Rows.Cast<DataRow>().Select(r => r["nID"].ToString())));
            Assert.Equal(typeof(int), t.Columns["nID"].DataType);
            // IIF with an integer 0 branch is Double whatever the first row holds: 12.5 is not cut
            // to 12, and Merge of a second such result finds the same type
            DataSet ds = new DataSet();
            // Ordered by nID, row index 3 is nID 4, whose '6' amount is 12.5.
            ds.Merge(db.setDataSet("select nID, iif(cRowID='6',cAmt1,0) as nAmt from tblTableData order by nID", "tblTableData"));
            Assert.Equal(12.5, ds.Tables[0].Rows[3]["nAmt"]);
            ds.Merge(db.setDataSet("select nID, iif(cRowID='4',cAmt1,0) as nAmt from tblTableData order by nID", "tblTableData"));
            // Eight rows means the second result's four rows were added beside the first four.
            Assert.Equal(8, ds.Tables[0].Rows.Count);
            // with no rows the expression gives the type (FrmSelectPeriod merges such results)
            t = db.setDataSet("SELECT IIF(nReturnID=0,'Original','Fresh' & '(' & nReturnID & ')') as `Type of Return`, nReturnID from tblClientMaster where nCodeNo=99", "x");
            // nCodeNo 99 has no row, yet the string branch of the IIF still sets the column type.
            Assert.Equal(typeof(string), t.Columns[0].DataType);
        }

        [Fact]
        public void ExcelSheetsReadAsJetTables()
        {
            string xls = Path.Combine(Path.GetTempPath(), "vnx-jet-" + Guid.NewGuid().ToString("N") + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sales");
            string[] head = { "Rate of Tax", "whether tax Included", "Gross Turnover", "Tax on gross sales", "Goods Return", "Tax on sales return", "Net turnover", "VAT payable", "VAT collected" };
            double?[][] cells = { new double?[] { 0.125, null, 100, 12.5, null, null, 100, 12.5, 12.5 },
                new double?[] { 0.125, null, 50, null, 10, null, 40, 5, 5 }, new double?[] { 0.05, null, 70, null, null, null, 70, 3.5, 3.5 } };
            IRow row = sheet.CreateRow(0);
            for (int c = 0; c < head.Length; c++) row.CreateCell(c).SetCellValue(head[c]);
            for (int r = 0; r < cells.Length; r++)
            {
                row = sheet.CreateRow(r + 1);
                // Column 1 is text: YES for the first data row, NO for the others; its null in
                // cells keeps the loop below from overwriting it.
                row.CreateCell(1).SetCellValue(r == 0 ? "YES" : "NO");
                for (int c = 0; c < head.Length; c++)
                    if (cells[r][c].HasValue) row.CreateCell(c).SetCellValue(cells[r][c].Value);
            }
            // The workbook must be on disk before Jet opens it.
            using (FileStream fs = File.Create(xls)) book.Write(fs);

            // backtick names, sum/iif/ISNULL, IN and GROUP BY over [Sales$]; 'NO' is Expr1001
            DataTable t = db.OpenExcelSheet(xls, "Sales");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("NO", t.Rows[0]["Expr1001"]);
            Assert.Equal(137.5, t.Rows[0]["Gross Turnover"]);
            Assert.Equal(10.0, t.Rows[0]["Goods Return"]);
            // Only data rows 0 (tax 12.5) and 1 (return 10) have either cell filled, giving 2.
            Assert.Equal(2, db.OpenExcelSheet(xls, "Sales", "where `Tax on gross sales`<>NULL or `Goods Return`<>NULL").Rows.Count);

            // a missing sheet fails with Jet's text, which Frm801/FrmAuditReport compare
            ADODB.Connection con = new ADODB.ConnectionClass();
            // HDR=YES makes the header row the column names.
            con.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + xls + ";Extended Properties='Excel 8.0;HDR=YES;'", "", "", 0);
            // The workbook has only a Sales sheet, so opening [Purchases$] throws.
            Exception ex = Assert.ThrowsAny<Exception>(() => new ADODB.RecordsetClass().Open("SELECT * FROM [Purchases$]", con, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 0));
            Assert.Equal("'Purchases$' is not a valid name.  Make sure that it does not include invalid characters or punctuation and that it is not too long.", ex.Message);
            con.Close();
        }
    }
}
