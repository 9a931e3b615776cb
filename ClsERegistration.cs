/*
 * Reads and records tax registration data for the current client, whose code is held in
 * clsCommon.vCodeNo. SaveReaquestId stores a request number along with the static PANNo and
 * Registration_type, so callers must set those two fields first. FillNatureWork and Entry_SubEntry
 * turn a numeric id string into a single name, and return an empty string when the id does not
 * parse or no row matches. RegAll chooses one query from a reason keyword. All database calls go
 * through the obcon connection object that each instance holds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.Linq;
using System.Globalization;
namespace ValraNex
{
    public class ClsERegistration
    {
        /// <summary>
        /// These static fields are shared by every instance; SaveReaquestId reads Registration_type
        /// and PANNo from here rather than taking them as parameters.
        /// </summary>
        public static string Registration_type;
        public static bool IsRequestId = false;
        public static string RequestId;
        public static string PANNo;
        /// <summary>
        /// The parameter RequestId hides the static field of the same name, so the field is not
        /// read here. A null argument passes the empty-string check, and EscapeSql then returns
        /// null, which the concatenation treats as an empty value.
        /// </summary>
        public void SaveReaquestId(String RequestId)
        {
            DataTable dt = new DataTable();
            if (RequestId != "")
            {
                // Calling this twice with the same number inserts only one row, because the second
                // call finds a count above zero and returns.
                if(Convert.ToInt32(obcon.ExecuteResult("Select count(*) from TblRegisrationRequest where cRequestNo='" + EscapeSql(RequestId) + "'")) > 0)
                {
                    return;
                }
                // The string values are quoted after EscapeSql doubles any single quote, so AB'C
                // is written as AB''C. The value of clsCommon.vCodeNo is inserted as it is.
                obcon.Execute("Insert into TblRegisrationRequest(nCodeNo,cPan,cRequestNo,cRegType)values('" + clsCommon.vCodeNo + "','" + EscapeSql(PANNo) + "','" + EscapeSql(RequestId) + "','" + EscapeSql(Registration_type) + "')");
            }
        }
        public string FillNatureWork(String nId)
        {
            string FillNatureWork="";
            long id;
            // NumberStyles.Integer allows surrounding spaces and a leading sign, so " -5 " parses.
            // Input such as "12a" or "" returns the empty string without running a query.
            if (!long.TryParse(nId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return FillNatureWork;
            }
            DataTable dt = new DataTable();
            // The id is formatted again with the invariant culture, so the SQL receives only
            // digits and an optional minus sign.
            dt = obcon.Execute("Select cName From tblListFill where cType = 'WorkNature' and  nId="+id.ToString(CultureInfo.InvariantCulture), "tbllistfill");
            if (dt.Rows.Count > 0)
            {
                // When several rows match, only the first row's cName is returned.
                FillNatureWork = dt.Rows[0]["cName"].ToString();
            }
            return FillNatureWork;
        }
        public DataTable RegDetail()
        {
            DataTable dt = new DataTable();
            dt = obcon.Execute("Select * from tblClientMaster where nCodeNo=" + clsCommon.vCodeNo, "tblClientMaster");
            return dt;
        }
        public DataTable RegVatDetail()
        {
            DataTable dt = new DataTable();
            dt = obcon.Execute("Select * from tblRegistration Where nCodeNo=" + clsCommon.vCodeNo, "tblRegistration");
            return dt;
        }

        /// <summary>
        /// The keyword must match exactly, including case. An unknown keyword returns the empty
        /// DataTable created on the next line.
        /// </summary>
        public DataTable RegAll(string Reason)
        {
            DataTable dt = new DataTable();
            if (Reason == "Vol")
            {
                dt = obcon.Execute("Select * from tblValuntary Where nCodeNo=" + clsCommon.vCodeNo, "tblValuntary");
            }
            else if (Reason == "Const")
            {

                dt = obcon.Execute("Select * from tblConstitution Where nCodeNo=" + clsCommon.vCodeNo + " ", "tblConstitution");
            }
            else if (Reason == "Part")
            {
                dt = obcon.Execute("Select * from tblBusinessTr Where nCodeNo=" + clsCommon.vCodeNo + " ", "tblConstitution");
            }
            else if (Reason == "Exced")
            {
                dt = obcon.Execute("Select * from tblExceecding Where nCodeNo=" + clsCommon.vCodeNo + " ", "tblConstitution");
            }
            else if (Reason == "General")
            {
                dt = obcon.Execute("Select * from tblGeneralInfo Where nCodeNo=" + clsCommon.vCodeNo + " ", "tblGeneralInfo");
            }
            else if (Reason == "ReturnDetail")
            {
                // This query also filters on year, period and return id from clsCommon, so those
                // values must be set before the call.
                dt = obcon.Execute("Select * from tblReturnTaxPeriod where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblReturnTaxPeriod");
            }
            else if (Reason == "Excee")
            {
                dt = obcon.Execute("Select * from tblExceecding Where nCodeNo=" + clsCommon.vCodeNo + " ", "tblExceecding");

            }
            else if (Reason == "Sales")
            {
                // The WHERE-clause join keeps only sale rows whose nCommodityID has a row in
                // tblCommoditiMaster. The Purchase query also selects cTinNo.
                dt = obcon.Execute("SELECT a.nid ,a.cDate,a.cBill,a.cName,a.cAddress,a.cAmount,b.cCommodityName  from tblRegSalePurchase as a ,tblCommoditiMaster as b where cType='Sale' and nCodeNo =" + clsCommon.vCodeNo + " and a.nCommodityID= b.nCommodityID ", "tblRegSalePurchase");
            }
            else if (Reason == "Purchase")
            {
                dt = obcon.Execute("SELECT a.nid ,a.cDate,a.cBill,a.cName,a.cAddress,a.cTinNo,a.cAmount,b.cCommodityName  from tblRegSalePurchase as a ,tblCommoditiMaster as b where cType='Purchase' and nCodeNo =" + clsCommon.vCodeNo + " and a.nCommodityID= b.nCommodityID ", "tblRegSalePurchase");
            }
            else if (Reason == "GeneralPlaces")
            {
                dt = obcon.Execute("Select *  from tblGeneralInfoPlace where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoPlace");
            }
            else if (Reason == "GeneralBank")
            {
                dt = obcon.Execute("Select *  from tblGeneralInfoBank where ncodeno=" + clsCommon.vCodeNo + " ", "tblGeneralInfoBank");
            }
            else if (Reason == "Owners")
            {
                dt = obcon.Execute("Select * from tblOwners Where nCodeNo=" + clsCommon.vCodeNo + "", "tblOwners");
            }
            else if (Reason == "Commo")
            {
                // The backtick-quoted aliases rename the columns for callers; for example, nTop is
                // returned as WhT5. Rows are ordered by nid.
                dt = obcon.Execute("select a.nid as `Id`, b.nCommodityID as `nCommodityID` ,b.cCommodityName as `cCommodityName`,b.cPart as `cPart`, a.cSchedule as `ScheduleEntry`,a.cHSNCode as  `HSNCodeNo`,a.cTType  as `TypeofTransaction` ,a.nTop as `WhT5`  from tblListCommdities as a ,tblCommoditiMaster as b where nCodeno=" + clsCommon.vCodeNo + " and a.nCommodityID=b.nCommodityID order by nid ", "tblListCommdities");
            }
            else if (Reason == "KeyPerson")
            {
                dt = obcon.Execute("Select * from tblSignatory Where nCodeNo=" + clsCommon.vCodeNo + "", "tblSignatory");
            }
            else if (Reason == "PT")
            {
                dt = obcon.Execute("Select * from TblProfessionalTax Where nCodeNo=" + clsCommon.vCodeNo + "", "TblProfessionalTax");
            }
            else if (Reason == "Particulars")
            {
                // Annex rows are linked to the client through tblRegForm, matching a.nRegID to
                // b.nID.
                dt = obcon.Execute("select a.cEntryNo as `cEntryNo`, a.cParticulars as `cParticulars` from TblRegFormSubAnnex1 as a ,tblRegForm as b where b.nCodeno=" + clsCommon.vCodeNo + " and a.nRegID=b.nID  ", "TblRegFormSubAnnex1");
            }
            else if (Reason == "Entry")
            {
                dt = obcon.Execute("select * from tblRegForm where nCodeno=" + clsCommon.vCodeNo + "", "TblRegFormSubAnnex1");
            }
            return dt;
        }
        /// <summary>
        /// Works the same way as FillNatureWork, but reads cEntry from tblEntry, keyed by nIDM.
        /// </summary>
        public string Entry_SubEntry(String nId)
        {
            string Entry_SubEntry = "";
            long id;
            if (!long.TryParse(nId, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return Entry_SubEntry;
            }
            DataTable dt = new DataTable();
            dt = obcon.Execute("Select cEntry From tblEntry where nIDM = " + id.ToString(CultureInfo.InvariantCulture), "tblEntry");
            if (dt.Rows.Count > 0)
            {
                Entry_SubEntry = dt.Rows[0]["cEntry"].ToString();
            }
            return Entry_SubEntry;
        }
        /// <summary>
        /// Doubles each single quote so the value can go inside a quoted SQL literal. A null value
        /// stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Each instance creates its own connection object when it is constructed, and all the
        /// methods above use it.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
    }
}
