/*
 * Builds and displays the CST return report for the current client, financial year, period and
 * return, all read from static clsCommon values. RptCST opens the report template, then runs one
 * query after another into the shared dSet and writes each result into numbered fields and tables:
 * company details, the inter-state turnover table, one growing table per sale section, the challan
 * and RAO tables, and the CST computation table. TotalSale, LocalSale, CSTCollectedInterState and
 * FetchAddress query through their own DataSets. TOAMountPay, NetCstPay, AmtRef and RefundCla
 * re-merge tblCSTDetails into the shared dSet and build on each other's results. The letter-head
 * header is applied and the document shown only after every field is filled.
 */
using System;
using System.Windows.Forms;
using ADODB;
using System.Drawing;
using System.Media;
using System.Security;
using System.Data;

namespace ValraNex
{
    #region class ClsRptCST
    class ClsRptCST
    {
        KDKWord.KDKWord kd = new KDKWord.KDKWord();
        /// <summary>
        /// Shared by RptCST and the tblCSTDetails helpers. DataSet.Clear removes the rows of every
        /// table but keeps the tables and their columns, so the next Merge under the same table
        /// name fills the existing table and Rows[0] is the first newly merged row.
        /// </summary>
        DataSet dSet = new DataSet();
        clsDBConnection obcon = new clsDBConnection();
        clsCommon obCommon = new clsCommon();
        DataView dview = new DataView();
        ClsCST ObCst = new ClsCST();
        /// <summary>
        /// Used by LocalSale; TotalSale creates its own ClsCalc instead of using this field.
        /// </summary>
        ClsCalc obCalc = new ClsCalc();
        clsCommon ob = new clsCommon();
        /// <summary>
        /// Supplies vatPay to both TotalSale and LocalSale, and the CST late fee to the computation
        /// table and TOAMountPay.
        /// </summary>
        ClsVAT obVat = new ClsVAT();

        /// <summary>
        /// Every query below is filtered by clsCommon.vCodeNo, and most also by nFyear, nPeriodID
        /// and nReturnId. The values are concatenated straight into the SQL text, so they must be
        /// set before this is called.
        /// </summary>
        public void RptCST()
        {
            double vAmt = 0.00;
            kd.SetReg(clsCommon.IsRegister.ToString());
            // The template path is built from the executable's startup folder, so the reports
            // folder must sit beside the executable.
            kd.FileOpen(System.Windows.Forms.Application.StartupPath.ToString() + "\\reports\\Repot-CST.BRAVETIX");
            kd.SetCaption("MVAT", Program.MdiObj.Icon);

            #region COMPANY DETAIL

            dSet.Clear();
            // Fields 101 to 104 are filled only when the client row exists; without it the company
            // fields keep their template text.
            dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            string DisplayAdd = "";
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                kd.SetFieldText(101, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());


                DisplayAdd = FetchAddress();
                // FetchAddress starts with a comma whenever cBldNo is empty, so that single
                // leading comma is dropped before display.
                if (DisplayAdd.Length > 0 && DisplayAdd.Substring(0, 1) == ",")
                {
                    DisplayAdd = DisplayAdd.Substring(1, DisplayAdd.Length - 1);
                }
                kd.SetFieldText(102, DisplayAdd);
                kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                DateTime serverTime = Convert.ToDateTime(DateTime.Now);
                // The day, month and year parts are joined with a literal slash. A single
                // "dd/MM/yy" format string would instead use the current culture's date separator.
                string DCur = serverTime.Date.ToString("dd") + "/" + serverTime.Date.ToString("MM") + "/" + serverTime.Date.ToString("yy");

                if (DCur != "")
                {
                    kd.SetFieldText(104, DCur);

                }
            }
            // Field 104 is written again outside the client branch, so the report date appears
            // even when no client row was found.
            DateTime serverTime1 = Convert.ToDateTime(DateTime.Now);
            string DCur1 = serverTime1.Date.ToString("dd") + "/" + serverTime1.Date.ToString("MM") + "/" + serverTime1.Date.ToString("yy");

            kd.SetFieldText(104, DCur1);

            // Period IDs 1 to 12 are shown as Monthly, 13 to 16 as Quarter and 17 to 18 as Half.
            // Any other ID leaves field 105 as in the template.
            if (clsCommon.nPeriodID >= 1 && clsCommon.nPeriodID <= 12)
            {
                kd.SetFieldText(105, "Monthly");
            }
            else if (clsCommon.nPeriodID >= 13 && clsCommon.nPeriodID <= 16)
            {
                kd.SetFieldText(105, "Quarter");
            }
            else if (clsCommon.nPeriodID >= 17 && clsCommon.nPeriodID <= 18)
            {
                kd.SetFieldText(105, "Half");
            }




            dSet.Clear();
            // IIF maps nReturnType 0 to Original and 1 to Revised; every other value becomes
            // Fresh.
            dSet.Merge(obcon.setDataSet("SELECT IIF(nReturnType=0,'Original',IIF(nReturnType=1,'Revised','Fresh')) as   Return  from tblReturnTaxPeriod where nCodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod =" + clsCommon.nPeriodID + "  ", "tblReturnTaxPeriod"));
            for (int i = 0; i <= dSet.Tables["tblReturnTaxPeriod"].Rows.Count - 1; i++)
            {
                // Field 106 is set only when a matching period row exists. Its text always comes
                // from the first row, for example the period end date followed by " ( Revised)".
                kd.SetFieldText(106, clsCommon.EndDateWithSlash() + " ( " + dSet.Tables["tblReturnTaxPeriod"].Rows[0]["Return"].ToString() + ")");
            }

            #endregion //COMPANY DETAIL END


            #region INTER STATE TURNOVER
            //----- Inter State Turnover Detail
            dSet.Clear();
            // Only the first tblInterStateTurnover row is used. Each value fills column 2 of a
            // fixed row in table 101.
            dSet.Merge(obcon.setDataSet(@"Select * from tblInterStateTurnover where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblInterStateTurnover"));
            if (dSet.Tables["tblInterStateTurnover"].Rows.Count > 0)
            {
                kd.TableText(101, 6, 2, dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgJ"].ToString());
                kd.TableText(101, 8, 2, dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesOutState"].ToString());
                kd.TableText(101, 9, 2, dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesExTurnover"].ToString());
                kd.TableText(101, 10, 2, dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesDirectImport"].ToString());
                kd.TableText(101, 11, 2, dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesBrTrans"].ToString());
                kd.TableText(101, 15, 2, dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgCE"].ToString());
                kd.TableText(101, 14, 2, Convert.ToString(Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverAgI"].ToString()) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesTurnoverExmpt"].ToString()) + Convert.ToDouble(dSet.Tables["tblInterStateTurnover"].Rows[0]["nSalesOthExmptTurnover"].ToString())));
            }
            //----- Sales Return Detail
            dSet.Clear();
            vAmt = 0.00;
            // Only rows with nTaxIncluded = 0 contribute here. The aggregate always returns one
            // row, and IIF turns an empty sum into 0.
            dSet.Merge(obcon.setDataSet(@"Select IIF(ISNULL(Sum(nTaxSalesReturn)),0,Sum(nTaxSalesReturn)) as `nTaxSalesReturn` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and nTaxIncluded=0", "tblTaxableInterstateSale"));
            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                vAmt = Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nTaxSalesReturn"]);
            }
            else
            {
                vAmt = 0.00;
            }


            dSet.Clear();
            // This query has no nTaxIncluded filter, so nGoodReturned and nFreight are summed over
            // every matching row.
            dSet.Merge(obcon.setDataSet(@"Select IIF(ISNULL(Sum(nGoodReturned)),0,Sum(nGoodReturned)) as `nGoodReturned`,IIF(ISNULL(Sum(nFreight)),0,Sum(nFreight)) as `nFreight` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblTaxableInterstateSale"));
            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // Row 7 combines the filtered returns with goods returned. For example, vAmt 200
                // plus nGoodReturned 300 gives "500".
                kd.TableText(101, 7, 2, Convert.ToString(vAmt + Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nGoodReturned"].ToString())));
                kd.TableText(101, 13, 2, dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nFreight"].ToString());
            }
            //----- 8(1) Detail
            dSet.Clear();
            // The 8(1) rows are listed in nid order into table 103.
            dSet.Merge(obcon.setDataSet(@"Select * from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(1)' order by nid ", "tblTaxableInterstateSale"));
            // The template's row 1 is the heading and row 2 the total row. count starts at 2, the
            // position of the first inserted data row.
            int count = 2; double vSubtotal = 0.00;
            for (int i = 0; i < dSet.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
            {
                // The caret is placed in the previous row (count - 1), and TableAddPosition.After
                // inserts the new row below it, which pushes the total row down by one each pass.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(103).Cells.GetItem(count - 1, 3).Start;
                kd.ctl.Tables.GetItem(103).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                // Column 1 holds the serial number count - 1, so the first data row is numbered 1.
                kd.TableText(103, count, 1, Convert.ToString((count - 1)));
                kd.TableText(103, count, 2, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"].ToString() + "%");
                kd.TableText(103, count, 3, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString());
                kd.TableText(103, count, 4, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nVatPayable"].ToString());
                vSubtotal += Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString());
                count++;
            }
            // After the loop, count points at the total row. For example, two rows with turnovers
            // 1000 and 500 fill rows 2 and 3, and row 4 column 3 shows 1500. With no rows, row 2
            // shows 0.
            kd.TableText(103, count, 3, Convert.ToString(vSubtotal));


            //----- 8(2) Detail
            dSet.Clear();
            // count and vSubtotal are reset so the 8(2) section in table 105 starts numbering and
            // totalling from scratch.
            count = 2; vSubtotal = 0.00;
            dSet.Merge(obcon.setDataSet(@"Select * from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(2)' order by nid ", "tblTaxableInterstateSale"));
            for (int i = 0; i < dSet.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(105).Cells.GetItem(count - 1, 3).Start;
                kd.ctl.Tables.GetItem(105).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(105, count, 1, Convert.ToString((count - 1)));
                kd.TableText(105, count, 2, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"].ToString() + "%");
                kd.TableText(105, count, 3, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString());
                kd.TableText(105, count, 4, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nVatPayable"].ToString());
                vSubtotal += Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString());
                count++;
            }
            kd.TableText(105, count, 3, Convert.ToString(vSubtotal));

            //----- 8(5)
            double vVatPayble = 0.00;
            dSet.Clear();
            count = 2; vSubtotal = 0.00;
            // The same row-insertion pattern fills table 107 with the 8(5) rows.
            dSet.Merge(obcon.setDataSet(@"Select * from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cSection='8(5)' order by nid ", "tblTaxableInterstateSale"));
            for (int i = 0; i < dSet.Tables["tblTaxableInterstateSale"].Rows.Count; i++)
            {
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(107).Cells.GetItem(count - 1, 3).Start;
                kd.ctl.Tables.GetItem(107).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(107, count, 1, Convert.ToString((count - 1)));
                kd.TableText(107, count, 2, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nRate"].ToString() + "%");
                kd.TableText(107, count, 3, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString());
                kd.TableText(107, count, 4, dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nVatPayable"].ToString());
                vSubtotal += Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[i]["nNetTurnOver"].ToString());

                count++;
            }
            dSet.Clear();
            dSet.Merge(obcon.setDataSet(@"Select IIF(ISNULL(Sum(nVatPayable)),0,Sum(nVatPayable)) as `nVatPayable` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblTaxableInterstateSale"));
            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                vVatPayble = Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nVatPayable"].ToString());
            }
            dSet.Clear();
            // The 8(5) subtotal is written after the extra query because count still points at
            // table 107's total row.
            kd.TableText(107, count, 3, Convert.ToString(vSubtotal));
            #endregion  //INTER SATE TURNOVER END

            // dSet was cleared just above, so tblSalesPurchases is read from a fresh result.
            dSet.Merge(obcon.setDataSet(@"Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // Row 12 of table 101 shows the exempt turnover from tblSalesPurchases, which
                // overwrites nothing filled earlier.
                kd.TableText(101, 12, 2, dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString());
            }
            // Row 2 is the total sale and row 3 the local sale. Each helper runs its own set of
            // queries.
            kd.TableText(101, 2, 2, Convert.ToString(TotalSale()));
            kd.TableText(101, 3, 2, Convert.ToString(LocalSale()));


            #region CST TAX CHALLAN
            string sAdvance;
            DataTable dtans = new DataTable();
            sAdvance = "";

            // When any tblOption row has nCSTChallan = 1, every CST challan is listed. Otherwise
            // the challan query is limited to rows whose cChallanType is 'Advance'.
            dtans = obcon.Execute("Select * from tblOption where nCSTChallan =1", "DATA", 1);
            if (dtans.Rows.Count > 0)
            {
                sAdvance = "";
            }
            else
            {
                sAdvance = " and cChallanType='Advance' ";

            }
            //............TAX CHALLAN-CST DETAIL
            dSet.Clear();
            double nAmt11 = 0.00;
            // sAdvance is either empty or an extra AND clause, appended after the cNature filter.
            dSet.Merge(obcon.setDataSet(@"Select * from tblVATTaxChallanDtl where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and cNature ='CST' " + sAdvance + "  ", "tblVATTaxChallanDtl"));
            count = 2;
            for (int i = 0; i < dSet.Tables["tblVATTaxChallanDtl"].Rows.Count; i++)
            {
                // Table 111 grows the same way as the section tables. The caret is placed in
                // column 5 of the previous row before a row is inserted after it.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(111).Cells.GetItem(count - 1, 5).Start;
                kd.ctl.Tables.GetItem(111).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(111, count, 1, dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cChallanNo"].ToString());
                kd.TableText(111, count, 2, dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBank"].ToString());
                // Column 3 shows deposit plus interest plus late fee. For example, 1000 + 50 + 10
                // shows "1060"; the same sum is added to nAmt11.
                kd.TableText(111, count, 3, Convert.ToString(Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString()) + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString())));
                kd.TableText(111, count, 4, dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cDateofPayment"].ToString());
                kd.TableText(111, count, 5, dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["cNameofBranch"].ToString());
                nAmt11 = nAmt11 + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nAmtDeposited"].ToString()) + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nIntAmount"].ToString()) + Program.val(dSet.Tables["tblVATTaxChallanDtl"].Rows[i]["nLateFees"].ToString());
                count++;
            }
            // The challan total lands in column 3 of the row after the last inserted challan.
            kd.TableText(111, count, 3, Convert.ToString(nAmt11));
            #endregion TAX CHALLAN CST End

            #region TAX CHALLAN-RAO
            //..........TAX CHALLAN-CST RAO DETAIL
            dSet.Clear();
            // Only RAO rows whose nature is CST are listed.
            dSet.Merge(obcon.setDataSet(@"Select * from tblVATTaxRAODetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " " + "  AND cNature = 'CST'", "tblVATTaxRAODetails"));
            count = 2; double vRAOTotal = 0.00;
            for (int i = 0; i < dSet.Tables["tblVATTaxRAODetails"].Rows.Count; i++)
            {
                // The caret is placed in column 3 of the previous row, and the new RAO row is
                // inserted after it in table 113.
                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(113).Cells.GetItem(count - 1, 3).Start;
                kd.ctl.Tables.GetItem(113).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                kd.TableText(113, count, 1, dSet.Tables["tblVATTaxRAODetails"].Rows[i]["cRAONo"].ToString());
                kd.TableText(113, count, 2, dSet.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                kd.TableText(113, count, 3, dSet.Tables["tblVATTaxRAODetails"].Rows[i]["cDateofPaymentRAO"].ToString());
                vRAOTotal += Convert.ToDouble(dSet.Tables["tblVATTaxRAODetails"].Rows[i]["nAmtAdj"].ToString());
                count++;
            }
            // The RAO total goes in column 2, the amount column, of the table's total row.
            kd.TableText(113, count, 2, Convert.ToString(vRAOTotal));
            #endregion //TAX CHALLAN END

            double vTaxPay = 0.00;
            dSet.Clear();
            // The whole CST computation table 109 is filled only when a tblCSTDetails row exists.
            // TOAMountPay, NetCstPay, BalPay, AmtRef and RefundCla read Rows[0] of that table and
            // would throw without it.
            dSet.Merge(obcon.setDataSet(@"Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
            if (dSet.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                // Rows 1, 3, 4, 7 and 14 are copied straight from the stored row. The other rows
                // are computed by the helper methods.
                kd.TableText(109, 1, 2, dSet.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
                kd.TableText(109, 3, 2, dSet.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString());
                kd.TableText(109, 4, 2, dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString());
                kd.TableText(109, 5, 2, Convert.ToString(Program.val(Convert.ToString(obVat.VATTaxLateFeeAmountCST()))));
                kd.TableText(109, 7, 2, dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString());
                kd.TableText(109, 14, 2, dSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString());
                kd.TableText(109, 2, 2, Convert.ToString(ObCst.CSTDetailCalc()));
                // Row 6 is the total payable from TOAMountPay, passed through CheckNegative like
                // the derived rows below it.
                kd.TableText(109, 6, 2, Convert.ToString(clsCommon.CheckNegative(TOAMountPay())));
                kd.TableText(109, 8, 2, Convert.ToString(clsCommon.CheckNegative(ObCst.CSTDetailRAO())));
                kd.TableText(109, 9, 2, Convert.ToString(clsCommon.CheckNegative(ObCst.CSTTaxChallanAmountAdvance())));
                // Rows 10, 12, 13 and 15 chain on each other: BalPay and AmtRef build on
                // TOAMountPay and the same deductions, and RefundCla builds on AmtRef.
                kd.TableText(109, 10, 2, Convert.ToString(clsCommon.CheckNegative(NetCstPay())));
                kd.TableText(109, 11, 2, Convert.ToString(obCommon.CalOfAdsutmentTowardsCST()));
                kd.TableText(109, 12, 2, Convert.ToString(clsCommon.CheckNegative(BalPay())));
                kd.TableText(109, 13, 2, Convert.ToString(clsCommon.CheckNegative(AmtRef())));
                kd.TableText(109, 15, 2, Convert.ToString(clsCommon.CheckNegative(RefundCla())));
                vTaxPay = Convert.ToDouble(dSet.Tables["tblCstDetails"].Rows[0]["nTaxCollected"]);
            }

            double VinputCredit = 0.00;
            dSet.Clear();
            dSet.Merge(obcon.setDataSet(@"SELECT nAmtSalesTax from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                VinputCredit = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"]);
            }


            double tvalue = 0;
            // Row 4 shows TotalSale minus LocalSale. Each call to Less reruns all the queries of
            // both helpers.
            kd.TableText(101, 4, 2, Convert.ToString(Less()));
            // Row 16 shows the sum of nCSTCollected over the period's taxable inter-state sale
            // rows.
            kd.TableText(101, 16, 2, Convert.ToString(CSTCollectedInterState()));
            tvalue = clsCommon.CheckNegative(Less() - Convert.ToDouble(kd.GetSum(101, 2, 6, 16)));

            // This sums nNetTurnOver over all sections for row 17. dSet was cleared just above, so
            // Rows[0] is this aggregate.
            dSet.Merge(obcon.setDataSet(@"Select IIF(ISNULL(Sum(nNetTurnOver)),0,Sum(nNetTurnOver)) as `nNetTurnOver` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "  ", "tblTaxableInterstateSale"));
            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                kd.TableText(101, 17, 2, dSet.Tables["tblTaxableInterstateSale"].Rows[0]["nNetTurnOver"].ToString());
            }

            #region Set Header Detail
            // The letter-head header is applied after all fields are filled. The document is then
            // shown.
            FrmLetterHeadMaster clt = new FrmLetterHeadMaster();
            clt.SetHeader(kd);
            #endregion
            kd.ShowWord();


        }

        //FOR INTERSTATE SALE COLLECTED TAX

        public double CSTCollectedInterState()
        {
            // A local DataSet is used so this query does not disturb the shared dSet that RptCST
            // is working through.
            DataSet dSet = new DataSet();
            double dTest = 0.00;
            dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblTaxableInterstateSale"));
            if (dSet.Tables["tblTaxableInterstateSale"].Rows.Count > 0)
            {
                // The SUM expression has no alias, so its value is read by column index 0. IIF
                // makes an empty sum read as 0.
                dTest = Convert.ToDouble(dSet.Tables["tblTaxableInterstateSale"].Rows[0][0].ToString());
            }
            return dTest;

        }
        /// <summary>
        /// The total sale starts with four tblSalesPurchases columns, including the exempt
        /// turnover, and adds the returns and VAT terms, the inter-state totals and tax-free and
        /// branch amounts from ClsCalc and ClsVAT, minus the summed nTax of tblSaleoutputDetails.
        /// </summary>
        private double TotalSale()
        {

            ClsCalc obCalc = new ClsCalc();
            DataSet dSet = new DataSet();
            ClsVAT obVatDtl = new ClsVAT();
            double dsalscstPay;
            double agnForm = 0.00, consignmentSales = 0.00;
            double CstColl = 0.00;
            dSet.Clear();
            dSet.Merge(obcon.setDataSet("Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
            if (dSet.Tables["tblCSTDetails"].Rows.Count > 0)
            {
                CstColl = Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString());
            }
            //----  tax on Inpututtill
            dSet.Merge(obcon.setDataSet("SELECT * from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                agnForm = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
            }
            dSet.Merge(obcon.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                consignmentSales = Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesExemptTurnover"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
            }

            double vTax = 0.00;
            // The summed nTax is subtracted in the final formula, so it offsets the vatPay term.
            dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (dSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                vTax = Convert.ToDouble(dSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }


            // Compared with LocalSale, this adds nSalesExemptTurnover, InterStateSaleTotal,
            // TaxableInterStateTot and CSTCollectedInterState. Every other term appears in both.
            dsalscstPay = consignmentSales + obCalc.SalesGoodsReturn() + obCalc.CompSalesVATCollected() + obCalc.InterStateSaleTotal() + obCalc.TaxableInterStateTot() + obCalc.CSTCollectedInterState() + obVat.vatPay() - vTax + obCalc.NetturnSalesAgTaxInc() + obVatDtl.vTaxFreeDetail("Sale") + obVatDtl.vTaxFreeGoodsDetail("Sale") + obVatDtl.vBranchConGoodsRetDetail("Sale");
            return dsalscstPay;

        }

        /// <summary>
        /// Uses the same terms as TotalSale, minus the exempt turnover and the three inter-state
        /// terms, so the two results differ only by those amounts.
        /// </summary>
        private double LocalSale()
        {
            double dlocalPay;

            DataSet dSet = new DataSet();
            ClsVAT obVatDtl = new ClsVAT();
            dSet.Clear();
            double agnForm = 0.00, consignmentSales = 0.00;

            //----  tax on Inpututtill
            dSet.Merge(obcon.setDataSet("SELECT * from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + " ", "tblInputTaxCredit"));
            if (dSet.Tables["tblInputTaxCredit"].Rows.Count > 0)
            {
                agnForm = Convert.ToDouble(dSet.Tables["tblInputTaxCredit"].Rows[0]["nAmtSalesTax"].ToString());
            }
            dSet.Merge(obcon.setDataSet("Select * from tblSalesPurchases where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + "", "tblSalesPurchases"));
            if (dSet.Tables["tblSalesPurchases"].Rows.Count > 0)
            {
                // Only three tblSalesPurchases columns are summed here; nSalesExemptTurnover is
                // left out.
                consignmentSales = Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesBCTransfer"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesJobWorkCharge"].ToString()) + Convert.ToDouble(dSet.Tables["tblSalesPurchases"].Rows[0]["nSalesOthAllowChrg"].ToString());
            }

            double vTax = 0.00;
            dSet.Merge(obcon.setDataSet("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod = " + clsCommon.nPeriodID + " and nReturnID = " + clsCommon.nReturnId + "  ", "tblSaleoutputDetails"));
            if (dSet.Tables["tblSaleoutputDetails"].Rows.Count > 0)
            {
                vTax = Convert.ToDouble(dSet.Tables["tblSaleoutputDetails"].Rows[0][0].ToString());
            }
            dlocalPay = consignmentSales + obCalc.SalesGoodsReturn() + obCalc.CompSalesVATCollected() + obVat.vatPay() - vTax + obCalc.NetturnSalesAgTaxInc() + obVatDtl.vTaxFreeGoodsDetail("Sale") + obVatDtl.vTaxFreeDetail("Sale") + obVatDtl.vBranchConGoodsRetDetail("Sale");
            return dlocalPay;

        }

        private double Less()
        {

            // The shared terms cancel when each returns the same value in both helpers. For
            // example, a total of 5000 and a local sale of 3800 give 1200.
            return TotalSale() - LocalSale();
        }

        /// <summary>
        /// This merges into the shared dSet and reads Rows[0]. It therefore needs a tblCSTDetails
        /// row for the current period and throws when there is none.
        /// </summary>
        private double TOAMountPay()
        {
            {
                dSet.Merge(obcon.setDataSet(@"Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
                // Tax collected, nLessDeffered and nAddInterest are summed with CSTDetailCalc and
                // the late fee. For example, 1000 + 0 + 20 + 0 + 30 gives 1050.
                return Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nTaxCollected"].ToString()) + Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nLessDeffered"].ToString()) + Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nAddInterest"].ToString()) + ObCst.CSTDetailCalc() + Program.val(Convert.ToString(obVat.VATTaxLateFeeAmountCST()));
            }

        }

        private double NetCstPay()
        {
            dSet.Merge(obcon.setDataSet(@"Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
            // Subtracts the excess, RAO and advance challan amounts from TOAMountPay. For example,
            // 1050 - (100 + 200 + 300) gives 450 when CheckNegative leaves those values unchanged.
            return TOAMountPay() - (Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString()) + clsCommon.CheckNegative(ObCst.CSTDetailRAO()) + clsCommon.CheckNegative(ObCst.CSTTaxChallanAmountAdvance()));
        }

        private double BalPay()
        {
            // The CST adjustment is taken off the net payable. For example, 450 - 150 gives 300.
            return NetCstPay() - obCommon.CalOfAdsutmentTowardsCST();
        }

        private double AmtRef()
        {
            dSet.Merge(obcon.setDataSet(@"Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
            // This uses the same terms as NetCstPay with the sign flipped. For example, 600 - 1050
            // gives -450, so a positive NetCstPay means a negative AmtRef and the reverse.
            return Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nExcess"].ToString()) + clsCommon.CheckNegative(ObCst.CSTTaxChallanAmountAdvance()) + clsCommon.CheckNegative(ObCst.CSTDetailRAO()) - TOAMountPay();
        }

        private double RefundCla()
        {
            dSet.Merge(obcon.setDataSet(@"Select * from tblCSTDetails where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " ", "tblCSTDetails"));
            // The stored nExcessCredit is taken off the refundable amount. For example, 500 - 200
            // gives 300.
            return AmtRef() - Convert.ToDouble(dSet.Tables["tblCSTDetails"].Rows[0]["nExcessCredit"].ToString());
        }

        #region For Address
        /// <summary>
        /// Joins the client's non-empty address parts with commas in a fixed order: building
        /// number, building name, street, area, city, PIN, district, state.
        /// </summary>
        private string FetchAddress()
        {
            DataSet dSet = new DataSet();
            clsDBConnection clsUtility = new clsDBConnection();
            dSet.Clear();
            string vAdd = "";
            dSet.Merge(clsUtility.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
            {
                // Only cBldNo is added without a comma. When it is empty, the result starts with a
                // comma, for example ",A,B" for building name A and city B.
                if (dSet.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString() != "")
                {
                    vAdd = dSet.Tables["tblClientMaster"].Rows[0]["cBldNo"].ToString();
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cBldName"].ToString();
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cStreet"].ToString();
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cArea"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cArea"].ToString();
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString();
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString();
                }

                if (dSet.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cDistrict"].ToString();
                }
                if (dSet.Tables["tblClientMaster"].Rows[0]["cState"].ToString() != "")
                {
                    vAdd = vAdd + "," + dSet.Tables["tblClientMaster"].Rows[0]["cState"].ToString();
                }

                return vAdd;
            }
            else
            {
                // No client row gives an empty string, which RptCST shows as an empty address.
                vAdd = "";
                return vAdd;
            }
        }


        #endregion
    }
    #endregion
}
