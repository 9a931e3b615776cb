/*
 * Keeps the serial-number column and the header of the audit-report grid in step with its
 * contents, driven by the form-level GrdType string that picks which schedule the grid shows. When
 * rows are added, the first cell of the new row gets its 1-based position for the listed schedule
 * types. When a cell in a type-specific delete column is clicked, the user confirms, the row is
 * removed and reindexsrno rewrites every serial number. The setmergefield methods build a
 * two-level header from separate labels laid over the grid, sized from the grid's current column
 * widths, then push the grid down beneath them, so they must run after the columns exist and are
 * sized. ChkNegative clamps negative numeric text to "0".
 */
using System.Windows.Forms;

namespace ValraNex
{
    public partial class FrmAuditReport : Form
    {

        /// <summary>
        /// Returns "0" when val reads the text as below zero, otherwise hands back the very same
        /// string with no reformatting.
        /// </summary>
        private string ChkNegative(string vstr)
        {
            // For example "-12.5" comes back as "0", while "12.50" comes back as "12.50", not as
            // "12.5".
            if (val(vstr) < 0) return "0";
            else return vstr;
        }

        /// <summary>
        /// Writes a 1-based serial number into cell 0 of the new row for the schedule types listed
        /// below; types not listed get no number from this handler.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsScheduleMain cSMain = new ClsScheduleMain();

            // Only the row at e.RowIndex is numbered, so if several rows arrive in one event the
            // rest keep whatever cell 0 held. A row added at index 3 shows 4.
            if (GrdType == "EC8Repayment" || GrdType == "TBAmtPaidSch1" || GrdType == "TBAmtPaidSch2" || GrdType == "TBAmtPaidSch3" || GrdType == "TBAmtPaidSch4"
                || GrdType == "TBAmtPaidSch5" || GrdType == "TBAmtPaidSch6" || GrdType == "TBRAOSch1" || GrdType == "TBRAOSch2" || GrdType == "TBRAOSch3"
                || GrdType == "TBRAOSch4" || GrdType == "TBRAOSch5" || GrdType == "TBRAOSch6" || GrdType == "TBTDSSch1" || GrdType == "TBTDSSch1AnnXCD" || GrdType == "TBTDSSch2"
                || GrdType == "TBTDSSch3" || GrdType == "TBTDSSch4" || GrdType == "TBTDSSch5" || GrdType == "TaxPayableSchedule3" || GrdType == "SalesSupported"
                || GrdType == "SalesSupportedAnnXHI" || GrdType == "ConsignSupported" || GrdType == "ConsignSupportedAnnXHI" || GrdType == "CQBa6" || GrdType == "CQBa7"
                || GrdType == "CQBa8" || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8" || GrdType == "DeterminationTOSch1" || GrdType == "DeterminationTOSch6") 
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }

            // For these two types row 0 is never numbered here; the first numbered row is index 1,
            // which shows 2, so the numbering still matches the row's position.
            if (GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2")
            {
                if (e.RowIndex > 0)
                {
                    datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                }
            }

            if (GrdType == "TaxPayableSchedule1" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82")
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }
            // Same index-plus-one numbering as above, for every Annex1 to Annex5 schedule 1 to 5
            // combination.
            if (GrdType == "Annex1Sch1" || GrdType == "Annex2Sch1" || GrdType == "Annex3Sch1" || GrdType == "Annex4Sch1" || GrdType == "Annex5Sch1"
                || GrdType == "Annex1Sch2" || GrdType == "Annex2Sch2" || GrdType == "Annex3Sch2" || GrdType == "Annex4Sch2" || GrdType == "Annex5Sch2"
                || GrdType == "Annex1Sch3" || GrdType == "Annex2Sch3" || GrdType == "Annex3Sch3" || GrdType == "Annex4Sch3" || GrdType == "Annex5Sch3"
                || GrdType == "Annex1Sch4" || GrdType == "Annex2Sch4" || GrdType == "Annex3Sch4" || GrdType == "Annex4Sch4" || GrdType == "Annex5Sch4"
                || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch5" || GrdType == "Annex5Sch5")
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }

            if (GrdType == "TaxPayableOthers")
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }

            if (GrdType == "AnnexC" || GrdType == "AnnexCAnnXCD" || GrdType == "AnnexCSch2" || GrdType == "AnnexCSch3" || GrdType == "AnnexCSch4" || GrdType == "AnnexCSch5")
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }
            
            if (GrdType == "AnnexFullSetSch1" || GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch5")
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }

            if (GrdType == "TaxPayableEligibleSale")
            {
                datagridview1.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }

        }

        /// <summary>
        /// Deletes a row after confirmation when the clicked cell lies in the column that acts as
        /// the delete button for the current GrdType. The column differs by type, for example 8 for
        /// TaxPayableSchedule1, 9 for SalesTaxable81, 4 for TBRAO, 6 for AnnexC and 11 for
        /// SalesSupported. A click in any other column does nothing here.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ClsScheduleMain cSMain = new ClsScheduleMain();
            // Holds the dialog result as text so it can be compared with "Yes".
            string MsgStr;

            if (GrdType == "TaxPayableSchedule1" || GrdType == "CQBa6" || GrdType == "CQBa7" || GrdType == "CQBa8"
                || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8" && e.RowIndex != -1)
            {
                // Each inner test repeats all three checks, so a header click (row -1) or a click
                // on the last row never deletes, whatever the outer test allowed. With 5 rows, a
                // click on row index 4 is ignored, while row 2 column 8 prompts.
                if (e.ColumnIndex == 8 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    // DialogResult.ToString gives "Yes" or "No" for a YesNo box, which is what the
                    // next line compares against.
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        // Removal comes before renumbering, because the rows after the removed one
                        // still carry their old numbers: deleting index 1 from rows numbered
                        // 1,2,3,4 leaves 1,3,4, which reindexsrno turns into 1,2,3.
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "TaxPayableEligibleSale" && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 8 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "TaxPayableSchedule2" || GrdType == "TaxPayableSchedule3" || GrdType == "SalesTaxable82" || GrdType == "TaxRatewiseBreakupSch2"
                && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 8 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            // Uses column 9 because setmergefield puts an extra Rule column at index 8 for
            // SalesTaxable81, which pushes the delete column one place right.
            if (GrdType == "SalesTaxable81" && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 9 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "TaxPayableOthers" && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 8 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "TBTDSSch1AnnXCD" || GrdType == "TBTDSSch1" || GrdType == "TBTDSSch2" || GrdType == "TBTDSSch3" || GrdType == "TBTDSSch4"
                || GrdType == "TBTDSSch5" && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 9 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "TBAmtPaidSch1" || GrdType == "TBAmtPaidSch2" || GrdType == "TBAmtPaidSch3" || GrdType == "TBAmtPaidSch4" ||
                GrdType == "TBAmtPaidSch5" || GrdType == "TBAmtPaidSch6" && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 9 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "TBRAOSch1" || GrdType == "TBRAOSch2" || GrdType == "TBRAOSch3" || GrdType == "TBRAOSch4" || GrdType == "TBRAOSch5" ||
                GrdType == "TBRAOSch6" && e.RowIndex != -1)
            {
                // The TBRAO schedules have a narrower grid, so their delete column is index 4.
                if (e.ColumnIndex == 4 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            // EC8Repayment and the listed Annex2 and Annex4 schedules share delete column 6.
            if (GrdType == "EC8Repayment" || GrdType == "Annex4Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex4Sch2" || GrdType == "Annex2Sch3" 
                || GrdType == "Annex4Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex4Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex4Sch5" && e.RowIndex != -1)
            {
                if (e.ColumnIndex == 6 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }
            
            if (GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5")
            {
                if (e.ColumnIndex == 6 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            // Annex3 and AnnexFullSet grids put their delete column at index 5.
            if (GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5"
                || GrdType == "AnnexFullSetSch1" || GrdType == "AnnexFullSetSch2" || GrdType == "AnnexFullSetSch3" || GrdType == "AnnexFullSetSch4" || GrdType == "AnnexFullSetSch5")
            {
                if (e.ColumnIndex == 5 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                    if (MsgStr == "Yes")
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }
             if ((GrdType == "Annex2Sch1" || GrdType == "Annex2Sch1" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch4"
                 || GrdType == "Annex2Sch5" || GrdType == "Annex2Sch5" || GrdType == "Annex2Sch5") && e.RowIndex != -1)
            {
                // Annex2 schedules 1 to 3 delete from column 6; the others reaching this branch
                // delete from column 4.
                if (GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex2Sch3")
                {
                    if (e.ColumnIndex == 6 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                        if (MsgStr == "Yes")
                        {
                            datagridview1.Rows.RemoveAt(e.RowIndex);
                            reindexsrno();
                        }
                    }
                }
                else
                {
                    if (e.ColumnIndex == 4 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                        if (MsgStr == "Yes")
                        {
                            datagridview1.Rows.RemoveAt(e.RowIndex);
                            reindexsrno();
                        }
                    }
                }
            }


             // Annex5 schedules use column 8 as their delete column.
             if ((GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5") && e.RowIndex != -1)
             {
                 if (e.ColumnIndex == 8 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                 {
                     MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                     if (MsgStr == "Yes")
                     {
                         datagridview1.Rows.RemoveAt(e.RowIndex);
                         reindexsrno();
                     }
                 }
             }


             // Consignment grids are wider, putting their delete column at index 10.
             if (GrdType == "ConsignSupported" || GrdType == "ConsignSupportedAnnXHI" && e.RowIndex != -1)
             {
                 if (e.ColumnIndex == 10 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                 {
                     MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                     if (MsgStr == "Yes")
                     {
                         datagridview1.Rows.RemoveAt(e.RowIndex);
                         reindexsrno();
                     }
                 }
             }
             
             // Sales-supported grids delete from column 11, one further right than the consignment
             // grids.
             if (GrdType == "SalesSupported" || GrdType == "SalesSupportedAnnXHI" && e.RowIndex != -1)
             {
                 if (e.ColumnIndex == 11 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                 {
                     MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                     if (MsgStr == "Yes")
                     {
                         datagridview1.Rows.RemoveAt(e.RowIndex);
                         reindexsrno();
                     }
                 }
             }

             if ((GrdType == "AnnexC" || GrdType == "AnnexCAnnXCD" || GrdType == "AnnexCSch2" || GrdType == "AnnexCSch3" || GrdType == "AnnexCSch4" || GrdType == "AnnexCSch5") && e.RowIndex != -1)
             {
                 if (e.ColumnIndex == 6 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                 {
                     MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                     if (MsgStr == "Yes")
                     {
                         datagridview1.Rows.RemoveAt(e.RowIndex);
                         reindexsrno();
                     }
                 }
             }

             // The set-off amount schedules share delete column 6.
             if ((GrdType == "AmtSetoff" || GrdType == "AmtSetoffSch2" || GrdType == "AmtSetoffSch3" || GrdType == "AmtSetoffSch4" || GrdType == "AmtSetoffSch5") && e.RowIndex != -1)
             {
                 if (e.ColumnIndex == 6 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                 {
                     MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                     if (MsgStr == "Yes")
                     {
                         datagridview1.Rows.RemoveAt(e.RowIndex);
                         reindexsrno();
                     }
                 }
             }
             // The DeterminationTO schedules listed use column 7 as their delete column.
             if ((GrdType == "DeterminationTOSch1" || GrdType == "DeterminationTOSch6" || GrdType == "DeterminationTOSch2" || GrdType == "DeterminationTOSch3") && e.RowIndex != -1)
             {
                 if (e.ColumnIndex == 7 && datagridview1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                 {
                     MsgStr = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString();
                     if (MsgStr == "Yes")
                     {
                         datagridview1.Rows.RemoveAt(e.RowIndex);
                         reindexsrno();
                     }
                 }
             }
            
        }

        /// <summary>
        /// Overwrites cell 0 of every row, the last row included, with its index plus one, whatever
        /// the GrdType. For TaxPayableSchedule2, whose row 0 is left blank when added, a delete
        /// therefore also gives row 0 the number 1.
        /// </summary>
        private void reindexsrno()
        {
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                datagridview1.Rows[i].Cells[0].Value = i + 1;
            }
        }


        /// <summary>
        /// Builds a two-row header over an eight-column grid, with serial number, schedule, return,
        /// audit, difference and remarks across the top, and each of return and audit split into a
        /// liable-turnover half and a CQB half below. Widths come from columns 0 to 7 at call time,
        /// so those columns must already exist, because indexing a missing column throws.
        /// </summary>
        private void setmergefieldSch4(string GrdType)
        {
            lblsrno.Width = datagridview1.Columns[0].Width;
            lblsch.Width = datagridview1.Columns[1].Width;
            lblliable1.Width = datagridview1.Columns[2].Width;
            cqb1.Width = datagridview1.Columns[3].Width;
            lblliable2.Width = datagridview1.Columns[4].Width;
            cqb2.Width = datagridview1.Columns[5].Width;
            // A spanning label covers its two sub-columns: with column widths of 120 and 80,
            // lblreturn is 200 wide and sits over both.
            lblreturn.Width = lblliable1.Width + cqb1.Width;
            lblaudit.Width = lblliable2.Width + cqb2.Width;
            lbldiff.Width = datagridview1.Columns[6].Width;
            lblremarks.Width = datagridview1.Columns[7].Width;

            // The top header row starts right under the caption, and each later label is placed at
            // the previous label's left plus its width, so the labels line up with the grid
            // columns only while those widths stay unchanged.
            lblsrno.Top = LblCaption.Top + LblCaption.Height;
            lblsrno.Left = datagridview1.Left;

            lblsch.Top = lblsrno.Top;
            lblsch.Left = lblsrno.Left + lblsrno.Width;

            lblreturn.Top = lblsrno.Top;
            lblreturn.Left = lblsch.Left + lblsch.Width;

            lblaudit.Top = lblsrno.Top;
            lblaudit.Left = lblreturn.Left + lblreturn.Width;

            lbldiff.Top = lblsrno.Top;
            lbldiff.Left = lblaudit.Left + lblaudit.Width;

            lblremarks.Top = lblsrno.Top;
            lblremarks.Left = lbldiff.Left + lbldiff.Width;

            // The second header row sits directly under lblreturn and lblaudit, splitting each
            // into its two halves.
            lblliable1.Top = lblreturn.Top + lblreturn.Height;
            lblliable1.Left = lblreturn.Left;

            cqb1.Top = lblliable1.Top;
            cqb1.Left = lblliable1.Left + lblliable1.Width;


            lblliable2.Top = lblaudit.Top + lblaudit.Height;
            lblliable2.Left = lblaudit.Left;

            cqb2.Top = lblliable2.Top;
            cqb2.Left = lblliable2.Left + lblliable2.Width;

            // The grid loses lblsrno's height and starts at its bottom edge, so lblsrno's height
            // is what reserves room for both header rows. Each call subtracts again, so calling
            // more than once keeps shrinking the grid.
            datagridview1.Height = datagridview1.Height - lblsrno.Height;
            datagridview1.Top = lblsrno.Top + lblsrno.Height;

            // Both halves of the header show the same captions, because the return and audit
            // figures share one layout.
            lblliable1.Text = "Turnover of sales of eligible goods liable to tax (Rs.)";
            lblliable2.Text = "Turnover of sales of eligible goods liable to tax (Rs.)";
            cqb1.Text = "CQB Amount (Rs.)";
            cqb2.Text = "CQB Amount (Rs.)";

            lblsrno.Visible = true;
            lblsch.Visible = true;
            lblliable1.Visible = true;
            cqb1.Visible = true;
            lblliable2.Visible = true;
            cqb2.Visible = true;
            lblreturn.Visible = true;
            lblaudit.Visible = true;
            lbldiff.Visible = true;
            lblremarks.Visible = true;
        }

        /// <summary>
        /// Same two-row header as setmergefieldSch4, with a rate-of-tax column inserted at index 2,
        /// so every later label reads its width from the next column over (up to column 8).
        /// </summary>
        private void setmergefieldSch5(string GrdType)
        {
            lblsrno.Width = datagridview1.Columns[0].Width;
            lblsch.Width = datagridview1.Columns[1].Width;
            lblrateoftax.Width = datagridview1.Columns[2].Width;
            lblliable1.Width = datagridview1.Columns[3].Width;
            cqb1.Width = datagridview1.Columns[4].Width;
            lblliable2.Width = datagridview1.Columns[5].Width;
            cqb2.Width = datagridview1.Columns[6].Width;
            lblreturn.Width = lblliable1.Width + cqb1.Width;
            lblaudit.Width = lblliable2.Width + cqb2.Width;
            lbldiff.Width = datagridview1.Columns[7].Width;
            lblremarks.Width = datagridview1.Columns[8].Width;

            lblsrno.Top = LblCaption.Top + LblCaption.Height;
            lblsrno.Left = datagridview1.Left;

            lblsch.Top = lblsrno.Top;
            lblsch.Left = lblsrno.Left + lblsrno.Width;

            lblrateoftax.Top = lblsrno.Top;
            lblrateoftax.Left = lblsch.Left + lblsch.Width;

            lblreturn.Top = lblsrno.Top;
            lblreturn.Left = lblrateoftax.Left + lblrateoftax.Width;

            lblaudit.Top = lblsrno.Top;
            lblaudit.Left = lblreturn.Left + lblreturn.Width;

            lbldiff.Top = lblsrno.Top;
            lbldiff.Left = lblaudit.Left + lblaudit.Width;

            lblremarks.Top = lblsrno.Top;
            lblremarks.Left = lbldiff.Left + lbldiff.Width;

            // lbldelete is positioned after the remarks label, but for this layout it is hidden
            // further down.
            lbldelete.Top = lblsrno.Top;
            lbldelete.Left = lblremarks.Left + lblremarks.Width;

            lblliable1.Top = lblreturn.Top + lblreturn.Height;
            lblliable1.Left = lblreturn.Left;

            cqb1.Top = lblliable1.Top;
            cqb1.Left = lblliable1.Left + lblliable1.Width;


            lblliable2.Top = lblaudit.Top + lblaudit.Height;
            lblliable2.Left = lblaudit.Left;

            cqb2.Top = lblliable2.Top;
            cqb2.Left = lblliable2.Left + lblliable2.Width;

            datagridview1.Height = datagridview1.Height - lblsrno.Height;
            datagridview1.Top = lblsrno.Top + lblsrno.Height;

            // Captions here describe turnover or quantity of sales and tax amount, in place of the
            // eligible-goods and CQB captions used by the other two layouts.
            lblliable1.Text = "Turnover of sales/Quantity of sales liable to tax (Rs.)";
            lblliable2.Text = "Turnover of sales/Quantity of sales liable to tax (Rs.)";
            cqb1.Text = "Tax Amount (Rs.)";
            cqb2.Text = "Tax Amount (Rs.)";

            lblsrno.Visible = true;
            lblsch.Visible = true;
            lblrateoftax.Visible = true;
            lblliable1.Visible = true;
            cqb1.Visible = true;
            lblliable2.Visible = true;
            cqb2.Visible = true;
            lblreturn.Visible = true;
            lblaudit.Visible = true;
            lbldiff.Visible = true;
            lblremarks.Visible = true;
            lbldelete.Visible = false;
        }

        /// <summary>
        /// General header builder with rate of tax in column 1 and no schedule column, then
        /// captions and extra labels adjusted by GrdType. It needs columns 0 to 7, plus column 8
        /// for every type except SetoffClaimedSch2.
        /// </summary>
        private void setmergefield(string GrdType)
        {
            lblsrno.Width = datagridview1.Columns[0].Width;
            lblrateoftax.Width = datagridview1.Columns[1].Width;
            lblliable1.Width = datagridview1.Columns[2].Width;
            cqb1.Width = datagridview1.Columns[3].Width;
            lblliable2.Width = datagridview1.Columns[4].Width;
            cqb2.Width = datagridview1.Columns[5].Width;
            lblreturn.Width = lblliable1.Width + cqb1.Width;
            lblaudit.Width = lblliable2.Width + cqb2.Width;
            lbldiff.Width = datagridview1.Columns[6].Width;
            lblremarks.Width = datagridview1.Columns[7].Width;
            // SetoffClaimedSch2 skips reading column 8, so its grid may have only eight columns.
            // lbldelete then keeps whatever width it had before, yet is still placed and shown
            // below.
            if (GrdType == "SetoffClaimedSch2")
            {}
            else
            {
                lbldelete.Width = datagridview1.Columns[8].Width;
            }
            
            lblsrno.Top = LblCaption.Top + LblCaption.Height;
            lblsrno.Left = datagridview1.Left;

            lblrateoftax.Top = lblsrno.Top;
            lblrateoftax.Left = lblsrno.Left + lblsrno.Width;

            lblreturn.Top = lblsrno.Top;
            lblreturn.Left = lblrateoftax.Left + lblrateoftax.Width;

            lblaudit.Top = lblsrno.Top;
            lblaudit.Left = lblreturn.Left + lblreturn.Width;

            lbldiff.Top = lblsrno.Top;
            lbldiff.Left = lblaudit.Left + lblaudit.Width;

            lblremarks.Top = lblsrno.Top;
            lblremarks.Left = lbldiff.Left + lbldiff.Width;

            lbldelete.Top = lblsrno.Top;
            lbldelete.Left = lblremarks.Left + lblremarks.Width;


            lblliable1.Top = lblreturn.Top + lblreturn.Height;
            lblliable1.Left = lblreturn.Left;

            cqb1.Top = lblliable1.Top;
            cqb1.Left = lblliable1.Left + lblliable1.Width;


            lblliable2.Top = lblaudit.Top + lblaudit.Height;
            lblliable2.Left = lblaudit.Left;

            cqb2.Top = lblliable2.Top;
            cqb2.Left = lblliable2.Left + lblliable2.Width;

            datagridview1.Height = datagridview1.Height - lblsrno.Height;
            datagridview1.Top = lblsrno.Top + lblsrno.Height;

            // These are the default captions; the blocks below overwrite them for specific GrdType
            // values, so this assignment has to come first.
            lblliable1.Text = "Turnover of sales of eligible goods liable to tax (Rs.)";
            lblliable2.Text = "Turnover of sales of eligible goods liable to tax (Rs.)";
            cqb1.Text = "CQB Amount (Rs.)";
            cqb2.Text = "CQB Amount (Rs.)";

            // Plain taxable-sales schedules show turnover and tax amount, not eligible goods and
            // CQB.
            if (GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule3" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82")
            {
                lblliable1.Text = "Turnover of sales liable to tax (Rs.)";
                lblliable2.Text = "Turnover of sales liable to tax (Rs.)";
                cqb1.Text = "Tax Amount (Rs.)";
                cqb2.Text = "Tax Amount (Rs.)";
            }

            // For SetoffClaimedSch2 the rate-of-tax label is reused as a Particulars heading over
            // purchase values.
            if (GrdType == "SetoffClaimedSch2")
            {
                lblrateoftax.Text = "Particulars";
                lblliable1.Text = "Purchase Values(Rs.)";
                lblliable2.Text = "Purchase Values(Rs.)";
                cqb1.Text = "Tax Amount (Rs.)";
                cqb2.Text = "Tax Amount (Rs.)";

                lblliable1.Height = lblliable2.Height;
                cqb1.Height = cqb2.Height;
               
            }

            // For SalesTaxable81, lblsch is reused as a Rule heading placed after remarks over
            // column 8, and lbldelete moves one slot further right. This matches the delete column
            // 9 that dataGridView1_CellClick checks for this type.
            if (GrdType == "SalesTaxable81")
            {
                lblsch.Visible = true;
                lblsch.Text = "Rule";
                lblsch.Top = lblsrno.Top;
                lblsch.Left = lblremarks.Left + lblremarks.Width;
                lblsch.Width = datagridview1.Columns[8].Width;
                lbldelete.Top = lblsrno.Top;
                lbldelete.Left = lblsch.Left + lblsch.Width;
            }

            // Matching heights keeps the left halves of the second header row level with the right
            // halves for every type.
            lblliable1.Height = lblliable2.Height;
            cqb1.Height = cqb2.Height;

            lblsrno.Visible = true;
            lblrateoftax.Visible = true;
            lblliable1.Visible = true;
            cqb1.Visible = true;
            lblliable2.Visible = true;
            cqb2.Visible = true;
            lblreturn.Visible = true;
            lblaudit.Visible = true;
            lbldiff.Visible = true;
            lblremarks.Visible = true;
            // Unlike setmergefieldSch5, this layout always shows the delete header.
            lbldelete.Visible = true;
        }
    }
}
