/*
 * Opens a report template from the reports folder under the startup path, fills it with the
 * current client's data and the application chosen by id, and then shows it. Every query result is
 * merged into one DataSet under its own table name, and later steps read those tables by name.
 * Statutory form rows and invoice rows each add a row to tables 105 and 108. The totals in row 7
 * of table 100 are summed only after rows 2 to 6 are written. The document is shown even when no
 * client row is found.
 */
using System;
using System.Windows.Forms;
using TXTextControl;
using System.Data;

namespace ValraNex
{
    /// <summary>
    /// Fills the Frm1.BRAVETIX template with one application's data and shows the document.
    /// </summary>
    class ClsApplication
    {
        /// <summary>
        /// One instance is created for each ClsApplication object, so repeated ReportApplication
        /// calls on the same object reuse it and reopen the template through FileOpen each time.
        /// </summary>
        KDKWord.KDKWord kd = new KDKWord.KDKWord();

        /// <summary>
        /// AppId is added to the query text as the nID filter, while the client always comes from
        /// clsCommon.vCodeNo rather than from a parameter.
        /// </summary>
        public void ReportApplication(double AppId)
        {
            DataSet ds = new DataSet();
            clsDBConnection obDBCon = new clsDBConnection();
            clsCommon obCommon = new clsCommon();
            kd.SetReg(clsCommon.IsRegister.ToString());
            kd.FileOpen(Application.StartupPath + "\\reports\\Frm1.BRAVETIX");
            

            kd.SetCaption("MVAT",Program.MdiObj.Icon );
            ds.Clear();
            // Merge adds a table named tblClientMaster. If no client matches, all filling is
            // skipped and only ShowWord runs.
            ds.Merge(obDBCon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // The result is stored as "tblFormC" although it reads tblApplication, and later
                // lines use that name. Only row 0 is ever read.
                ds.Merge(obDBCon.setDataSet("Select nID,CDate,Cnote,nQtyCForm,nQtyfForm,nQtyhForm,nQtyE1Form,nQtyE2Form,nFeepaidCForm,nFeepaidfForm,nFeepaidhForm,nFeepaidE1Form,nFeepaidE2Form,CAuthSignName,Crelation from tblApplication where ncodeNo= " + clsCommon.vCodeNo + " and nID = " + AppId + "", "tblFormC"));
                if (ds.Tables["tblFormC"].Rows.Count > 0)
                {
                    // Rows 2 to 6 of column 2 take the nQty columns in the order C, f, h, E1, E2.
                    // Row 7 is left for the totals written later.
                    kd.TableText(100, 2, 2, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nQtyCForm"]));
                    kd.TableText(100, 3, 2, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nQtyfForm"]));
                    kd.TableText(100, 4, 2, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nQtyhForm"]));
                    kd.TableText(100, 5, 2, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nQtyE1Form"]));
                    kd.TableText(100, 6, 2, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nQtyE2Form"]));

                    // Column 3 takes the matching nFeepaid columns in the same row order.
                    kd.TableText(100, 2, 3, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nFeepaidCForm"]));
                    kd.TableText(100, 3, 3, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nFeepaidfForm"]));
                    kd.TableText(100, 4, 3, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nFeepaidhForm"]));
                    kd.TableText(100, 5, 3, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nFeepaidE1Form"]));
                    kd.TableText(100, 6, 3, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["nFeepaidE2Form"]));
                    
                    kd.SetFieldText(110, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["CAuthSignName"]));
                    kd.SetFieldText(111, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["Crelation"]));
                    kd.SetFieldText(401, "a");

                    // DBNull turns into an empty string here, so a missing note clears field 100.
                    // A note "Late" becomes "NOTE : Late".
                    if (ds.Tables["tblFormC"].Rows[0]["Cnote"].ToString() != "")
                    {
                        kd.SetFieldText(100, "NOTE : " + ds.Tables["tblFormC"].Rows[0]["Cnote"].ToString());
                    }
                    else
                    {
                        kd.SetFieldText(100, "");
                    }

                    // Convert.ToString formats the date with the current culture's default
                    // pattern.
                    kd.SetFieldText(109, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["CDate"]));



                    int vTR = 1;
                    // The left join keeps statutory forms that have no matching customer; cName is
                    // then DBNull and is written as empty text. The rows are filtered by client
                    // code only, not by application, and "Period To" is selected but never
                    // written.
                    ds.Merge(obDBCon.setDataSet("select A.CFormType as `CFormType`,B.cName as `cName`,A.vTINno as`vTINno`, A.cDesc as `cDesc`,A.CDate as `CDate`, A.cPeriodTo as `Period To`,A.nTotalTrans as `nTotalTrans`, A.nValue as `nValue`, A.cMobileno as `cMobileno`, A.cEmail as `cEmail`  from TblStatutoryForm AS `A` Left Join tblCustomer1 as `B` ON  Val(A.CNameDealer) = B.nRecID  Where A.nCodeNo=" + clsCommon.vCodeNo + " ", "tblStat"));
                    // Each pass places the selection at cell (vTR, 9) of table 105 and adds a row
                    // before writing columns 1 to 7 of row vTR. For example, two statutory rows
                    // fill rows 1 and 2.
                    for (int i = 0; i < ds.Tables["tblStat"].Rows.Count; i++)
                    {
                        ((TextControlBase)kd.ctl).Selection.Start = ((TableBaseCollection)((TextControlBase)kd.ctl).Tables).GetItem(105).Cells.GetItem(vTR, 9).Start;

                        ((TableBaseCollection)((TextControlBase)kd.ctl).Tables).GetItem(105).Rows.Add((TableAddPosition)2, 1);
                        kd.TableText(105, vTR, 1, Convert.ToString(ds.Tables["tblStat"].Rows[i]["CFormType"]));
                        kd.TableText(105, vTR, 2, Convert.ToString(ds.Tables["tblStat"].Rows[i]["cName"]));
                        kd.TableText(105, vTR, 3, Convert.ToString(ds.Tables["tblStat"].Rows[i]["vTINno"]));
                        kd.TableText(105, vTR, 4, Convert.ToString(ds.Tables["tblStat"].Rows[i]["CDate"]));
                        kd.TableText(105, vTR, 5, Convert.ToString(ds.Tables["tblStat"].Rows[i]["nTotalTrans"]));
                        kd.TableText(105, vTR, 6, Convert.ToString(ds.Tables["tblStat"].Rows[i]["nValue"]));
                        kd.TableText(105, vTR, 7, Convert.ToString(ds.Tables["tblStat"].Rows[i]["cDesc"]));

                        vTR++;
                    }


                    // Invoice rows start at row 2, and each pass adds a row relative to row vTR -
                    // 1. For example, three invoices are written to rows 2, 3 and 4.
                    vTR = 2;
                    // nAppID is taken from the application row's nID, which equals AppId because
                    // the query above filtered on it.
                    ds.Merge(obDBCon.setDataSet("Select CNameDealer,vTINno,nInvNo,CInvDate,cDesc,nValue from TblAppInvDetail where ncodeNo= " + clsCommon.vCodeNo + " and nAppID = " + ds.Tables["tblFormC"].Rows[0]["nID"] + "", "tblInv"));
                    for (int i = 0; i < ds.Tables["tblInv"].Rows.Count; i++)
                    {
                        kd.AddTableRow(108, vTR - 1, 1, (TableAddPosition)2);
                        kd.TableText(108, vTR, 1, Convert.ToString(ds.Tables["tblInv"].Rows[i]["CNameDealer"]));
                        kd.TableText(108, vTR, 2, Convert.ToString(ds.Tables["tblInv"].Rows[i]["vTINno"]));
                        kd.TableText(108, vTR, 3, Convert.ToString(ds.Tables["tblInv"].Rows[i]["nInvNo"]));
                        kd.TableText(108, vTR, 4, Convert.ToString(ds.Tables["tblInv"].Rows[i]["CInvDate"]));
                        kd.TableText(108, vTR, 5, Convert.ToString(ds.Tables["tblInv"].Rows[i]["cDesc"]));
                        kd.TableText(108, vTR, 6, Convert.ToString(ds.Tables["tblInv"].Rows[i]["nValue"]));

                        vTR++;
                    }
                }

                


                // Column 3 of table 109 holds TIN, name, address and phone in rows 1 to 4. These
                // are written whether or not an application row was found.
                kd.TableText(109, 1, 3, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                kd.TableText(109, 2, 3, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                // A name N with designation D gives "N \n \t   (D)": a line break and a tab come
                // before the bracketed designation.
                kd.SetFieldText(107, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() + " \n \t   (" + ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() + ")"); 
                kd.TableText(109, 3, 3, Convert.ToString(obCommon.FetchAddress(true)));

                // cPhone is preferred, and cMobNo is used only when cPhone is empty. If both are
                // empty, row 4 keeps its template text.
                if (ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString() != "")
                {
                    kd.TableText(109, 4, 3, ds.Tables["tblClientMaster"].Rows[0]["cPhone"].ToString());
                }
                else if (ds.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString() != "")
                {
                    kd.TableText(109, 4, 3, ds.Tables["tblClientMaster"].Rows[0]["cMobNo"].ToString());
                }


                // This sums column 2 and then column 3 over rows 2 to 6 into row 7, so it must run
                // after those cells are filled. With no application row, it sums whatever the
                // template holds.
                kd.TableText(100, 7, 2, Convert.ToString(kd.GetSum(100,2,2,6)));
                kd.TableText(100, 7, 3, Convert.ToString(kd.GetSum(100, 3, 2, 6)));


                // The same client name goes into several fields, and fields 120 and 123 add the
                // designation with different spacing.
                kd.SetFieldText(112, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(116, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                kd.SetFieldText(117, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                kd.SetFieldText(120, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() + "\n (" + ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() + ")");
                kd.SetFieldText(123, "             " + ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString() + "\n \t(" + ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString() + ")");
                // These read tblFormC only when the earlier check found an application row.
                if (ds.Tables["tblFormC"].Rows.Count > 0)
                {
                    kd.SetFieldText(122, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["CDate"]));
                    kd.SetFieldText(125, Convert.ToString(ds.Tables["tblFormC"].Rows[0]["CDate"]));
                }
            }

            // This runs on every path, including when no client row matched.
            kd.ShowWord();
        }
    }
}
