/*
 * Fills two report templates from the reports folder under the application's startup path,
 * FORM310NEW for RPT310 and FORM 311NEW for RPT311, with rows read by SQL queries keyed on the
 * client code, financial year, period and return id held in clsCommon plus the record id passed
 * in, then calls kd.ShowWord. Both methods share the class fields: DT is overwritten by each query
 * in turn, vAddress holds the joined client address, and nDtPlace holds the option flag that
 * decides whether a FrmDatePlace dialog supplies the date and place or today's date is used. Each
 * query's block is skipped when it returns no rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    class ClsRPT310
    {
        /// <summary>
        /// Shared by both report methods; each one reopens its own template through this same
        /// instance before writing any values.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        clsDBConnection Con = new clsDBConnection();
        /// <summary>
        /// Reused for every query, so each block must read its values before the next Execute call
        /// replaces the table.
        /// </summary>
        DataTable DT = new DataTable();
        double nDtPlace = 0;
        string vAddress = "";

        /// <summary>
        /// Builds the 310 appeal form for the appeal record nRecID: client details first, then the
        /// appeal amounts and totals, then the challan rows, the tax-paid figures, and finally the
        /// date and place.
        /// </summary>
        public void RPT310(Int16 nRecID)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\FORM310NEW.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            // Only the first matching client row is used, here and in every later query except the
            // challan list.
            DT = Con.Execute("Select * from tblClientMaster where ncodeNo= " +clsCommon.vCodeNo, "tblClientMaster");
            if (DT.Rows.Count > 0)
            {
                kd.TableText(101, 2, 3, DT.Rows[0]["cClientName"].ToString());
                kd.TableText(101, 3, 3, DT.Rows[0]["cTINNO"].ToString() + "V");
                kd.TableText(101, 4, 3, DT.Rows[0]["cTINNO"].ToString() + "C");
                kd.SetFieldText(119, DT.Rows[0]["cAuthName"].ToString() + "/" + DT.Rows[0]["cAuthDesignation"].ToString());

                // Joins five address parts with commas; empty parts still leave their commas, so
                // the string always has at least four commas and the check below cannot run past
                // its end.
                vAddress = DT.Rows[0]["cBldNo"].ToString() + "," + DT.Rows[0]["cBldName"].ToString() + "," + DT.Rows[0]["cStreet"].ToString() + "," + DT.Rows[0]["cArea"].ToString() + "," + DT.Rows[0]["cCity"].ToString();
                // Only one leading comma is removed: an empty building number turns
                // ",Tower,Street,Area,City" into "Tower,Street,Area,City", but a second empty part
                // still leaves one leading comma.
                if (vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }
                kd.TableText(101, 5, 3, vAddress.ToString());
            }

            // The appeal row is matched on the current client, year, period and return plus
            // nRecID; the same nRecID is used as nMasterID for the challans and as nRecID for tax
            // paid.
            DT = Con.Execute("Select * from tblForm310Appeal Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + nRecID, "GETDATA");
            if (DT.Rows.Count > 0)
            {
                kd.TableText(101, 9, 3, DT.Rows[0]["cOrderDate"].ToString());
                kd.TableText(101, 10, 3, DT.Rows[0]["cReceiptDate"].ToString());
                kd.TableText(101, 11, 3, DT.Rows[0]["cNOfficerPOrder"].ToString() + "," + DT.Rows[0]["cDesigOfficer"].ToString());

                kd.TableText(111, 3, 3, DT.Rows[0]["cNOfficerPOrder"].ToString() + "," + DT.Rows[0]["cDesigOfficer"].ToString());
                // Adds the three interest amounts after Program.val converts them, for example 100
                // + 50 + 25 gives "175".
                kd.TableText(111, 4, 3, Convert.ToString(Program.val(DT.Rows[0]["cIntAs1"].ToString()) + Program.val(DT.Rows[0]["cIntAs2"].ToString()) + Program.val(DT.Rows[0]["cIntAs3"].ToString())));

                kd.TableText(111, 5, 3, Convert.ToString(Program.val(DT.Rows[0]["cPenAs1"].ToString())));
                kd.TableText(111, 6, 3, Convert.ToString((DT.Rows[0]["cPenSec1"].ToString())));

                kd.TableText(111, 7, 3, DT.Rows[0]["cNOfficerPOrder"].ToString() + "," + DT.Rows[0]["cDesigOfficer"].ToString());
                kd.TableText(111, 8, 3, Convert.ToString(Program.val(DT.Rows[0]["cAmtAs1"].ToString())));
                kd.TableText(111, 9, 3, Convert.ToString((DT.Rows[0]["cAmtSec1"].ToString())));

                kd.TableText(111, 10, 3, DT.Rows[0]["cNOfficerPOrder"].ToString() + "," + DT.Rows[0]["cDesigOfficer"].ToString());
                kd.TableText(111, 11, 3, Convert.ToString(Program.val(DT.Rows[0]["cFineAs1"].ToString())));
                kd.TableText(111, 12, 3, Convert.ToString((DT.Rows[0]["cFineSec1"].ToString())));

                kd.TableText(100, 1, 1, DT.Rows[0]["cAuthName"].ToString() + "," + DT.Rows[0]["cAddress"].ToString());
                kd.TableText(102, 4, 3, DT.Rows[0]["cTaxAs1"].ToString());
                kd.TableText(102, 4, 4, DT.Rows[0]["cTaxAd1"].ToString());

                kd.TableText(102, 5, 3, DT.Rows[0]["cIntAs1"].ToString());
                kd.TableText(102, 5, 4, DT.Rows[0]["cIntAd1"].ToString());

                kd.TableText(102, 6, 3, DT.Rows[0]["cIntAs2"].ToString());
                kd.TableText(102, 6, 4, DT.Rows[0]["cIntAd2"].ToString());

                kd.TableText(104, 1, 3, DT.Rows[0]["cIntAs3"].ToString());
                kd.TableText(104, 1, 4, DT.Rows[0]["cIntAd3"].ToString());

                kd.TableText(104, 2, 3, DT.Rows[0]["cPenAs1"].ToString());
                kd.TableText(104, 2, 4, DT.Rows[0]["cPenAd1"].ToString());

                kd.TableText(104, 3, 3, DT.Rows[0]["cAmtAs1"].ToString());
                kd.TableText(104, 3, 4, DT.Rows[0]["cAmtAd1"].ToString());

                kd.TableText(104, 4, 3, DT.Rows[0]["cFineAs1"].ToString());
                kd.TableText(104, 4, 4, DT.Rows[0]["cFineAd1"].ToString());

                kd.TableText(110, 1, 3, DT.Rows[0]["cNOfficerPOrder"].ToString());
                kd.TableText(110, 2, 3, DT.Rows[0]["cNOfficerFAppeal"].ToString());
                kd.TableText(110, 3, 3, DT.Rows[0]["cGroundAppeal"].ToString());

                // nAsPerReturn picks which field ids receive the amounts: 0 fills 100 to 102 with
                // return plus order, 1 fills 103 to 105 with order minus return, 2 fills 106 to
                // 108 with return minus order; any other value writes none of them.
                if (Convert.ToInt16(DT.Rows[0]["nAsPerReturn"]) == 0)
                {
                    kd.SetFieldText(100, DT.Rows[0]["nAmtReturn"].ToString());
                    kd.SetFieldText(101, DT.Rows[0]["nAmtOrder"].ToString());
                    kd.SetFieldText(102, Convert.ToString(Program.val(DT.Rows[0]["nAmtReturn"].ToString()) + Program.val(DT.Rows[0]["nAmtOrder"].ToString())));
                }
                else if (Convert.ToInt16(DT.Rows[0]["nAsPerReturn"]) == 1)
                {
                    kd.SetFieldText(103, DT.Rows[0]["nAmtReturn"].ToString());
                    kd.SetFieldText(104, DT.Rows[0]["nAmtOrder"].ToString());
                    // For example, return 500 and order 800 with flag 1 gives 800 − 500 = 300.
                    kd.SetFieldText(105, Convert.ToString(Program.val(DT.Rows[0]["nAmtOrder"].ToString()) - Program.val(DT.Rows[0]["nAmtReturn"].ToString())));
                }
                else if (Convert.ToInt16(DT.Rows[0]["nAsPerReturn"]) == 2)
                {
                    kd.SetFieldText(106, DT.Rows[0]["nAmtReturn"].ToString());
                    kd.SetFieldText(107, DT.Rows[0]["nAmtOrder"].ToString());
                    kd.SetFieldText(108, Convert.ToString(Program.val(DT.Rows[0]["nAmtReturn"].ToString()) - Program.val(DT.Rows[0]["nAmtOrder"].ToString())));
                }

                string ScopePeriod;
                // A non-empty value must have at least nine characters: the first four are the
                // start year and characters five to eight the end year, so "2015-2016" yields
                // 01/04/2015 and 31/03/2016; a shorter value makes Substring throw
                // ArgumentOutOfRangeException.
                ScopePeriod = Convert.ToString(DT.Rows[0]["cOPeriodId"].ToString());
                if (ScopePeriod != "")
                {
                    kd.SetFieldText(123, "01/04/" + ScopePeriod.Substring(0, 4));
                    kd.SetFieldText(122, "31/03/" + ScopePeriod.Substring(5, 4));
                    kd.SetFieldText(124, "01/04/" + ScopePeriod.Substring(0, 4));
                    kd.SetFieldText(125, "31/03/" + ScopePeriod.Substring(5, 4));                  
                }

                
            }

            // Runs whether or not an appeal row was found, after the appeal cells above have been
            // written, so both total cells are computed from the cells as they stand at this
            // point.
            kd.TableText(104, 5, 3, Convert.ToString(kd.GetSum(102, 3, 4, 6) + kd.GetSum(104, 3, 1, 4)));
            kd.TableText(104, 5, 4, Convert.ToString(kd.GetSum(102, 4, 4, 6) + kd.GetSum(104, 4, 1, 4)));

            DT = Con.Execute("Select * from tblTaxPaid310 Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and  nMasterID = " + nRecID, "GETDATA");
            // Each challan row is inserted after row i − 1, so the first new row becomes row 3 and
            // later ones follow in order.
            Int16 i = 3;
            if (DT.Rows.Count > 0)
            {
                for (Int16 j = 0; j < DT.Rows.Count; j++)
                {
                    // The selection is moved into the previous row so that Rows.Add with
                    // TableAddPosition.After inserts exactly one row directly below it; the new
                    // row is then filled in columns 2 to 5.
                    kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(108).Cells.GetItem(i - 1, 5).Start;
                    kd.ctl.Tables.GetItem(108).Rows.Add(TXTextControl.TableAddPosition.After, 1); ;
                    // Serial numbers start at 1: two challans fill rows 3 and 4 with serials 1 and
                    // 2.
                    kd.TableText(108, i, 2, Convert.ToString(j + 1));
                    kd.TableText(108, i, 3, DT.Rows[j]["cChallanNo"].ToString());
                    kd.TableText(108, i, 4, DT.Rows[j]["cDate"].ToString());
                    kd.TableText(108, i, 5, DT.Rows[j]["nAmount"].ToString());
                    i = Convert.ToInt16(i + 1);
                }
            }

            DT = Con.Execute("Select * from tblTaxPaid Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " and  nRecID = " + nRecID, "GETDATA1");
            if (DT.Rows.Count > 0)
            {
                kd.TableText(107, 1, 3, DT.Rows[0]["nAmtPBefore"].ToString());
                kd.TableText(107, 2, 3, DT.Rows[0]["nAmtPAfter"].ToString());

                kd.TableText(107, 3, 3, DT.Rows[0]["nAmtFirstAppeal"].ToString());
                kd.TableText(107, 4, 3, DT.Rows[0]["nBalDues"].ToString());
            }


            // The query filters on nDtPlace = 1, so the dialog branch is taken only when such an
            // option row exists; a null result is replaced by an empty string before conversion.
            nDtPlace = Program.val(Con.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            if (nDtPlace == 1)
            {
                // The dialog is modal, so the place and date are read from clsCommon only after it
                // closes.
                FrmDatePlace frm = new FrmDatePlace();
                frm.ShowDialog();
                kd.SetFieldText(120, clsCommon.cPlace.ToString() ?? "");
                if (clsCommon.cDate != "")
                {
                    // Convert.ToDateTime parses with the current culture; the result is written as
                    // day/month/two-digit year, for example "05/03/24".
                    DateTime dt = Convert.ToDateTime(clsCommon.cDate);
                    string strPDate = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yy");
                    if (strPDate != null)
                    {
                        kd.SetFieldText(121, strPDate);
                    }
                }
            }
            else
            {
                // Without the option, today's date is written in the same two-digit-year format
                // and no place is set.
                DateTime dt = DateTime.Now;
                String strPDate = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yy");
                if (strPDate != "")
                {
                    kd.SetFieldText(121, strPDate);
                }
            }
            
            // Called last, after every field above has been written.
            kd.ShowWord();
        }

        /// <summary>
        /// Builds the 311 stay-order form for nRecID; unlike RPT310, its order query has no period
        /// filter and all values go into table cells.
        /// </summary>
        public void RPT311(Int16 nRecID)
        {
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\FORM 311NEW.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            // The default date is computed up front with a four-digit year, and only the else
            // branch below writes it.
            DateTime dt = DateTime.Now;
            String strPDate = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");

            DT = Con.Execute("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster");
            if (DT.Rows.Count > 0)
            {
                kd.TableText(101, 1, 3, DT.Rows[0]["cClientName"].ToString());
                kd.TableText(101, 2, 3, DT.Rows[0]["cTINNO"].ToString() + "V");
                kd.TableText(101, 3, 3, DT.Rows[0]["cTINNO"].ToString() + "C");

                // The same client name is written to two tables, here in table 102 next to the
                // designation.
                kd.TableText(102, 2, 4, DT.Rows[0]["cClientName"].ToString());
                kd.TableText(102, 3, 4, DT.Rows[0]["cAuthDesignation"].ToString());
                vAddress = DT.Rows[0]["cBldNo"].ToString() + "," + DT.Rows[0]["cBldName"].ToString() + "," + DT.Rows[0]["cStreet"].ToString() + "," + DT.Rows[0]["cArea"].ToString() + "," + DT.Rows[0]["cCity"].ToString();
                if (vAddress.Substring(0, 1) == ",")
                {
                    vAddress = vAddress.Substring(1, vAddress.Length - 1);
                }
                kd.TableText(101, 4, 3, vAddress.ToString());
            }

            DT = Con.Execute("Select * from tblForm311StayOrder Where  nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + "  and nReturnID = " + clsCommon.nReturnId + " and nRecID = " + nRecID, "GETORDERDATA");
            if (DT.Rows.Count > 0)
            {
                kd.TableText(100, 1, 1, DT.Rows[0]["cAuthName"].ToString() + "," + DT.Rows[0]["cAddress"].ToString());
                kd.TableText(101, 8, 3, DT.Rows[0]["cOrderType"].ToString());
                kd.TableText(101, 9, 3, DT.Rows[0]["cPeriod"].ToString());
                kd.TableText(101, 10, 3, DT.Rows[0]["nDuesOrder"].ToString());
                kd.TableText(101, 11, 3, DT.Rows[0]["nQuantumAppeal"].ToString());
                // Writes nDuesOrder minus nQuantumAppeal after passing it through
                // clsCommon.CheckNegative, for example 1000 − 400 gives 600.
                kd.TableText(101, 12, 3, Convert.ToString(clsCommon.CheckNegative(Program.val(DT.Rows[0]["nDuesOrder"].ToString()) - Program.val(DT.Rows[0]["nQuantumAppeal"].ToString()))));
            }

            nDtPlace = Program.val(Con.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
            if (nDtPlace == 1)
            {
                FrmDatePlace frm = new FrmDatePlace();
                frm.ShowDialog();
                // When the dialog leaves cDate empty, neither the date nor the place is written,
                // because the place is set only inside this block.
                if (clsCommon.cDate != "")
                {
                    dt = Convert.ToDateTime(clsCommon.cDate);
                    strPDate = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
                    kd.TableText(102, 1, 2, strPDate.ToString());
                    kd.TableText(102, 2, 2, clsCommon.cPlace.ToString());
                }
            }
            else
            {
                // Uses the date computed at the start of the method, in dd/MM/yyyy form.
                kd.TableText(102, 1, 2, strPDate.ToString());
            }

            // Called last, after the client, order and date cells have been written.
            kd.ShowWord();
        }
    }
}
