/*
 * Handles the events of a multi-section data-entry form: sizing the layout, deleting and numbering
 * grid rows, moving focus on Enter, importing figures, choosing activity codes and opening detail
 * dialogs. The string field GrdType decides which section the main grid datagridview1 shows, and
 * most handlers branch on it, so one handler can act differently from one section to the next. The
 * Ratio button sets Flag and shows the ratio panel; the Close button reads Flag to decide between
 * hiding that panel and closing the form. Several actions save straight after they change the
 * grid, through SaveTblTable or SaveBI.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ValraNex
{
    public partial class FrmPart12 : Form
    {

        /// <summary>
        /// Adds up column nColIndex over grid rows 1 to 8, so row 0 is never counted. Each cell is
        /// read through val, and a cell that reads as 0 is skipped. For example, cells "10", "abc"
        /// and "5x" give 10 + 5 = 15. The grid must have at least nine rows, or the indexer throws.
        /// </summary>
        double AddTable5(int nColIndex)
        {
            double total = 0;
            // The running total is read back through val before each addition.
            total = 0;
            for (int i = 1; (i <= 8); i++)
            {
                if (val(Convert.ToString(datagridview1[nColIndex, i].Value)) != 0)
                {
                    total = val(total.ToString()) + val(Convert.ToString(datagridview1[nColIndex, i].Value));
                }
            }
            return total;
        }


        /// <summary>
        /// Reads the leading run of digits in a string as a number and ignores everything from the
        /// first other character. "42abc" gives 42, "abc" gives 0, and "12.5" gives 12 because '.'
        /// ends the run. An empty string gives 0. A string whose first character is '-' gives 0.
        /// </summary>
        double val(string vstr)
        {
            if (vstr == "")
            {
                return (Convert.ToDouble("0" + vstr));
            }
            else
            {
                string val = "";
                char[] chr = vstr.ToCharArray();
                for (int i = 0; i <= (vstr.Length - 1); i++)
                {
                    // A character that is neither a digit nor '-' ends the scan at once, and the
                    // digits collected so far are returned.
                    if ((chr[i] < '0' || chr[i] > '9') && chr[i] != '-')
                    {
                        if (val == "")
                        {
                            // A non-digit came before any digit, so "0" is parsed in place of an
                            // empty string.
                            return (Convert.ToDouble("0" + val));
                        }
                        else
                        {
                            return (Convert.ToDouble(val));
                        }
                    }
                    else
                    {
                        // This runs on the first digit-or-dash character, so a leading '-' returns
                        // 0 before any digit is collected.
                        if (chr[0] == '-')
                        {
                            return 0;
                        }
                        else
                        {
                            val = val + vstr.Substring(i, 1);
                        }
                    }
                }
                // Reached only when every character was a digit or '-', so the whole string is
                // parsed.
                return (Convert.ToDouble(val));
            }
        }

        /// <summary>
        /// Lays out the form on resize. The tree view fills the left edge, the caption sits above
        /// the grid, and the grid takes the rest of the width to the right of the tree. The command
        /// group sits under the grid.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            TVSch1.Top = 0;
            TVSch1.Left = 0;
            TVSch1.Height = this.Height;

            // The grid height leaves room for the caption, the command group and a 40-pixel
            // margin.
            datagridview1.Height = this.Height - (LblCaption.Height + CmdGroup.Height + 40);
            datagridview1.Top = LblCaption.Height;
            datagridview1.Width = this.Width - (TVSch1.Left + TVSch1.Width + 12);
            datagridview1.Left = TVSch1.Left + TVSch1.Width + 1;

            CmdGroup.Left = datagridview1.Left;
            CmdGroup.Top = datagridview1.Top + datagridview1.Height;
            CmdGroup.Width = datagridview1.Width;
            LblCaption.Width = datagridview1.Width;
            LblCaption.Top = 1;
            LblCaption.Left = datagridview1.Left;

            // (Width - (groupWidth - treeWidth)) / 2 equals treeWidth + (Width - treeWidth -
            // groupWidth) / 2, which centres the group in the space to the right of the tree. With
            // Width 1000, group 400 and tree 200, Left is 400, which leaves 200 on each side of
            // the group within the 800 pixels right of the tree.
            grpaudit1.Left = ((this.Width - (grpaudit1.Width - TVSch1.Width)) / 2);
            grpaudit1.Top = ((this.Height - grpaudit1.Height) / 2);

            grptable1.Left = ((this.Width - (grptable1.Width - TVSch1.Width)) / 2);
            grptable1.Top = ((this.Height - grptable1.Height) / 2);

            // GrpGi has a fixed size of 750 by 525. It is anchored 45 pixels from the right edge,
            // and its bottom stays above the command group with a 65-pixel gap.
            GrpGi.Height = 525;
            GrpGi.Width = 750;
            GrpGi.Left = this.Width - GrpGi.Width - 45;
            GrpGi.Top = this.Height - ((GrpGi.Height + CmdGroup.Height) + 65);

            GrpBRI.Left = ((this.Width - (GrpBRI.Width - TVSch1.Width)) / 2);
            GrpBRI.Top = ((this.Height - GrpBRI.Height) / 2);

            // The PRA section runs a second layout after this one, and PNASize's values replace
            // those set above.
            if (GrdType == "PRA")
            {
                PNASize();
            }
        }

        /// <summary>
        /// Repeats the Resize layout but places lbl7detail under the caption and moves the grid
        /// down to 20 pixels below that label's height. Called from Form1_Resize only when GrdType
        /// is "PRA".
        /// </summary>
        private void PNASize()
        {
            TVSch1.Top = 0;
            TVSch1.Left = 0;
            TVSch1.Height = this.Height;
            datagridview1.Height = this.Height - (LblCaption.Height + CmdGroup.Height + 40);
            lbl7detail.Top = LblCaption.Height;
            lbl7detail.Left = TVSch1.Left + TVSch1.Width + 1;
            lbl7detail.Width = this.Width - (TVSch1.Left + TVSch1.Width + 12);
            // The grid top comes from lbl7detail's height and not from its position, so the grid
            // sits 20 pixels lower than lbl7detail.Height.
            datagridview1.Top = lbl7detail.Height + 20;
            datagridview1.Width = this.Width - (TVSch1.Left + TVSch1.Width + 12);
            datagridview1.Left = TVSch1.Left + TVSch1.Width + 1;

            CmdGroup.Left = datagridview1.Left;
            CmdGroup.Top = datagridview1.Top + datagridview1.Height;
            CmdGroup.Width = datagridview1.Width;
            LblCaption.Width = datagridview1.Width;
            LblCaption.Top = 1;
            LblCaption.Left = datagridview1.Left;

            grpaudit1.Left = ((this.Width - (grpaudit1.Width - TVSch1.Width)) / 2);
            grpaudit1.Top = ((this.Height - grpaudit1.Height) / 2);

            grptable1.Left = ((this.Width - (grptable1.Width - TVSch1.Width)) / 2);
            grptable1.Top = ((this.Height - grptable1.Height) / 2);

            GrpGi.Height = 525;
            GrpGi.Width = 750;
            GrpGi.Left = this.Width - GrpGi.Width - 45;
            GrpGi.Top = this.Height - ((GrpGi.Height + CmdGroup.Height) + 65);

            GrpBRI.Left = ((this.Width - (GrpBRI.Width - TVSch1.Width)) / 2);
            GrpBRI.Top = ((this.Height - GrpBRI.Height) / 2);
        }

        /// <summary>
        /// Treats one column in each section as a delete button. After a Yes on the confirmation
        /// box, the clicked row is removed. The column is 11 for partd, 7 for RUA, 6 for OI and
        /// DOP, 2 for Qlf, 3 for PRA, and 8 for DOPNEW and DOPNEWAnnXG. Header clicks (RowIndex -1)
        /// and the grid's last row are never deleted. Every section except partd renumbers column 0
        /// after a delete.
        /// </summary>
        private void datagridview1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Single & evaluates both operands, which is harmless here because both are plain
            // comparisons.
            if (GrdType == "partd" & e.RowIndex != -1)
            {
                // Rows.Count - 1 is the last row's index, so a click on that row does nothing.
                if (e.ColumnIndex == 11 & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                    }
                }
            }
            if (GrdType == "RUA" & e.RowIndex != -1)
            {
                if (e.ColumnIndex == (7) & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "OI" & e.RowIndex != -1)
            {
                if (e.ColumnIndex == 6 & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "DOP" & e.RowIndex != -1)
            {
                if (e.ColumnIndex == 6 & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }


            if (GrdType == "Qlf" & e.RowIndex != -1)
            {
                if (e.ColumnIndex == (2) & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if (GrdType == "PRA" & e.RowIndex != -1)
            {
                if (e.ColumnIndex == 3 & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }

            if ((GrdType == "DOPNEW" || GrdType == "DOPNEWAnnXG") & e.RowIndex != -1)
            {
                if (e.ColumnIndex == 8 & datagridview1.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        datagridview1.Rows.RemoveAt(e.RowIndex);
                        reindexsrno();
                    }
                }
            }
        }

        /// <summary>
        /// Writes 1, 2, 3… into column 0 of every row in the grid, so serial numbers stay gap-free
        /// after a delete.
        /// </summary>
        private void reindexsrno()
        {
            for (int i = 0; i < datagridview1.Rows.Count; i++)
            {
                datagridview1.Rows[i].Cells[(0)].Value = (i + 1);
            }
        }

        private void datagridview1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Numbers a newly added row with its position plus one in column 0 for the sections that
        /// keep serial numbers. Only the row at e.RowIndex is written, which is the first row of
        /// the added batch.
        /// </summary>
        private void datagridview1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (GrdType == "RUA")
            {
                datagridview1.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
            }
            if (GrdType == "OI")
            {
                datagridview1.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
            }
            if (GrdType == "DOP")
            {
                datagridview1.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
            }

            if (GrdType == "Qlf")
            {
                datagridview1.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
            }

            if (GrdType == "PRA")
            {

                // For PRA, numbering stops once the grid holds five or more rows, so later rows
                // keep whatever column 0 they were given.
                if (datagridview1.RowCount < 5)
                {
                    datagridview1.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
                }
            }

            if (GrdType == "DOPNEW" || GrdType == "DOPNEWAnnXG")
            {
                datagridview1.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
            }
        }

        /// <summary>
        /// Saves the form's data through savedata.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            savedata();
        }

        private void CmbNameAuditer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CmbNameFirm_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the members of firm IdFirm into the auditor combo, showing cName and returning nID
        /// as the value. Nothing loads when no firm is selected. The query is built by joining
        /// IdFirm into the SQL text.
        /// </summary>
        private void FillMember(int IdFirm)
        {
            DataSet ds = new DataSet();
            if (CmbNameFirm.SelectedIndex != -1)
            {
                // A new DataSet is used on each call, so the combo gets a fresh table and not one
                // merged with earlier loads.
                ds.Merge(od.setDataSet("Select nID,cName from tblConsultantMember where nCID=" + IdFirm, "tblConsultantMember"));
                CmbNameAuditer.DataSource = ds.Tables["tblConsultantMember"];
                CmbNameAuditer.DisplayMember = "cName";
                CmbNameAuditer.ValueMember = "nID";
            }

        }

        private void CmdPrint_Click(object sender, EventArgs e)
        {
            Cls704Part1 o = new Cls704Part1();
            o.Report704PartI(false);
        }

        /// <summary>
        /// When Flag is set, the ratio panel shown by CmdRatio_Click is open, and Close hides it
        /// and clears Flag instead of closing the form. A second Close then closes the form.
        /// </summary>
        private void CmdClose_Click(object sender, EventArgs e)
        {
            if (Flag)
            {
                GrpRatio.Visible = false;
                Flag = false;

                // The panel is given the form's size again so that it covers the form the next
                // time it is shown.
                GrpRatio.Width = this.Width;
                GrpRatio.Height = this.Height;
                GrpRatio.Left = this.Left;
                GrpRatio.Top = this.Top;
            }
            else
            {
                this.Close();
            }
        }

        private void CmbNameFirm_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CmdPart2_Click(object sender, EventArgs e)
        {
            Cls704Part2 o = new Cls704Part2();
            o.Report704Part2(false);
        }

        /// <summary>
        /// Choosing index 1 clears and disables the act, other-auditor, auditor-name and audit-date
        /// inputs. Any other choice enables them again and resets both combos to their first item.
        /// </summary>
        private void CmbWhetherAudit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbWhetherAudit.SelectedIndex == 1)
            {
                TxtDateofAudit.Text = "";
                TxtNameAuditer.Text = "";

                CmbNameAct.Enabled = false;
                CmbNameAct.SelectedIndex = -1;

                CmbWAAnotherAuditor.Enabled = false;
                CmbWAAnotherAuditor.SelectedIndex = -1;

                TxtNameAuditer.Enabled = false;
                TxtDateofAudit.Enabled = false;
            }
            else
            {
                CmbNameAct.Enabled = true;
                CmbNameAct.SelectedIndex = 0;

                CmbWAAnotherAuditor.Enabled = true;
                CmbWAAnotherAuditor.SelectedIndex = 0;

                TxtNameAuditer.Enabled = true;
                TxtDateofAudit.Enabled = true;

            }
        }

        /// <summary>
        /// Index 1 clears and disables the auditor name. Any other choice re-enables it but keeps
        /// any text left from before.
        /// </summary>
        private void CmbWAAnotherAuditor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbWAAnotherAuditor.SelectedIndex == 1)
            {
                TxtNameAuditer.Text = "";
                TxtNameAuditer.Enabled = false;
            }
            else
            {
                TxtNameAuditer.Enabled = true;
            }
        }

        /// <summary>
        /// Imports into grid column 2 for the section picked in the tree.
        /// </summary>
        private void CmdImportAsPerReturn_Click(object sender, EventArgs e)
        {
            Part1aImport(2);
        }

        /// <summary>
        /// Imports into grid column 3, using the audit-based import.
        /// </summary>
        private void CmdImportAsPerSch_Click(object sender, EventArgs e)
        {
            Part1aImportAsperAudit(3);
        }

        /// <summary>
        /// Dispatches on the name of the selected tree node. For "parta" and "partb" it fills
        /// column vCol of the grid, saves the grid through SaveTblTable and then reports success.
        /// Any other node does nothing and shows no message. A node must be selected.
        /// </summary>
        private void Part1aImport(int vCol)
        {
            clsImportDataPart12 objImport = new clsImportDataPart12();

            switch (TVSch1.SelectedNode.Name)
            {
                case "parta":
                    objImport.PartaImport(datagridview1, vCol);
                    SaveTblTable();
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "partb":
                    objImport.PartbImport(datagridview1, vCol);
                    SaveTblTable();
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// Works like Part1aImport but calls the audit-based import methods and does not call
        /// SaveTblTable afterwards, so the imported values stay unsaved until a later save.
        /// </summary>
        private void Part1aImportAsperAudit(int vCol)
        {
            clsImportDataPart12 objImport = new clsImportDataPart12();

            switch (TVSch1.SelectedNode.Name)
            {
                case "parta":
                    objImport.PartaImportAsperAudit(datagridview1, vCol);
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "partb":
                    objImport.PartbImportAsperAudit(datagridview1, vCol);
                    MessageBox.Show("Import Successfully", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        /// <summary>
        /// Enter is turned into Tab so it moves to the next field.
        /// </summary>
        private void CmbWhetherAuditComplete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }
        /// <summary>
        /// Enter moves focus to the next control by sending a Tab keystroke. The KeyDown handlers
        /// that follow for the other combos do the same.
        /// </summary>
        private void CmbWhetherAudit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }
        private void CmbNameAct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbWAAnotherAuditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbNameFirm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbNameAuditer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbNameAct_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CmbTaxReturns_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbDuePTax_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void CmbDuePTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbRUMaharastra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbRUCentralSales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbWhetherStockReg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbWhetherStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }
        }

        private void CmbNameFirm_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When focus leaves the firm combo with a firm chosen, that firm's members are loaded into
        /// the auditor combo and its selection is cleared, so an auditor has to be picked again
        /// after each firm change.
        /// </summary>
        private void CmbNameFirm_Leave(object sender, EventArgs e)
        {
            if (CmbNameFirm .SelectedIndex !=-1)
            {
                // SelectedValue must convert to an integer, which holds when the combo is bound
                // with an integer ValueMember.
                FillMember(Convert.ToInt32 (CmbNameFirm .SelectedValue ));
                CmbNameAuditer.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Hides the activity-code picker panel without changing the grid.
        /// </summary>
        private void CmdCloseAcCode_Click(object sender, EventArgs e)
        {
            groupBox1.Visible = false;
        }

        /// <summary>
        /// Opens the activity-code picker. The activity table, ordered by code, is loaded and bound
        /// to two combos: one shows the particulars and the other the codes, and both use nAcCode
        /// as the value. The include and exclude lists are cleared.
        /// </summary>
        private void CmdSearchAccode_Click(object sender, EventArgs e)
        {
            groupBox1.Visible = true;
            
            DataTable  dtRecord = new DataTable();
            dtRecord = od.setDataSet("Select nID,cParticulars,nAcCode from tblPart2Activity order by nAcCode  ", "tblPart2Activity");
            CmbParticulars.DataSource = dtRecord;
            CmbParticulars.DisplayMember = "cParticulars";
            CmbParticulars.ValueMember = "nAcCode";

            // Both combos share the same DataTable, so a given index points to the same activity
            // in each. The two SelectedIndexChanged handlers rely on this to keep them in step.
            CmbActivityCode.DataSource = dtRecord;
            CmbActivityCode.DisplayMember = "nAcCode";
            CmbActivityCode.ValueMember = "nAcCode";

            // DropDown style lets the user type into the combos as well as pick from them.
            CmbParticulars.DropDownStyle = ComboBoxStyle.DropDown ;
            CmbActivityCode.DropDownStyle = ComboBoxStyle.DropDown ;

            CmbIncludes.SelectedIndex = -1;
            CmbExcludes.SelectedIndex = -1;

            // The panel's top is taken from the grid's height, not from its Top, less the command
            // group's height and 62 pixels.
            groupBox1.Left = datagridview1.Left;
            groupBox1.Top = datagridview1.Height - CmdGroup.Height - 62;

        }

        /// <summary>
        /// Loads the include ('I') and exclude ('E') descriptions for the activity code selected in
        /// CmbActivityCode into their combos. Each query returns a new DataTable, so the two combos
        /// are bound to separate tables even though one variable holds both in turn.
        /// </summary>
        private void FillIncExc()
        {
            DataTable dtPart2 = new DataTable();
            dtPart2 = od.setDataSet("SELECT nID,cDescription FROM TblPart2ActivitySub where cAcType ='I' and nAcCode=" + Program.val(Convert.ToString(CmbActivityCode.SelectedValue)), "tblPart2ActivitySub");
            CmbIncludes.DataSource = dtPart2;
            CmbIncludes.DisplayMember = "cDescription";
            CmbIncludes.ValueMember = "nID";

            dtPart2 = od.setDataSet("SELECT nID,cDescription FROM TblPart2ActivitySub where cAcType ='E' and nAcCode=" + Program.val(Convert.ToString(CmbActivityCode.SelectedValue)), "tblPart2ActivitySub");
            CmbExcludes.DataSource = dtPart2;
            CmbExcludes.DisplayMember = "cDescription";
            CmbExcludes.ValueMember = "nID";
        }

        /// <summary>
        /// Copies the selected index to the particulars combo and reloads the include and exclude
        /// lists. The Items.Count guard skips the sync while the other combo is still empty during
        /// binding.
        /// </summary>
        private void CmbActivityCode_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (CmbParticulars .Items.Count > 0 )
            {
                CmbParticulars.SelectedIndex = CmbActivityCode.SelectedIndex;
                FillIncExc();
            }
        }

        /// <summary>
        /// Mirror of CmbActivityCode_SelectedIndexChanged: it copies the index the other way and
        /// reloads the include and exclude lists.
        /// </summary>
        private void CmbParticulars_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbActivityCode .Items.Count > 0 )
            {
                CmbActivityCode.SelectedIndex = CmbParticulars.SelectedIndex;
                FillIncExc();
            }
        }

        /// <summary>
        /// Writes the chosen particulars text into column 1 and the code text into column 2 of the
        /// current grid row, renumbers column 0 through clsCommon.SetReIndex and hides the picker.
        /// Nothing happens when the grid has no current cell.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            int nRow = 0;
            if (datagridview1.CurrentCell != null)
            {
                nRow = datagridview1.CurrentCell.RowIndex;
                try
                {
                    // Compares the next row's column-0 value with nRow + 1. When they match, a
                    // blank row is added before the current row is written. A null cell converts
                    // to 0, so an unnumbered next row takes the else branch.
                    if (nRow + 1 == Convert.ToDouble(datagridview1[0, nRow + 1].Value))
                    {
                        // The new row is added first, and the values are still written to
                        // CurrentCell.RowIndex.
                        datagridview1.Rows.Add(1);

                        datagridview1[1, datagridview1.CurrentCell.RowIndex ].Value = CmbParticulars.Text.ToString();
                        datagridview1[2, datagridview1.CurrentCell.RowIndex].Value = CmbActivityCode.Text.ToString();

                        clsCommon.SetReIndex(datagridview1, 0);
                        groupBox1.Visible = false;
                    }
                    else
                    {
                        datagridview1[1, datagridview1.CurrentCell.RowIndex].Value = CmbParticulars.Text.ToString();
                        datagridview1[2, datagridview1.CurrentCell.RowIndex].Value = CmbActivityCode.Text.ToString();

                        clsCommon.SetReIndex(datagridview1,0);
                        groupBox1.Visible = false;
                    }
                }
                catch
                {
                    // Reached when row nRow + 1 does not exist or its column 0 is not numeric. A
                    // row is added, and the values go into row nRow.
                    datagridview1.Rows.Add(1);
                    datagridview1[1, nRow].Value = CmbParticulars.Text.ToString();
                    datagridview1[2, nRow].Value = CmbActivityCode.Text.ToString();
                    clsCommon.SetReIndex(datagridview1,0);
                    groupBox1.Visible = false;
                }
            }

        }
        /// <summary>
        /// Fills the commodity grid GrdComm from the commodity list for the current code number,
        /// taking only rows with ntop = 1, and saves it through SaveBI. At most five commodities
        /// are copied, into GrdComm rows 0 to 4. Column 1 receives the name and column 2 the
        /// schedule. SaveBI runs only when the query returns at least one row.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            DataSet dsComm = new DataSet();
            clsDBConnection obj = new clsDBConnection();
            int i = 0;
            // The commodity grid is laid out through DesignCommBI before any values are written
            // into it.
            DesignCommBI();
            dsComm.Merge(obj.setDataSet("Select a.cCommodityName as `CommodityName`,a.nCommodityID , b.cSchedule  From tblCommoditiMaster as a left join tblListCommdities as b  On a.nCommodityID = b.nCommodityID  where  b.ntop=1 and nCodeNo = " + clsCommon.vCodeNo + "" + " ", "tblListCommdities"));
            if (dsComm.Tables["tblListCommdities"].Rows.Count > 0)
            {
                for(i = 0 ; ((i <= (dsComm.Tables["tblListCommdities"].Rows.Count - 1)) && (i < 5)); i++)
                {
                    // A row is copied when its commodity ID or its schedule is non-empty. When
                    // both are empty, that GrdComm row is left as it was.
                    if (dsComm.Tables["tblListCommdities"].Rows[i]["nCommodityID"].ToString() != "" || dsComm.Tables["tblListCommdities"].Rows[i]["cSchedule"].ToString() != "")
                    {
                        GrdComm[1, i].Value = (dsComm.Tables["tblListCommdities"].Rows[i][0].ToString());
                        GrdComm[2, i].Value = (dsComm.Tables["tblListCommdities"].Rows[i][2].ToString());
                    }
                }
                SaveBI();
            }

        }

        /// <summary>
        /// Returns the summed height of grid rows 0 to nTopPos inclusive, which is the vertical
        /// offset of that row's bottom edge. With 22-pixel rows, TopPos(14) is 15 × 22 = 330. The
        /// grid must contain row nTopPos.
        /// </summary>
        private int TopPos(int nTopPos)
        {
            int Pos = 0;
            for (int i = 0; i <= nTopPos; i++)
            {
                Pos = Pos + datagridview1.Rows[i].Height;
            }
            return Pos;
        }
        /// <summary>
        /// Keeps the two detail links beside their rows in the parta section as the grid scrolls.
        /// Only scroll values 0, 1 and 2 move them, and any other value leaves them where they
        /// were.
        /// </summary>
        private void datagridview1_Scroll(object sender, ScrollEventArgs e)
        {
            if (GrdType == "parta")
            {
                if (e.NewValue == 0)
                {
                    // At the top of the scroll, link 1 sits 6 pixels below row 14's bottom edge
                    // and link 2 sits 10 pixels below row 16's.
                    LnkDetails1.Top = TopPos(14) + 6;
                    LnkDetails2.Top = TopPos(16) + 10;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    LnkDetails2.Left = datagridview1.Columns[1].Width + 200;
                }
                else if (e.NewValue == 1)
                {
                    LnkDetails1.Top = TopPos(13) + 6;
                    // (120 - 108) is an offset of 12 pixels.
                    LnkDetails2.Top = TopPos(15) + (120 - 108); ;
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    LnkDetails2.Left = datagridview1.Columns[1].Width + 200;
                }
                else if (e.NewValue == 2)
                {
                    // Both links are raised 10 pixels above the bottom edge of rows 11 and 13.
                    LnkDetails1.Top = TopPos(11) - (85 - 75);
                    LnkDetails2.Top = TopPos(13) - (100 - 90);
                    LnkDetails1.Left = datagridview1.Columns[1].Width + 200;
                    LnkDetails2.Left = datagridview1.Columns[1].Width + 200;
                }
            }
        }

        /// <summary>
        /// Opens the detail dialog for the current section. The static VDetails key is set before
        /// the dialog is created and shown, and the caption comes from column 1 of the linked row.
        /// The rows are 13 for parta, 8 for table5 and 10 for partb. ShowDialog blocks, so
        /// o1.FillSpecify runs only after the dialog closes and writes into column 2 of that same
        /// row, using the same key.
        /// </summary>
        private void LnkDetails1_Click(object sender, EventArgs e)
        {
            if (GrdType == "parta")
            {
                FrmDetailsParta frm = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "IFAnyotherparta";
                frm.groupBox1.Text  = datagridview1[1, 13].Value.ToString();
                frm.ShowDialog();
                o1.FillSpecify(2, 13, "IFAnyotherparta", datagridview1);
            }
            if (GrdType=="table5") //table 5
            {
                FrmDetailsParta frm = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "DisANC";
                frm.groupBox1.Text = datagridview1[1, 8].Value.ToString();
                frm.ShowDialog();
                o1.FillSpecify(2, 8, "DisANC", datagridview1);
            }

            if (GrdType=="partb")
            {
                FrmDetailsParta frm = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "UCST";
                frm.groupBox1.Text = datagridview1[1, 10].Value.ToString();
                frm.ShowDialog();
                o1.FillSpecify(2, 10, "UCST", datagridview1);
            }
        }

        /// <summary>
        /// Same pattern as LnkDetails1_Click for the second parta link, using row 15 and its own
        /// key.
        /// </summary>
        private void LnkDetails2_Click(object sender, EventArgs e)
        {
            if (GrdType == "parta")
            {
                FrmDetailsParta frm = new FrmDetailsParta();
                FrmDetailsParta.VDetails = "AddLessAnyotherparta";
                frm.groupBox1.Text = datagridview1[1, 15].Value.ToString();
                frm.ShowDialog();
                o1.FillSpecify(2, 15, "AddLessAnyotherparta", datagridview1);
            }
        }

        /// <summary>
        /// Opens the details dialog for the table1 section only, keyed to the
        /// negative-certification text.
        /// </summary>
        private void CmdDetails_Click(object sender, EventArgs e)
        {
            if (GrdType == "table1")
            {
                FrmShowPart1 frm = new FrmShowPart1();
                FrmShowPart1.VDetails = "Tab1NegCert";
                frm.groupBox1.Text = "Reason for the negative certification";
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the detail dialog for the general-information text, whatever the current section.
        /// </summary>
        private void CmdDetails3_Click(object sender, EventArgs e)
        {
            FrmDetailsParta frm = new FrmDetailsParta();
            FrmDetailsParta.VDetails = "GeneralInfo";
            frm.groupBox1.Text = "General Information (Other Changes if Any)";
            frm.ShowDialog();
        }

        private void LnkDetails1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void checkBox10_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Numbers each new general-information row with its position plus one in column 0.
        /// </summary>
        private void DGGenInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            DGGenInfo.Rows[e.RowIndex].Cells[(0)].Value = (e.RowIndex + 1);
        }

        /// <summary>
        /// The grid reuses one editing TextBox across cells. The KeyPress handler is detached first
        /// so it is never attached twice, then reattached only while column 8 is being edited, so
        /// other columns accept keys without that filter.
        /// </summary>
        private void DGGenInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            // The base-type check picks out text-box editing controls; combo or check cells are
            // skipped.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                tb.KeyPress -= new KeyPressEventHandler(txtEdit2_KeyPress);
                if (DGGenInfo.CurrentCell.ColumnIndex == 8)
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit2_KeyPress);
                }
            }
        }

        /// <summary>
        /// Treats column 11 of the general-information grid as a delete button, with the same
        /// confirmation and last-row rule as datagridview1_CellClick, and renumbers the rows after
        /// each delete.
        /// </summary>
        private void DGGenInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 11 & DGGenInfo.Rows.Count - 1 != e.RowIndex)
                {
                    if (System.Windows.Forms.MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        DGGenInfo.Rows.RemoveAt(e.RowIndex);
                        reindexsrno2();
                    }
                }
            }
        }

        /// <summary>
        /// Writes 1, 2, 3… into column 0 of every general-information row.
        /// </summary>
        private void reindexsrno2()
        {
            for (int i = 0; i < DGGenInfo.Rows.Count; i++)
            {
                DGGenInfo.Rows[i].Cells[(0)].Value = (i + 1);
            }
        
        }

        /// <summary>
        /// Empties column 8 when the number read from it has fewer than six characters as text. For
        /// example, a cell that yields 12345 is cleared and one that yields 400001 is kept.
        /// </summary>
        private void DGGenInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 8)
            {
                if (Program.val(Convert.ToString(DGGenInfo[8, e.RowIndex].Value)).ToString().Length < 6)
                {
                    DGGenInfo[8, e.RowIndex].Value = "";
                }
            }
        }

        /// <summary>
        /// F5 on an editable cell opens a helper dialog that is given the grid. In parta, partb,
        /// partc and BI1 it opens the remarks dialog from column 5. In OI it opens the code dialog
        /// from columns 1 and 2. The grid must have a current cell.
        /// </summary>
        private void datagridview1_KeyDown(object sender, KeyEventArgs e)
        {

            if (datagridview1.CurrentCell.ReadOnly != true)
            {
                if(GrdType=="parta" || GrdType=="partb" || GrdType=="partc" || GrdType=="BI1")
                
                {
                    if (e.KeyCode == Keys.F5)
                    {
                        if (datagridview1.CurrentCell.ColumnIndex == 5)
                        {
                            FrmAddRemarks frm = new FrmAddRemarks(datagridview1);
                            frm.ShowDialog();
                        }
                    }
                }
                else if (GrdType == "OI")
                {
                    if (e.KeyCode == Keys.F5)
                    {
                        if (datagridview1.CurrentCell.ColumnIndex == 1 || datagridview1.CurrentCell.ColumnIndex == 2)
                        {
                            FrmNewACode frm = new FrmNewACode(datagridview1);
                            frm.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows lblSearch only while an editable column-5 cell is entered in the parta, partb,
        /// partc or BI1 sections, which is where F5 opens the remarks dialog. A read-only cell
        /// always hides it. In other sections an editable cell leaves the label's visibility
        /// unchanged.
        /// </summary>
        private void datagridview1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (datagridview1.CurrentCell.ReadOnly !=true)
            {
                if(GrdType=="parta" || GrdType=="partb" || GrdType=="partc" || GrdType=="BI1")
                
                {
                    if (e.ColumnIndex == 5 )
                    {
                        lblSearch.Visible = true;
                    }
                    else
                    {
                        lblSearch.Visible = false;
                    }
                }
                
            }
            else
            {
                lblSearch.Visible = false;
            }
        }

        private void label38_Click(object sender, EventArgs e)
        {

        }

        private void datagridview1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dtStateRcpt = new DataTable();
            if(e.ColumnIndex == 2 && GrdType=="RUA")
            {
            }
        }

        private void LnkDetails2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the ratio panel sized to the form and saves the grid first, so the ratios are
        /// built from the saved figures. The ratios are then filled into DGRatio, and ShowCalc and
        /// ShowData display them. Flag is set last so that Close hides the panel instead of closing
        /// the form.
        /// </summary>
        private void CmdRatio_Click(object sender, EventArgs e)
        {
            ClsPart1 objClsPart1 = new ClsPart1();
            GrpRatio.Visible = true;

            GrpRatio.Width = this.Width;
            GrpRatio.Height = this.Height;
            GrpRatio.Left = this.Left;
            GrpRatio.Top = this.Top;
            SaveTblTable();

            objClsPart1.BusinessInforationRatio(DGRatio);
            ShowCalc();
            ShowData();           
           
            Flag = true;
        }

    }
}
