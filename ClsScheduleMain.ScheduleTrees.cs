/*
 * Builds the WinForms navigation trees for Schedules III to VI and supplies the grid headings and
 * grid settings that go with them. Each Fill method puts a schedule root and an "Annexure" root
 * into the given TreeView. Leaves are added with Nodes.Add(key, text), so each leaf's Name is a
 * string key and its Text is the short label. GrdTitle turns the same string keys into the long
 * heading for a grid, and SetNonSort and FillGrid set up and fill a DataGridView. The key strings
 * are the only link between the trees and the headings, so a key renamed in one place must be
 * renamed in the other.
 */
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    partial class ClsScheduleMain
    {
         
        /// <summary>
        /// Fills TVSch3 with two top-level nodes, "Schedule III" followed by "Annexure". Only the
        /// schedule root is expanded, so the annexure tree starts collapsed. Calling the method
        /// again appends a second copy of both roots, because the view's existing nodes are never
        /// cleared.
        /// </summary>
        public void FillSch3(TreeView TVSch3)
        {
            // Leaves are attached before the root gets its Text. The order makes no difference to
            // the result, because Text is only a display property and can be set after the node is
            // in the view.
            TreeNode tnode = new TreeNode();
            tnode.Nodes.Add("NetTurnoverofSalesLiableSchedule3", "Net Turnover");
            tnode.Nodes.Add("NTCompositionSch3", "NT Under Composition");
            tnode.Nodes.Add("ComputationofNetTurnover96G", "NT Under sec 96(I)(g)");
            tnode.Nodes.Add("ComputationofNetTurnover96F", "NT Under sec 96(I)(f)");
            tnode.Nodes.Add("TaxPayableSchedule3", "Tax Payable MVAT Act");
            tnode.Nodes.Add("TurnoverofPurchaseSchedule3", "Turnover of Purchase");
            tnode.Nodes.Add("Annex4Sch3", "Purchase Eligible");
            tnode.Nodes.Add("cReductionSch3", "Reduction");

            // The "Tax Payable" leaf comes last under the schedule root, after the purchase and
            // reduction entries. Tree order is simply the order of these Add calls.
            tnode.Nodes.Add("ComputationOfTaxPayableSchedule3", "Tax Payable");
            TVSch3.Nodes.Add(tnode);
            tnode.Text = "Schedule III";
            // Expand is called only after the root has been added to TVSch3, so the root is
            // already part of the view when it opens its children.
            tnode.Expand();

            // The same tnode variable is reused for the second root. The Schedule III root is
            // already held by TVSch3.Nodes, so replacing the local reference does not detach it.
            tnode = new TreeNode();
            tnode = new TreeNode();
            // Group nodes such as Annexure-A are made with the parameterless constructor, so they
            // carry display text but no key. Only their leaves have keys that match GrdTitle
            // cases.
            TreeNode A1node = new TreeNode();
            A1node.Nodes.Add("TBAmtPaidSch3", "Amount Paid");
            A1node.Nodes.Add("TBRAOSch3", "Details of RAO");
            tnode.Nodes.Add(A1node);
            A1node.Text = "Annexure -A";
            tnode.Nodes.Add("AnnexCSch3", "Annexure C");
            TreeNode Dnode = new TreeNode();
            Dnode.Nodes.Add("TBTDSSch3", "Details of TDS");
            tnode.Nodes.Add(Dnode);
            Dnode.Text = "Annexure -D";
            // Annexure E holds six purchase and set-off leaves, keyed Annex1Sch3 through
            // Annex5Sch3 plus AnnexFullSetSch3 and AmtSetoffSch3. GrdTitle has cases for the first
            // five.
            TreeNode Enode = new TreeNode();
            Enode.Nodes.Add("Annex1Sch3","Total Purchases");
            Enode.Nodes.Add("Annex3Sch3", "Purchase Not Eligible");
            Enode.Nodes.Add("Annex2Sch3","Capital Goods");
            Enode.Nodes.Add("Annex5Sch3", "Reduction u/s 53");
            Enode.Nodes.Add("AnnexFullSetSch3", "Full Set Off");
            Enode.Nodes.Add("AmtSetoffSch3", "Amount of Setoff Available");
            tnode.Nodes.Add(Enode);
            Enode.Text = "Annexure E";
            // The "Annexure K" label is paired with the DeterminationTOSch3 key, so GrdTitle gives
            // it the long "Determination of Turnover" heading. Here the leaf sits directly under
            // the Annexure root.
            tnode.Nodes.Add("DeterminationTOSch3", "Annexure K");
            tnode.Nodes.Add("AnnexJSch3", "Annexure J");
            TVSch3.Nodes.Add(tnode);
            tnode.Text = "Annexure";
        }
        /// <summary>
        /// Builds Schedule IV in the same two-root layout as FillSch3. It adds three incentive
        /// groups (A, B, C) under the schedule root and has no 96(I) leaves.
        /// </summary>
        public void FillSch4(TreeView TVSch4)
        {
            TreeNode tnode = new TreeNode();
            tnode.Nodes.Add("NetTurnoverofSalesLiableSchedule4", "Net Turnover");
            tnode.Nodes.Add("TaxPayableEligibleSale", "Tax payable (Eligible Sales)");
            tnode.Nodes.Add("TaxPayableOthers", "Tax payable (Others)");
            tnode.Nodes.Add("ComputationOfTurnoverofPurchaseSch4" , "Turnover of Purchase");
            tnode.Nodes.Add("Annex4Sch4", "Purchase Eligible");
            tnode.Nodes.Add("cReductionSch4", "Reduction");

            // Under this root, "Computation of Tax Payable" uses the key CompTaxPayableSchedule4,
            // not the ComputationOfTaxPayable... pattern. GrdTitle lists this exact spelling.
            tnode.Nodes.Add("CompTaxPayableSchedule4", "Computation of Tax Payable");

            // The three package-incentive groups have the same five leaves and differ only in the
            // digit at the end of each key: 6 for A, 7 for B, 8 for C. GrdTitle maps each trio,
            // for example CQBa6, CQBa7 and CQBa8, to one shared heading. The digit keeps the keys
            // unique while the title stays the same.
            TreeNode SubNode = new TreeNode();
            SubNode.Nodes.Add("ECDetail6", "EC Details");
            SubNode.Nodes.Add("CQBa6", "CQB 78(2)(a)");
            SubNode.Nodes.Add("CQBb6", "CQB 78(2)(b)");
            SubNode.Nodes.Add("BenefitUR816", "Deferment u/r 81");
            SubNode.Nodes.Add("CQBUR78816", "CQB 78/81");
            SubNode.Text = "A.Package-Incentive";
            tnode.Nodes.Add(SubNode);

            // SubNode is pointed at a fresh node only after the previous group has been added to
            // tnode. Each group therefore stays in the tree as a separate child.
            SubNode = new TreeNode();
            SubNode.Nodes.Add("ECDetail7", "EC Details");
            SubNode.Nodes.Add("CQBa7", "CQB 78(2)(a)");
            SubNode.Nodes.Add("CQBb7", "CQB 78(2)(b)");
            SubNode.Nodes.Add("BenefitUR817", "Deferment u/r 81");
            SubNode.Nodes.Add("CQBUR78817", "CQB 78/81");
            SubNode.Text = "B.Package-Incentive";
            tnode.Nodes.Add(SubNode);

            SubNode = new TreeNode();
            SubNode.Nodes.Add("ECDetail8", "EC Details");
            SubNode.Nodes.Add("CQBa8", "CQB 78(2)(a)");
            SubNode.Nodes.Add("CQBb8", "CQB 78(2)(b)");
            SubNode.Nodes.Add("BenefitUR818", "Deferment u/r 81");
            SubNode.Nodes.Add("CQBUR78818", "CQB 78/81");
            SubNode.Text = "C.Package-Incentive";
            tnode.Nodes.Add(SubNode);
            // The root, holding the seven leaves and three incentive groups, is attached and then
            // expanded, as in Schedule III.
            TVSch4.Nodes.Add(tnode);
            tnode.Text = "Schedule IV";
            tnode.Expand();

            // Unlike FillSch3, tnode is created only once here. The Annexure root follows the same
            // A, C, D, E pattern with Sch4 keys.
            tnode = new TreeNode();
            TreeNode A1node = new TreeNode();
            A1node.Nodes.Add("TBAmtPaidSch4", "Amount Paid");
            A1node.Nodes.Add("TBRAOSch4", "Details of RAO");
            tnode.Nodes.Add(A1node);
            A1node.Text = "Annexure -A";
            tnode.Nodes.Add("AnnexCSch4", "Annexure C");
            TreeNode Dnode = new TreeNode();
            Dnode.Nodes.Add("TBTDSSch4", "Details of TDS");
            tnode.Nodes.Add(Dnode);
            Dnode.Text = "Annexure -D";
            TreeNode Enode = new TreeNode();
            Enode.Nodes.Add("Annex1Sch4","Total Purchases");
            Enode.Nodes.Add("Annex3Sch4", "Purchase Not Eligible");
            Enode.Nodes.Add("Annex2Sch4", "Capital Goods");
            Enode.Nodes.Add("Annex5Sch4", "Reduction u/s 53");
            Enode.Nodes.Add("AnnexFullSetSch4", "Full Set Off");
            Enode.Nodes.Add("AmtSetoffSch4", "Amount of Setoff Available");
            tnode.Nodes.Add(Enode);
            Enode.Text = "Annexure E";
            // Here the determination leaf is added to Enode, so it appears as the seventh child
            // inside Annexure E rather than directly under the Annexure root as in Schedule III.
            Enode.Nodes.Add("DeterminationTOSch4", "Determination of Turnover");
            TVSch4.Nodes.Add(tnode);
            tnode.Text = "Annexure";
        }
        /// <summary>
        /// Builds Schedule V in the same two-root layout with a shorter schedule root of six
        /// leaves. It has no 96(I) or incentive entries.
        /// </summary>
        public void FillSch5(TreeView TVSch5)
        {
            TreeNode tnode = new TreeNode();
            tnode.Nodes.Add("NetTurnoverofSalesLiableSchedule5", "Net Turnover");
            tnode.Nodes.Add("TaxPayableSchedule6", "Tax payable");
            // Two leaves here are both labelled "Purchase Eligible" but have different keys,
            // PurchaseEligible and Annex4Sch5. GrdTitle gives them different headings: the set-off
            // turnover computation and the Box 6(o) rate-wise break-up.
            tnode.Nodes.Add("PurchaseEligible", "Purchase Eligible");
            tnode.Nodes.Add("ComputationOfTaxPayableSchedule5", "Computation Tax Payable");
            tnode.Nodes.Add("Annex4Sch5", "Purchase Eligible");
            tnode.Nodes.Add("cReductionSch5", "Reduction");
            TVSch5.Nodes.Add(tnode);
            tnode.Text = "Schedule V";
            tnode.Expand();
            tnode = new TreeNode();
            TreeNode A1node = new TreeNode();
            A1node.Nodes.Add("TBAmtPaidSch5", "Amount Paid");
            A1node.Nodes.Add("TBRAOSch5", "Details of RAO");
            tnode.Nodes.Add(A1node);
            A1node.Text = "Annexure -A";
            tnode.Nodes.Add("AnnexCSch5", "Annexure C");
            TreeNode Dnode = new TreeNode();
            Dnode.Nodes.Add("TBTDSSch5", "Details of TDS");
            tnode.Nodes.Add(Dnode);
            Dnode.Text = "Annexure -D";
            TreeNode Enode = new TreeNode();
            Enode.Nodes.Add("Annex1Sch5","Total Purchases");
            Enode.Nodes.Add("Annex3Sch5", "Purchase Not Eligible");
            Enode.Nodes.Add("Annex2Sch5", "Capital Goods");
            Enode.Nodes.Add("Annex5Sch5", "Reduction u/s 53");
            Enode.Nodes.Add("AnnexFullSetSch5", "Full Set Off");
            Enode.Nodes.Add("AmtSetoffSch5", "Amount of Setoff Available");
            tnode.Nodes.Add(Enode);
            Enode.Text = "Annexure E";
            // As in Schedule IV, the determination leaf is placed inside Annexure E.
            Enode.Nodes.Add("DeterminationTOSch5", "Determination of Turnover");
            TVSch5.Nodes.Add(tnode);
            tnode.Text = "Annexure";
        }
        public void FillSch6(TreeView TVSch6)
        {
            TreeNode tnode = new TreeNode();
            // The "Taxable Turnover-CST" label uses the NetTurnoverofSalesLiableSchedule6 key.
            // GrdTitle handles this key separately from the Schedule1–5 net-turnover keys and
            // gives it the CST liability heading.
            tnode.Nodes.Add("NetTurnoverofSalesLiableSchedule6", "Taxable Turnover-CST");
            tnode.Nodes.Add("SalesTaxable81", "Sales Taxable U/s. 8(1)");
            tnode.Nodes.Add("SalesTaxable82", "Sales Taxable U/s. 8(2)");
            tnode.Nodes.Add("ComputationOfTaxPayableSchedule6", "Adjustment CST Payable");
            TVSch6.Nodes.Add(tnode);
            tnode.Text = "Schedule VI";
            tnode.Expand();
            tnode = new TreeNode();
            TreeNode A1node = new TreeNode();
            A1node.Nodes.Add("TBAmtPaidSch6", "Amount Paid");
            A1node.Nodes.Add("TBRAOSch6", "Details of RAO");
            tnode.Nodes.Add(A1node);
            // The amount-paid and RAO group is labelled Annexure-B here, although its keys follow
            // the same TB...Sch6 pattern as the Annexure-A groups in the other schedules.
            A1node.Text = "Annexure-B";
            tnode.Nodes.Add("ConsignSupported", "Annexure-H");
            tnode.Nodes.Add("SalesSupported", "Annexure-I");
            // In this schedule Annexure-K is a group node containing the determination leaf, while
            // FillSch3 adds a keyed "Annexure K" leaf directly.
            TreeNode Anode = new TreeNode();
            Anode.Nodes.Add("DeterminationTOSch6", "Determination of Turnover");
            tnode.Nodes.Add(Anode);
            Anode.Text = "Annexure-K";
            TVSch6.Nodes.Add(tnode);
            tnode.Text = "Annexure";
        }
        public void FillSch6NonAudit(TreeView TVSch6)
        {

            TreeNode tnode = new TreeNode();
            tnode.Nodes.Add("ConsignSupported", "Annexure-H");
            tnode.Nodes.Add("SalesSupported", "Annexure-I");
            TVSch6.Nodes.Add(tnode);
            tnode.Text = "Annexure H&I";
        }


        /// <summary>
        /// Maps a tree key to the heading shown above its grid. The match is exact and
        /// case-sensitive, because a C# string switch compares ordinally. Any key without a case,
        /// including null, falls through and returns the initial value of str. For example,
        /// "TBRAOSch4" matches and returns "Details of RAO", while "AnnexCSch3", which FillSch3
        /// creates, has no case and gets that initial value.
        /// </summary>
        public string GrdTitle(string GrdType)
        {
            string str = "";
            switch (GrdType)
            {
                // Cases are stacked, so all keys in one group share one heading. Net-turnover keys
                // for Schedules 1–5 share a heading; the Schedule 6 key has its own case further
                // down.
                case "NetTurnoverofSalesLiableSchedule1":
                case "NetTurnoverofSalesLiableSchedule2":
                case "NetTurnoverofSalesLiableSchedule3":
                case "NetTurnoverofSalesLiableSchedule4":
                case "NetTurnoverofSalesLiableSchedule5":
                    str = "Computation of net turnover of sales liable to tax";
                    break;
                // This group mixes schedules. TaxPayableSchedule6 is the key that FillSch5 uses
                // for its "Tax payable" leaf, so it gets the MVAT heading, not a CST one.
                case "TaxPayableSchedule1":
                case "TaxPayableSchedule3":
                case "TaxPayableEligibleSale":
                case "TaxPayableSchedule6":
                    str = "Computation of tax payable under the M VAT Act";
                    break;
                case "TurnoverofPurchaseSchedule1":
                    str = "Computation of Turnover of purchases including branch transfer inwards";
                    break;
                case "ComputationOfTaxPayableSchedule1":
                case "ComputationOfTaxPayableSchedule3":
                case "CompTaxPayableSchedule4":
                case "ComputationOfTaxPayableSchedule5":
                // Both Schedule II tax-payable keys, ComputationSch2 and TaxPayableSchedule2, are
                // grouped with the other schedules' computation keys under one heading.
                case "ComputationSch2":
                case "TaxPayableSchedule2":
                    str = "Computation of Tax payable";
                    break;
                case "TBAmtPaidSch1":
                case "TBAmtPaidSch2":
                case "TBAmtPaidSch3":
                case "TBAmtPaidSch4":
                case "TBAmtPaidSch5":
                case "TBAmtPaidSch6":
                    str = "Details of Amount Paid with return and /or challans";
                    break;
                case "TBRAOSch1":
                case "TBRAOSch2":
                case "TBRAOSch3":
                case "TBRAOSch4":
                case "TBRAOSch5":
                case "TBRAOSch6":
                    str = "Details of RAO";
                    break;
                case "TBTDSSch1":
                case "TBTDSSch2":
                case "TBTDSSch3":
                case "TBTDSSch4":
                case "TBTDSSch5":
                case "TBTDSSch6":
                    str = "Details of tax deducted at source (TDS) certificate issued";
                    break;
                // TBAnexI is not created by any of the Fill methods above. Its heading keeps a
                // trailing space inside the literal.
                case "TBAnexI":
                    str = "Annexure -I ";
                    break;
                case "DeterminationTOSch1":
                case "DeterminationTOSch2":
                case "DeterminationTOSch3":
                case "DeterminationTOSch4":
                case "DeterminationTOSch5":
                case "DeterminationTOSch6":
                    str = "Determination of Turnover of Sales and Purchases , alongwith reconciliation with Balance Sheets, if necessary provide separate sheet.";
                    break;
                case "Annex1Sch1":
                case "Annex1Sch2":
                case "Annex1Sch3":
                case "Annex1Sch4":
                case "Annex1Sch5":
                    str = "SECTION-1:-Total tax paid and URD purchases effected from the Local Supplier during the period under Audit (including Capital assets) and total purchase tax paid";
                    break;
                case "Annex2Sch1":
                case "Annex2Sch2":
                case "Annex2Sch3":
                case "Annex2Sch4":
                case "Annex2Sch5":
                    str = "Details of Tax Paid Purchase of Capital Goods";
                    break;
                case "Annex3Sch1":
                case "Annex3Sch2":
                case "Annex3Sch3":
                case "Annex3Sch4":
                case "Annex3Sch5":
                    str = "Detail of Total Tax Paid Purchase effected From Reg. Dealers (Out of Box 1A) & not eligible for set-off as per Rule 54";
                    break;
                // Annex4Sch1 is split from the other Annex4 keys because its heading refers to Box
                // 3(o), while Schedules 2–5 refer to Box 6(o).
                case "Annex4Sch1":
                    str = "Tax rate wise break-up of Purchases eligible for set-off as per Box 3(o) above";
                    break;
                case "Annex4Sch2":
                case "Annex4Sch3":
                case "Annex4Sch4":
                case "Annex4Sch5":
                    str = "Tax rate wise break-up of Purchases eligible for set-off as per Box 6(o) above";
                    break;
                case "Annex5Sch1":
                case "Annex5Sch2":
                case "Annex5Sch3":
                case "Annex5Sch4":
                case "Annex5Sch5":
                    str = "Details of Total Tax Paid Purchase effected from Reg. Dealers which are eligible for Reduction of Set off as per Rule 53";
                    break;
                // This heading covers the purchase-turnover keys of Schedules 2–4 and the
                // unsuffixed PurchaseEligible key from FillSch5. TurnoverofPurchaseSchedule1 has
                // its own case above.
                case "TurnoverofPurchaseSchedule2":
                case "TurnoverofPurchaseSchedule3":
                case "ComputationOfTurnoverofPurchaseSch4":
                case "PurchaseEligible":
                    str = "Computation of Turnover of Purchases eligible for set-off";
                    break;
                case "TaxRatewiseBreakupSch2":
                    str = "Tax Rate wise breakup of within state purchase eligible for set-off as per box 10(n)";
                    break;
                case "SetoffClaimedSch2":
                    str = "Computation of set-off claimed";
                    break;
                case "ComputationofNetTurnover96G":
                    str = "Computation of net turnover of relating to on-going works contract liable to tax under section 96(1)(g) of MVAT Act";
                    break;
                case "ComputationofNetTurnover96F":
                    str = "Computation of net turnover of sales relating to on-going leasing contracts liable to tax under sec 96(1) (f) of the MVAT Act, 2002";
                    break;
                case "TaxPayableOthers":
                    str = "Tax Payable (Others)";
                    break;
                case "ECDetail6":
                case "ECDetail7":
                case "ECDetail8":
                    str = "Details of Benefits Availed under the package scheme of Incentives (Details to be given Separately for each EC)";
                    break;
                case "CQBa6":
                case "CQBa7":
                case "CQBa8":
                    str = "Calculation of Cumulative Quantum of Benefits (CQB) u/r 78(2)(a).";
                    break;
                case "CQBb6":
                case "CQBb7":
                case "CQBb8":
                    str = "Calculation of Cumulative Quantum of Benefits (CQB) u/r 78 (2)(b)";
                    break;
                case "BenefitUR816":
                case "BenefitUR817":
                case "BenefitUR818":
                    str = "Calculation of deferment Benefits u/r 81";
                    break;
                case "CQBUR78816":
                case "CQBUR78817":
                case "CQBUR78818":
                    str = "Status of CQB u/r 78/ Tax deferment u/r 81";
                    break;
                case "EC8Repayment":
                    str = "Details of Installment Due for repayment of Defered taxes for the period under Audit.";
                    break;
                case "NetTurnoverofSalesLiableSchedule6":
                    str = "Computation of tax liability under CST Act.";
                    break;
                case "SalesTaxable81":
                    str = "Sales Taxable U/s. 8 (1) and section 8(1) read with 8(5)";
                    break;
                case "SalesTaxable82":
                    str = "Sales Taxable U/s. 8 (2)";
                    break;
                case "SalesSupported":
                    str = "Declarations or Certificates not received Under Central Sales Tax Act, 1956. (other than Form-H)";
                    break;
                case "ComputationOfTaxPayableSchedule6":
                    str = "Computation of Central Sales Tax payable";
                    break;
                case "ConsignSupported":
                    str = "Details of Declarations or Certificates (in Form-H) not received";
                    break;
                // Besides the suffixed AnnexCSch5 and AnnexCSch2 keys, the unsuffixed AnnexC key
                // is also matched.
                case "AnnexC":
                case "AnnexCSch5":
                case "AnnexCSch2":
                    str = "Details of Tax Deducted at Source (TDS) certificates received corresponding to item (vi) (c) of Table No.-2 of Part -1.";
                    break;
                case "AmtSetoff":
                case "AmtSetoffSch2":
                    str = "Amount of Total Set-off Available to Dealer.";
                    break;
                case "cReduction":
                    str = "Computation of Set-off Claimed.";
                    break;
                // This heading keeps the leading space that is part of the literal.
                case "NTCompositionSch3":
                    str = " PART-B Composition of Net Turnover of Sales liable to tax under Composition:";
                    break;
                case "cReductionSch3":
                    str = "Computation of Set-off Claimed.";
                    break;
                case "AnnexFullSetSch1":
                case "AnnexFullSetSch2":
                case "AnnexFullSetSch3":
                case "AnnexFullSetSch4":
                case "AnnexFullSetSch5":
                    // The heading is built from two string literals joined with +, so the result
                    // is one continuous sentence with the space at the start of the second part.
                    str = "SECTION-5:-Details of Total Tax paid purchases Effected from Registered"+
                        " Dealers on which Full Set-off is calculated and allowed as per Rule 52, 52A and 55B";
    break;

            }
            return str;
        }

        /// <summary>
        /// Turns off header-click sorting on every column that exists at the time of the call.
        /// Columns added later keep their own sort mode, so call this after the grid's columns are
        /// built. The loop variable indexes columns, despite its name.
        /// </summary>
        public void SetNonSort(DataGridView dv)
        {
            for (int rowcount = 0; rowcount < dv.Columns.Count; rowcount++)
            {
                dv.Columns[rowcount].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        /// <summary>
        /// Reads reduction totals for the current code number and financial year and writes them
        /// into row 1, columns 2 and 3 of DG. The grid needs at least two rows and four columns
        /// before this runs.
        /// </summary>
        private void FillGrid(DataGridView DG, clsDBConnection obcon)
        {
            DataTable tbData = new DataTable();                     
            string strSql="";
            // The iif makes row '1' add and rows '2' to '4' subtract, giving a net figure per
            // amount column. For example, cAmt2 values of 1000, 200, 50 and 0 for rows 1 to 4 sum
            // to 1000 − 200 − 50 − 0 = 750. Rows with other cRowid values are excluded by the IN
            // list.
            strSql="select  Sum(iif(cRowid='1',cAmt2,cAmt2*-1)) ,Sum(iif(cRowid='1',cAmt4,cAmt4*-1)) from tblSchReduction where nCodeNo="+ clsCommon.vCodeNo+ " and nFinYear="+clsCommon.nFyear+ " and cTableID='cReduction' and cRowid In ('1','2','3','4') ";
            tbData = obcon.Execute(strSql,"tblTableRateData",2);
              // Cells are written only when the returned table has at least one row. Otherwise DG
              // keeps whatever it held before.
              if (tbData.Rows.Count > 0)
             {
                // Column 0 of the result is the cAmt2 total and column 1 is the cAmt4 total. Each
                // is turned into a string and passed through Program.val before being stored in
                // the cell.
                DG.Rows[1].Cells[2].Value = Program.val(tbData.Rows[0][0].ToString());
                DG.Rows[1].Cells[3].Value = Program.val(tbData.Rows[0][1].ToString());                            
             }

           
        }
    }
}
