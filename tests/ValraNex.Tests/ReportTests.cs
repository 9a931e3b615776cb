using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// Printed forms through their report classes on data saved as the program's screens save it,
    /// read back from the report stand-in (the document ShowWord last showed).
    /// </summary>
    public class ReportTests : IDisposable
    {
        private readonly clsDBConnection con = TestData.NewDatabase();

        // A client as the client particulars hold it (11-digit TIN, 6-digit PIN) with an April return.
        public ReportTests()
        {
            TestData.Insert(con, "tblClientMaster", "nCodeNo", 1, "cDisplayCodeNo", "101", "cClientName", "Shree Ganesh Traders",
                "cTINNO", "27540123456", "cPIN", "411030", "cCity", "Pune", "cAuthName", "Ramesh Gokhale", "cAuthDesignation", "Proprietor");
            TestData.SelectReturn(con, 1, 2008, 4, 0, 0);
        }

        public void Dispose()
        {
            foreach (Form f in new List<Form>(OpenForms()))
                if (!(f is MDIMain)) f.Close();
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        private static KDKWord.KDKWord Shown(Action print)
        {
            KDKWord.KDKWord.LastShown = null;
            print();
            Assert.NotNull(KDKWord.KDKWord.LastShown);
            return KDKWord.KDKWord.LastShown;
        }

        // Sales and purchases by rate as the "Sales within the State" and "Purchases" screens save them.
        private void SaveSalesPurchases(int nPeriod, double nRate, double nSales, double nPurchases)
        {
            TestData.Insert(con, "tblSalesWithinInvoice", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", nPeriod, "nID", nRate, "nRate", nRate,
                "nGrossTurnover", nSales, "nTaxGrossSales", nSales * nRate / 100, "nNetTurnOver", nSales, "nVatPayable", nSales * nRate / 100, "nVATCollected", nSales * nRate / 100);
            if (nPurchases > 0)
                TestData.Insert(con, "tblPurchaseRegister", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", nPeriod, "nID", nRate, "nRate", nRate,
                "nTaxGrossPurchases", nPurchases, "nTax", nPurchases * nRate / 100, "nNetPurchases", nPurchases, "nNetTax", nPurchases * nRate / 100);
        }

        [Fact]
        public void PeriodicReturn231ShowsTurnoverAndTaxByRate()
        {
            SaveSalesPurchases(4, 12.5, 100000, 60000);
            SaveSalesPurchases(4, 4, 50000, 0);
            KDKWord.KDKWord kd = Shown(() => new ClsRpt231().Report231());
            Assert.Equal("Shree Ganesh Traders", kd.GetFieldText(100));
            Assert.Equal("164500", kd.GetFieldText(125));      // turnover including tax
            Assert.Equal("150000", kd.GetFieldText(138));      // net taxable turnover
            Assert.Equal(new[] { "TOTAL", "150000", "14500" }, new[] { kd.TableText(111, 5, 2), kd.TableText(111, 5, 3), kd.TableText(111, 5, 4) });
            Assert.Equal(new[] { "TOTAL", "60000", "7500" }, new[] { kd.TableText(113, 4, 2), kd.TableText(113, 4, 3), kd.TableText(113, 4, 4) });
            Assert.Equal("27540123456", string.Concat(kd.TableText(100, 1, 3), kd.TableText(100, 1, 4), kd.TableText(100, 1, 5), kd.TableText(100, 1, 6),
                kd.TableText(100, 1, 7), kd.TableText(100, 1, 8), kd.TableText(100, 1, 9), kd.TableText(100, 1, 10), kd.TableText(100, 1, 11), kd.TableText(100, 1, 12), kd.TableText(100, 1, 13)));
            Assert.Equal("Pune", kd.GetFieldText(185));         // place prompt off: the client's city
        }

        /// <summary>The 231's tax part takes the set-off (purchase tax less the Rule 53 reductions) as its first credit, as the VAT computation does.</summary>
        [Fact]
        public void Return231CarriesTheSetOffIntoTheTaxPart()
        {
            SaveSalesPurchases(4, 12.5, 98000, 59000);
            SaveSalesPurchases(4, 4, 50000, 25000);
            TestData.Insert(con, "tblReductionCredit", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "nTaxLess531", 400);   // as Tax Calculation (VAT) saves them
            TestData.Insert(con, "tblInputTaxCredit", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1);
            foreach (int nAmt in new[] { 5000, 4121 })
                TestData.Insert(con, "tblVATTaxChallanDtl", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", nAmt, "cNature", "VAT", "nAmtDeposited", nAmt);
            KDKWord.KDKWord kd = Shown(() => new ClsCompVATPeriod().PeriodicReturn());
            Assert.Equal("2846", kd.TableText(124, 9, 2));      // excess credit
            kd = Shown(() => new ClsRpt231().Report231());
            Assert.Equal(new[] { "8375", "400", "7975" }, new[] { kd.TableText(114, 2, 4), kd.TableText(114, 3, 4), kd.TableText(114, 8, 4) });
            Assert.Equal(new[] { "7975", "2846", "NIL" }, new[] { kd.TableText(115, 3, 3), kd.TableText(115, 18, 3), kd.TableText(115, 19, 3) });
            con.Execute("update tblInputTaxCredit set nAdjMVAT = 50, nInterestPayable = 100");   // both count as liabilities
            kd = Shown(() => new ClsRpt231().Report231());
            Assert.Equal(new[] { "50", "100", "14400", "2696" }, new[] { kd.TableText(115, 12, 3), kd.TableText(115, 16, 3), kd.TableText(115, 17, 3), kd.TableText(115, 18, 3) });
        }

        /// <summary>The VAT computation adds a rate's unregistered-dealer purchases to that rate's line only.</summary>
        [Fact]
        public void VatComputationAddsUnregisteredPurchasesToTheirRateOnly()
        {
            SaveSalesPurchases(4, 4, 50000, 10000);
            SaveSalesPurchases(4, 12.5, 98000, 40000);
            TestData.Insert(con, "tblpurunregdealer", "nRecID", 1, "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nPurApplicable", 1, "nRate", 4, "nNetPur", 2000, "nPurTaxPayable", 80);
            KDKWord.KDKWord kd = Shown(() => new ClsCompVATPeriod().PeriodicReturn());
            Assert.Equal(new[] { "12000", "480", "40000", "5000" }, new[] { kd.TableText(119, 3, 1), kd.TableText(119, 3, 3), kd.TableText(119, 4, 1), kd.TableText(119, 4, 3) });
        }

        [Fact]
        public void ReturnsOfAClientWithNoDataPrintNil()
        {
            KDKWord.KDKWord kd = Shown(() => new ClsRpt231().Report231());
            Assert.Equal(new[] { "NIL", "NIL", "NIL" }, new[] { kd.GetFieldText(125), kd.GetFieldText(138), kd.GetFieldText(152) });
            kd = Shown(() => new ClsCompVATPeriod().PeriodicReturn());
            Assert.Equal("0", kd.TableText(124, 8, 2));         // net tax payable
        }

        [Fact]
        public void AnnualComputationAddsThePeriodsOfTheYear()
        {
            TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 5, "nReturnID", 0);
            SaveSalesPurchases(4, 12.5, 100000, 60000);
            SaveSalesPurchases(5, 4, 50000, 0);
            KDKWord.KDKWord kd = Shown(() => new ClsCompVATPeriodAnnual().PeriodicReturnAnnual());
            Assert.Equal("164500", kd.TableText(101, 2, 2));
            Assert.Equal("150000", kd.TableText(101, 14, 2));
        }

        // Annual 231: only the latest return of a period counts, and an excess of credit goes to the
        // excess-credit row 18 while the balance payable (row 19) is NIL.
        [Fact]
        public void Annual231TakesTheLatestReturnAndShowsTheExcessCredit()
        {
            TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nReturnID", 1);
            SaveSalesPurchases(4, 4, 100000, 0);
            TestData.Insert(con, "tblSalesWithinInvoice", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nReturnID", 1, "nID", 4, "nRate", 4,
                "nNetTurnOver", 50000, "nVatPayable", 2000);
            TestData.Insert(con, "tblInputTaxCredit", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nReturnID", 1, "nID", 1, "nExcessCredit", 5000);
            KDKWord.KDKWord kd = Shown(() => new ClsRpt231Annual().Report231Annual());
            Assert.Equal(new[] { "50000", "2000" }, new[] { kd.TableText(111, 2, 3), kd.TableText(111, 2, 4) });
            Assert.Equal(new[] { "3000", "NIL" }, new[] { kd.TableText(115, 18, 3), kd.TableText(115, 19, 3) });
            con.Execute("update tblInputTaxCredit set nInterestPayable = 100");
            kd = Shown(() => new ClsRpt231Annual().Report231Annual());
            Assert.Equal(new[] { "100", "2900" }, new[] { kd.TableText(115, 16, 3), kd.TableText(115, 18, 3) });
        }

        // Annual 233: retail turnover in rupees and paise is shown net of its deductions.
        [Fact]
        public void Annual233ShowsRetailTurnoverWithPaise()
        {
            TestData.Insert(con, "tblSaleoutput", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nReturnID", 0, "nTotalTurnoverRet", 10000.5, "nLessSalesRet", 0.25);
            KDKWord.KDKWord kd = Shown(() => new ClsRpt233Annual().Report233Annual());
            Assert.Equal("10000.25", kd.GetFieldText(148));
        }

        // Annual 233: an RAO amount with paise is listed and totalled.
        [Fact]
        public void Annual233ListsRaoAmountsWithPaise()
        {
            TestData.Insert(con, "tblVATTaxRAODetails", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cNature", "VAT", "cRAONo", "R1", "nAmtAdj", 10.25, "cDateofPaymentRAO", "21/05/2008");
            KDKWord.KDKWord kd = Shown(() => new ClsRpt233Annual().Report233Annual());
            Assert.Equal(new[] { "R1", "10.25" }, new[] { kd.TableText(124, 2, 1), kd.TableText(124, 3, 2) });
        }

        /// <summary>Form 232 of a client without a PIN takes retail turnover and tax with paise, and the credit carried forward in rupees.</summary>
        [Fact]
        public void Return232TakesPaiseWithoutAPin()
        {
            con.Execute("update tblClientMaster set cPIN = '' where nCodeNo = 1");
            object[] key = { "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nReturnID", 0 };
            TestData.Insert(con, "tblSaleoutput", key.Concat(new object[] { "nTotalTurnoverRet", 10000.5, "nLessSalesRet", 0.25 }).ToArray());
            TestData.Insert(con, "tblSaleoutputDetails", key.Concat(new object[] { "nID", 1, "nRates", 12.5, "nSalesAmt", 10000.25, "nTax", 1250.03 }).ToArray());
            TestData.Insert(con, "tblInputTaxCredit", key.Concat(new object[] { "nID", 1, "nExcessCrFwd", 100.5 }).ToArray());
            KDKWord.KDKWord kd = Shown(() => new ClsRpt232().Report232());
            Assert.Equal(new[] { "10000.25", "1250.03", "100" }, new[] { kd.GetFieldText(121), kd.GetFieldText(165), kd.GetFieldText(172) });
        }

        /// <summary>Forms 233 (period and annual) keep the registration tick in field 101 and print the building number in field 103.</summary>
        [Fact]
        public void Return233KeepsTheTickBesideTheBuildingNumber()
        {
            con.Execute("update tblClientMaster set nIsCSTNo = 1, cBldNo = '12A' where nCodeNo = 1");
            KDKWord.KDKWord kd = Shown(() => new ClsRpt233().Report233());
            Assert.Equal(new[] { "a", "12A" }, new[] { kd.GetFieldText(101), kd.GetFieldText(103) });
            kd = Shown(() => new ClsRpt233Annual().Report233Annual());
            Assert.Equal(new[] { "a", "12A" }, new[] { kd.GetFieldText(101), kd.GetFieldText(103) });
            con.Execute("update tblClientMaster set cPIN = '4110' where nCodeNo = 1");   // a short PIN fills the cells it has
            kd = Shown(() => new ClsRpt233().Report233());
            Assert.Equal("4110", string.Concat(Enumerable.Range(5, 6).Select(i => kd.TableText(115, 1, i))).Trim());
            kd = Shown(() => new ClsRpt233Annual().Report233Annual());
            Assert.Equal("4110", string.Concat(Enumerable.Range(5, 6).Select(i => kd.TableText(115, 1, i))).Trim());
        }

        /// <summary>Form 101: each bank account after the first has a table of its own, and two equal threshold dates print that date.</summary>
        [Fact]
        public void Form101PrintsEachExtraAccountAndEqualThresholdDates()
        {
            foreach (int n in new[] { 1, 2, 3 })
                TestData.Insert(con, "tblGeneralInfoBank", "nCodeNo", 1, "nID", n, "cBankName", "Bank " + n, "cAcNo", "100" + n);
            TestData.Insert(con, "tblExceecding", "nCodeNo", 1, "nID", 1, "cImpDate", "05/06/2008", "cOImpDate", "05/06/2008");
            KDKWord.KDKWord kd = Shown(() => new ClsRpt101().Report101());
            Assert.Equal(new[] { "1002", "1003" }, new[] { kd.TableText(401, 4, 2), kd.TableText(402, 4, 2) });
            Assert.Equal("05062008", string.Concat(Enumerable.Range(1, 8).Select(c => kd.TableText(116, 1, c))));
        }

        // TDS certificate list (Form 404): a deduction whose award has no contractor on file is still listed.
        [Fact]
        public void Form404ListsADeductionWithoutAContractor()
        {
            TestData.Insert(con, "tblTDSDetail", "nID", 1, "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nMonthId", 4, "nRefId", 5, "nPaidAmt", 20000, "nTDSAmt", 400);
            KDKWord.KDKWord kd = Shown(() => new ClsRpt404().Report404(13));
            Assert.Equal(new[] { "20000", "400" }, new[] { kd.TableText(100, 3, 7), kd.TableText(100, 3, 8) });
        }

        // Profession tax Form III: each slab's count stands in the row of its tax.
        [Fact]
        public void ProfessionTaxFormThreeCountsEachSlabInItsRow()
        {
            TestData.Insert(con, "TblEmpTaxDetail", "nCodeNo", 1, "nID", 1, "nMasterID", 1, "cPeriod", "April", "n2to25", 3, "n25to35", 2);
            KDKWord.KDKWord kd = Shown(() => new ClsPTEPart3().ReportPTEPart3(1, 0, 0));
            Assert.Equal(new[] { "3", "2" }, new[] { kd.TableText(100, 3, 3), kd.TableText(100, 4, 3) });
        }

        [Fact]
        public void CstComputationShowsTheTotalTurnover()
        {
            SaveSalesPurchases(4, 12.5, 100000, 0);
            KDKWord.KDKWord kd = Shown(() => new ClsRptCST().RptCST());
            Assert.Equal("27540123456", kd.GetFieldText(103));
            Assert.Equal("112500", kd.TableText(101, 2, 2));
        }

        /// <summary>The annual CST computation and Form III-E (annual) add sales, challans and RAOs with their paise.</summary>
        [Fact]
        public void CstAnnualReturnsKeepPaise()
        {
            TestData.Insert(con, "tblTaxableInterstateSale", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cSection", "8(1)", "nRate", 2,
                "nNetTurnOver", 1000.5, "nVatPayable", 20.01);
            TestData.Insert(con, "tblVATTaxChallanDtl", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cNature", "CST", "cChallanType", "Advance", "nAmtDeposited", 20.5);
            TestData.Insert(con, "tblVATTaxRAODetails", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cNature", "CST", "cRAONo", "R1", "nAmtAdj", 10.25);
            KDKWord.KDKWord kd = Shown(() => new ClsRptCSTA().RptCSTA());
            Assert.Equal(new[] { "1000.5", "20.5", "10.25" }, new[] { kd.TableText(0x67, 3, 3), kd.TableText(0x6f, 3, 3), kd.TableText(0x71, 3, 2) });
            kd = Shown(() => new ClsRptIIIEAnnual().ReportIIIEAnnual());
            Assert.Equal("10.25", kd.TableText(122, 3, 2));
        }

        /// <summary>The annual CST computation of a year without returns is shown, not refused.</summary>
        [Fact]
        public void CstAnnualComputationOfAYearWithoutReturnsShows()
        {
            clsCommon.nFyear = 2009;
            KDKWord.KDKWord kd = Shown(() => new ClsRptCSTA().RptCSTA());
            Assert.Equal("Shree Ganesh Traders", kd.GetFieldText(0x65));
        }

        /// <summary>The annual CST computation's balance payable (row 10) is the total amount payable (row 6) less the credits of rows 7 to 9.</summary>
        [Fact]
        public void CstAnnualBalancePayableIsTotalLessCredits()
        {
            TestData.Insert(con, "tblTaxableInterstateSale", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cSection", "8(1)", "nRate", 2, "nCSTCollected", 1000);
            TestData.Insert(con, "tblVATTaxChallanDtl", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cNature", "CST", "cChallanType", "Advance", "nAmtDeposited", 300);
            KDKWord.KDKWord kd = Shown(() => new ClsRptCSTA().RptCSTA());
            Assert.Equal(new[] { "1000", "700" }, new[] { kd.TableText(0x6d, 6, 2), kd.TableText(0x6d, 10, 2) });
        }

        /// <summary>Form 704 Part II of a dealer with one audit unit prints that unit.</summary>
        [Fact]
        public void AuditPartTwoPrintsASingleUnit()
        {
            TestData.Insert(con, "tblAuditGenInfoUnits", "nCodeNo", 1, "nFinYear", 2008, "nID", 1, "cUnits", "Bhosari Works", "cAddress", "Plot 7, MIDC Bhosari");
            KDKWord.KDKWord kd = Shown(() => new ClsRptPart2().RptPart2());
            Assert.Equal(new[] { "Bhosari Works", "Plot 7, MIDC Bhosari" }, new[] { kd.TableText(100, 7, 2), kd.TableText(100, 7, 3) });
        }

        /// <summary>Form 704 Part I lists every pending appeal of the year, numbered from 1.</summary>
        [Fact]
        public void AuditPartOneListsEveryPendingAppeal()
        {
            TestData.Insert(con, "tblPendingRef", "nCodeNo", 1, "nFinYear", 2008, "nAppealNumber", 501, "cNameDealer", "Kalyan Steels");
            KDKWord.KDKWord kd = Shown(() => new Cls704Part1().Report704PartI(false));
            Assert.Equal(new[] { "1", "501", "Kalyan Steels" }, new[] { kd.TableText(101, 1, 1), kd.TableText(101, 1, 2), kd.TableText(101, 1, 3) });
        }

        /// <summary>Form 704 Part I prints a negative amount (a deduction) of part A's "any other" row.</summary>
        [Fact]
        public void AuditPartOneTakesANegativeAmount()
        {
            TestData.Insert(con, "tblAuditCertification", "nCodeNo", 1, "nFinYear", 2008, "nID", 1);
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 1, "cTableID", "parta", "cRowID", "6", "cAmt1", -500, "cAmt2", -500);
            KDKWord.KDKWord kd = Shown(() => new Cls704Part1().Report704PartI(false));
            Assert.Equal(new[] { "-500", "-500" }, new[] { kd.TableText(109, 11, 3), kd.TableText(109, 11, 4) });
        }

        /// <summary>The audit Part I summary takes the certificate numbers and revised-return dates of the year selected, not of another year.</summary>
        [Fact]
        public void AuditPartOneSummaryTakesTheSelectedYear()
        {
            foreach (int nYear in new[] { 2007, 2008 })
            {
                TestData.Insert(con, "tblAuditTable1", "nCodeNo", 1, "nFinYear", nYear, "nID", 1, "cEligiCerNo", "EC" + nYear);
                TestData.Insert(con, "tblAuditTable2", "nCodeNo", 1, "nFinYear", nYear, "nID", nYear, "cRevisedFrom", "01/04/" + nYear, "cActApp", "VAT");
            }
            KDKWord.KDKWord kd = Shown(() => new ClsRptPart1().RptPart1());
            Assert.Equal(new[] { "EC2008", "01/04/2008" }, new[] { kd.TableText(100, 5, 2), kd.GetFieldText(111) });
        }

        /// <summary>Form 704 Part II: the local-sales ratio (row 4 of table 105) has the same base in both years' columns.</summary>
        [Fact]
        public void AuditPartTwoRatiosOfBothYearsShareTheirBase()
        {
            foreach (object[] r in new[] { new object[] { "3", 1000 }, new object[] { "4", 800 }, new object[] { "6", 900 } })
                TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", r[0], "cTableID", "BI1", "cRowID", r[0], "cAmt1", r[1], "cAmt2", r[1]);
            KDKWord.KDKWord kd = Shown(() => new ClsRptPart2().RptPart2());
            Assert.Equal(new[] { "80.00", "80.00" }, new[] { kd.TableText(105, 4, 2), kd.TableText(105, 4, 3) });
        }

        /// <summary>Schedule V: each computation row prints once, and the grand total takes the rate-wise subtotal.</summary>
        [Fact]
        public void ScheduleFiveTotalsCountEachRowOnce()
        {
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 1, "cTableID", "ComputationOfTaxPayableSchedule5", "cRowID", "12", "cAmt1", 100, "cAmt2", 100);
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 2, "cTableID", "ComputationOfTaxPayableSchedule5", "cRowID", "16", "cAmt1", 50, "cAmt2", 50);
            TestData.Insert(con, "tblTableTaxPayData", "nCodeNo", 1, "nFinYear", 2008, "cTableID", "TaxPayableSchedule6", "cRowID", "1", "cRate", 12.5,
                "cAmt1", 8000, "cAmt2", 1000, "cAmt3", 8000, "cAmt4", 1000);
            KDKWord.KDKWord kd = Shown(() => new ClsRptSch5().RptSch5(false));
            Assert.Equal(new[] { "50", "150" }, new[] { kd.TableText(117, 6, 3), kd.TableText(117, 10, 3) });
            Assert.Equal("8000", kd.TableText(102, 31, 4));
        }

        /// <summary>Return MIS: a client who filed only another period's return is still pending for this one.</summary>
        [Fact]
        public void ReturnMisListsAClientPendingForThePeriod()
        {
            TestData.Insert(con, "tblReturnMIS", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 5, "nID", 1, "nReturnID", 0);
            KDKWord.KDKWord kd = Shown(() => new ClsRptReturnMIS().ReturnMIS("List Of Pending Return", 4, "April", 0, 0, "Original"));
            Assert.Equal("Shree Ganesh Traders", kd.TableText(101, 2, 2));
        }

        // A VAT challan saved without Select Period (nPayPeriod 0): MTR6 prints its period blocks blank.
        [Fact]
        public void ChallanWithoutAPeriodPrintsThePeriodBlank()
        {
            KDKWord.KDKWord kd = Shown(() => new ClsRpt210().Report210(14500, "18/05/2008", 0, "Bank Of Baroda", "Pune", "0", 0));
            Assert.Equal("", string.Concat(kd.TableText(107, 1, 1), kd.TableText(107, 1, 6), kd.TableText(108, 1, 1), kd.TableText(108, 1, 6)).Trim());
            Assert.Equal("14500", kd.TableText(125, 2, 3));
        }

        /// <summary>The MTR6 (CST Payment) list prints the chosen challan's payment period.</summary>
        [Fact]
        public void CstChallanListPrintsThePaymentPeriod()
        {
            TestData.Insert(con, "tblVATTaxChallanDtl", "nCodeNo", 1, "nFinYear", 2008, "nPeriod", 4, "nID", 1, "cNature", "CST", "cDateofPayment", "18/05/2008", "nAmtDeposited", 500, "nIntAmount", 0, "nPayPeriod", 4);
            Forms.FrmMTRDetails.FType = "MTRCST";
            Forms.FrmMTRDetails f = new Forms.FrmMTRDetails();
            f.Show();
            KDKWord.KDKWord kd = Shown(() => ((Button)f.Controls.Find("button2", true)[0]).PerformClick());
            Assert.Equal("010408", string.Concat(Enumerable.Range(1, 6).Select(c => kd.TableText(122, 1, c))));
            // A challan saved without late fees (as the Excel import saves it) totals its deposit.
            Assert.Equal("500.00", kd.TableText(105, 9, 3));
        }

        /// <summary>Form 105 of a code with no client particulars is still shown.</summary>
        [Fact]
        public void Form105WithoutClientParticularsShows()
        {
            con.Execute("delete from tblClientMaster");
            Shown(() => new ClsRpt105().Report105(new[] { "" }));
        }

        /// <summary>A grid printed with the client heading starts with the client's name.</summary>
        [Fact]
        public void GridPrintHeadsWithTheClientName()
        {
            DataGridView g = new DataGridView();
            g.Columns.Add("cName", "Name");
            Assert.StartsWith("Shree Ganesh Traders\n", Shown(() => clsCommon.PrintReport(con, g, "Parties", true, false, true)).ctl.Text);
        }

        /// <summary>The challans of a client with no address on file print an empty address.</summary>
        [Fact]
        public void ChallansOfAClientWithoutAnAddressPrint()
        {
            con.Execute("update tblClientMaster set cCity = '', cPIN = '' where nCodeNo = 1");
            KDKWord.KDKWord kd = Shown(() => new ClsRptMTR6().ReportMTR6(14500, "18/05/2008", 0, 14500, "April", 0));
            Assert.Equal("Shree Ganesh Traders\nAddress:-", kd.TableText(123, 1, 2));
            kd = Shown(() => new ClsRpt210().Report210(14500, "18/05/2008", 0, "April", 0));
            Assert.Equal("", kd.TableText(102, 3, 2));
            kd = Shown(() => new ClsRptCSTChallan().RptCSTChallan(14500, 0, "April", 0));
            Assert.Equal("", kd.TableText(127, 2, 2));
        }

        // Challan totals: GetSum adds the amount, interest and late-fee cells; the words follow the total.
        [Theory]
        [InlineData(7000, 0, 1000, "8000", "Eight Thousand")]
        [InlineData(2500, 150, 0, "2650", "Two Thousand Six Hundred Fifty")]
        public void ChallanTotalsAreTheSumOfItsCells(double nAmt, double nInt, double nLate, string cTotal, string cWords)
        {
            KDKWord.KDKWord kd = Shown(() => new ClsRpt210().Report210(nAmt, "18/05/2008", nInt, "April", nLate));
            Assert.Equal(cTotal, kd.TableText(105, 10, 3));
            Assert.Equal(cTotal, kd.TableText(105, 10, 11));    // third copy
            Assert.Equal("Amount In Words :  " + cWords + " Only", kd.TableText(106, 1, 2));
            kd = Shown(() => new ClsRptCSTChallan().RptCSTChallan(nAmt, nInt, "April", nLate));
            Assert.Equal(cTotal, kd.TableText(127, 7, 2));
            Assert.Equal("27540123456C", kd.GetFieldText(179));
        }

        [Fact]
        public void AuditScheduleIPrintsBalancesAndDifferences()
        {
            foreach (object[] r in new[] { new object[] { "1", 164500, 160000 }, new object[] { "4", 14500, 14000 } })
                TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", r[0], "cTableID", "NetTurnoverofSalesLiableSchedule1",
                    "cRowID", r[0], "cAmt1", r[1], "cAmt2", r[2]);
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 9, "cTableID", "ComputationOfTaxPayableSchedule1",
                "cRowID", "9", "cAmt1", 5000, "cAmt2", 5600);
            KDKWord.KDKWord kd = Shown(() => new ClsPrintSch1().PrintSch1(false));
            Assert.Equal(new[] { "164500", "160000", "-4500" }, new[] { kd.TableText(100, 3, 3), kd.TableText(100, 3, 4), kd.TableText(100, 3, 5) });
            Assert.Equal(new[] { "150000", "146000", "-4000" }, new[] { kd.TableText(100, 14, 3), kd.TableText(100, 14, 4), kd.TableText(100, 14, 5) });
            Assert.Equal(new[] { "5000", "5600", "600" }, new[] { kd.TableText(108, 2, 3), kd.TableText(108, 2, 4), kd.TableText(108, 2, 5) });   // taxable imports
        }

        // Schedule VI: the turnover left after the 8(1) and 8(2) sales, as returned and as audited, its
        // difference either way, and the audited tax total built on the audited figure.
        [Theory]
        [InlineData(104000, "4000")]
        [InlineData(96000, "-4000")]
        public void AuditScheduleVIPrintsTheResidualTurnover(double nAudited, string cDiff)
        {
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 14, "cTableID", "NetTurnoverofSalesLiableSchedule6",
                "cRowID", "14", "cAmt1", 100000, "cAmt2", nAudited);
            KDKWord.KDKWord kd = Shown(() => new ClsPrintSch6().PrintSch6(false));
            Assert.Equal(new[] { "100000", nAudited.ToString(), cDiff }, new[] { kd.TableText(107, 2, 3), kd.TableText(107, 2, 4), kd.TableText(107, 2, 5) });
            Assert.Equal(new[] { "100000", nAudited.ToString(), cDiff }, new[] { kd.TableText(109, 2, 3), kd.TableText(109, 2, 4), kd.TableText(109, 2, 5) });
        }

        /// <summary>Schedule III's purchase turnover: row 4's difference is audited less returned, as in the other rows.</summary>
        [Fact]
        public void AuditScheduleIIIPurchaseDifferenceIsAuditedLessReturned()
        {
            TestData.Insert(con, "tblTableData", "nCodeNo", 1, "nFinYear", 2008, "nID", 1, "cTableID", "TurnoverofPurchaseSchedule3", "cRowID", "1", "cAmt1", 1000, "cAmt2", 1200);
            KDKWord.KDKWord kd = Shown(() => new ClsRptSch3().PrintSch3(false));
            Assert.Equal(new[] { "1000", "1200", "200" }, new[] { kd.TableText(107, 4, 3), kd.TableText(107, 4, 4), kd.TableText(107, 4, 5) });
        }

        [Fact]
        public void StatutoryFormApplicationTotalsTheFormsAsked()
        {
            TestData.Insert(con, "tblApplication", "nCodeNo", 1, "nID", 7, "CAuthSignName", "Ramesh Gokhale", "nQtyCForm", 50, "nFeepaidCForm", 100,
                "nQtyfForm", 20, "nFeepaidfForm", 40, "CDate", "10/05/2008");
            KDKWord.KDKWord kd = Shown(() => new ClsApplication().ReportApplication(7));
            Assert.Equal(new[] { "70", "140" }, new[] { kd.TableText(100, 7, 2), kd.TableText(100, 7, 3) });
            Assert.Equal("Ramesh Gokhale", kd.GetFieldText(110));
        }

        [Fact]
        public void SubmissionLetterNamesTheDealer()
        {
            KDKWord.KDKWord kd = Shown(() => new ClsSubmission().AuditSubmission());
            Assert.Equal(new[] { "Shree Ganesh Traders", "27540123456V", "Pune" }, new[] { kd.GetFieldText(103), kd.GetFieldText(102), kd.GetFieldText(111) });
        }

        // With the date/place prompt on, what the dialog returns is printed; Cancel leaves both empty.
        [Theory]
        [InlineData(true, "Mumbai")]
        [InlineData(false, "")]
        public void DatePlacePromptFillsPlaceAndDate(bool bOK, string cPlace)
        {
            TestData.Insert(con, "tblOption", "nID", 1, "nDTPlace", 1);
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(OpenForms()))
                    if (f is FrmDatePlace)
                    {
                        t.Stop();
                        f.Controls.Find("TxtPlace", true)[0].Text = "Mumbai";
                        ((Button)f.Controls.Find(bOK ? "CmdOK" : "CmdCancel", true)[0]).PerformClick();
                    }
            };
            t.Start();
            KDKWord.KDKWord kd = Shown(() => new ClsRpt231().Report231());
            t.Dispose();
            Assert.Equal(cPlace, kd.GetFieldText(185));
            Assert.Equal(bOK ? DateTime.Today.ToString("dd") : "", kd.TableText(108, 1, 1) + kd.TableText(108, 1, 2));
        }

        /// <summary>An empty local register print puts the client back in the status bar.</summary>
        [Fact]
        public void EmptyLocalRegisterKeepsTheClientInTheStatusBar()
        {
            Program.MdiObj.tsClientName.Text = "101/Shree Ganesh Traders";
            Shown(() => new ClsLocalRegister().LocalRegister("Sale"));
            Assert.Equal("101/Shree Ganesh Traders", Program.MdiObj.tsClientName.Text);
        }

        /// <summary>Reports > Audit > Form 704 (Complete) shows Part I, Part II and Schedules I-VI, in that order, in one window.</summary>
        [Fact]
        public void CompleteForm704ListsEveryPartInOneWindow()
        {
            string cText = Shown(() => Menu(Program.MdiObj.MnuReports, "Audit", "Form 704 (Complete)").PerformClick()).ctl.Text;
            Assert.Equal(new[] { "frmPart1", "frmPart2", "RevSch1", "NewSchedule2", "NewSchedule3", "NewSchedule4", "NewSchedule5", "RevSch6" },
                Regex.Matches(cText, "== (\\S+) ==").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Contains("Field 101: Shree Ganesh Traders", cText);
        }

        /// <summary>Annexure 10 (reduction u/s 53): rule 53(4) and rule 53(6)(a) each keep a row of their own.</summary>
        [Fact]
        public void AnnexureReductionKeepsEachRuleOnItsRow()
        {
            foreach (int nAmt in new[] { 1000, 2000 })
                TestData.Insert(con, "tblTableRateData", "nCodeNo", 1, "nFinYear", 2008, "nID", nAmt, "cTableID", "Annex5Sch1", "cRule", nAmt == 1000 ? "53(4)" : "53(6)(a)", "cRate", 4, "cAmt1", nAmt);
            KDKWord.KDKWord kd = Shown(() => new ClsAnnexure().ReportAnnexure());
            Assert.Equal(new[] { "1000", "2000" }, new[] { 8, 10 }.Select(r => kd.TableText(112, r, 4)));
        }

        private static ToolStripMenuItem Menu(ToolStripMenuItem vTop, params string[] vPath)
        {
            foreach (string vText in vPath)
                vTop = vTop.DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == vText);
            return vTop;
        }
    }
}
