/*
 * Tests for the shared clsCommon helpers. Each test sets up its own database through TestData,
 * selects a return, and then checks one helper's result against fixed cases. The cases cover
 * amount printing, period dates and names, the latest-return lookup, amounts in words, the PAN
 * check and the save lock.
 */
using Xunit;

namespace ValraNex.Tests
{
    /// <summary>
    /// The clsCommon rules that most returns and screens rest on: how amounts print, the dates of a
    /// period, which return of a period is read, the amount in words, the PAN check and the lock
    /// of a superseded return.
    /// </summary>
    public class CommonRulesTests
    {
        [Theory]
        [InlineData(0, "NIL", 0)]
        [InlineData(-250.5, "-250.5", 0)]
        [InlineData(1200, "1200", 1200)]
        public void AmountsPrintNilAndNegativesFloorAtZero(double nAmount, string cPrinted, double nFloored)
        {
            // Zero prints as "NIL" and other amounts print as plain numbers. CheckNegative turns
            // -250.5 into 0 and leaves 1200 unchanged.
            Assert.Equal(cPrinted, clsCommon.NilReturn(nAmount));
            Assert.Equal(nFloored, clsCommon.CheckNegative(nAmount));
        }

        /// <summary>The year runs April 2010 to March 2011: months, a quarter, a half, the year.</summary>
        [Theory]
        [InlineData(4, "April", "01042010", "30042010")]
        [InlineData(9, "September", "01092010", "30092010")]
        [InlineData(3, "March", "01032011", "31032011")]
        [InlineData(14, "Second Quarter", "01072010", "30092010")]
        [InlineData(18, "Second Half", "01102010", "31032011")]
        [InlineData(19, "Annual-Monthly", "01042010", "31032011")]
        public void PeriodDatesFollowTheFinancialYear(int nPeriod, string cName, string cStart, string cEnd)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2010, nPeriod, 0, 0);

            // Period codes 1 to 12 are calendar months, so March (3) falls in 2011 while April (4)
            // falls in 2010. Codes 14, 18 and 19 name a quarter, a half and the whole year.
            Assert.Equal(cName, clsCommon.funcPeriod());
            Assert.Equal(cStart, clsCommon.StartDate());
            Assert.Equal(cEnd, clsCommon.EndDate());
            // Inserting at 4 before 2 keeps the second index valid: "01042010" becomes "0104/2010"
            // and then "01/04/2010".
            Assert.Equal(cStart.Insert(4, "/").Insert(2, "/") + " To " + cEnd.Insert(4, "/").Insert(2, "/"), clsCommon.PeriodName());
        }

        [Theory]
        [InlineData(17, 2)]
        [InlineData(18, 1)]
        [InlineData(13, 0)]
        public void FetchMaxReturnIdReadsTheLatestReturnOfThePeriod(int nPeriod, double nLatest)
        {
            clsDBConnection con = TestData.NewDatabase();
            // The selected period stays 17 in every case, so the argument decides which period is
            // read.
            TestData.SelectReturn(con, 1, 2010, 17, 0, 0);
            foreach (object[] r in new[] { new object[] { 17, 2 }, new object[] { 17, 1 }, new object[] { 18, 0 }, new object[] { 18, 1 } })
                TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 1, "nFinYear", 2010, "nPeriod", r[0], "nReturnID", r[1]);
            // These rows for period 13 use another year and another code, so period 13 still
            // expects 0.
            TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 1, "nFinYear", 2009, "nPeriod", 13, "nReturnID", 3);
            TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 2, "nFinYear", 2010, "nPeriod", 13, "nReturnID", 4);

            // For period 17 the ids 2 and 1 give 2, the highest, even though 1 was inserted last.
            Assert.Equal(nLatest, new clsCommon().FetchMaxReturnID(nPeriod));
        }

        [Theory]
        [InlineData(0, "Zero")]
        [InlineData(15, "Fifteen")]
        [InlineData(1250, "One Thousand Two Hundred Fifty")]
        [InlineData(100000, "One Lakh")]
        [InlineData(2545678, "Twenty Five Lakh Forty Five Thousand Six Hundred Seventy Eight")]
        public void AmountsInWords(long nAmount, string cWords)
        {
            // Grouping follows lakhs: 2545678 splits as 25 lakh, 45 thousand and 678.
            Assert.Equal(cWords, clsCommon.No_To_Word(nAmount));
        }

        [Theory]
        [InlineData("ABCDE1234F", true)]
        [InlineData("ABCD1234F", false)]
        [InlineData("ABCDE12345", false)]
        public void PanIsFiveLettersFourDigitsAndALetter(string cPAN, bool bValid)
        {
            // An empty result means the PAN is valid, and any other text means it fails.
            Assert.Equal(bValid, clsCommon.validatPANNo(cPAN) == "");
        }

        /// <summary>Once a revised return is formed the earlier one is locked; the latest stays open.</summary>
        [Theory]
        [InlineData(0, false)]
        [InlineData(1, true)]
        [InlineData(2, false)]
        public void LockSaveOpensOnlyTheLatestReturn(int nReturnId, bool bOpen)
        {
            clsDBConnection con = TestData.NewDatabase();
            TestData.SelectReturn(con, 1, 2010, 17, 1, 0);
            TestData.Insert(con, "tblReturnTaxPeriod", "nCodeNo", 1, "nFinYear", 2010, "nPeriod", 17, "nReturnID", 0);
            // nReturnId is static, so this value carries over to later tests.
            clsCommon.nReturnId = nReturnId;

            Assert.Equal(bOpen, new clsCommon().LockSave());
        }
    }
}
