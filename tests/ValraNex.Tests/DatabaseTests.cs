/*
 * Checks how clsDataBase sets up the Access database. Each test builds a fresh file in its own
 * temp folder, runs createDB, and then reads counts back through a separate clsDBConnection on the
 * same path. The first test runs createDB twice and expects the same lookup counts both times. The
 * second shows that a failing XML import leaves a lookup table's rows in place. The third shows
 * that createDB(false) leaves every client table empty and the lookup tables unseeded.
 */
using System;
using System.IO;
using ValraNex;
using Xunit;

namespace ValraNex.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// The path points into a new GUID-named folder under the temp directory, so no two tests
        /// or runs ever share a file; the tests rely on createDB to create the missing folders and
        /// the file.
        /// </summary>
        static string NewDbPath()
        {
            // ClsDb names the file DBMVAT.mdb inside the folder it is given.
            return Path.Combine(Path.GetTempPath(), "vnx-db-" + Guid.NewGuid().ToString("N"), "Data", "DBMVAT.mdb");
        }

        [Fact]
        public void FirstStartMakesTablesAndLookupRows()
        {
            string cPath = NewDbPath();
            clsDataBase db = new clsDataBase(cPath);
            // The first call builds the tables and seeds the lookup rows.
            db.createDB();
            db.createDB();   // a later start finds everything in place and adds no rows

            clsDBConnection con = new clsDBConnection(cPath);
            // These figures are the seeded row counts, so any change to the seed data in createDB
            // must be matched here.
            Assert.Equal("21", con.ExecuteResult("select count(*) from TblPeriodMaster"));
            Assert.Equal("568", con.ExecuteResult("select count(*) from tblVATTaxRulesAct"));
            // Counts the (nID, cYear) pairs of notification rows that occur more than once; zero
            // means neither the seed nor the second createDB produced duplicates.
            Assert.Equal("0", con.ExecuteResult("select count(*) from (select nID from tblVATTaxRulesAct where cType = 'Notif' group by nID, cYear having count(*) > 1) t"));
            Assert.Equal("194", con.ExecuteResult("select count(*) from tblCommoditiMaster"));
            Assert.Equal("419", con.ExecuteResult("select count(*) from tblACodeClassNameNew"));
            // Pins one seeded label by its id, so a reordering or renumbering of the period rows
            // is caught.
            Assert.Equal("Annual-HalfYearly", con.ExecuteResult("select cPeriod from TblPeriodMaster where nID = 21"));
            // the start path reads these right after createDB
            foreach (string t in new[] { "tblVATDBUserInfo", "tblListFill", "tblUserLoginID", "DBVersion", "customerinfo", "tblOption" })
                Assert.Equal("0", con.ExecuteResult("select count(*) from " + t));
        }

        /// <summary>
        /// A one-row import whose row cannot be inserted must leave the table at its seeded 21
        /// rows, so the existing rows are not lost when the insert fails.
        /// </summary>
        [Fact]
        public void XmlImportThatFailsKeepsTheRowsItWouldReplace()
        {
            string cPath = NewDbPath();
            new clsDataBase(cPath).createDB();
            clsDBConnection con = new clsDBConnection(cPath);
            // the row has no cPeriod, which the table needs, so its insert fails
            string cXml = Path.Combine(Path.GetDirectoryName(cPath), "periods.xml");
            File.WriteAllText(cXml, "<NewDataSet><TblPeriodMaster><nID>1</nID></TblPeriodMaster></NewDataSet>");
            // Targets the seeded period table, which already holds the rows the import would
            // replace.
            con.importXMLData(cXml, "TblPeriodMaster", 1, "");
            // 21 is the seed count that the first test also checks, so no row was removed and none
            // was added.
            Assert.Equal("21", con.ExecuteResult("select count(*) from TblPeriodMaster"));
        }

        [Fact]
        public void BackupCopyHasEveryClientTableAndNoLookupRows()
        {
            string cPath = NewDbPath();
            clsDataBase db = new clsDataBase(cPath);
            // The false argument gives the schema without lookup rows, as the two zero counts at
            // the end show.
            db.createDB(false);
            // The counts are read through a fresh connection after Destroy, so they reflect the
            // file itself.
            db.Destroy();

            clsDBConnection con = new clsDBConnection(cPath);
            // the tables FrmBackupRestore.StartBackup copies into this file
            string cTables = "tblClientMaster tblCSTDetails tblInputTaxCredit tblInterStateTurnover tblOnGoing tblOnGoingDtl tblPurchaseRegister " +
                "tblReductionCredit tblReturnTaxPeriod tblSaleoutput tblSaleoutputDetails tblSalesPurchases tblSalesWithinInvoice tblTaxableInterstateSale " +
                "tblVATTaxChallanDtl tblVATTaxRAODetails tblLocalRegister tblBusinessTr tblBusManager tblConstitution tblCSTGInfo tblDtlCommodities " +
                "tblExceecding tblGeneralInfo tblGeneralInfoBank tblGeneralInfoPlace tblListCommdities tblOwners tblRegistration tblRegSalePurchase " +
                "tblValuntary tblAuditMIS tblAuditCertification tblAuditTable1 tblAuditTable2 tblAuditGenInfo tblAuditGenInfoUnits tblAuditBusInfo " +
                "tblAuditBusInfoOAct tblAuditOtherInfo tblAuditOtherInfoDetails tblTableData tblTableRateData tblTableChallanData tblTableTaxData " +
                "tblTableRAOData tblTableForm tblTableBenefits tblTableInstall tblBalanceSheet tblDetail709 tblCancellation tblCancellationDtl " +
                "tblReturnMIS tblSalesDetails tblForm710 tblTableTaxPayData tblDetailTaxFree tblApplication tblStatutoryForm TblAppInvDetail " +
                "TblEmpTaxMaster TblEmpTaxDetail tblBankDtl tbl501 tbl501sub tblFormIII tblForm304 tblForm304PaymentDtl tblContractorMaster " +
                "tblWorksContAward tblTDSDetail tblChallanDetail tblAuditSpecify tblQualification tblAnnexureCSch1 tblForm801 tblOtherTurnover801 " +
                "tblSchReduction tblAuditEnclSch tblAdminInfo tblSignatory tblRegForm TbltaxInterStateDtl tblForm104 tblDetailBranchCon " +
                "tblCertificateNo tblForm708 tblLetterHead tblAnnexures tblForm310Appeal tblTaxPaid310 tblTaxPaid tblForm311StayOrder TblAbetement " +
                "tbl501AnnexA tbl501SubAnnexA tbl501SubAnnexCD tblOption tblConsultant tblConsultantMember";
            // Each listed table is queried on its own and must hold no rows.
            foreach (string t in cTables.Split(' '))
                Assert.Equal("0", con.ExecuteResult("select count(*) from " + t));
            // These two tables are seeded by a plain createDB but must be empty in this copy.
            Assert.Equal("0", con.ExecuteResult("select count(*) from TblPeriodMaster"));
            Assert.Equal("0", con.ExecuteResult("select count(*) from tblCommoditiMaster"));
        }
    }
}
