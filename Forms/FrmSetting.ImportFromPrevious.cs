/*
 * Copies one return's tax data forward to the next return number, checks the settings form before
 * it is saved, and resets the form when it is cleared. ImportDataFromPervious builds 19 INSERT ...
 * SELECT statements, one per table. Each statement reads the rows for the current code number,
 * period, financial year and previous return id, and writes them back with nReturnID raised by
 * one. The whole array goes to obcon.exeSQLQuery in a single call, while PB1 and
 * Application.DoEvents keep the window showing progress. ValidateSave checks the return combos and
 * the dealer-type options in a fixed order and stops at the first one that fails. CMDClear_Click
 * puts the same controls back to their blank or first-item state.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ValraNex.Forms
{
    public partial class FrmSetting : System.Windows.Forms.Form
        {
	   /// <summary>
	   /// Return combo that the Clear handler resets to its first item, so it must hold at least
	   /// one item when that handler runs.
	   /// </summary>
	   private System.Windows.Forms.ComboBox CmbLastReturn;
        /// <summary>
        /// Nothing happens when nRetId is 0. For any other value, the rows stored under the
        /// previous return id are copied so that the new copies carry return id nRetId, for period
        /// nPID and the year read from cmbFYear. The table rows are duplicated as they are; no
        /// values are recalculated.
        /// </summary>
        public void ImportDataFromPervious(int nRetId, int nPID)
        {
            // The array holds exactly the 19 statements built below, each placed at vIdx++, so
            // every slot is filled before the array is executed.
            string[] vQueries = new string[19];
            int vIdx = 0;
            int vPrevRetId = 0;

            // A return id of 0 has no predecessor, so the copy is skipped entirely and PB1 is
            // never shown.
            if (nRetId != 0)
            {
                // Both branches give nRetId - 1. For example, nRetId 1 gives 0 and nRetId 5 gives
                // 4. Because each SELECT adds 1 to nReturnID, the copied rows land on 1 and 5,
                // which is nRetId itself.
                if (nRetId == 1)
                {
                    vPrevRetId = 0;
                }
                else
                {
                    vPrevRetId = nRetId - 1;
                }
                // PB1 grows by 500 at this step and after each of the next 17 statements, then by
                // 1000 after execution. That totals 10000 above its starting value, so its Maximum
                // must allow this, or the ProgressBar.Value setter throws
                // ArgumentOutOfRangeException.
                PB1.Visible = true;
                PB1.Value = PB1.Value + 500;
                // Lets the UI thread process pending messages so the progress bar repaints while
                // this method runs on it.
                Application.DoEvents();

                // Every statement follows this pattern. It lists the same columns in the INSERT
                // and the SELECT, in the same order, and changes only nReturnID to nReturnID + 1.
                // The filter values are joined into the SQL text as literals. The year is the
                // first four characters of cmbFYear.Text, and Substring throws if that text is
                // shorter than four characters.
                vQueries[vIdx++] = "INSERT INTO tblCSTDetails (nCodeNo,nFinYear,nPeriod,nReturnID,nID,nTaxCollected,nLessDeffered,nAddInterest,nExcess,nExcessCredit) " +
                                  "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nID,nTaxCollected,nLessDeffered,nAddInterest,nExcess,nExcessCredit" +
                                  " FROM tblCSTDetails " +
                                  " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                // The bar advances while the statements are being built; none of them has run yet
                // at this point.
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblInputTaxCredit (nCodeNo,nFinYear,nPeriod,nReturnID,nID,nCreditBF,nExcessCredit,nEntryTax,nTaxDeducted,nAmtSalesTax,nAdjMVAT,nETPayable,nInterestPayable,nExcessCrFwd,nTaxColtAtSource) " +
                        "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nID,nCreditBF,nExcessCredit,nEntryTax,nTaxDeducted,nAmtSalesTax,nAdjMVAT,nETPayable,nInterestPayable,nExcessCrFwd,nTaxColtAtSource" +
                        " from tblInputTaxCredit " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO  tblInterStateTurnover(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nSalesBrTrans,nSalesExTurnover,nSalesDirectImport,nSalesOutState,nSalesTurnoverAgCE,nSalesTurnoverAgI,nSalesTurnoverAgJ,nSalesTurnoverExmpt,nSalesOthExmptTurnover,nPurchaseBrTrans,nPurchaseDirectImport,nPurchaseHighSeas,nPurchaseTaxInterState,nPurchaseOthExmptTurnover,nPurExportTurnoverH) " +
                             "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nID,nSalesBrTrans,nSalesExTurnover,nSalesDirectImport,nSalesOutState,nSalesTurnoverAgCE,nSalesTurnoverAgI,nSalesTurnoverAgJ,nSalesTurnoverExmpt,nSalesOthExmptTurnover,nPurchaseBrTrans,nPurchaseDirectImport,nPurchaseHighSeas,nPurchaseTaxInterState,nPurchaseOthExmptTurnover,nPurExportTurnoverH" +
                             " From tblInterstateturnover" +
                             " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                // This table's key column is nOnID rather than nID, and cNature is copied
                // alongside it unchanged.
                vQueries[vIdx++] = "INSERT INTO tblOnGoing (nCodeNo,nFinYear,nPeriod,nReturnID,nOnID,cNature,nTurnoverExcTax,nLessTurnoverExe,nLessDed6,nDed6A,nLessSubContract,nLessNonTaxable) " +
                         "select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nOnID,cNature,nTurnoverExcTax,nLessTurnoverExe,nLessDed6,nDed6A,nLessSubContract,nLessNonTaxable" +
                         " from tblOnGoing " +
                         " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                // Detail rows keep both nID and nOnID, so each copied detail still matches the
                // copied tblOnGoing row that carries the same nOnID and the new return id.
                vQueries[vIdx++] = "INSERT INTO tblOnGoingDtl(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nOnID,cNature,nRate,nAmount,nTaxAmount) " +
                      "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nID,nOnID,cNature,nRate,nAmount,nTaxAmount" +
                      " from  tblOnGoingDtl" +
                      " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblPurchaseRegister(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nRate,nTaxIncluded,nTaxGrossPurchases,nTax,nGoodReturned,nTaxAmount,nNetPurchases,nNetTax,nRedRate ,nRedPurchase ,nReduction,cTypePurchase)  " +
                            "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nID,nRate,nTaxIncluded,nTaxGrossPurchases,nTax,nGoodReturned,nTaxAmount,nNetPurchases,nNetTax,nRedRate ,nRedPurchase ,nReduction,cTypePurchase " +
                            " from tblPurchaseRegister " +
                            " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblReductionCredit(nCodeNo,nFinYear,nPeriod,nReturnID,nID,nPurLess531,nPurLess532,nPurLess53,nTaxLess531,nTaxLess532,nTaxLess53,nTaxAddAdj,nTaxLessAdj,nLessAmtRefund,nTaxFreeP,nTaxFreeT,nBuDisP,nBuDisT,nResCoP,nResCoT,nSalesLessP,nSalesLessT,nLiqMRPP,nLiqMRPT,nGTDEP,nGTDET,nProTexP,nProTexT) " +
                         "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nID,nPurLess531,nPurLess532,nPurLess53,nTaxLess531,nTaxLess532,nTaxLess53,nTaxAddAdj,nTaxLessAdj,nLessAmtRefund,nTaxFreeP,nTaxFreeT,nBuDisP,nBuDisT,nResCoP,nResCoT,nSalesLessP,nSalesLessT,nLiqMRPP,nLiqMRPT,nGTDEP,nGTDET,nProTexP,nProTexT" +
                         " from  tblReductionCredit" +
                         "  WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                // The header rows here are keyed by nSalesID. The tblSaleoutputDetails copy that
                // follows keeps nSalesID too, so headers and details stay paired under the new
                // return id.
                vQueries[vIdx++] = "INSERT INTO tblSaleoutput(nCodeNo,nFinYear,nPeriod,nReturnID,nSalesID,nTotalTurnoverRet,nTotalTrunoverSHV,nTotalTrunoverRest,nTotalTrunoverBaker,nLessSalesRet,nLessSalesSHV,nLessAllowableRet) " +
                         "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nSalesID,nTotalTurnoverRet,nTotalTrunoverSHV,nTotalTrunoverRest,nTotalTrunoverBaker,nLessSalesRet,nLessSalesSHV,nLessAllowableRet" +
                         " from tblSaleoutput" +
                         " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblSaleoutputDetails(nCodeNo,nFinYear,nPeriod,nReturnID,nId,nSalesID,nRates,nSalesAmt,nTax) " +
                        "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nId,nSalesID,nRates,nSalesAmt,nTax " +
                        " From tblSaleoutputDetails " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblSalesPurchases (nCodeNo,nFinYear,nPeriod,nReturnID,nId,nPurchaseGoodsUnRegDealer,nPurchaseGoodsRegDealer,nSalesBCTransfer,nPurchaseBCTransfer,nSalesTaxFreeTurnover,nPurchaseTaxFreeTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg,nPurchaseOthAllowChrg,nSalesExemptTurnover,nPurchaseExemptTurnover) " +
                         "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nId,nPurchaseGoodsUnRegDealer,nPurchaseGoodsRegDealer,nSalesBCTransfer,nPurchaseBCTransfer,nSalesTaxFreeTurnover,nPurchaseTaxFreeTurnover,nSalesJobWorkCharge,nSalesOthAllowChrg,nPurchaseOthAllowChrg,nSalesExemptTurnover,nPurchaseExemptTurnover" +
                         " From tblSalesPurchases " +
                         " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblSalesWithinInvoice (nCodeNo,nFinYear,nPeriod,nReturnID,nId,nRate,nGrossTurnover,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nVATCollected) " +
                        "Select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nId,nRate,nGrossTurnover,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nVATCollected" +
                        " from tblSalesWithinInvoice " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblTaxableInterstateSale (nCodeNo,nFinYear,nPeriod,nReturnID,nId,cSection,nRate,nGrossTurnover,nFreight,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nCSTCollected) " +
                        "Select  nCodeNo,nFinYear,nPeriod,nReturnID + 1,nId,cSection,nRate,nGrossTurnover,nFreight,nTaxIncluded,nTaxGrossSales,nGoodReturned,nTaxSalesReturn,nNetTurnOver,nVatPayable,nCSTCollected" +
                        " From tblTaxableInterstateSale " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                // Challan text columns such as dates, bank and branch are copied as stored, with
                // no reformatting.
                vQueries[vIdx++] = "INSERT INTO tblVATTaxChallanDtl (nCodeNo,nFinYear,nPeriod,nReturnID,nId,cNature,cChallanType,cNameofBank,cNameofBranch,cDateofPayment,cChallanNo,nAmtDeposited,cTaxLiability,nPayPeriod,cDueDate,nIntAmount,nLateFees) " +
                        "Select  nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nId,cNature,cChallanType,cNameofBank,cNameofBranch,cDateofPayment,cChallanNo,nAmtDeposited,cTaxLiability,nPayPeriod,cDueDate,nIntAmount,nLateFees" +
                        " from tblVATTaxChallanDtl " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblVATTaxRAODetails (nCodeNo,nFinYear,nPeriod,nReturnID,nId,cNature,cRAONo,nAmtAdj,cDateofPaymentRAO) " +
                        "select nCodeNo,nFinYear,nPeriod,nReturnID + 1 ,nId,cNature,cRAONo,nAmtAdj,cDateofPaymentRAO" +
                        " from  tblVATTaxRAODetails " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                // The flag blsAuto is copied as it is, so rows from the previous return keep their
                // flag in the new one.
                vQueries[vIdx++] = "INSERT INTO tblLocalRegister (nCodeNo,nFinYear,nPeriod,nReturnID,cType,nID,cName,cDate,cTIN,cInvoiceNo,nNetAmount,nAmountRate,nTaxamount,nTaxInvAmount,blsAuto) " +
                            "select nCodeNo,nFinYear,nPeriod,nReturnID + 1,cType,nID,cName,cDate,cTIN,cInvoiceNo,nNetAmount,nAmountRate,nTaxamount,nTaxInvAmount,blsAuto" +
                            " from  tblLocalRegister " +
                            " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                // This table has no id column, so every row matching the filter is copied as a
                // whole.
                vQueries[vIdx++] = "INSERT INTO tblSalesDetails (nCodeNo,nFinYear,nPeriod,nReturnID,nSaleS82,nSaleS83,nSaleS83A,nSaleS83B,nSaleS83C,nSaleS84,nSaleS414) " +
                        "select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nSaleS82,nSaleS83,nSaleS83A,nSaleS83B,nSaleS83C,nSaleS84,nSaleS414" +
                        " from  tblSalesDetails " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblDetailTaxFree (nCodeNo,nFinYear,nPeriod,nReturnID,nId,nGoodsTurnover,nLessGoodsRet,cFormType) " +
                         "select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nId,nGoodsTurnover,nLessGoodsRet,cFormType" +
                         " from  tblDetailTaxFree " +
                         " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                PB1.Value = PB1.Value + 500;
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO TbltaxInterStateDtl (nCodeNo,nFinYear,nPeriod,nReturnID,nId,nGrossTurnover,nGoodsReturn) " +
                        "select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nId,nGrossTurnover,nGoodsReturn" +
                        " from  TbltaxInterStateDtl " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                // PB1 does not advance after this statement or the next, so the bar reaches 9000
                // here rather than continuing in steps of 500.
                Application.DoEvents();

                vQueries[vIdx++] = "INSERT INTO tblDetailBranchCon (nCodeNo,nFinYear,nPeriod,nReturnID,nId,nGoodsTurnover,nLessGoodsRet,cFormType) " +
                        "select nCodeNo,nFinYear,nPeriod,nReturnID + 1,nId,nGoodsTurnover,nLessGoodsRet,cFormType" +
                        " from  tblDetailBranchCon " +
                        " WHERE nCodeNo=" + clsCommon.vCodeNo + "  and nPeriod =" + nPID + " And nReturnID = " + vPrevRetId + " And nFinYear = " + cmbFYear.Text.Substring(0, 4) + " ";
                Application.DoEvents();

                // Execution order is array order, from tblCSTDetails through tblDetailBranchCon.
                // The INSERTs do not remove or check rows already stored under the target return
                // id, so what happens on a repeat copy depends on the tables' own keys.
                obcon.exeSQLQuery(vQueries);
                PB1.Value = PB1.Value + 1000;

                // The bar is reset and hidden straight after the last step, so the next call
                // starts again from 0.
                PB1.Value = 0;
                PB1.Visible = false;
            }
        }
        /// <summary>
        /// Returns false at the first rule that fails. Before returning, it shows an information
        /// box and, for the four combos, moves focus to the blank one so the user lands on it. The
        /// dealer-type checks show a message but leave focus unchanged.
        /// </summary>
        private bool ValidateSave()
        {
            DataSet DSet = new DataSet();

            // An empty Text counts as not chosen. The check is on Text rather than SelectedIndex,
            // so any text the combo shows passes.
            if (CmbPeriodReturn.Text == "")
            {
                MessageBox.Show("Period Return Cannot be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CmbPeriodReturn.Focus();
                return false;
            }
            else if (CmbReturnPeriod.Text == "")
            {
                MessageBox.Show("Return Period Cannot be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CmbReturnPeriod.Focus();
                return false;
            }
            else if (CmbReturnType.Text == "")
            {
                MessageBox.Show("Return Type Cannot be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CmbReturnType.Focus();
                return false;
            }
            else if (CmbFirstReturn.Text == "")
            {
                MessageBox.Show("First Return cannot be blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CmbFirstReturn.Focus();
                return false;
            }
            else if (vTypeofDealer1.Checked == false && vTypeofDealer2.Checked == false && vTypeofDealer3.Checked == false )
            {
                MessageBox.Show("Please Select Dealer Type", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else if (vTypeofDealer2.Checked == true)
            {
                // Any one of the four class boxes is enough, for example ChkBaker alone.
                if (ChkRetailer.Checked == false && ChkSchVechile.Checked == false && ChkResClubCat.Checked == false && ChkBaker.Checked == false)
                {
                    MessageBox.Show("Please Select Atleast One Class of Composition Dealer", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                return true;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Clears the controls inside groupBox1, then sets the combos explicitly. This leaves the
        /// form in a state where ValidateSave fails until a return type, return period and period
        /// return are chosen again.
        /// </summary>
        private void CMDClear_Click(object sender, System.EventArgs e)
        {
            clsCommon.clearControls(groupBox1);
            // Zeroing vRecID detaches the form from whatever record it last held.
            vRecID = 0;
            // Index -1 leaves these combos with no selection, so the user must pick them again.
            CmbReturnType.SelectedIndex = -1;
            // Index 0 selects the first item, which throws ArgumentOutOfRangeException if the
            // combo is empty.
            CmbLastReturn.SelectedIndex = 0;
            CmbFirstReturn.SelectedIndex = 0;
            CmbReturnPeriod.SelectedIndex = -1;
            CmbPeriodReturn.SelectedIndex = -1;
            // These three combos are re-enabled so they can be edited again after the clear.
            CmbPeriodReturn.Enabled = true;
            CmbReturnPeriod.Enabled = true;
            CmbReturnType.Enabled = true;
            // Focus goes to the first field that ValidateSave checks.
            CmbPeriodReturn.Focus();
            
        }
    }
}
