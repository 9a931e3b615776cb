namespace ValraNex
{
    using System;
    using System.Runtime.CompilerServices;

    internal class ClsAnnualCommon
    {
        private clsDBConnection obcon = new clsDBConnection();

        public double SalesGoodsReturn(string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and " + vPeriodReturn + " ", "tblSalesWithinInvoice");
            if (table.Rows.Count > 0)
            {
                num = Program.val(table.Rows[0][0].ToString());
            }
            table = this.obcon.Execute("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and " + vPeriodReturn + "  And nTaxIncluded=0", "tblSalesWithinInvoice");
            if (table.Rows.Count > 0)
            {
                num2 = Program.val(table.Rows[0][0].ToString());
            }
            return Convert.ToDouble(num + num2);
        }

        public double vatPay(string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and  " + vPeriodReturn + "  ", "tblSaleoutputDetails");
            if (table.Rows.Count > 0)
            {
                num2 = Convert.ToDouble(table.Rows[0][0].ToString());
            }
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount))  from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and " + vPeriodReturn + " ", "tblOnGoingDtl");
            if (table.Rows.Count > 0)
            {
                num3 = Convert.ToDouble(table.Rows[0][0].ToString());
            }
            return (Convert.ToDouble(num2) + Convert.ToDouble(num3));
        }

        public double InterStateSaleTotalAnnual(string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nSalesBrTrans)),0,SUM(nSalesBrTrans))+IIF(ISNULL(SUM(nSalesExTurnover)),0,SUM(nSalesExTurnover))+IIF(ISNULL(SUM(nSalesDirectImport)),0,SUM(nSalesDirectImport))+IIF(ISNULL(SUM(nSalesOutState)),0,SUM(nSalesOutState))+IIF(ISNULL(SUM(nSalesTurnoverAgCE)),0,SUM(nSalesTurnoverAgCE))+IIF(ISNULL(SUM(nSalesTurnoverAgI)),0,SUM(nSalesTurnoverAgI))+IIF(ISNULL(SUM(nSalesTurnoverAgJ)),0,SUM(nSalesTurnoverAgJ))+IIF(ISNULL(SUM(nSalesTurnoverExmpt)),0,SUM(nSalesTurnoverExmpt))+IIF(ISNULL(SUM(nSalesOthExmptTurnover)),0,SUM(nSalesOthExmptTurnover)) as `nTot`  from tblInterStateTurnover  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" + nYear + " and " + vPeriodReturn + " ", "tblInterStateTurnover");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0]["nTot"].ToString());
            }
            return num;
        }

        public double TaxableInterState(string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and " + vPeriodReturn + "  and nFinYear =" + nYear + " ", "tblTaxableInterstateSale");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0][0].ToString());
            }
            table = this.obcon.Execute("SELECT   IIF(ISNULL(SUM(nTaxSalesReturn)),0,SUM(nTaxSalesReturn))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + "   And nTaxIncluded=0  and " + vPeriodReturn + "  and nFinYear =" + nYear + " ", "tblTaxableInterstateSale");
            if (table.Rows.Count > 0)
            {
                num2 = Convert.ToDouble(table.Rows[0][0].ToString());
            }
            table = this.obcon.Execute("Select IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  as `nCSTCollected` from tblTaxableInterstateSale where ncodeNo= " + clsCommon.vCodeNo + "  and " + vPeriodReturn + "  and nTaxIncluded=0  and nFinYear =" + nYear, "tblTaxableInterstateSale");
            if (table.Rows.Count > 0)
            {
                num3 = Convert.ToDouble(table.Rows[0]["nCSTCollected"].ToString());
            }
            return ((Convert.ToDouble(num) + Convert.ToDouble(num2)) + Convert.ToDouble(num3));
        }

        public double vTaxFreeGoodsDetail(string vFormType, string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet)) as `GoodsDet` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + nYear + " and " + vPeriodReturn + "  and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "'", "tblDetailTaxFree");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0]["GoodsDet"].ToString());
            }
            return num;
        }

        public double PurchaseGoodsReturn(string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nGoodReturned)),0,SUM(nGoodReturned)) as `nGoodReturned`  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vPeriodReturn + " ", "DATA");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0]["nGoodReturned"].ToString());
            }
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) as `nTaxAmount`  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + vPeriodReturn + " ", "DATA");
            if (table.Rows.Count > 0)
            {
                num2 = Convert.ToDouble(table.Rows[0]["nTaxAmount"].ToString());
            }
            return (Convert.ToDouble(num) + Convert.ToDouble(num2));
        }

        public double vTaxInterStateGoodsReturn(string vPeriodReturn, double nYear)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.setDataSet("SELECT IIF(ISNULL(SUM(nGoodsReturn)),0,SUM(nGoodsReturn)) as `GoodsDet` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  " + vPeriodReturn + " ", "TbltaxInterStateDtl");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0]["GoodsDet"].ToString());
            }
            return num;
        }

        public double NetturnSalesAgTaxInc(string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            ClsNetTaxTurn turn = new ClsNetTaxTurn();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            if (clsCommon.vDealerType == 0)
            {
                num = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTurnOver)),0,SUM(nNetTurnOver))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                return num;
            }
            if (clsCommon.vDealerType == 1)
            {
                num2 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTotalTurnoverRet)),0,SUM(nTotalTurnoverRet))+IIF(ISNULL(SUM(nTotalTrunoverSHV)),0,SUM(nTotalTrunoverSHV))+IIF(ISNULL(SUM(nTotalTrunoverRest)),0,SUM(nTotalTrunoverRest)) +IIF(ISNULL(SUM(nTotalTrunoverBaker)),0,SUM(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                num4 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nLessSalesRet)),0,SUM(nLessSalesRet))+IIF(ISNULL(SUM(nLessSalesSHV)),0,SUM(nLessSalesSHV))+IIF(ISNULL(SUM(nLessAllowableRet)),0,SUM(nLessAllowableRet)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                num = clsCommon.CheckNegative(Program.val(num2.ToString()) - Program.val(num4.ToString()));
                return num;
            }
            if (clsCommon.vDealerType == 2)
            {
                num3 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTotalTurnoverRet)),0,SUM(nTotalTurnoverRet))+IIF(ISNULL(SUM(nTotalTrunoverSHV)),0,SUM(nTotalTrunoverSHV))+IIF(ISNULL(SUM(nTotalTrunoverRest)),0,SUM(nTotalTrunoverRest)) +IIF(ISNULL(SUM(nTotalTrunoverBaker)),0,SUM(nTotalTrunoverBaker)) from tblSaleoutput  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                num5 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn + "  and cNature ='Work' ") ?? "");
                num6 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTurnOverExcTax)),0,SUM(nTurnOverExcTax))  from tblOnGoing  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn + "  and cNature ='Lease' ") ?? "");
                num7 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nNetTurnover)),0,SUM(nNetTurnover))  from tblSaleswithIninvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                return (((Program.val(num3.ToString()) + Program.val(num5.ToString())) + Program.val(num6.ToString())) + Program.val(num7.ToString()));
            }
            return num;
        }

        public double CompSalesVATCollectedIIIE(string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            if (clsCommon.vDealerType == 0)
            {
                num = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
            }
            else if (clsCommon.vDealerType == 2)
            {
                num2 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nVATCollected)),0,SUM(nVATCollected))  from tblSalesWithinInvoice  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                num3 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTax)),0,SUM(nTax))  from tblSaleoutputDetails  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                num4 = Program.val(this.obcon.ExecuteResult("SELECT IIF(ISNULL(SUM(nTaxAmount)),0,SUM(nTaxAmount)) from tblOnGoingDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn) ?? "");
                num = Convert.ToDouble((num2 + num3) + num4);
            }
            if (num < 0.0)
            {
                num = 0.0;
            }
            return num;
        }

        public double vTaxFreeDetail(string vFormType, string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nGoodsTurnover)),0,SUM(nGoodsTurnover)) - IIF(ISNULL(SUM(nLessGoodsRet)),0,SUM(nLessGoodsRet))  as  `vDetail` from tblDetailTaxFree  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  " + cPeriodReturn + " and cFormType ='" + (vFormType ?? "").Replace("'", "''") + "'", "tblDetailTaxFree");
            if (table.Rows.Count > 0)
            {
                num = Program.val(table.Rows[0]["vDetail"].ToString());
            }
            return num;
        }

        public double PurchaseTaxIncluded(string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nNetTax)),0,SUM(nNetTax))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn + " ", "tblPurchaseRegister");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0][0].ToString());
            }
            return num;
        }

        public double vTaxInterStateNetTurnDetail(string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nGrossTurnover)),0,SUM(nGrossTurnover)) - IIF(ISNULL(SUM(nGoodsReturn)),0,SUM(nGoodsReturn))  as  `vDetail` from TbltaxInterStateDtl  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " And  " + cPeriodReturn + " ", "TbltaxInterStateDtl");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0]["vDetail"].ToString());
            }
            return num;
        }

        public double TotalCalcPurchase(string cPeriodReturn)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            double num6 = 0.0;
            double num7 = 0.0;
            double num8 = 0.0;
            double num9 = 0.0;
            double num10 = 0.0;
            double num11 = 0.0;
            double num13 = 0.0;
            double num14 = 0.0;
            System.Data.DataTable table = new System.Data.DataTable();
            num14 = 0.0;
            num = Program.val(this.PurchaseGoodsReturn(cPeriodReturn, clsCommon.nFyear).ToString());
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nPurchaseDirectImport)),0,SUM(nPurchaseDirectImport)) as `nPurchaseDirectImport`,IIF(ISNULL(SUM(nPurchaseHighSeas)),0,SUM(nPurchaseHighSeas)) as `nPurchaseHighSeas`,IIF(ISNULL(SUM(nPurchaseOthExmptTurnover)),0,SUM(nPurchaseOthExmptTurnover)) as `nPurchaseOthExmptTurnover`,IIF(ISNULL(SUM(nPurchaseBrTrans)),0,SUM(nPurchaseBrTrans)) as `nPurchaseBrTrans` from tblInterStateturnover where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  " + cPeriodReturn + " ", "tblInterStateturnover");
            if (table.Rows.Count > 0)
            {
                num2 = Program.val(table.Rows[0]["nPurchaseDirectImport"].ToString());
                num3 = Program.val(table.Rows[0]["nPurchaseHighSeas"].ToString());
                num4 = Program.val(table.Rows[0]["nPurchaseOthExmptTurnover"].ToString());
                num5 = Program.val(table.Rows[0]["nPurchaseBrTrans"].ToString());
            }
            num13 = Convert.ToDouble(this.vTaxInterStateNetTurnDetail(cPeriodReturn));
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nPurchaseBCTransfer)),0,SUM(nPurchaseBCTransfer)) as `nPurchaseBCTransfer`, IIF(ISNULL(SUM(nPurchaseGoodsUnRegDealer)),0,SUM(nPurchaseGoodsUnRegDealer)) as `nPurchaseGoodsUnRegDealer`, IIF(ISNULL(SUM(nPurchaseGoodsRegDealer)),0,SUM(nPurchaseGoodsRegDealer)) as `nPurchaseGoodsRegDealer`, IIF(ISNULL(SUM(nPurchaseExemptTurnover)),0,SUM(nPurchaseExemptTurnover)) as `nPurchaseExemptTurnover`, IIF(ISNULL(SUM(nPurchaseTaxFreeTurnover)),0,SUM(nPurchaseTaxFreeTurnover)) as `nPurchaseTaxFreeTurnover`, IIF(ISNULL(SUM(nPurchaseOthAllowChrg)),0,SUM(nPurchaseOthAllowChrg)) as `nPurchaseOthAllowChrg` from tblSalesPurchases where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn + " ", "tblSalesPurchases");
            if (table.Rows.Count > 0)
            {
                num6 = Program.val(table.Rows[0]["nPurchaseBCTransfer"].ToString());
                num7 = Program.val(table.Rows[0]["nPurchaseGoodsUnRegDealer"].ToString());
                num8 = Program.val(table.Rows[0]["nPurchaseGoodsRegDealer"].ToString());
                num9 = Program.val(table.Rows[0]["nPurchaseExemptTurnover"].ToString());
                num10 = Program.val(table.Rows[0]["nPurchaseTaxFreeTurnover"].ToString());
                num11 = Program.val(table.Rows[0]["nPurchaseOthAllowChrg"].ToString()) + Program.val(this.PurchaseTaxIncluded(cPeriodReturn).ToString());
            }
            num14 = ((((((((((Program.val(num.ToString()) + Program.val(num2.ToString())) + Program.val(num3.ToString())) + Program.val(num4.ToString())) + Program.val(num5.ToString())) + Program.val(num6.ToString())) + Program.val(num7.ToString())) + Program.val(num8.ToString())) + Program.val(num9.ToString())) + Program.val(num10.ToString())) + Program.val(num11.ToString())) + Program.val(num13.ToString());
            if (num14 == 0.0)
            {
                num14 = 0.0;
            }
            return num14;
        }

        public double PurchaseNetTaxTurn(string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nNetPurchases)),0,SUM(nNetPurchases))  from tblPurchaseRegister  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn + " ", "tblPurchaseRegister");
            if (table.Rows.Count > 0)
            {
                num = Program.val(table.Rows[0][0].ToString());
            }
            return num;
        }

        public double CompCredit()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            clsCommon common = new clsCommon();
            double num = 0.0;
            table = this.obcon.Execute("SELECT  nCreditBF from tblInputTaxCredit where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and nPeriod =" + common.nrPeriod() + " and nReturnId = " + common.FetchMaxReturnID(common.nrPeriod()), "tblInputTaxCredit");
            if (table.Rows.Count > 0)
            {
                num = Convert.ToDouble(table.Rows[0]["nCreditBF"].ToString());
            }
            return num;
        }

        public double CSTCollectedInterState(string cPeriodReturn)
        {
            System.Data.DataTable table = new System.Data.DataTable();
            double num = 0.0;
            table = this.obcon.Execute("SELECT IIF(ISNULL(SUM(nCSTCollected)),0,SUM(nCSTCollected))  from tblTaxableInterstateSale  where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and " + cPeriodReturn + " And nTaxIncluded=0 ", "tblTaxableInterstateSale");
            if (table.Rows.Count > 0)
            {
                num = Program.val(table.Rows[0][0].ToString());
            }
            return num;
        }
    }
}
