/*
 * Builds out the schema of the database file that cDataPath names, adding the tables and columns
 * that the ClsDb schema lacks. The two static arrays hold that schema. cNewTables holds complete
 * CREATE TABLE statements, and cNewColumns holds (table, column, type) triples. createDB works in
 * a fixed order: it briefly points the shared clsCommon.vDataPath at cDataPath so that a new ClsDb
 * binds to this file, lets ClsDb create its own tables in that folder, adds the extra columns, and
 * then creates each listed table that is still absent. Lookup rows are written last, and only when
 * asked. cDataPath must hold a full file path before createDB is called, because both the ClsDb
 * binding and the folder passed to ClsDb.createDB come from it.
 */
using System.IO;

namespace ValraNex
{
    internal partial class clsDataBase
    {
        /// <summary>
        /// Path of the database this instance works on, kept by CrateDatabase for createDB.
        /// </summary>
        string cDataPath;

        /// <summary>
        /// Tables that queries use and ClsDb does not create. Columns follow the naming rule of
        /// the code: n is a number, c is text; cGrossAmt, cAmtW and cDecFormRec are summed or
        /// compared as numbers, nUserName holds text.
        /// </summary>
        static readonly string[] cNewTables = {
            "CREATE TABLE tblACodeClassNameNew (nId Double, nGrpId Double, cClassName varchar(255))",
            "CREATE TABLE tblListFill (cType varchar(50), nID Double, cName varchar(255))",
            "CREATE TABLE tblUserLoginID (nUserCode Double, nUserName varchar(100), cPassword varchar(100))",
            "CREATE TABLE tblAnnexures (nCodeNo Double, nFinYear Double, nID Double, cDealerName varchar(255), cTinNo varchar(50), cDealerType varchar(50), cFormIssued varchar(50), cDCNo varchar(50), cGrossAmt Double, cAmtW Double, cTableId varchar(50))",
            "CREATE TABLE tblAuditEnclSch (nCodeNo Double, nFinYear Double, nStatAudit Double, nTaxAudit Double, nBalPL Double, nBalIE Double, nTrialBal Double, nSch1 Double, nSch2 Double, nSch3 Double, nSch4 Double, nSch5 Double, nSch6 Double, nANX1 Double, nANX2 Double, nANX3 Double, nANX4 Double, nANX5 Double, nANX6 Double, nANX7 Double, nANX8 Double, nANX9 Double, nANX10 Double, nANX11 Double, nANX12 Double, nANX13 Double, nANX14 Double, nANX15 Double, nANX16 Double)",
            "CREATE TABLE tblpurunregdealer (nRecID Double, nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, nPurApplicable Double, nGrossPur Double, nRate Double, nTaxIncluded Double, nTaxOnGPur Double, nPurReturn Double, nTaxOnPurReturn Double, nNetPur Double, nPurTaxPayable Double)",
            "CREATE TABLE TbltaxInterStateDtl (nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, nId Double, nGrossTurnover Double, nGoodsReturn Double)",
            "CREATE TABLE tblDetailBranchCon (nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, nId Double, nGoodsTurnover Double, nLessGoodsRet Double, cFormType varchar(50))",
            "CREATE TABLE tblCertificateNo (nRecID Double, nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, cCerfifucateNo varchar(100), nMonthID Double)",
            "CREATE TABLE tblSignatory (nID Double, nCodeNo Double, cPrefix varchar(50), cName varchar(100), cMidName varchar(100), cSurName varchar(100), cFName varchar(100), cGender varchar(20), cDOB varchar(15), cStatus varchar(100), cPAN varchar(15), cPTNo varchar(50), cBldNo varchar(100), cBldName varchar(100), cStreet varchar(100), cArea varchar(100), cCity varchar(100), cTaluka varchar(100), cDistrict varchar(100), cState varchar(100), cCountry varchar(100), cPin varchar(10), cPhone varchar(50), Telephoneno2 varchar(50), cMobile varchar(50), cMobileNo2 varchar(50), cFaxNo varchar(50), cEmail varchar(100), nExtent Double, cAppNature varchar(100))",
            "CREATE TABLE tblRegForm (nId Double, nCodeNo Double, nAppRev Double, nAppCode Double, nAnnualTurnSale Double, nAnnualTurnPurch Double, nAvgWrksEstd Double, nAvgWrksFactory Double, nVehicles Double, nBuses Double, nTrucks Double, nNoTaxis Double, nWorkplace Double, nNoCert Double, nSecurity Double, cProfession varchar(255), cSociety varchar(255), cCoSociety varchar(255), cDatepaytax varchar(15), cDesc varchar(255), cGrounds varchar(255))",
            "CREATE TABLE TblRegFormSubAnnex1 (nRecId Double, nRegID Double, cEntryNo varchar(50), cParticulars varchar(255))",
            "CREATE TABLE TblRegFormSubEmployee (nRecId Double, nRegID Double, cEmplName varchar(100), cAddress varchar(255), nWages Double)",
            "CREATE TABLE tblRegFormSubEntries (nRecId Double, nRegID Double, cDesc varchar(255))",
            "CREATE TABLE tblRegFormSubTaxPay (nRecId Double, nRegID Double, cYear varchar(20), nEntryAmt Double)",
            "CREATE TABLE TblRegisrationRequest (nCodeNo Double, cPan varchar(15), cRegType varchar(50), cRequestNo varchar(100))",
            "CREATE TABLE TblProfessionalTax (nCodeNo Double, nNatureWorkID Double, cCommDate varchar(15), cDatePayTax varchar(15), nUpto2500 Double, nUpto3500 Double, nUpto5000 Double, nUpto10000 Double, nExceed10000 Double, nWRecordID Double, nOccupancysID Double)",
            "CREATE TABLE tblletterhead (nRecID Double, nCodeNo Double, nFinYear Double, nTempNo Double, cTempName varchar(100), cTxt11 varchar(255), cTxt12 varchar(255), cTxt13 varchar(255), cTxt21 varchar(255), cTxt22 varchar(255), cTxt23 varchar(255), cTxt31 varchar(255), cTxt32 varchar(255), cTxt33 varchar(255), cAlignment varchar(50), cColSize varchar(50), cColumnNo varchar(50), cRowNo varchar(50), cLineGap varchar(50), cLineSetting varchar(50))",
            "CREATE TABLE tblTAGSeeting (nID Double, cTallyVer varchar(20), cDefaultTable varchar(100), cDefaultTag varchar(100))",
            "CREATE TABLE tblSection61 (nCodeNo Double, nFinYear Double, cAct varchar(20), cBankName varchar(150), cBranchName varchar(150), cChalanCINNo varchar(50), cPaymentDate varchar(25), nAmount Double)",
            "CREATE TABLE tblOtherSRDA (nCodeNo Double, nFinYear Double, cTableId varchar(50), cReason varchar(255))",
            "CREATE TABLE tblPendingRef (nCodeNo Double, nFinYear Double, cNameDealer varchar(255), nAppealNumber Double)",
            "CREATE TABLE tblFormDetails (nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, cFormType varchar(20), cFormno varchar(50), cTin varchar(50), cInvoiceNo varchar(50), cInvoiceDate varchar(15), cDescription varchar(255), cQty varchar(50), nGrossValue Double, nTaxAmount Double, nNet Double, cPurpose varchar(255), cRemark varchar(255), cConsignment varchar(100), cConsignmentDate varchar(15), cCareerName varchar(100), cPurchaseOrderNo varchar(50), cPurOrderDate varchar(15), cPurchaseAgrimentNo varchar(50), cPurchaseAgriDate varchar(15), cPeriodFrom varchar(15), cPeriodTO varchar(15))",
            "CREATE TABLE tbl501AnnexA (nCodeNo Double, nFinYear Double, nReturnID Double, nOthLocalTax Double, cPeriodFrom varchar(15), cPeriodTo varchar(15))",
            "CREATE TABLE tbl501SubAnnexA (nCodeNo Double, nFinYear Double, nReturnID Double, nID Double, cTaxIno varchar(50), cTaxInoDt varchar(15), cSuppTIN varchar(15), nNetTaxAmt Double, nVATAmt Double)",
            "CREATE TABLE tbl501SubAnnexCD (nCodeNo Double, nFinYear Double, nReturnID Double, nID Double, cDecFormRec Double, cDealerName varchar(255), cCSTTin varchar(15), cDecForm varchar(20), cDecFormNo varchar(50), cInvNo varchar(50), cInvDate varchar(15), nNetAmt Double, nTaxableAmt Double, nRate Double, nAmountTax Double, nDiffTaxLib Double)",
            "CREATE TABLE tblForm310Appeal (nRecID Double, nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, cOrderDate varchar(15), cReceiptDate varchar(15), cNOfficerPOrder varchar(100), cDesigOfficer varchar(100), cNOfficerFAppeal varchar(100), cGroundAppeal varchar(255), cAuthName varchar(100), cAddress varchar(255), cOPeriodId varchar(50), cTaxAs1 varchar(50), cTaxAd1 varchar(50), cIntAs1 varchar(50), cIntAd1 varchar(50), cIntAs2 varchar(50), cIntAd2 varchar(50), cIntAs3 varchar(50), cIntAd3 varchar(50), cPenAs1 varchar(50), cPenAd1 varchar(50), cPenSec1 varchar(50), cAmtAs1 varchar(50), cAmtAd1 varchar(50), cAmtSec1 varchar(50), cFineAs1 varchar(50), cFineAd1 varchar(50), cFineSec1 varchar(50), nAsPerReturn Double, nAmtReturn Double, nAmtOrder Double)",
            "CREATE TABLE tblForm311StayOrder (nRecID Double, nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, cAuthName varchar(100), cAddress varchar(255), cOrderType varchar(100), cPeriod varchar(50), nDuesOrder Double, nQuantumAppeal Double)",
            "CREATE TABLE tblTaxPaid (nRecID Double, nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, nAmtPBefore Double, nAmtPAfter Double, nAmtFirstAppeal Double, nBalDues Double)",
            "CREATE TABLE tblTaxPaid310 (nMasterID Double, nCodeNo Double, nFinYear Double, nPeriod Double, nReturnID Double, cChallanNo varchar(50), cDate varchar(15), nAmount Double)",
            "CREATE TABLE tblForm708 (nID Double, nCodeNo Double, nConsultantID Double, nMemberID Double, cDetailProc varchar(255), cSaleTaxAuth varchar(255), cDescPro varchar(255))",
            "CREATE TABLE tblForm104 (nID Double, nCodeNo Double, cDealerName varchar(255), cAddress varchar(255))",
            "CREATE TABLE tblBSRCodeMaster (nID Double, cBSRCode varchar(20), cBankName varchar(150), cBranchName varchar(150), cAddress varchar(255), cCity varchar(100), cState varchar(100))",
            "CREATE TABLE TblPart2ActivitySub (nID Double, nAcCode Double, cAcType varchar(5), cDescription varchar(255))",
            "CREATE TABLE tblEntry (nIDM Double, cEntry varchar(255))",
            "CREATE TABLE tblCustomer1 (nRecID Double, nCodeNo Double, cName varchar(255), cTIN varchar(15), cCST varchar(15), cState varchar(100))",
            "CREATE TABLE tblDescription (nID Double, cDescription varchar(255))",
            // read by the SQL and output registers of frmReportSQL
            "CREATE TABLE tblBill (nBillNo Double, cBillNo varchar(50), cBillType varchar(10), cFormC varchar(50), nBillAmt Double, nTaxAmt Double)",
            "CREATE TABLE tblStockTransfer (cBillNo varchar(50), cSTType varchar(10), cFormNo varchar(50), nAccountType Double, dSTDate DateTime)",
            "CREATE TABLE tblAccountMaster (nAccountId Double, nStateCode Double)"
        };

        /// <summary>
        /// Columns that queries write or read and the CREATE statements of ClsDb lack: table,
        /// column, type clause for AddCoumnIfNotExists.
        /// </summary>
        static readonly string[,] cNewColumns = {
            { "tblVATTaxRulesAct", "cFileName", "TEXT(255)" }, { "tblVATTaxRulesAct", "cNo", "TEXT(255)" },
            { "tblVATTaxRulesAct", "cType", "TEXT(20)" }, { "tblVATTaxRulesAct", "cDate", "TEXT(10)" },
            { "tblVATTaxRulesAct", "cYear", "TEXT(10)" },
            { "tbl501", "cAppRefund", "TEXT(100)" }, { "tbl501", "cRCCDate", "TEXT(15)" },
            { "tbl501", "nSignId", "Double" }, { "tbl501sub", "cPeriodTo", "TEXT(10)" },
            { "tblOption", "nDTPlace", "Double" }, { "tblOption", "nImportReg", "Double" },
            { "tblOption", "nCSTChallan", "Double" }, { "tblOption", "nBILLNO", "Double" },
            { "tblOption", "nSchImp", "Double" },
            { "tblReductionCredit", "nTaxFreeP", "Double" }, { "tblReductionCredit", "nTaxFreeT", "Double" },
            { "tblReductionCredit", "nBuDisP", "Double" }, { "tblReductionCredit", "nBuDisT", "Double" },
            { "tblReductionCredit", "nResCoP", "Double" }, { "tblReductionCredit", "nResCoT", "Double" },
            { "tblReductionCredit", "nSalesLessP", "Double" }, { "tblReductionCredit", "nSalesLessT", "Double" },
            { "tblReductionCredit", "nLiqMRPP", "Double" }, { "tblReductionCredit", "nLiqMRPT", "Double" },
            { "tblReductionCredit", "nGTDEP", "Double" }, { "tblReductionCredit", "nGTDET", "Double" },
            { "tblReductionCredit", "nProTexP", "Double" }, { "tblReductionCredit", "nProTexT", "Double" },
            { "tblAuditGenInfoUnits", "cPlotNo", "TEXT(100)" }, { "tblAuditGenInfoUnits", "cFloor", "TEXT(100)" },
            { "tblAuditGenInfoUnits", "cBuildName", "TEXT(100)" }, { "tblAuditGenInfoUnits", "cStreet", "TEXT(100)" },
            { "tblAuditGenInfoUnits", "cCity", "TEXT(100)" }, { "tblAuditGenInfoUnits", "cDistrict", "TEXT(100)" },
            { "tblAuditGenInfoUnits", "cPIN", "TEXT(10)" }, { "tblAuditGenInfoUnits", "nWhSepBooks", "Double" },
            { "tblBalanceSheet", "cDes1", "TEXT(255)" }, { "tblBalanceSheet", "cDes2", "TEXT(255)" },
            { "tblBalanceSheet", "cDes3", "TEXT(255)" }, { "tblBalanceSheet", "cDes4", "TEXT(255)" },
            { "tblBalanceSheet", "cDes5", "TEXT(255)" },
            { "tblOtherTurnover801", "nNonTinHodlerAmt1", "Double" }, { "tblOtherTurnover801", "nNonTinHodlerAmt2", "Double" },
            { "tblOtherTurnover801", "nPortalPeriodFrom", "TEXT(15)" }, { "tblOtherTurnover801", "nPortalPeriodTo", "TEXT(15)" },
            { "tblForm801", "cNameCS", "TEXT(255)" }, { "tblForm801", "cTransType", "TEXT(50)" },
            { "tblForm801", "cMajComm", "TEXT(255)" },
            { "tblTableRateData", "cRateList", "TEXT(255)" }, { "tblTableRateData", "cRules", "TEXT(255)" },
            { "tblTableForm", "cDeclaration", "TEXT(255)" },
            { "tblTableChallanData", "cDateFile", "TEXT(15)" },
            { "tblTableTaxData", "cAmt4", "Double" },
            { "tblAuditBusInfoOAct", "nPaymentMade", "Double" }, { "tblAuditBusInfoOAct", "nReturnFiled", "Double" },
            { "tblAuditBusInfo", "nScheduleEnt", "TEXT(255)" },
            { "tblAuditMIS", "cEACNO", "TEXT(50)" }, { "tblAuditMIS", "cEFileDate", "TEXT(15)" },
            { "tblReturnTaxPeriod", "nEligiableAudit", "Double" }, { "tblReturnTaxPeriod", "nMandap", "Double" },
            { "tblInputTaxCredit", "nTaxColtAtSource", "Double" },
            { "tblInterStateTurnover", "nPurExportTurnoverH", "Double" },
            { "tblTaxableInterstateSale", "nCSTCollected", "Double" },
            { "tblVATTaxChallanDtl", "nLateFees", "Double" },
            { "tblDetailTaxFree", "cFormType", "TEXT(50)" },
            { "tblConsultant", "cRegiNo", "TEXT(50)" },
            { "tblContractorMaster", "cContCode", "TEXT(50)" },
            { "tblReturnMIS", "nReturnID", "Double" }, { "tblReturnMIS", "nChDeposit", "Double" },
            { "tblReturnMIS", "cAcknoledgementCST", "TEXT(50)" }, { "tblReturnMIS", "cCSTForm", "TEXT(50)" },
            { "TblEmpTaxMaster", "cEnrlCertNo", "TEXT(50)" }, { "TblEmpTaxMaster", "diffamt", "Double" },
            { "TblEmpTaxMaster", "penalty", "Double" }, { "TblEmpTaxMaster", "latereturnfee", "Double" },
            { "tblClientMaster", "cTradeName", "TEXT(100)" }, { "tblClientMaster", "cTaluka", "TEXT(100)" },
            { "tblClientMaster", "cMobileNo2", "TEXT(50)" }, { "tblClientMaster", "cPhoneNo2", "TEXT(50)" },
            { "tblClientMaster", "cFaxNo", "TEXT(50)" }, { "tblClientMaster", "cProCode", "TEXT(50)" },
            { "tblClientMaster", "cECRegiNo", "TEXT(50)" }, { "tblClientMaster", "cPTECRegDate", "TEXT(15)" },
            { "tblGeneralInfoPlace", "cMobileNo1", "TEXT(50)" }, { "tblGeneralInfoPlace", "cMobileNo2", "TEXT(50)" },
            { "tblGeneralInfoPlace", "Telephoneno2", "TEXT(50)" }, { "tblGeneralInfoPlace", "cFaxNo", "TEXT(50)" },
            { "tblGeneralInfoPlace", "EmailAddress", "TEXT(100)" },
            { "tblOwners", "cPMobileNo1", "TEXT(50)" }, { "tblOwners", "cPMobileNo2", "TEXT(50)" },
            { "tblOwners", "PTelephoneno2", "TEXT(50)" }, { "tblOwners", "cPFaxNo", "TEXT(50)" },
            { "tblOwners", "PEmailAddress", "TEXT(100)" },
            { "tblOwners", "cMobileNo1", "TEXT(50)" }, { "tblOwners", "cMobileNo2", "TEXT(50)" },
            { "tblOwners", "Telephoneno2", "TEXT(50)" }, { "tblOwners", "cFaxNo", "TEXT(50)" },
            { "tblOwners", "EmailAddress", "TEXT(100)" },
            { "tblBankDtl", "cBranchName", "TEXT(150)" }, { "tblBankDtl", "cCIN", "TEXT(50)" },
            { "TblStatutoryForm", "cPeriodTo", "TEXT(10)" },
            { "tblTDSDetail", "cChallanNo", "TEXT(50)" }
        };

        /// <summary>
        /// Makes every table of the database that cDataPath names, when missing: the ones of
        /// ClsDb, then the columns and tables above. bFill also writes the lookup rows (periods,
        /// rules and acts, commodities, activity classes); the backup copy of FrmBackupRestore
        /// passes false, as it takes only client rows.
        /// </summary>
        public void createDB(bool bFill)
        {
            // ClsDb opens its connection on clsCommon.vDataPath, so that path names this file
            // while ClsDb is made.
            string cLivePath = clsCommon.vDataPath;
            // The variable is declared outside the try so that it is still in scope after the
            // finally block has put the shared path back. The compiler accepts its use below
            // because an exception thrown by the constructor leaves the method before that use is
            // reached.
            ClsDb objDb;
            // clsCommon.vDataPath is shared state that other code reads, so it points at cDataPath
            // only for the single constructor call below.
            clsCommon.vDataPath = cDataPath;
            try
            {
                // This is the only statement that runs while the shared path points at cDataPath.
                // If the constructor throws, the exception leaves createDB, and none of the schema
                // steps below run on that file.
                objDb = new ClsDb();
            }
            finally
            {
                // The finally block restores the saved path even when the constructor fails, so
                // later code keeps working on the live database rather than on the file being
                // built. The existing ClsDb object is not affected by this, because it took its
                // connection when it was made.
                clsCommon.vDataPath = cLivePath;
            }
            // ClsDb.createDB receives the folder with a trailing backslash, not the file name. For
            // example, a cDataPath of D:\Work\data.mdb gives GetDirectoryName D:\Work, and the
            // argument becomes D:\Work\. This call runs before the loops below, so the ClsDb
            // tables that cNewColumns extends already exist when the columns are added.
            objDb.createDB(Path.GetDirectoryName(cDataPath) + "\\");

            // GetLength(0) is the number of rows in the triple array, and each row is passed as
            // table, column, type. For example, the row { "tbl501", "nSignId", "Double" } becomes
            // AddCoumnIfNotExists("tbl501", "nSignId", "Double"). The type text is handed on
            // exactly as written, so a TEXT(n) entry keeps its length.
            for (int i = 0; i < cNewColumns.GetLength(0); i++)
                AddCoumnIfNotExists(cNewColumns[i, 0], cNewColumns[i, 1], cNewColumns[i, 2]);

            // Each statement is split on single spaces, and element 2 is taken as the table name.
            // For example, "CREATE TABLE tblBill (nBillNo Double, ...)" splits into CREATE, TABLE,
            // tblBill, (nBillNo and so on, which yields tblBill. This depends on every entry
            // having exactly one space between the words and a space before the opening
            // parenthesis. Checking TableExist first means a table that is already present is
            // skipped rather than sent a second CREATE TABLE. That lets createDB run again on a
            // file that already holds some of these tables.
            foreach (string cSql in cNewTables)
            {
                // The name is the third word: CREATE TABLE name (...
                if (!TableExist(cSql.Split(' ')[2]))
                    ob.Execute(cSql);
            }

            // The fill steps come after every table and column above has been created, so each
            // step runs against the finished schema. When bFill is false, the schema is still
            // complete but the file gets no lookup rows from this method.
            if (bFill)
            {
                // The four fill calls run one after another in this order, each with no arguments.
                // A failure in one of them leaves the schema in place but skips the fills that
                // follow it.
                DataPeriodMaster();
                FillRulesAct();
                FillCommodities();
                FillClassNameNew();
            }
        }
    }
}
