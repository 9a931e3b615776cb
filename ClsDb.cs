/*
 * Builds an Access database file, DBMVAT.mdb, under a caller-given folder, sets its password from
 * clsCommon.SetPassword, and gives it its schema one table at a time. createDB first creates the
 * folder and the empty file when the file is absent. Then, for each table name in a fixed
 * sequence, it asks TableExist whether the table can be opened, and sends a CREATE TABLE through
 * the shared ob field only when it cannot. TableExist opens and closes its own ADO connection on
 * every call and shares no state with ob, which receives only SQL text and never vPath. The file
 * must exist before the first TableExist call, because a failed connection open inside TableExist
 * escapes to the caller.
 */
using System;

namespace ValraNex
{


    /// <summary>
    /// Creates the Access (Jet) database DBMVAT.mdb under a given folder and adds whichever of its
    /// tables are missing. Every table is created once and never altered afterwards. A column added
    /// to a CREATE statement below reaches only databases created after the change. Files that
    /// already hold that table keep their old layout.
    /// </summary>
    class ClsDb
    {
        /// <summary>
        /// Reports whether strTable can be opened as a recordset in DBMVAT.mdb under vPath. A new
        /// connection is opened and closed on every call, so each check in createDB costs a full
        /// open and close of the file.
        /// </summary>
        private bool TableExist(String strTable, String vPath)
        {
            //ADODB
            ADODB.Connection Con = new ADODB.ConnectionClass();
            // The recordset is created before the try so that the finally block can always test
            // its State, even when Open throws.
            ADODB.Recordset lRs1 = new ADODB.RecordsetClass();
            // This Open is outside the try. If the file is absent, locked or the password does not
            // match, the exception leaves TableExist and createDB instead of being read as "table
            // missing". vPath is joined directly to the file name, so it must already end with a
            // path separator. For example, "C:\\Data\\" gives "C:\\Data\\DBMVAT.mdb", while
            // "C:\\Data" gives "C:\\DataDBMVAT.mdb". The Microsoft.Jet.OLEDB.4.0 provider is
            // available only to 32-bit processes.
            Con.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + vPath + "DBMVAT.mdb';Persist Security Info=False;Jet OLEDB:database Password=" + clsCommon.SetPassword, "", "", 0);

            // Only the table open is guarded. Any exception it raises, not only "no such table",
            // makes the method answer false.
            try
            {
                // The table name is passed as the recordset source, so Jet opens the whole table.
                // Success is the only evidence used that the table exists.
                lRs1.Open(strTable, Con, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, 0);
                // The finally block still runs after this return, so the recordset and connection
                // are closed before the caller sees true.
                return true;
            }
            catch (Exception)
            {
                // A false answer makes createDB issue a CREATE TABLE. If the open failed for
                // another reason while the table exists, that CREATE raises its own error.
                return false;
            }
            finally
            {
                // Close is called only on objects that are actually open. The recordset is still
                // closed when Open failed, and calling Close on a closed ADO object raises an
                // error.
                if (lRs1.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    lRs1.Close();
                // The connection is checked the same way. It is open here only because Con.Open
                // succeeded before the try.
                if (Con.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    Con.Close();
            }

        }
        /// <summary>
        /// This is the single instance that runs every CREATE TABLE below. TableExist does not use
        /// it and opens its own connections.
        /// </summary>
        clsDBConnection ob = new clsDBConnection();
        /// <summary>
        /// Builds the database at vPath + "DBMVAT.mdb" if it is absent, then adds each missing
        /// table in turn. The method can be run again on an existing file: only absent tables are
        /// added and existing data is left alone. vPath must end with a separator, as described in
        /// TableExist.
        /// </summary>
        public void createDB(String vPath)
        {
            // The file has to exist before any TableExist call. TableExist opens a connection to
            // it outside its try, so a missing file would throw rather than report false.
            if (System.IO.File.Exists(vPath + "DBMVAT.mdb") == false)
            {
                // The folder is created first because ADOX Catalog.Create does not create missing
                // folders for the new file.
                if (System.IO.Directory.Exists(vPath) == false)
                {
                    // The extra separator matches the way vPath is used elsewhere.
                    // Directory.CreateDirectory also creates any missing parent folders.
                    System.IO.Directory.CreateDirectory(vPath + "\\");
                }

                // ADOX creates an empty Jet database at the given path. The password in this
                // string becomes the database password, and TableExist must supply the same
                // clsCommon.SetPassword value to open the file.
                ADOX.Catalog cat = new ADOX.Catalog();
                // The space after "DBMVAT.mdb" lies inside the Data Source value in this string.
                cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + vPath + "DBMVAT.mdb ;Jet OLEDB:database Password=" + clsCommon.SetPassword);
                // Dropping the reference lets the COM catalog be released. Until then its
                // connection may keep the new file open.
                cat = null;
            }
            // From here on, each block follows the same rule: test, then create only if the test
            // fails. The order of the blocks is not load-bearing, because no statement declares
            // relationships between tables.
            if (TableExist("tblClientMaster", vPath) == false)
            {
                // nCodeNo is the primary key here, so each client has one row. The other tables
                // carry nCodeNo as a plain Double without a key or constraint.
                ob.Execute("CREATE TABLE tblClientMaster ( nCodeNo Double Not Null Primary Key,  cDisplayCodeNo varchar(100) Not Null,  cClientName varchar(100) Not Null,  cDateReg varchar(15) Not Null,  cStatus varchar(50) Not Null,  nIsCSTNo Byte Not Null,  cSepretCode varchar(75) Not Null,  cTINNO varchar(15) Not Null,  cPANNO varchar(15) Not Null,  cBldNo varchar(30) Not Null,  cBldName varchar(100) Not Null,  cStreet varchar(100) Not Null,  cArea varchar(100) Not Null,  cCity varchar(100) Not Null,  cPIN varchar(10) Not Null,  cDistrict varchar(100) Not Null,  cState varchar(100) Not Null,  cMobNo varchar(50) Not Null,  cPhone varchar(50) Not Null,  cEmail varchar(100) Not Null,  cWebSite varchar(100) Not Null,  cAuthName varchar(100) Not Null,  cAuthDesignation varchar(100) Not Null,  cAuthEmail varchar(100) Not Null,  cAuthRemarks varchar(100) Not Null,  cLocationSales varchar(100) Not Null)");
            }
            // Most return tables from here on open with the same key columns: nCodeNo, nFinYear
            // and nPeriod as Double, and nReturnID as a Jet SQL Integer, which Access stores as a
            // 32-bit Long. A filter on these four columns therefore reads the same across all of
            // them.
            if (TableExist("tblCSTDetails", vPath) == false)
            {
                // The tables that use nCodeNo, nFinYear, nPeriod and nReturnID together hold rows
                // for one return of one client. Nothing in these statements enforces that
                // combination as unique.
                ob.Execute("CREATE TABLE tblCSTDetails ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nTaxCollected Double Not Null,  nLessDeffered Double Not Null,  nAddInterest Double Not Null,  nExcess Double Not Null,  nExcessCredit  Double Not Null)");
            }
            // If a CREATE fails and its error leaves createDB, the tables after it are not
            // attempted in that call. A later call skips every table already made and starts again
            // at the first one still missing.
            if (TableExist("tblInputTaxCredit", vPath) == false)
            {
                // nExcessCredit is also a column of tblCSTDetails. Each table holds its own value,
                // and nothing in either statement ties the two together.
                ob.Execute("CREATE TABLE tblInputTaxCredit (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nCreditBF Double Not Null,  nExcessCredit Double Not Null,  nEntryTax Double Not Null,  nTaxDeducted Double Not Null,  nAmtSalesTax Double Not Null,  nAdjMVAT Double Not Null,  nETPayable Double Not Null,  nInterestPayable Double Not Null,  nExcessCrFwd Double Not Null)");
            }
            if (TableExist("tblInterStateTurnover", vPath) == false)
            {
                // None of these 19 columns has a default and all are NOT NULL. An INSERT that
                // leaves any of them out is rejected, so a row with nothing to report still needs
                // explicit zeros.
                ob.Execute("CREATE TABLE tblInterStateTurnover (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nSalesBrTrans Double Not Null,  nSalesExTurnover Double Not Null,  nSalesDirectImport Double Not Null,  nSalesOutState Double Not Null,  nSalesTurnoverAgCE Double Not Null,  nSalesTurnoverAgI Double Not Null,  nSalesTurnoverAgJ Double Not Null,  nSalesTurnoverExmpt Double Not Null,  nSalesOthExmptTurnover Double Not Null,  nPurchaseBrTrans Double Not Null,  nPurchaseDirectImport Double Not Null,  nPurchaseHighSeas Double Not Null,  nPurchaseTaxInterState Double Not Null,  nPurchaseOthExmptTurnover Double Not Null)");
            }

            // tblOnGoing names its row identifier nOnID rather than the nID used by most
            // neighbouring tables.
            if (TableExist("tblOnGoing", vPath) == false)
            {
                // cNature is Varchar(15) text. Jet SQL Varchar maps to an Access Text field, whose
                // size is capped at 255 characters.
                ob.Execute("CREATE TABLE tblOnGoing (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nOnID Double Not Null,  cNature Varchar(15) Not Null,  nTurnoverExcTax Double Not Null,  nLessTurnoverExe Double Not Null,  nLessDed6 Double Not Null,  nDed6A Double Not Null,  nLessSubContract Double Not Null,  nLessNonTaxable Double Not Null)");
            }
            // The detail table holds both its own nID and the parent's nOnID plus the four return
            // keys, so its rows can be matched to a tblOnGoing row on those columns.
            if (TableExist("tblOnGoingDtl", vPath) == false)
            {
                // No foreign key is declared. A detail row whose nOnID has no matching tblOnGoing
                // row is accepted.
                ob.Execute("CREATE TABLE tblOnGoingDtl ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nOnID Double Not Null,  cNature Varchar(15) Not Null,  nRate Double Not Null,  nAmount Double Not Null,  nTaxAmount Double Not Null)");
            }
            // nTaxIncluded is a Byte flag, and Jet Byte columns take only whole numbers from 0 to
            // 255.
            if (TableExist("tblPurchaseRegister", vPath) == false)
            {
                // cTypePurchase is declared Text(100). In Jet SQL this is the same Access Text
                // type as Varchar(100), so the mix of spellings in this statement has no effect on
                // storage.
                ob.Execute("CREATE TABLE tblPurchaseRegister (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nRate Double Not Null,  nTaxIncluded Byte Not Null,  nTaxGrossPurchases Double Not Null,  nTax Double Not Null,  nGoodReturned Double Not Null,  nTaxAmount Double Not Null,  nNetPurchases Double Not Null,  nNetTax Double Not Null , nRedRate Double Not Null,nRedPurchase Double Not Null,nReduction Double Not Null,cTypePurchase Text(100) Not Null)");
            }

            // Each amount column is an 8-byte Double. Sums of money kept this way are binary
            // floating point, so totals read back may carry tiny fractional differences.
            if (TableExist("tblReductionCredit", vPath) == false)
            {
                // Only numeric columns are declared here, so every value written to this table
                // must convert to a number or the insert fails.
                ob.Execute("CREATE TABLE tblReductionCredit (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nPurLess531 Double Not Null,  nPurLess532 Double Not Null,  nPurLess53 Double Not Null,  nTaxLess531 Double Not Null,  nTaxLess532 Double Not Null,  nTaxLess53 Double Not Null,  nTaxAddAdj Double Not Null,  nTaxLessAdj Double Not Null,  nLessAmtRefund Double Not Null)");
            }

            // Unlike most return tables, the row identifier comes first here, and the many flags
            // after nReturnType are Byte columns limited to 0 through 255.
            if (TableExist("tblReturnTaxPeriod", vPath) == false)
            {
                // nId is declared lower-case here. Jet treats table and column names without
                // regard to case, so lookups by "nID" still match.
                ob.Execute("CREATE TABLE tblReturnTaxPeriod (nId double Not Null, nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nReturnType Integer Not Null,  nTypeDealer Byte Not Null,  nCompDealer Byte Not Null,  nWorkContract Byte Not Null,  nLeasingActivity Byte Not Null,  nRetailer Byte Not Null,  nRestaurent Byte Not Null,  nBaker Byte Not Null,  nSecondHand Byte Not Null,  nExemption Byte Not Null,  nDeferrement Byte Not Null,  nLastRetrun Byte Not Null,  nFirstReturn Byte Not Null,cWhetherWC  Varchar(5) Not Null)");
            }

            // This summary table keys its rows by nSalesID. tblSaleoutputDetails below repeats
            // nSalesID next to its own nID.
            if (TableExist("tblSaleoutput", vPath) == false)
            {
                // nReturnID is Integer (32-bit Long in Access) while nSalesID is Double. A query
                // joining on nSalesID compares Double values.
                ob.Execute("CREATE TABLE tblSaleoutput ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nSalesID Double Not Null,  nTotalTurnoverRet Double Not Null,  nTotalTrunoverSHV Double Not Null,  nTotalTrunoverRest Double Not Null,  nTotalTrunoverBaker Double Not Null,  nLessSalesRet Double Not Null,  nLessSalesSHV Double Not Null,  nLessAllowableRet Double Not Null)");
            }
            // Detail rows carry nSalesID and the four return keys, so they can be grouped under a
            // tblSaleoutput row. No constraint enforces that pairing.
            if (TableExist("tblSaleoutputDetails", vPath) == false)
            {
                // The rate column here is spelled nRates, plural, unlike the nRate column of other
                // tables. Queries must use the name exactly as declared.
                ob.Execute("CREATE TABLE tblSaleoutputDetails ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nSalesID Double Not Null,  nRates Double Not Null,  nSalesAmt Double Not Null,  nTax Double Not Null)");
            }

            // Columns come in nSales… and nPurchase… pairs for several categories, all NOT NULL
            // Doubles with no default.
            if (TableExist("tblSalesPurchases", vPath) == false)
            {
                // nPurchaseGoodsUnRegDealer and nPurchaseGoodsRegDealer have no matching nSales…
                // column in this table.
                ob.Execute("CREATE TABLE tblSalesPurchases (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nPurchaseGoodsUnRegDealer Double Not Null,  nPurchaseGoodsRegDealer Double Not Null,  nSalesBCTransfer Double Not Null,  nPurchaseBCTransfer Double Not Null,  nSalesTaxFreeTurnover Double Not Null,  nPurchaseTaxFreeTurnover Double Not Null,  nSalesJobWorkCharge Double Not Null,  nSalesOthAllowChrg Double Not Null,  nPurchaseOthAllowChrg Double Not Null,  nSalesExemptTurnover Double Not Null,  nPurchaseExemptTurnover Double Not Null)");
            }

            // Rows here are keyed like other return tables, and nRate is stored beside each amount
            // set. Several rows per return, one per rate, are allowed because no key is declared.
            if (TableExist("tblSalesWithinInvoice", vPath) == false)
            {
                // nVATCollected is the last column. Code that reads fields by position rather than
                // by name sees it at the end of each row.
                ob.Execute("CREATE TABLE tblSalesWithinInvoice (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  nRate Double Not Null,  nGrossTurnover Double Not Null,  nTaxIncluded Byte Not Null,  nTaxGrossSales Double Not Null,  nGoodReturned Double Not Null,  nTaxSalesReturn Double Not Null,  nNetTurnOver Double Not Null,  nVatPayable Double Not Null, nVATCollected  Double Not Null)");
            }
            // The interstate sale table adds cSection as text and nFreight as a Double on top of
            // the columns shared with tblSalesWithinInvoice.
            if (TableExist("tblTaxableInterstateSale", vPath) == false)
            {
                // nTaxIncluded is again a Byte flag, so values above 255 or below 0 are rejected
                // by Jet.
                ob.Execute("CREATE TABLE tblTaxableInterstateSale (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,  cSection Varchar(50) Not Null,  nRate Double Not Null,  nGrossTurnover Double Not Null,  nFreight Double Not Null,  nTaxIncluded Byte Not Null,  nTaxGrossSales Double Not Null,  nGoodReturned Double Not Null,  nTaxSalesReturn Double Not Null,  nNetTurnOver Double Not Null,  nVatPayable Double Not Null)");
            }

            // Dates in this table are stored as text (cDateofPayment Varchar(15), cDueDate
            // Text(10)). Sorting or comparing them compares characters, so for example '10' orders
            // before '9'.
            if (TableExist("tblVATTaxChallanDtl", vPath) == false)
            {
                // This statement mixes Varchar and Text declarations. Both produce the same Access
                // Text type, with the given sizes.
                ob.Execute("CREATE TABLE tblVATTaxChallanDtl (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null, cNature Varchar(15) Not Null, cChallanType Varchar(50) Not Null,  cNameofBank Varchar(150) Not Null,  cNameofBranch Varchar(150) Not Null,  cDateofPayment Varchar(15) Not Null,  cChallanNo Varchar(150) Not Null,  nAmtDeposited Double Not Null, cTaxLiability Text(50) Not Null,nPayPeriod Double Not Null,cDueDate  Text(10) Not  Null ,nIntAmount  Double Not Null)");
            }
            // The RAO details table uses cNature the same way as tblVATTaxChallanDtl. The payment
            // date is again stored as Varchar(15) text.
            if (TableExist("tblVATTaxRAODetails", vPath) == false)
            {
                // nAmtAdj is the only amount column. cRAONo is text up to 150 characters.
                ob.Execute("CREATE TABLE tblVATTaxRAODetails ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,  nID Double Not Null,cNature Varchar(15) Not Null,  cRAONo Varchar(150) Not Null,  nAmtAdj Double Not Null,  cDateofPaymentRAO Varchar(15) Not Null)");
            }
            // The name tested here differs in case from the table created below. Jet matches table
            // names without regard to case, so the check still finds the table once it exists.
            if (TableExist("TblPeriodMaster", vPath) == false)
            {

                // This table has no client column and no key, so the same nID can be inserted more
                // than once.
                ob.Execute("CREATE TABLE TblPeriodMaster ( nID Double Not Null,  cPeriod Varchar(50) Not Null)");
            }
            // Like TblPeriodMaster, this table has no nCodeNo column, so its rows are not tied to
            // a client.
            if (TableExist("tblVATTaxRulesAct", vPath) == false)
            {

                // nType is the only column in this statement that allows nulls.
                ob.Execute("CREATE TABLE tblVATTaxRulesAct( nID Double Not Null,  cDesc Varchar(200) Not Null,nType Varchar(10))");
            }
            // No key is declared, so several rows with the same cSystemID can coexist and readers
            // see all of them.
            if (TableExist("tblVATDBUserInfo", vPath) == false)
            {
                // Only cProdName and cSystemID are required. The other four columns accept nulls.
                ob.Execute("CREATE TABLE tblVATDBUserInfo(cProdName varchar(100) Not Null,cSystemID Varchar(100) Not Null,cName Varchar(100),cUserName Varchar(100),cContactNo Varchar(100),cLicKey Varchar(100))");
            }
            // tblAdminInfo keys nothing either. Each row pairs an nCodeNo with a user name, a
            // password text, a Byte flag and a path.
            if (TableExist("tblAdminInfo", vPath) == false)
            {
                // cPath is Varchar(255), the largest Jet Text size, so a longer path cannot be
                // stored in this column.
                ob.Execute("CREATE TABLE tblAdminInfo(nCodeNo  Double Not Null, cUserName varchar(75) Not Null,cPassword Varchar(75) Not Null,nChkLocation byte Not Null, cPath  Varchar(255) Not Null)");
            }
            // The name tested is "dbVersion" but the table created is "DBVersion". This works only
            // because Jet ignores case in table names.
            if (TableExist("dbVersion", vPath) == false)
            {
                // This table stores a version as Major, Minor and Revision integers per Prj_Name.
                // Nothing here reads or compares it.
                ob.Execute("Create Table DBVersion(Prj_Name varchar(50) not null, Major Integer not null, Minor Integer not null, Revision Integer not null)");
            }
            // In "varchar(75)not null" there is no space before NOT NULL. Jet SQL accepts this,
            // and the statement runs as written.
            if (TableExist("customerinfo", vPath) == false)
            {
                // Every column in this table is NOT NULL text with no default, so an insert must
                // supply all thirteen values, even empty ones.
                ob.Execute("Create Table customerinfo(person_name varchar(75)not null, comp_name varchar(75)not null, rphone1 varchar(75)not null, rphone2 varchar(75)not null, mobile varchar(75)not null, email varchar(75)not null, oname varchar(75)not null, ophone varchar(75)not null, address varchar(255)not null, city varchar(75)not null, state varchar(75)not null, dname varchar(75)not null, dcontactno varchar(75)not null)");
            }
            // tblLocalRegister places cType before nID, unlike the usual nID-first order after the
            // return keys. Positional reads must follow the declared order.
            if (TableExist("tblLocalRegister", vPath) == false)
            {

                // blsAuto is a Byte flag. nNetAmount, nAmountRate, nTaxamount and nTaxInvAmount
                // are Doubles, declared with mixed-case type names that Jet treats alike.
                ob.Execute("CREATE TABLE tblLocalRegister ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null, cType  Varchar(10) not null,nID Double Not Null,cName Varchar(75) Not Null,  cDate Varchar(15) Not Null,cTIN  Varchar(15) Not Null,cInvoiceNo Varchar(50) Not Null,nNetAmount  Double not null, nAmountRate  Double not null,nTaxamount  double not null, nTaxInvAmount  Double not null, blsAuto byte Not Null)");
            }
            // This table has no nFinYear or period columns, so its rows belong to a client only
            // through nCodeNo and nID.
            if (TableExist("tblBusinessTr", vPath) == false)
            {
                // The TIN columns are Varchar(11) and the dates Varchar(10). A value longer than
                // the declared size does not fit the column.
                ob.Execute("CREATE TABLE tblBusinessTr (nCodeNo Double Not Null,  nID Double Not Null,  cPBusFrom Varchar(75) Not Null,  cPTinNo Varchar(11) Not Null,  cPTDate Varchar(10) Not Null,  cFBusFrom Varchar(75) Not Null,  cFTinNo Varchar(11) Not Null,  cFTDate Varchar(10) Not Null)");
            }
            // The manager address has no PIN column. The phone is split into cSTDCode (5
            // characters) and cPhone (10 characters).
            if (TableExist("tblBusManager", vPath) == false)
            {

                // All thirteen columns are NOT NULL without defaults, so every one must appear in
                // an insert.
                ob.Execute("CREATE TABLE tblBusManager( nCodeNo Double Not Null,  nID Double Not Null,  cMName Varchar(75) Not Null,  cStatus Varchar(50) Not Null,  cBuildName Varchar(75) Not Null,  cBuildNo Varchar(75) Not Null,  cArea Varchar(75) Not Null,  cTown Varchar(75) Not Null,  cDistrict Varchar(75) Not Null,  cState Varchar(50) Not Null,  cSTDCode Varchar(5) Not Null,  cPhone Varchar(10) Not Null,  cEmail Varchar(75) Not Null)");
            }
            // The commodity master has no nCodeNo, so its rows are shared across clients.
            // tblListCommdities and tblRegSalePurchase also carry nCommodityID, declared with the
            // same Integer type.
            if (TableExist("tblCommoditiMaster", vPath) == false)
            {

                // cCommodityName is a Memo column and can hold far more than the 255-character
                // Text limit. cFromDate and cToDate are ten-character text, not date fields.
                ob.Execute("CREATE TABLE tblCommoditiMaster (nCommodityID Integer Not Null,  cPart Varchar(5) Not Null,  cCommodityName Memo Not Null,  nRate Double Not Null,  cEntryNo Varchar(50) Not Null,  cFromDate Varchar(10) Not Null,  cToDate Varchar(10) Not Null)");
            }
            // Each row pairs a client with a cStatus and a cChDate text value. Several rows per
            // client are possible since no key is declared.
            if (TableExist("tblConstitution", vPath) == false)
            {

                // cRCNo is Varchar(15), the same size used for TIN-style columns in
                // tblClientMaster.
                ob.Execute("CREATE TABLE tblConstitution (nCodeNo Double Not Null,  nID Double Not Null,  cStatus Varchar(50) Not Null,  cChDate Varchar(10) Not Null,  cRCNo Varchar(15) Not Null)");
            }

            // The five descriptive columns are each Varchar(255), the maximum Jet text size.
            if (TableExist("tblCSTGInfo", vPath) == false)
            {
                // cFSale is only ten characters, the same width used for date text elsewhere in
                // this schema.
                ob.Execute("CREATE TABLE tblCSTGInfo (nCodeNo Double Not Null,  nID Double Not Null,  cWholly Varchar(255) Not Null,  cMainly Varchar(255) Not Null,  cPartly1 Varchar(255) Not Null,  cPartly2 Varchar(255) Not Null,  cPartly3 Varchar(255) Not Null,  cMembers Varchar(255) Not Null,  cFSale Varchar(10) Not Null)");
            }
            // This table stores six Memo columns, all NOT NULL. An insert must give each one at
            // least an empty value.
            if (TableExist("tblDtlCommodities", vPath) == false)
            {

                // Memo columns cannot be indexed in the same way as Text columns, so sorting or
                // grouping on them in Jet has limits that Text columns do not.
                ob.Execute("CREATE TABLE tblDtlCommodities (nCodeNo Double Not Null,  nID Double Not Null,  cReSaleComm Memo Not Null,  cGoodsSaleComm Memo Not Null,  cMiningComm Memo Not Null,  cPowerComm Memo Not Null,  cPackingComm Memo Not Null,  cPowerNamelyComm Memo Not Null)");
            }
            // All three data columns are ten-character text, so the values compare as strings
            // rather than as dates.
            if (TableExist("tblExceecding", vPath) == false)
            {

                // The table is named tblExceecding, and TableExist is asked for the same spelling,
                // so the check and the CREATE agree.
                ob.Execute("CREATE TABLE tblExceecding (nCodeNo Double Not Null,  nID Double Not Null,  cImpDate Varchar(10) Not Null,  cOImpDate Varchar(10) Not Null,  cTImpDate Varchar(10) Not Null)");
            }
            // Two parallel sets of Byte flags follow, nM… and nP…, with identical suffixes in the
            // same order, each closed by a Varchar(100) "Other" text.
            if (TableExist("tblGeneralInfo", vPath) == false)
            {

                // Adding a flag to one set without its twin in the other breaks the mirror between
                // the nM… and nP… columns. The mismatch applies only to databases created after
                // the change, as the class summary notes.
                ob.Execute("CREATE TABLE tblGeneralInfo (nCodeNo Double Not Null,  nID Double Not Null,  nMResaller Byte Not Null,  nMManuf Byte Not Null,  nMRetail Byte Not Null,  nMImport Byte Not Null,  nMExport Byte Not Null,  nMWork Byte Not Null,  nMLeas Byte Not Null,  nMRest Byte Not Null,  nMComm Byte Not Null,nMWhol   Byte Not Null ,nMMand  Byte  not null, nMJob  Byte  Not Null, nMPSI  Byte  Not null , cMOther Varchar(100) Not Null,  nPResaller Byte Not Null,  nPManuf Byte Not Null,  nPRetail Byte Not Null,  nPImport Byte Not Null,  nPExport Byte Not Null,  nPWork Byte Not Null,  nPLeas Byte Not Null,  nPRest Byte Not Null,  nPComm Byte Not Null , nPWhol   Byte Not Null ,nPMand  Byte  not null, nPJob  Byte  Not Null, nPPSI  Byte  Not null ,  cPOther Varchar(100) Not Null)");
            }

            // Bank rows are tied to a client by nCodeNo and numbered by nID, with no financial
            // year column.
            if (TableExist("tblGeneralInfoBank", vPath) == false)
            {

                // cAcNo and cAcType are Varchar(16) and cMICRNo Varchar(9), so longer values are
                // refused by Jet for these columns.
                ob.Execute("CREATE TABLE tblGeneralInfoBank(nCodeNo Double Not Null,  nID Double Not Null,  cBankName Varchar(75) Not Null,  cBranchName Varchar(75) Not Null,  cAcNo Varchar(16) Not Null,  cAcType Varchar(16) Not Null,  cMICRNo Varchar(9) Not Null, cBSRCode   Varchar(25) Not Null  )");
            }
            // cType distinguishes kinds of place in the same table. Its values are free text up to
            // 75 characters, and nothing here restricts them.
            if (TableExist("tblGeneralInfoPlace", vPath) == false)
            {
                // cPIN is Varchar(6) and cPhone Varchar(10), narrower than the matching columns in
                // tblClientMaster (10 and 50).
                ob.Execute("CREATE TABLE tblGeneralInfoPlace(nCodeNo Double Not Null,  nID Double Not Null,  cType Varchar(75) Not Null,  cName Varchar(75) Not Null,  cBName Varchar(75) Not Null,  cArea Varchar(75) Not Null,  cStreet Varchar(75) Not Null,  cVillage Varchar(75) Not Null,  cCity Varchar(75) Not Null,  cDistrict Varchar(75) Not Null,  cPIN Varchar(6) Not Null,  cState Varchar(75) Not Null,  cPhone Varchar(10) Not Null,  cVATRCNo Varchar(11) Not Null,  cCSTRCNo Varchar(11) Not Null,  cRCNo Varchar(15) Not Null)");
            }
            // Each row links a client (nCodeNo) to a commodity (nCommodityID). No key or
            // uniqueness rule stops duplicate pairs.
            if (TableExist("tblListCommdities", vPath) == false)
            {

                // nTop is a Byte flag. cHSNCode is text, so leading zeros in it are kept as
                // written.
                ob.Execute("CREATE TABLE tblListCommdities (nCodeNo Double Not Null,  nID Double Not Null,  nCommodityID Integer Not Null,  cSchedule Varchar(20) Not Null,  cHSNCode Varchar(15) Not Null,  cTType Varchar(50) Not Null,  nTop Byte Not Null)");
            }
            // The owner row holds two full address blocks, plain and P-prefixed, with the Byte
            // flag nSameAdd between them.
            if (TableExist("tblOwners", vPath) == false)
            {

                // cAge is Varchar(3) text, so ages sort as strings ('100' before '20') unless
                // converted in the query.
                ob.Execute("CREATE TABLE tblOwners ( nCodeNo Double Not Null,  nID Double Not Null,  cName Varchar(75) Not Null,  cStatus Varchar(50) Not Null,  nEInterest Double Not Null,  cFName Varchar(75) Not Null,  cAge Varchar(3) Not Null,  cPanNo Varchar(10) Not Null,  cPTECNo Varchar(15) Not Null,  cBuildNo Varchar(75) Not Null,  cBuildName Varchar(75) Not Null,  cArea Varchar(75) Not Null,  cStreet Varchar(75) Not Null,  cVillage Varchar(75) Not Null,  cDistrict Varchar(75) Not Null,  cCity Varchar(75) Not Null,  cPIN Varchar(6) Not Null,  cState Varchar(50) Not Null,  cPhone Varchar(10) Not Null,  nSameAdd Byte Not Null,  cPBuildNo Varchar(75) Not Null,  cPBuildName Varchar(75) Not Null,  cPArea Varchar(75) Not Null,  cPStreet Varchar(75) Not Null,  cPVillage Varchar(75) Not Null,  cPDistrict Varchar(75) Not Null,  cPCity Varchar(75) Not Null,  cPPIN Varchar(6) Not Null,  cPState Varchar(50) Not Null,  cPPhone Varchar(10) Not Null)");
            }
            // The five nR… flags are Bytes, and nOStatus is an Integer with cOStatusOther as its
            // free-text companion.
            if (TableExist("tblRegistration", vPath) == false)
            {

                // nLanguageID and cLanguage are stored together, so the id and the text can
                // disagree if written separately.
                ob.Execute("CREATE TABLE tblRegistration (nCodeNo Double Not Null,  nID Double Not Null,  nRVal Byte Not Null,  nRChange Byte Not Null,  nRPart Byte Not Null,  nRFull Byte Not Null,  nRExc Byte Not Null,  cComDate Varchar(10) Not Null,nLanguageID Integer Not Null,  cLanguage Varchar(50) Not Null,  nComputer Byte Not Null,  nOStatus Integer Not Null,  cOStatusOther Varchar(50) Not Null)");
            }

            // Sales and purchase register rows share this table and are told apart only by the
            // cType text.
            if (TableExist("tblRegSalePurchase", vPath) == false)
            {
                // cAmount holds a Double despite its c prefix, so values read from it are numbers,
                // not strings.
                ob.Execute("CREATE TABLE tblRegSalePurchase (nCodeNo Double Not Null,  nID Double Not Null,  cType Varchar(10) Not Null,  cDate Varchar(10) Not Null,  cAmount Double Not Null,  nCommodityID Integer Not Null,  cName Varchar(75) Not Null,  cBill Varchar(50) Not Null,  cTinNo Varchar(11) Not Null,  cAddress Varchar(255) Not Null)");
            }

            // The table name is spelled tblValuntary, both in the check and in the CREATE, so the
            // two agree.
            if (TableExist("tblValuntary", vPath) == false)
            {
                // nIntroduction is an Integer (Long) column. cStatusDate is Varchar(50) text.
                ob.Execute("CREATE TABLE tblValuntary ( nCodeNo Double Not Null,  nID Double Not Null,  nIntroduction Integer Not Null,  cName Varchar(75) Not Null,  cTinMemNo Varchar(11) Not Null,  cStatusDate Varchar(50) Not Null)");
            }

            // Audit tables from here on carry nFinYear but no nPeriod or nReturnID, so their rows
            // are per client and per year.
            if (TableExist("tblAuditMIS", vPath) == false)
            {
                // nAuditApp is a Byte flag. The dates and file number are plain text columns.
                ob.Execute("CREATE TABLE tblAuditMIS ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  nAuditApp Byte Not Null,  cCAFirm Varchar(75) Not Null,  cCAName Varchar(75) Not Null,  cAuditDate Varchar(10) Not Null,  cFileDate Varchar(10) Not Null,  cFileNo Varchar(50) Not Null)");
            }
            // The consultant table has no nCodeNo column, so consultant rows are not tied to a
            // single client.
            if (TableExist("tblConsultant", vPath) == false)
            {
                // cPStatus is the last column. All fourteen columns are NOT NULL without defaults.
                ob.Execute("CREATE TABLE tblConsultant (nID Double Not Null,  cFirmName Varchar(75) Not Null,  cStatus Varchar(50) Not Null,  cBuildNo Varchar(75) Not Null,  cBuildName Varchar(75) Not Null,  cArea Varchar(75) Not Null,  cCity Varchar(75) Not Null,  cState Varchar(50) Not Null,  cPin Varchar(6) Not Null,  cMobile Varchar(10) Not Null,  cPhone Varchar(10) Not Null,  cEMail Varchar(75) Not Null,  cFax Varchar(10) Not Null, cPStatus  Varchar(50) not null)");
            }

            // Member rows point at a consultant through nCID. Nothing declares that nCID must
            // match an existing tblConsultant.nID.
            if (TableExist("tblConsultantMember", vPath) == false)
            {
                // cMemberNo is only six characters wide, so longer membership numbers do not fit.
                ob.Execute("CREATE TABLE tblConsultantMember (nID Double Not Null,  nCID Double Not Null,  cName Varchar(75) Not Null,  cMemberNo Varchar(6) Not Null,  cStatus Varchar(50) Not Null)");
            }
            // nFirmID and nAuditorID are Double columns. tblDetail709 carries columns with the
            // same names and types.
            if (TableExist("tblAuditCertification", vPath) == false)
            {
                // This statement mixes Byte flags, Double ids and text dates. cFilingDate is
                // Varchar(50), wider than the ten-character audit dates beside it.
                ob.Execute("CREATE TABLE tblAuditCertification (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  nACompleted Byte Not Null,  nADone Byte Not Null,  cNameAct Varchar(50) Not Null,  nADoneAnother Byte Not Null,  cNameActOther Varchar(50) Not Null,  cAuditDateOther Varchar(10) Not Null,  nFirmID Double  Not Null,  nAuditorID Double Not Null,  cAuditDate Varchar(10) Not Null, cFilingDate  Varchar(50)  not null, cFilingNo  varchar(50) not null, nAuditApp Byte Not Null)");
            }
            // The two nReturnAct… columns, the stock flags, nForm405 and nDealerFreq are all Byte
            // flags.
            if (TableExist("tblAuditTable1", vPath) == false)
            {
                // cVarDateFrom and cVarDateTo are ten-character text, compared as strings in any
                // query.
                ob.Execute("CREATE TABLE tblAuditTable1 (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  nReturnAct2002 Byte Not Null,  nReturnAct1956 Byte Not Null,  cEligiCerNo Varchar(50) Not Null,  cEntiCerNo Varchar(50) Not Null,  cVarDateFrom Varchar(10) Not Null,  cVarDateTo Varchar(10) Not Null,  nStockMaintain Byte Not Null,  nProperMaintain Byte Not Null,nForm405  Byte Not null, nDealerFreq  Byte Not null)");
            }
            // Here nID is an AutoIncrement counter, which Jet creates as a Long, not the Double
            // used where ids are assigned by the caller.
            if (TableExist("tblAuditTable2", vPath) == false)
            {
                // AutoIncrement Primary Key makes Jet assign nID on insert. Inserts into this and
                // the other AutoIncrement tables must leave nID out, or supply a value that is not
                // already used.
                ob.Execute("CREATE TABLE tblAuditTable2 (nCodeNo Double Not Null,  nFinYear Double Not Null, nID AutoIncrement Primary Key,  cRevisedFrom Varchar(10) Not Null,  cRevisedTo Varchar(10) Not Null,  nPayAdd Double Not Null,  nPayBack Double Not Null,  nClaimAdd Double Not Null,  nReduceClaim Double Not Null,  nReduceTax Double Not Null,  nReviseCQB Double Not Null, nPayInt302  Double  Not Null, nPayInt304  Double Not null,cActApp  Text(10) Not Null)");
            }
            // Columns sized Varchar(100) here reject longer text. cVersionSoftware is limited to
            // 15 characters.
            if (TableExist("tblAuditGenInfo", vPath) == false)
            {
                // nID is a plain Double in this table, so the caller must choose its value. No key
                // prevents repeats.
                ob.Execute("CREATE TABLE tblAuditGenInfo (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  cNameofSoftware Varchar(75) Not Null,  cVersionSoftware Varchar(15) Not Null,  cValuationStock Varchar(100) Not Null,  cAccSystem Varchar(100) Not Null,  cAccSoftware Varchar(100) Not Null,  cProductLine Varchar(100) Not Null,  cBusinessAct Varchar(100) Not Null,  cOtherAny Varchar(100) Not Null)");
            }
            // Units and their addresses are kept as rows under the same client and year. cAddress
            // is only 100 characters here.
            if (TableExist("tblAuditGenInfoUnits", vPath) == false)
            {
                // Like tblAuditGenInfo, this table uses a caller-supplied Double nID rather than
                // an AutoIncrement.
                ob.Execute("CREATE TABLE tblAuditGenInfoUnits (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  cUnits Varchar(100) Not Null,  cAddress Varchar(100) Not Null)");
            }
            // cChangeAddress and cChangeAddPlace are declared Byte despite their c prefix, so they
            // hold numbers 0 to 255.
            if (TableExist("tblAuditBusInfo", vPath) == false)
            {
                // cCommodity is a Memo column, the last of sixteen NOT NULL columns with no
                // defaults.
                ob.Execute("CREATE TABLE tblAuditBusInfo (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  cBAcitvity Varchar(100) Not Null,  cClassGoods Varchar(100) Not Null,  cBAddress Varchar(255) Not Null,  nWCapital Double Not Null,  nTaxReturns Byte Not Null,  cECNo Varchar(25) Not Null,  cECDate Varchar(10) Not Null,  nDuePTax Byte Not Null,  cECCNo Varchar(25) Not Null,  cIECCode Varchar(25) Not Null,cChangeAddress  Byte Not null,cChangeAddPlace  Byte Not Null,cCommodity  Memo  Not null)");
            }
            // nID is AutoIncrement here. Each AutoIncrement table keeps its own counter, so the
            // same nID value can occur in several tables.
            if (TableExist("tblAuditBusInfoOAct", vPath) == false)
            {
                // cSpecifyName allows 255 characters, the widest Text size, while cEffectDate is
                // ten-character text.
                ob.Execute("CREATE TABLE tblAuditBusInfoOAct (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cActName Varchar(50) Not Null,  cRegNo Varchar(50) Not Null,  cEffectDate Varchar(10) Not Null,cSpecifyName  Varchar(255) Not Null )");
            }
            // nTurnover, nRate and nTax are Doubles stored per row alongside the text codes cACode
            // and cCode.
            if (TableExist("tblAuditOtherInfo", vPath) == false)
            {
                // nID is assigned by Jet here, so an insert that names only the other columns is
                // enough for the key.
                ob.Execute("CREATE TABLE tblAuditOtherInfo (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cACode Varchar(100) Not Null,cCode Varchar(100) Not Null,nTurnover Double Not null,nRate  Double Not null,nTax  Double Not null )");
            }
            // cTPurchase and cVATPurchase are Doubles despite their c prefix, so they read back as
            // numbers.
            if (TableExist("tblAuditOtherInfoDetails", vPath) == false)
            {
                // nID is caller-supplied Double here, unlike the AutoIncrement nID in
                // tblAuditOtherInfo above.
                ob.Execute("CREATE TABLE tblAuditOtherInfoDetails (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID Double Not Null,  cName Varchar(75) Not Null,  cAddress Varchar(255) Not Null,  cTINNo Varchar(11) Not Null,  cTPurchase Double Not Null,  cVATPurchase Double Not Null)");
            }
            // The tblTable… group shares cTableID Varchar(40) plus an AutoIncrement nID. Rows from
            // different forms sit together in one table and are told apart by cTableID.
            if (TableExist("tblTableData", vPath) == false)
            {
                // cAmt1 and cAmt2 are Doubles despite the c prefix. cRowID is text up to ten
                // characters, so row ids sort as strings.
                ob.Execute("CREATE TABLE tblTableData (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cRowID Varchar(10) Not Null,  cParticulars Varchar(50) Not Null,  cAmt1 Double Not Null,  cAmt2 Double Not Null,  cRemarks Varchar(255) Not Null)");
            }
            // Beyond the usual amounts, rate rows keep cRule, nReduction and cSection. cRate is a
            // Double.
            if (TableExist("tblTableRateData", vPath) == false)
            {
                // All thirteen columns except the AutoIncrement nID are NOT NULL without defaults.
                ob.Execute("CREATE TABLE tblTableRateData (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cRate Double Not Null,  cAmt1 Double Not Null,  cAmt2 Double Not Null,  cAmt3 Double Not Null,  cAmt4 Double Not Null,  cRemarks Varchar(255) Not Null,cRule Varchar(50) Not Null,nReduction Double Not Null,cSection Varchar(50) Not null)");
            }
            // Challan rows store period bounds and dates as ten-character text, while cAmt and
            // cQuantum are Doubles.
            if (TableExist("tblTableChallanData", vPath) == false)
            {
                // cType is Varchar(10), so any type code written here must fit in ten characters.
                ob.Execute("CREATE TABLE tblTableChallanData (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cPeriodFrom Varchar(10) Not Null,  cPeriodTo Varchar(10) Not Null,  cType Varchar(10) Not Null,  cAmt Double Not Null,  cPayDate Varchar(10) Not Null,  cDueDate Varchar(10) Not Null,  cQuantum Double Not null)");
            }
            // Tax rows add nContid as a Double after cQuantum. It is the only n-prefixed column
            // among the data fields here.
            if (TableExist("tblTableTaxData", vPath) == false)
            {
                // cPeriodFrom, cPeriodTo and cPayDate are ten-character text, compared as strings.
                ob.Execute("CREATE TABLE tblTableTaxData (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cPeriodFrom Varchar(10) Not Null,  cPeriodTo Varchar(10) Not Null,  cAmt1 Double Not Null,  cAmt2 Double Not Null,  cAmt3 Double Not Null,  cPayDate Varchar(10) Not Null,  cQuantum Double Not Null,nContid  Double Not null)");
            }
            // cRAONo is only ten characters here, narrower than the 150 allowed in
            // tblVATTaxRAODetails.
            if (TableExist("tblTableRAOData", vPath) == false)
            {
                // cAmtAdj is a Double. cRAODate is ten-character text.
                ob.Execute("CREATE TABLE tblTableRAOData (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cRAONo Varchar(10) Not Null,  cAmtAdj Double Not Null,  cRAODate Varchar(10) Not Null)");
            }
            // Form rows mix text descriptors (cNo, cDesc1, cDesc2, cAct, cName, cTIn, cIno) with
            // three Double amounts.
            if (TableExist("tblTableForm", vPath) == false)
            {
                // cTIn allows 15 characters here, while other TIN columns in this schema are 11.
                ob.Execute("CREATE TABLE tblTableForm ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cNo Varchar(50) Not Null,  cDate Varchar(10) Not Null,  cAmt Double Not Null,  cDesc1 Varchar(100) Not Null,  cDesc2 Varchar(100) Not Null,  cAct Varchar(50) Not Null,cName  Varchar(100) Not Null,cTIn Varchar(15) Not Null,cIno Varchar(20) Not Null,nTaxAmt1  Double Not null,nTaxRt  Double Not null)");
            }
            // cCEONo and cLocUnits are both limited to ten characters.
            if (TableExist("tblTableBenefits", vPath) == false)
            {
                // This table holds no numeric amount columns, only the key columns, the
                // AutoIncrement nID and text fields.
                ob.Execute("CREATE TABLE tblTableBenefits (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cCEONo Varchar(10) Not Null,  cPeriodFrom Varchar(10) Not Null,  cPeriodTo Varchar(10) Not Null,  cLocUnits Varchar(10) Not Null)");
            }
            // Instalment rows keep nAmtDue and nAmtPaid as Doubles beside the payment date and
            // bank text.
            if (TableExist("tblTableInstall", vPath) == false)
            {
                // cBankName and cBranchName are Varchar(75) each, narrower than the 150 used in
                // tblVATTaxChallanDtl.
                ob.Execute("CREATE TABLE tblTableInstall (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  nAmtDue Double Not Null,  nAmtPaid Double Not Null,  cPayDate Varchar(10) Not Null,  cBankName Varchar(75) Not Null,  cBranchName Varchar(75) Not Null)");
            }
            // The balance sheet rows are grouped by cFormID rather than the cTableID used by the
            // other AutoIncrement tables.
            if (TableExist("tblBalanceSheet", vPath) == false)
            {
                // cDescription is Varchar(255), the maximum Text size, so longer descriptions
                // would need a Memo column instead.
                ob.Execute("CREATE TABLE tblBalanceSheet ( nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cFormID Varchar(40) Not Null,  cDescription Varchar(255) Not Null)");
            }
            // The 709 detail carries nFirmID and nAuditorID, the same Double columns that
            // tblAuditCertification holds.
            if (TableExist("tblDetail709", vPath) == false)
            {
                // There is no nFinYear here, so these rows are per client only.
                ob.Execute("CREATE TABLE tblDetail709( nCodeNo Double Not Null, nID Double Not Null,  nFirmID Double Not Null,  nAuditorID Double Not Null, cDescribe  Varchar(255) Not null, cDesignation  Varchar(50)  not null)");
            }
            // nSelectAct is a Double. The effect dates are text, cDEffectFrom at ten characters
            // and cTEffectFrom at 50.
            if (TableExist("tblCancellation", vPath) == false)
            {
                // cTTo allows 255 characters while most address parts here are 75. cBState is 100.
                ob.Execute("CREATE TABLE tblCancellation( nCodeNo Double Not Null, nID Double Not Null,  nSelectAct Double Not Null,  cDEffectFrom Varchar(10) Not null, cTTo  Varchar(255) Not null, cTEffectFrom  Varchar(50)  not null, cBName Varchar(75)  not null  , cBAddress Varchar(75)  not null,cBDistrict Varchar(75)  not null,cSalePFYear Varchar(50)  not null,cOReason Varchar(50)  not null,cBState  Varchar(100) not null)");
            }
            // cMonth is three characters of text, so month values stored here must fit that width.
            if (TableExist("tblCancellationDtl", vPath) == false)
            {
                // The four amount columns are NOT NULL Doubles. Rows hang off a client by nCodeNo
                // and nID only.
                ob.Execute("CREATE TABLE tblCancellationDtl( nCodeNo Double Not Null, nID Double Not Null,  cMonth varchar(3) Not Null,  nTaxableSale Double Not Null, nTaxFreeSale  double Not null, nTaxablePurchase  double  not null, nTaxFreePurchase  Double  not null)");
            }
            // The return MIS rows have nPeriod but no nReturnID, unlike most period-level tables.
            if (TableExist("tblReturnMIS", vPath) == false)
            {
                // nDSC is a Byte flag. CAcknoledgement is Varchar(50) text.
                ob.Execute("CREATE TABLE tblReturnMIS (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nID Double Not Null,  cDueDate VARCHAR(10) Not Null,  cEFileDate VARCHAR(10) Not Null,  nDSC BYTE Not Null,  CAcknoledgement VARCHAR(50) Not Null,  cMFileDate VARCHAR(10) Not null)");
            }
            // This table has no row identifier column, so rows are identified only by the four
            // return keys. Nothing stops duplicates.
            if (TableExist("tblSalesDetails", vPath) == false)
            {
                // The seven nSale… columns are NOT NULL Doubles, with no defaults.
                ob.Execute("CREATE TABLE tblSalesDetails (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null, nSaleS82 Double Not Null,  nSaleS83 Double Not Null,nSaleS83A Double Not Null,nSaleS83B Double Not Null,  nSaleS83C Double Not Null,  nSaleS84 Double Not Null,  nSaleS414 Double Not null)");
            }

            // nSubmissionID is an Integer (Long), while nId is a Double.
            if (TableExist("tblForm710", vPath) == false)
            {
                // cAnyOther and cDelayReason are Memo columns and must be given a value on insert.
                ob.Execute("CREATE TABLE tblForm710 (nCodeNo Double Not Null,  nFinYear Double Not Null,  nId Double Not Null,  nSubmissionID Integer Not Null, cAnyOther Memo Not Null,  cDelayReason Memo Not null)");
            }
            // This table mirrors tblTableRateData's numeric layout (cRate plus cAmt1 through
            // cAmt4) and adds cRowID. It has no cRule or cSection columns.
            if (TableExist("tblTableTaxPayData", vPath) == false)
            {
                // nID is AutoIncrement, so Jet numbers rows in this table independently of the
                // other tblTable… tables.
                ob.Execute("CREATE TABLE tblTableTaxPayData (nCodeNo Double Not Null,  nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cTableID Varchar(40) Not Null,  cRowID Varchar(10) Not Null,  cRate Double Not Null,  cAmt1 Double Not Null,  cAmt2 Double Not Null,  cAmt3 Double Not Null,  cAmt4 Double Not Null,  cRemarks Varchar(255) Not null)");
            }
            // The message board has no key and no client column. cdate is Varchar(20) text.
            if (TableExist("tblMsgBoard", vPath) == false)
            {
                // cMsgText is a Memo column for message bodies longer than 255 characters.
                ob.Execute("CREATE TABLE tblMsgBoard (cMsgSub Varchar(100) Not Null,  cMsgText Memo Not Null,cdate Varchar(20) Not null)");
            }
            // The tax-free detail table stores nId after the return keys, followed by two NOT NULL
            // Doubles.
            if (TableExist("tblDetailTaxFree", vPath) == false)
            {
                // With no key declared, several rows may share the same return keys and nId.
                ob.Execute("CREATE TABLE tblDetailTaxFree (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null, nId  Double  Not Null ,nGoodsTurnover  Double Not Null, nLessGoodsRet  Double  Not null)");
            }
            // Quantities and fees for each form type are stored as separate Double column pairs,
            // not as rows.
            if (TableExist("tblApplication", vPath) == false)
            {
                // Cnote and CDate are Text(75). CDate here is much wider than the ten-character
                // date columns in other tables.
                ob.Execute("CREATE TABLE tblApplication (nCodeNo Double Not Null, nID Double Not Null,  CAuthSignName Varchar(75) Not Null,  Crelation Varchar(75) Not Null,  nQtyCForm Double Not Null,  nFeepaidCForm Double Not Null,  nQtyfForm Double Not Null,  nFeepaidfForm Double Not Null,  nQtyhForm Double Not Null,  nFeepaidhForm Double Not Null,  nQtyE1Form Double Not Null,  nFeepaidE1Form Double Not Null,  nQtyE2Form Double Not Null,  nFeepaidE2Form Double Not Null, Cnote  Text(75) Not null , CDate  Text(75) Not null)");
            }
            // The name tested is "tblStatutoryForm" while the table created is "TblStatutoryForm".
            // These match under Jet's case-insensitive names.
            if (TableExist("tblStatutoryForm", vPath) == false)
            {
                // nAppID appears here and in TblAppInvDetail. vTINno and cMobileno are
                // Varchar(15).
                ob.Execute("CREATE TABLE TblStatutoryForm (nCodeNo Double Not Null, nID Double Not Null, nAppID Double Not Null, CFormType Varchar(25) Not Null,  CDate Varchar(10) Not Null,  CNameDealer Varchar(75) Not Null,  nTotalTrans Double Not Null,  vTINno varchar(15)  Not Null,  nValue Double Not Null,  cDesc varchar(255)  Not Null, cMobileno varchar(15)  Not Null,cEmail varchar(75)  Not null)");
            }
            // The table name begins with a capital T in both the check and the CREATE.
            if (TableExist("TblAppInvDetail", vPath) == false)
            {
                // nInvNo is declared varchar(15) despite its n prefix, so invoice numbers are
                // stored and read as text.
                ob.Execute("CREATE TABLE TblAppInvDetail (nCodeNo Double Not Null, nID Double Not Null, nAppID Double Not Null, CNameDealer Varchar(75) Not Null,  CInvDate varchar(10)  Not Null,  CAddress varchar(75)  Not Null,  nInvNo varchar(15)  Not Null, vTINno varchar(15)  Not Null ,nValue  double Not Null,  cDesc varchar(255)  Not null)");
            }
            // nReturnID is a Double in this table, not the Integer used in the return tables
            // above.
            if (TableExist("TblEmpTaxMaster", vPath) == false)
            {
                // nReturnType, nReturnID and nExcessPaid are all NOT NULL Doubles. No key is
                // declared.
                ob.Execute("CREATE TABLE TblEmpTaxMaster (nCodeNo Double Not Null,nFinYear Double Not Null,nID Double Not Null, nReturnType Double Not Null, nReturnID Double Not Null, nExcessPaid Double Not null)");
            }
            // Detail rows carry nMasterID and nPeriodId. The six slab columns n… hold Double
            // amounts.
            if (TableExist("TblEmpTaxDetail", vPath) == false)
            {
                // cPeriod duplicates the period as Varchar(50) text next to nPeriodId.
                ob.Execute("CREATE TABLE TblEmpTaxDetail (nCodeNo Double Not Null, nID Double Not Null,nMasterID Double Not Null, nPeriodId Double Not Null,cPeriod Varchar(50) Not Null, nUpTo20 Double Not Null,n2to25 Double Not Null,n25to35 Double Not Null,n35to50 Double Not Null,n50to100 Double Not Null,nMorethen100 Double Not null)");
            }
            // nMasterID appears here as well as in TblEmpTaxDetail. Only the first four columns
            // get defaults.
            if (TableExist("tblBankDtl", vPath) == false)
            {
                // The defaults are written as quoted strings, for example '0' on a Double column.
                // Jet converts them to the column type. A row inserted without these columns gets
                // 0, not a null.
                ob.Execute("CREATE TABLE tblBankDtl (nCodeNo Double NOT NULL default '0',nFinYear Double NOT NULL default '0',nID Double NOT NULL default '0',nMasterID Double NOT NULL default '0',cBankName varchar(75) Not Null,cDueDate varchar(12) Not Null,cDtDeposit varchar(12) Not Null,nTaxAmt double Not Null,nInterestAmt double Not null)");
            }
            // nPeriod is Varchar(50) text in this table, unlike the Double nPeriod elsewhere, so
            // it cannot be compared numerically without conversion.
            if (TableExist("tblDueDate", vPath) == false)
            {
                // The due-date table has no client column, so its rows apply across clients.
                ob.Execute("CREATE TABLE tblDueDate (nID Double Not Null, nFinYear Double Not Null,nPeriod Varchar(50) Not Null, cDueDate Varchar(10) Not null)");
            }

            // nReturnID is a Double here, and every column, text and numeric, carries a default.
            if (TableExist("tbl501", vPath) == false)
            {
                // Every column here has a default, so an insert naming only some columns still
                // satisfies NOT NULL. Text columns default to an empty string and numeric columns
                // to 0.
                ob.Execute("CREATE TABLE tbl501 (nCodeNo Double NOT NULL default '0',nFinYear Double NOT NULL default '0',nReturnID Double NOT NULL default '0',nID Double NOT NULL default '0',nDealerType Double NOT NULL default '0',cDateofFile varchar(10) NOT NULL default '',cNameofBank varchar(75) NOT NULL default '',cEnCerNo varchar(15) NOT NULL default '',nISWhether Double NOT NULL default '0',cPhone varchar(10) NOT NULL default '',cMobile varchar(10) NOT NULL default '',cContackPerson varchar(75) NOT NULL default '',cDesignation varchar(75) NOT NULL default '',cCertificateNo varchar(15) NOT NULL default '',nAmoutRefund Double NOT NULL default '0',nTaxPaid Double NOT NULL default '0',nRefund Double NOT NULL default '0')");
            }
            // cPeriod is ten-character text with an empty default. nAmount defaults to 0.
            if (TableExist("tbl501sub", vPath) == false)
            {
                // As in tbl501, an insert may name only some columns and the rest take their
                // defaults.
                ob.Execute("CREATE TABLE tbl501sub (nCodeNo Double NOT NULL default '0',nFinYear Double NOT NULL default '0',nReturnID Double NOT NULL default '0',nID Double NOT NULL default '0',cPeriod varchar(10) NOT NULL default '',nAmount Double NOT NULL default '0')");
            }

            // Only nCodeNo, nFinYear and nID have defaults. The text and amount columns after them
            // must be supplied.
            if (TableExist("tblFormIII", vPath) == false)
            {
                // cFromDt and cToDt are Varchar(12) text, slightly wider than the ten-character
                // date columns of most tables.
                ob.Execute("CREATE TABLE tblFormIII (nCodeNo Double NOT NULL default '0',nFinYear Double NOT NULL default '0',nID Double NOT NULL default '0',cName varchar(75) Not Null,cAddress varchar(75) Not Null,cDesignation varchar(75) Not Null,cCertNo varchar(75) Not Null,cFromDt varchar(12) Not Null,cToDt varchar(12) Not Null,nTaxAmt Double Not Null,nIntAmt Double Not Null,nExcessTax Double Not null)");
            }

            // There is no key, so every insert adds another row rather than replacing an existing
            // one.
            if (TableExist("tblOption", vPath) == false)
            {
                // This table holds a single numeric column with a default of 0.
                ob.Execute("CREATE TABLE tblOption (nID Double NOT NULL default '0')");
            }
            // The Form 304 table has no row id column. Its dates are stored as ten-character text.
            if (TableExist("tblForm304", vPath) == false)
            {
                // nTaxPaid is the only amount. cNote is Varchar(255).
                ob.Execute("CREATE TABLE tblForm304 (nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,cCancellationDate Varchar(10) Not Null,cAssessmentDate Varchar(10) Not Null,cServiceDate Varchar(10) Not Null,cReturnFromDate Varchar(10) Not Null,cReturnToDate Varchar(10) Not Null,cFillingDate Varchar(10) Not Null,nTaxPaid Double Not Null,cNote Varchar(255) Not null)");
            }

            // Payment rows start with nId before the return keys. cChallanno is 30 characters and
            // cDateofPay 15.
            if (TableExist("tblForm304PaymentDtl", vPath) == false)
            {
                // nAmount is the only numeric data column. Several payment rows may share one set
                // of return keys.
                ob.Execute("CREATE TABLE tblForm304PaymentDtl (nId  Double Not Null, nCodeNo Double Not Null,  nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,cBankName  Varchar(100) Not Null,cChallanno Varchar(30) Not Null,cDateofPay Varchar(15) Not Null,nAmount Double Not null)");
            }
            // Contractor rows carry nId and nCodeNo. tblWorksContAward and tblTDSDetail refer to a
            // contractor through an nContId column.
            if (TableExist("tblContractorMaster", vPath) == false)
            {
                // cPinCode allows ten characters here, while other PIN columns in this schema are
                // six.
                ob.Execute("CREATE TABLE tblContractorMaster (nId  Double Not Null, nCodeNo Double Not Null,cContName  Varchar(100) Not Null,cRcNo Varchar(15) Not Null,cBuildName Varchar(75) Not Null,cBuildNo Varchar(10) Not Null,cStreet Varchar(75) Not Null,cArea Varchar(75) Not Null,cCity Varchar(75) Not Null,cPinCode Varchar(10) Not Null,cDistt Varchar(75) Not Null,cState Varchar(75) Not null)");
            }

            // This table has no client column. Rows pair an nId with an nAcCode and a
            // 200-character text.
            if (TableExist("tblPart2Activity", vPath) == false)
            {
                // Varchar(200) is within the 255-character Text limit, so this column is an Access
                // Text field, not a Memo.
                ob.Execute("CREATE TABLE tblPart2Activity (nId  Double Not Null, nAcCode Double Not Null,cParticulars Varchar(200) Not null)");
            }

            // The client column here is named nCode, not nCodeNo, so queries written for other
            // tables must use nCode for this one.
            if (TableExist("TblAbetement", vPath) == false)
            {
                // nReturnID is a Double here. The amount, rate and net columns are all NOT NULL
                // Doubles.
                ob.Execute("CREATE TABLE TblAbetement (nId  Double Not Null, nCode Double Not Null,nFinYear Double Not Null,nPeriod  Double Not Null,nReturnID  Double Not Null,nTypeId Double Not Null,nAmount Double Not Null,nAbtRate Double Not Null,nAbtAmount Double Not Null,nNetContValue Double Not null)");
            }

            // nCodeno is spelled with a lower-case "no", which Jet treats as the same name as
            // nCodeNo in queries.
            if (TableExist("tblWorksContAward", vPath) == false)
            {
                // nWhether is a Byte flag. The contract and completion dates are Varchar(15) text.
                ob.Execute("CREATE TABLE tblWorksContAward (nId  Double Not Null, nCodeno Double Not Null,nContId Double Not Null,cParticulars VarChar(100)  Not Null,cContRefNo VarChar(100)  Not Null,cContDate VarChar(15)  Not Null,nAmount Double Not Null,nWhether Byte Not Null,cCompDate VarChar(15)  Not null)");
            }

            // TDS rows carry nContId, nRefId and nChallanId as Doubles. No foreign keys tie them
            // to other tables.
            if (TableExist("tblTDSDetail", vPath) == false)
            {
                // nRate and nTDSAmt are Doubles. The bill and issue dates are Varchar(15) text.
                ob.Execute("CREATE TABLE tblTDSDetail (nId  Double Not Null, nCodeno Double Not Null,nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,nMonthId Double Not Null,nContId Double Not Null,nRefId   Double Not Null,cBillNo  VarChar(75)  Not Null,cBillDate  VarChar(15)  Not Null,nPaidAmt Double Not Null,nRate  Double Not Null,nTDSAmt Double Not Null,cIssueDate VarChar(15)  Not Null,nChallanId   Double  Not null)");
            }
            // cChequeNo is declared Double, so cheque numbers are stored and returned as numbers,
            // not text.
            if (TableExist("tblChallanDetail", vPath) == false)
            {
                // cDueDate and cPayDate are text, and the bank names allow 150 characters each.
                ob.Execute("CREATE TABLE tblChallanDetail (nId  Double Not Null, nCodeno Double Not Null,nFinYear Double Not Null,  nPeriod Double Not Null,  nReturnID Integer Not Null,nMonthId Double Not Null,cDueDate   Varchar(15) Not Null,nTDSAmt Double Not Null,nIntAmt Double Not Null,cPayDate VarChar(15)  Not Null,cChallanNo VarChar(50)  Not Null,cDepBank VarChar(150)  Not Null,cChequeNo Double Not Null,cDrwnBank  VarChar(150)  Not Null,cBranchName  VarChar(150)  Not null)");
            }
            // cTableId is Varchar(50) here, wider than the Varchar(40) cTableID of the tblTable…
            // tables.
            if (TableExist("tblAuditSpecify", vPath) == false)
            {
                // nAmount and nAmount2 are the only numeric data columns. nID is a caller-supplied
                // Double.
                ob.Execute("CREATE TABLE tblAuditSpecify (nCodeno Double Not Null,nFinYear Double Not Null,  nID Double Not Null,  cDesc VarChar(255)  Not Null,nAmount Double Not Null,nAmount2   Double Not Null,cTableId   Varchar(50) Not null)");
            }
            // Qualification rows get their nID from Jet. Only cDesc, up to 255 characters, is
            // stored beside the keys.
            if (TableExist("tblQualification", vPath) == false)
            {
                // Because nID is AutoIncrement, inserts here need only nCodeno, nFinYear and
                // cDesc.
                ob.Execute("CREATE TABLE tblQualification (nCodeno Double Not Null,nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cDesc VarChar(255)  Not null)");
            }
            if (TableExist("tblAnnexureCSch1", vPath) == false)
            {
                // Only nAmount has a default. An insert must still supply every other NOT NULL
                // column, and nID is assigned by Jet.
                ob.Execute("CREATE TABLE tblAnnexureCSch1 (nCodeno Double Not Null,nFinYear Double Not Null,  nID AutoIncrement Primary Key,  cName VarChar(255)  Not Null, cAddress VarChar(255)  Not Null,cTIN VarChar(11)  Not Null,cTableId  Varchar(50) Not Null,cCertDate VarChar(15)  Not Null,nAmount Double Not Null default '0')");
            }
            if (TableExist("tblForm801", vPath) == false)
            {
                // nID is assigned automatically. The three amount columns default to 0 when an
                // insert leaves them out.
                ob.Execute("CREATE TABLE tblForm801 (nCodeno Double Not Null,nFinYear Double Not Null,nPeriod Double Not Null,  nReturnID Integer Not Null,  nID AutoIncrement Primary Key,  cTaxIvoiceNo VarChar(14)  Not Null, cTaxInvoiceDate VarChar(15)  Not Null,cTINCustSupp VarChar(11)  Not Null,cTableId  Varchar(50) Not Null,nTaxAmount Double Not Null default '0',nOutputAmount Double Not Null default '0',nGrandAmount Double Not Null default '0')");
            }
            // Only nTurnoverAmt has a default. The other five columns must be given on insert.
            if (TableExist("tblOtherTurnover801", vPath) == false)
            {
                // There is no row id column here, so rows are told apart only by the return keys
                // and cTableId.
                ob.Execute("CREATE TABLE tblOtherTurnover801 (nCodeno Double Not Null,nFinYear Double Not Null,nPeriod Double Not Null,  nReturnID Integer Not Null,cTableId  Varchar(50) Not Null,nTurnoverAmt Double Not Null default '0')");
            }
            // nID is AutoIncrement. cRowid is ten-character text, and the rate and four amounts
            // are Doubles.
            if (TableExist("tblSchReduction", vPath) == false)
            {
                // This is the last table checked. The method adds no rows to any table, so every
                // table created here starts empty.
                ob.Execute("CREATE TABLE tblSchReduction (nCodeNo Double Not Null,nFinYear Double Not Null,nID AutoIncrement Primary Key,cTableID Varchar(40) Not Null,cRowid Varchar(10) Not Null,cRate Double Not Null,cAmt1 Double Not Null,cAmt2 Double Not Null,cAmt3 Double Not Null,cAmt4 Double Not null)");
            }
        }
    }
}
