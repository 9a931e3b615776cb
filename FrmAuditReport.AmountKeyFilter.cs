/*
 * Limits what can be typed into numeric cells of the report grid. When a cell opens a text-box
 * editor, dataGridView1_EditingControlShowing detaches txtEdit_KeyPress. It attaches the handler
 * again only when the grid kind held in GrdType and the current column call for filtering.
 * txtEdit_KeyPress then runs on every key. It caps the cell text at 14 characters and picks one
 * rule by grid kind, row or column: digits only, digits with a point, digits with at most two
 * decimals, or digits with one minus sign. Both handlers read the grid's current cell, so the cell
 * being edited must still be current when a key arrives.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using TXTextControl;
using System.Security.Cryptography;

namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {
        /// <summary>
        /// Runs each time a cell enters edit mode. The if blocks below are independent rather than
        /// an else-if chain, so GrdType is tested against every group in turn. The handler is
        /// attached whenever a matching group's column test passes. If no group matches, the editor
        /// is left with no key filter at all, because of the removal step below.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            // Compares the name of the editor's direct base class. For the grid's stock text-box
            // editor that name is TextBox, while combo boxes, check boxes and other editors skip
            // all filtering. Because of this test, the as-cast below yields a TextBox.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                // The grid reuses one editor control across cells, so the handler is removed
                // before any group can add it. Without this, every edit would add another
                // subscription, and each key would be checked and possibly rejected several times.
                // A new delegate over the same method on the same form compares equal, so the
                // removal finds the earlier subscription.
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                // Schedule and computation grids filter only their amount columns 2 and 3. Keys
                // typed into other columns of these grids are not checked. Which rows also accept
                // a minus sign is decided later, in txtEdit_KeyPress.
                if (GrdType == "NetTurnoverofSalesLiableSchedule1" || GrdType == "TurnoverofPurchaseSchedule1" || GrdType == "ComputationOfTaxPayableSchedule1" || GrdType == "NetTurnoverofSalesLiableSchedule2" || GrdType == "NetTurnoverofSalesLiableSchedule3" || GrdType == "ComputationofNetTurnover96G" || GrdType == "ComputationofNetTurnover96F" || GrdType == "TurnoverofPurchaseSchedule3" || GrdType == "ComputationOfTaxPayableSchedule3" || GrdType == "NetTurnoverofSalesLiableSchedule5" || GrdType == "PurchaseEligible" || GrdType == "ComputationOfTaxPayableSchedule5" || GrdType == "TurnoverofPurchaseSchedule2" || GrdType == "NetTurnoverofSalesLiableSchedule4" || GrdType == "ComputationOfTurnoverofPurchaseSch4" || GrdType == "CompTaxPayableSchedule4" || GrdType == "CQBUR78816" || GrdType == "CQBUR78817" || GrdType == "CQBUR78818" || GrdType == "NetTurnoverofSalesLiableSchedule6" || GrdType == "ComputationOfTaxPayableSchedule6" || GrdType == "NTCompositionSch3")
                {
                    // CurrentCell is the cell that is entering edit mode, and column indexes count
                    // from zero.
                    if (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }

                // Tax-payable and sale grids filter every column except 7. Column 1 of these grids
                // gets the decimal rules in txtEdit_KeyPress.
                if (GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" || GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableEligibleSale" || GrdType == "TaxPayableOthers" || GrdType == "CQBa6" || GrdType == "CQBa7" || GrdType == "CQBa8" || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex != 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }

                // Amount-paid grids filter columns 4 and 7 only.
                if (GrdType == "TBAmtPaidSch1" || GrdType == "TBAmtPaidSch2" || GrdType == "TBAmtPaidSch3" || GrdType == "TBAmtPaidSch4" || GrdType == "TBAmtPaidSch5" || GrdType == "TBAmtPaidSch6")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 4 || this.datagridview1.CurrentCell.ColumnIndex == 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // These grids filter column 2 only.
                if (GrdType == "TBRAOSch1" || GrdType == "TBRAOSch2" || GrdType == "TBRAOSch3" || GrdType == "TBRAOSch4" || GrdType == "TBRAOSch5" || GrdType == "TBRAOSch6")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 2)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Columns 3 to 6 and column 8 are filtered, while column 7 is left unchecked.
                if (GrdType == "TBTDSSch1" || GrdType == "TBTDSSch2" || GrdType == "TBTDSSch3" || GrdType == "TBTDSSch4" || GrdType == "TBTDSSch5" || GrdType == "TBTDSSch1AnnXCD")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 3 || this.datagridview1.CurrentCell.ColumnIndex == 4 || this.datagridview1.CurrentCell.ColumnIndex == 5 || this.datagridview1.CurrentCell.ColumnIndex == 6 || this.datagridview1.CurrentCell.ColumnIndex == 8)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Same column rule as the tax-payable group above: every column but 7 is filtered.
                if (GrdType == "TaxPayableSchedule2" || GrdType == "TaxPayableSchedule3")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex != 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                if (GrdType == "TaxRatewiseBreakupSch2")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex != 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Set-off and benefit grids also filter every column except 7.
                if (GrdType == "SetoffClaimedSch2" || GrdType == "BenefitUR816" || GrdType == "BenefitUR817" || GrdType == "BenefitUR818")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex != 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                if (GrdType == "ComputationSch2")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Annex grids filter every column except 4. Column 1 takes the point-allowed rule,
                // and columns 2 and 3 of some annexes accept a minus sign. The remaining columns
                // fall to digits only.
                if (GrdType == "Annex1Sch1" || GrdType == "Annex2Sch1" || GrdType == "Annex3Sch1" || GrdType == "Annex4Sch1" || GrdType == "Annex5Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex2Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex2Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex4Sch2" || GrdType == "Annex5Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex2Sch3" || GrdType == "Annex3Sch3" || GrdType == "Annex4Sch3" || GrdType == "Annex5Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex2Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex4Sch4" || GrdType == "Annex5Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch5" || GrdType == "Annex5Sch5")
                {
                    if (!(this.datagridview1.CurrentCell.ColumnIndex == 4))
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Columns 2 to 5 are filtered here. txtEdit_KeyPress then decides by row whether a
                // decimal point is allowed.
                if (GrdType == "TaxPayableSchedule6")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3 || this.datagridview1.CurrentCell.ColumnIndex == 4 || this.datagridview1.CurrentCell.ColumnIndex == 5)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Repayment grid filters columns 1 and 2, and both get the digits-only rule in
                // txtEdit_KeyPress.
                if (GrdType == "EC8Repayment")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 1 || this.datagridview1.CurrentCell.ColumnIndex == 2)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Columns 5 to 9 are filtered. Only column 7 gets the two-decimal rule; columns 5,
                // 6, 8 and 9 fall to digits only.
                if (GrdType == "SalesSupported" || GrdType == "SalesSupportedAnnXHI" || GrdType == "ConsignSupported" || GrdType == "ConsignSupportedAnnXHI")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 5 || this.datagridview1.CurrentCell.ColumnIndex == 6 || this.datagridview1.CurrentCell.ColumnIndex == 7 || this.datagridview1.CurrentCell.ColumnIndex == 8 || this.datagridview1.CurrentCell.ColumnIndex == 9)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }

                // Column 5 alone is filtered in these grids, with the digits-only rule.
                if (GrdType == "AnnexC" || GrdType == "AnnexCAnnXCD" || GrdType == "AnnexCSch2" || GrdType == "AnnexCSch3" || GrdType == "AnnexCSch4")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 5)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Columns 2 to 4 are filtered. Columns 2 and 3 of some of these grids accept a
                // minus sign, and column 4 is digits only.
                if (GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3 || this.datagridview1.CurrentCell.ColumnIndex == 4)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                // Columns 2 to 5 are filtered, and all of them get the digits-only rule.
                if (GrdType == "cReduction")
                {
                    if (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3 || this.datagridview1.CurrentCell.ColumnIndex == 4 || this.datagridview1.CurrentCell.ColumnIndex == 5)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }
        }

        /// <summary>
        /// Decides for each key whether it reaches the cell. Setting e.Handled to true drops the
        /// key, and KeyPressEventArgs starts each event with Handled false. The branches after the
        /// length cap form one else-if chain, so only the first matching grid, row or column test
        /// applies. The order matters: column 1 of the annex and tax-payable grids is caught by the
        /// first branch before the column 2–5 branches further down are reached.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress fires before the character is inserted, so EditedFormattedValue is the text
            // as it stands before this key. Once the text holds 14 characters, every key but
            // backspace (char 8) is dropped, even one that would replace a selection. For example,
            // at 13 characters one more digit is accepted, making 14, and the next is refused.
            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            else
            {
                // Column 1 of these grids accepts digits, a decimal point and backspace. Nothing
                // here limits the number of points or decimal places. Repeated names in the list
                // do not change the result.
                if ((GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" || GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "TaxPayableSchedule3" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" || GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch1" || GrdType == "Annex4Sch2" || GrdType == "Annex4Sch3" || GrdType == "Annex4Sch4" || GrdType == "Annex4Sch5" || GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5") && this.datagridview1.CurrentCell.ColumnIndex == 1)
                {
                    // Codes 48 to 57 are the characters '0' to '9', and char 8 is backspace. Any
                    // other character fails this test.
                    if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '.')
                    {
                        // The message box is modal and appears once for every refused key. The key
                        // is marked handled only after the box is closed.
                        MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                    {
                        // Explicitly lets the key through, so a digit, point or backspace reaches
                        // the cell unchanged.
                        e.Handled = false;
                    }
                }
                else
                {
                    // Column 1 of these grids takes an amount with at most one point and at most
                    // two digits after it. Refused characters return at once, so the decimal
                    // checks below see only digits, points and backspace.
                    if ((GrdType == "TaxPayableEligibleSale" || GrdType == "TaxPayableOthers" || GrdType == "CQBa6" || GrdType == "CQBb6" || GrdType == "CQBa7" || GrdType == "CQBb7" || GrdType == "CQBa8" || GrdType == "CQBb8") && this.datagridview1.CurrentCell.ColumnIndex == 1)
                    {
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '.')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                            return;
                        }
                        // A second point is dropped if the text already holds one. A first point
                        // leaves e.Handled at its default false and goes in.
                        if (e.KeyChar == '.')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("."))
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                        // The two-decimal limit applies to digits only. A refused second point
                        // already has Handled set and skips this block, and backspace is always
                        // let through. The test reads only the stored text, not the caret
                        // position. So once two decimals exist, a digit typed before the point is
                        // also dropped.
                        if (e.Handled == false && e.KeyChar != (char)8)
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("."))
                            {
                                double index, length;
                                // The earlier rule allows only one point, so the last index is the
                                // position of that point. Both values are held as double but are
                                // always whole numbers.
                                index = this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().LastIndexOf(".");
                                length = this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length;
                                // length − index counts the point plus the digits after it. For
                                // example, "12.34" gives index 2 and length 5, so 5 − 2 = 3 > 2
                                // and the digit is dropped. "12.3" gives 4 − 2 = 2 and accepts one
                                // more digit.
                                if (length - index > 2)
                                {
                                    e.Handled = true;
                                }
                                else
                                {
                                    e.Handled = false;
                                }

                            }
                        }
                    }
                    else if ((GrdType == "SalesSupported" || GrdType == "SalesSupportedAnnXHI" || GrdType == "ConsignSupported" || GrdType == "ConsignSupportedAnnXHI") && this.datagridview1.CurrentCell.ColumnIndex == 7)
                    {
                        // Column 7 of the sales and consignment grids uses the same digits, point
                        // and backspace filter with a two-decimal limit. Unlike the branch above,
                        // this one also looks at where the caret is.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '.')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                            return;
                        }
                        if (e.KeyChar == '.')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("."))
                            {
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            e.Handled = false;
                        }
                        // This check runs for every accepted key, backspace included, and its
                        // result overrides the Handled value set just above. A backspace therefore
                        // always ends with Handled false and goes through.
                        if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("."))
                        {
                            double index, length;
                            // Index is the position of the point and length is the text length
                            // before the key. Both are compared below with the caret position from
                            // the editor's SelectionStart.
                            index = this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().LastIndexOf(".");
                            length = this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length;
                            // The same rule applies here: with two digits already after the point
                            // (length − index = 3), a key typed after the point is dropped. A
                            // second point stays dropped.
                            if (e.KeyChar == '.' || (length - index > 2 && e.KeyChar != (char)8 && ((TextBox)sender).SelectionStart > index))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                e.Handled = false;
                            }

                        }
                    }
                    else if (GrdType == "NetTurnoverofSalesLiableSchedule1" && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 4 || this.datagridview1.CurrentCell.RowIndex == 5 || this.datagridview1.CurrentCell.RowIndex == 7))
                    {

                        // Rows 1, 4, 5 and 7 (zero-based) of this schedule accept digits,
                        // backspace and one minus sign. A decimal point is refused with the
                        // message. The sign may sit at any position, because only its presence is
                        // checked.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        // A minus sign is refused once the text already holds one. The first one
                        // leaves Handled at false and goes in.
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    else if (GrdType == "TaxPayableSchedule6" && (this.datagridview1.CurrentCell.RowIndex == 0 || this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 3 || this.datagridview1.CurrentCell.RowIndex == 5 || this.datagridview1.CurrentCell.RowIndex == 7 || this.datagridview1.CurrentCell.RowIndex == 8 || this.datagridview1.CurrentCell.RowIndex == 9 || this.datagridview1.CurrentCell.RowIndex == 10 || this.datagridview1.CurrentCell.RowIndex == 11 || this.datagridview1.CurrentCell.RowIndex == 13 || this.datagridview1.CurrentCell.RowIndex == 15 || this.datagridview1.CurrentCell.RowIndex == 19 || this.datagridview1.CurrentCell.RowIndex == 20 || this.datagridview1.CurrentCell.RowIndex == 21 || this.datagridview1.CurrentCell.RowIndex == 23 || this.datagridview1.CurrentCell.RowIndex == 24))
                    {
                        // These rows of this schedule accept digits and a single decimal point,
                        // with no limit on decimal places. Other rows of the grid fall to the
                        // digits-only rule at the end.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '.')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '.')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("."))
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    else if (GrdType == "TurnoverofPurchaseSchedule3" && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 7))
                    {
                        // Rows 1 and 7 take the same one-minus-sign rule as above.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    else if (GrdType == "ComputationofNetTurnover96G" && this.datagridview1.CurrentCell.RowIndex == 3)
                    {
                        // Only row 3 of this computation grid accepts a minus sign.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }

                    }
                    else if (GrdType == "NetTurnoverofSalesLiableSchedule3" && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 4 || this.datagridview1.CurrentCell.RowIndex == 6 || this.datagridview1.CurrentCell.RowIndex == 7 || this.datagridview1.CurrentCell.RowIndex == 8 || this.datagridview1.CurrentCell.RowIndex == 10 || this.datagridview1.CurrentCell.RowIndex == 12))
                    {

                        // Rows 1, 4, 6, 7, 8, 10 and 12 of this schedule take the one-minus-sign
                        // rule.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    else if (GrdType == "NetTurnoverofSalesLiableSchedule2" && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 4 || this.datagridview1.CurrentCell.RowIndex == 5 || this.datagridview1.CurrentCell.RowIndex == 7))
                    {

                        // Same rows as the first schedule's minus-sign branch: 1, 4, 5 and 7.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    else if ((GrdType == "Annex1Sch3" || GrdType == "Annex3Sch3" || GrdType == "Annex2Sch3" || GrdType == "Annex5Sch3" || GrdType == "AmtSetoffSch3" || GrdType == "Annex1Sch1" || GrdType == "Annex3Sch1" || GrdType == "Annex2Sch1" || GrdType == "Annex5Sch1" || GrdType == "AmtSetoff" || GrdType == "Annex1Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex2Sch2" || GrdType == "Annex5Sch2" || GrdType == "AmtSetoffSch2") && (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3))
                    {
                        // Columns 2 and 3 of these annex and set-off grids accept one minus sign
                        // on every row. Column 1 of the annexes never gets here, because the first
                        // branch catches it.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }


                    }
                    else if (GrdType == "TaxPayableSchedule3" && (this.datagridview1.CurrentCell.RowIndex == 2 || this.datagridview1.CurrentCell.RowIndex == 3 || this.datagridview1.CurrentCell.RowIndex == 4 || this.datagridview1.CurrentCell.RowIndex == 5))
                    {
                        // Rows 2 to 5 of this schedule take the minus-sign rule in any filtered
                        // column except 1. Other rows can still match the column-based branch
                        // below, which applies the same rule.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if (GrdType == "ComputationSch2" && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 5 || this.datagridview1.CurrentCell.RowIndex == 13))
                    {

                        // Rows 1, 5 and 13 of this computation grid accept one minus sign.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if ((GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "Annex4Sch3" || GrdType == "TaxPayableSchedule3") && (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3 || this.datagridview1.CurrentCell.ColumnIndex == 4 || this.datagridview1.CurrentCell.ColumnIndex == 5))
                    {
                        // Columns 2 to 5 of these grids accept one minus sign on every row. The
                        // same rule is used by the later list for the remaining tax and sale
                        // grids.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if ((GrdType == "TurnoverofPurchaseSchedule1" || GrdType == "TurnoverofPurchaseSchedule2") && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 4 || this.datagridview1.CurrentCell.RowIndex == 7))
                    {
                        // Rows 1, 4 and 7 of both purchase schedules accept one minus sign.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if (GrdType == "NetTurnoverofSalesLiableSchedule6" && (this.datagridview1.CurrentCell.RowIndex == 1 || this.datagridview1.CurrentCell.RowIndex == 2 || this.datagridview1.CurrentCell.RowIndex == 16))
                    {
                        // Rows 1, 2 and 16 of this schedule accept one minus sign.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if ((GrdType == "Annex4Sch1" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82") && (this.datagridview1.CurrentCell.ColumnIndex == 2 || this.datagridview1.CurrentCell.ColumnIndex == 3 || this.datagridview1.CurrentCell.ColumnIndex == 4 || this.datagridview1.CurrentCell.ColumnIndex == 5))
                    {
                        // Columns 2 to 5 of these grids accept one minus sign. Column 1 of the
                        // sale grids was already handled by the first branch.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8 && e.KeyChar != '-')
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        if (e.KeyChar == '-')
                        {
                            if (this.datagridview1.Rows[this.datagridview1.CurrentCell.RowIndex].Cells[this.datagridview1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Contains("-"))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // The fallback for every other filtered cell accepts digits and backspace
                        // only. Both the decimal point and the minus sign are refused with the
                        // message.
                        if ((e.KeyChar > 57 || e.KeyChar < 48) && e.KeyChar != (char)8)
                        {
                            MessageBox.Show("Please Enter Numeric/Positive Value", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
        }

    }
}
