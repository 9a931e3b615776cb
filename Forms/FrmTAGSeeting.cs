/*
 * Lets the user set replacement table and tag names for seven invoice fields, stored in
 * tblTAGSeeting under cTallyVer 'VER9' or 'VER7'. The radio buttons pick the grid: RptTally9 shows
 * GrdSeeting and RptTally7 shows GRdTally9, and VersionCheck, FILLDATA and CmdUpdate_Click all
 * follow that mapping. Each grid gets fixed default rows, FILLDATA copies stored values into
 * editable columns 3 and 5 and sets the flag in hidden column 6, and editing a cell sets it too.
 * Update stays disabled until a cell is clicked, then rewrites every flagged row and closes the
 * form.
 */
namespace ValraNex.Forms {
    #region " NameSpace "

    using System;
    using System.Windows.Forms;
    using System.Data;
    using ValraNex;

    #endregion

    #region " Form "

    public partial class FrmTAGSeeting : Form {

        #region " Constructor "

        public FrmTAGSeeting() {
            InitializeComponent();
        }

        #endregion

        #region " Variables  "

        public static string vTypeTally;
        /// <summary>
        /// Shared by FILLDATA and CmdUpdate_Click; the two-argument Execute returns rows as a
        /// DataTable.
        /// </summary>
        clsDBConnection Con = new clsDBConnection();
        DataTable DT = new DataTable();

        #endregion

        #region " Load "

        /// <summary>
        /// The grids must be built before FILLDATA, which reads each row's id from column 0;
        /// VersionCheck sets the visible grid and disables Update.
        /// </summary>
        private void FrmTAGSeeting_Load(object sender, EventArgs e) {
            // Setting Checked here already raises RptTally9_CheckedChanged, but the grids have no
            // columns or rows yet, so that FILLDATA loop runs zero times and the calls below do
            // the real work.
            RptTally9.Checked = true;
            VersionCheck();
            SetGridTally7();
            SetGridTally9();
            FILLDATA();
        }

        #endregion

        #region " Function KA Tally 9.2 "

        /// <summary>
        /// Builds the grid RptTally7 shows: seven fixed rows of label, default table and default
        /// tag, empty columns 3 and 5 for replacements, and hidden column 6 as the edit flag.
        /// </summary>
        private void SetGridTally9() {
            GRdTally9.ColumnHeadersVisible = true;
            GRdTally9.RowHeadersVisible = false;
            // Clearing first lets this run again without appending a second set of columns and
            // rows.
            GRdTally9.Rows.Clear();
            GRdTally9.Columns.Clear();
            clsCommon.AddColumnText(GRdTally9, "Sr.NO");
            clsCommon.AddColumnText(GRdTally9, "Field Name");
            clsCommon.AddColumnText(GRdTally9, "Default Table");
            clsCommon.AddColumnText(GRdTally9, "Change Table");
            clsCommon.AddColumnText(GRdTally9, "Default TAG");
            clsCommon.AddColumnText(GRdTally9, "Change TAG");
            clsCommon.AddColumnText(GRdTally9, "EDIT ID");
            // Only columns 3 and 5 stay editable.
            clsCommon.GrdReadOnlyCol(GRdTally9, 0, true);
            clsCommon.GrdReadOnlyCol(GRdTally9, 1, true);
            clsCommon.GrdReadOnlyCol(GRdTally9, 2, true);
            clsCommon.GrdReadOnlyCol(GRdTally9, 4, true);
            // Column 0 holds the nID and column 6 the edit flag; both are hidden but FILLDATA and
            // CmdUpdate_Click depend on these indexes.
            GRdTally9.Columns[0].Visible = false;
            GRdTally9.Columns[6].Visible = false;
            // Data rows land at indexes 0 to 6; the grid's trailing new-row placeholder follows at
            // index 7, which the row calls below address.
            GRdTally9.Rows.Add(7);

            int vRow = 0;
            GRdTally9.Rows[vRow].Cells[0].Value = "1";
            GRdTally9.Rows[vRow].Cells[1].Value = "Name of Purchaser/Seller";
            GRdTally9.Rows[vRow].Cells[2].Value = "VOUCHER";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<PARTYNAME>";

            GRdTally9.Rows[vRow].Cells[0].Value = "2";
            GRdTally9.Rows[vRow].Cells[1].Value = "Invoice Date";
            GRdTally9.Rows[vRow].Cells[2].Value = "VOUCHER";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<EFFECTIVEDATE>";

            GRdTally9.Rows[vRow].Cells[0].Value = "3";
            GRdTally9.Rows[vRow].Cells[1].Value = "Tax Invoice No.";
            GRdTally9.Rows[vRow].Cells[2].Value = "VOUCHER";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<REFERENCE>";

            GRdTally9.Rows[vRow].Cells[0].Value = "4";
            GRdTally9.Rows[vRow].Cells[1].Value = "TIN Number";
            GRdTally9.Rows[vRow].Cells[2].Value = "VOUCHER";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<BASICBUYERSSALESTAXNO>";

            GRdTally9.Rows[vRow].Cells[0].Value = "5";
            GRdTally9.Rows[vRow].Cells[1].Value = "Net Amount";
            GRdTally9.Rows[vRow].Cells[2].Value = "ALLLEDGERENTRIES.LIST";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<VATASSESSABLEVALUE>";

            GRdTally9.Rows[vRow].Cells[0].Value = "6";
            GRdTally9.Rows[vRow].Cells[1].Value = "Tax Rate";
            GRdTally9.Rows[vRow].Cells[2].Value = "BASICRATEOFINVOICETAX.LIST";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<BASICRATEOFINVOICETAX>";

            GRdTally9.Rows[vRow].Cells[0].Value = "7";
            GRdTally9.Rows[vRow].Cells[1].Value = "Tax Amount";
            GRdTally9.Rows[vRow].Cells[2].Value = "ALLLEDGERENTRIES.LIST";
            GRdTally9.Rows[vRow++].Cells[4].Value = "<AMOUNT>";

            clsCommon.SetNonSort(GRdTally9);
            clsCommon.GrdReadOnlyRow(GRdTally9, 7, true);
            // Widths are fractions of the grid width rounded by Convert.ToInt16: at the designer
            // width of 550, column 1 gets 110, columns 2 and 3 get 154, column 5 gets 165, and
            // column 0 would get 3 (2.75 rounded) but Math.Max lifts it to its minimum width.
            GRdTally9.Columns[0].Width = Math.Max(GRdTally9.Columns[0].MinimumWidth, Convert.ToInt16(0.005 * GRdTally9.Width));
            GRdTally9.Columns[1].Width = Convert.ToInt16(0.2 * GRdTally9.Width);
            GRdTally9.Columns[2].Width = Convert.ToInt16(0.28 * GRdTally9.Width);
            GRdTally9.Columns[3].Width = Convert.ToInt16(0.28 * GRdTally9.Width);
            GRdTally9.Columns[4].Width = Convert.ToInt16(0.5 * GRdTally9.Width);
            GRdTally9.Columns[5].Width = Convert.ToInt16(0.3 * GRdTally9.Width);
            GRdTally9.Rows[7].Height = 22;
            clsCommon.GridAlignment(GRdTally9, 0, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GRdTally9, 0, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GRdTally9, 2, DataGridViewContentAlignment.MiddleLeft);
            // Fill mode lets column 4 take the leftover space, replacing its 0.5 fraction, but
            // never below 190 pixels.
            GRdTally9.Columns[4].MinimumWidth = 190;
            GRdTally9.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #endregion

        #region " Function KA Tally 7.2 "

        /// <summary>
        /// Same layout as SetGridTally9 for the grid RptTally9 shows; only the TIN Number and Tax
        /// Rate rows differ, so keep the two builders in step.
        /// </summary>
        private void SetGridTally7() {
            GrdSeeting.ColumnHeadersVisible = true;
            GrdSeeting.RowHeadersVisible = false;
            GrdSeeting.Rows.Clear();
            GrdSeeting.Columns.Clear();
            clsCommon.AddColumnText(GrdSeeting, "Sr.NO");
            clsCommon.AddColumnText(GrdSeeting, "Field Name");
            clsCommon.AddColumnText(GrdSeeting, "Default Table");
            clsCommon.AddColumnText(GrdSeeting, "Change Table");
            clsCommon.AddColumnText(GrdSeeting, "Default TAG");
            clsCommon.AddColumnText(GrdSeeting, "Change TAG");
            clsCommon.AddColumnText(GrdSeeting, "EDIT ID");
            clsCommon.GrdReadOnlyCol(GrdSeeting, 0, true);
            clsCommon.GrdReadOnlyCol(GrdSeeting, 1, true);
            clsCommon.GrdReadOnlyCol(GrdSeeting, 2, true);
            clsCommon.GrdReadOnlyCol(GrdSeeting, 4, true);
            GrdSeeting.Columns[0].Visible = false;
            GrdSeeting.Columns[6].Visible = false;
            GrdSeeting.Rows.Add(7);

            int vRow = 0;
            GrdSeeting.Rows[vRow].Cells[0].Value = "1";
            GrdSeeting.Rows[vRow].Cells[1].Value = "Name of Purchaser/Seller";
            GrdSeeting.Rows[vRow].Cells[2].Value = "VOUCHER";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<PARTYNAME>";

            GrdSeeting.Rows[vRow].Cells[0].Value = "2";
            GrdSeeting.Rows[vRow].Cells[1].Value = "Invoice Date";
            GrdSeeting.Rows[vRow].Cells[2].Value = "VOUCHER";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<EFFECTIVEDATE>";

            GrdSeeting.Rows[vRow].Cells[0].Value = "3";
            GrdSeeting.Rows[vRow].Cells[1].Value = "Tax Invoice No.";
            GrdSeeting.Rows[vRow].Cells[2].Value = "VOUCHER";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<REFERENCE>";

            GrdSeeting.Rows[vRow].Cells[0].Value = "4";
            GrdSeeting.Rows[vRow].Cells[1].Value = "TIN Number";
            GrdSeeting.Rows[vRow].Cells[2].Value = "BUYERSSALESTAXNO";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<BUYERSSALESTAXNO_Text>";

            GrdSeeting.Rows[vRow].Cells[0].Value = "5";
            GrdSeeting.Rows[vRow].Cells[1].Value = "Net Amount";
            GrdSeeting.Rows[vRow].Cells[2].Value = "ALLLEDGERENTRIES.LIST";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<VATASSESSABLEVALUE>";

            GrdSeeting.Rows[vRow].Cells[0].Value = "6";
            GrdSeeting.Rows[vRow].Cells[1].Value = "Tax Rate";
            GrdSeeting.Rows[vRow].Cells[2].Value = "RATEOFINVOICETAX";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<RATEOFINVOICETAX_Text>";

            GrdSeeting.Rows[vRow].Cells[0].Value = "7";
            GrdSeeting.Rows[vRow].Cells[1].Value = "Tax Amount";
            GrdSeeting.Rows[vRow].Cells[2].Value = "ALLLEDGERENTRIES.LIST";
            GrdSeeting.Rows[vRow++].Cells[4].Value = "<AMOUNT>";

            clsCommon.SetNonSort(GrdSeeting);
            clsCommon.GrdReadOnlyRow(GrdSeeting, 7, true);
            GrdSeeting.Columns[0].Width = Math.Max(GrdSeeting.Columns[0].MinimumWidth, Convert.ToInt16(0.005 * GrdSeeting.Width));
            GrdSeeting.Columns[1].Width = Convert.ToInt16(0.2 * GrdSeeting.Width);
            GrdSeeting.Columns[2].Width = Convert.ToInt16(0.28 * GrdSeeting.Width);
            GrdSeeting.Columns[3].Width = Convert.ToInt16(0.28 * GrdSeeting.Width);
            GrdSeeting.Columns[4].Width = Convert.ToInt16(0.5 * GrdSeeting.Width);
            GrdSeeting.Columns[5].Width = Convert.ToInt16(0.3 * GrdSeeting.Width);
            GrdSeeting.Rows[7].Height = 22;
            clsCommon.GridAlignment(GrdSeeting, 0, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdSeeting, 0, DataGridViewContentAlignment.MiddleLeft);
            clsCommon.GridAlignmentCol(GrdSeeting, 2, DataGridViewContentAlignment.MiddleLeft);
            GrdSeeting.Columns[4].MinimumWidth = 190;
            GrdSeeting.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #endregion

        #region " Update Click "

        /// <summary>
        /// Saves whichever grid is visible. For each row whose edit flag (cell 6) is "1", the
        /// stored row with the same nID and version is deleted and the row is inserted again, and
        /// the flag is then reset to "0".
        /// </summary>
        private void CmdUpdate_Click(object sender, EventArgs e) {
            int vro;
            // RptTally9 saves GrdSeeting under 'VER9' and RptTally7 saves GRdTally9 under 'VER7',
            // matching what VersionCheck shows and FILLDATA loads; the placeholder row has an
            // empty flag and is skipped.
            if (RptTally9.Checked) {
                for (vro = 0; vro < GrdSeeting.Rows.Count; vro++) {
                    if (Convert.ToString(GrdSeeting.Rows[vro].Cells[6].Value) == "1") {
                        // Deleting first keeps one stored row per nID and version; a flagged row
                        // with blank change cells is still reinserted with empty strings.
                        Con.ExecuteParam("Delete From tblTAGSeeting Where nID=? and cTallyVer = 'VER9'", Program.val(Convert.ToString(GrdSeeting.Rows[vro].Cells[0].Value)));
                        // Column 3 goes to cDefaultTable and column 5 to cDefaultTag, with single
                        // quotes doubled so the text stays inside its SQL literal, e.g. O'Neil is
                        // written O''Neil.
                        Con.Execute("insert into tblTAGSeeting (nID,cDefaultTable,cDefaultTag,cTallyVer) values ( '" + GrdSeeting.Rows[vro].Cells[0].Value + "','" + Convert.ToString(GrdSeeting.Rows[vro].Cells[3].Value).Replace("'", "''") + "','" + Convert.ToString(GrdSeeting.Rows[vro].Cells[5].Value).Replace("'", "''") + "', 'VER9')");
                        GrdSeeting.Rows[vro].Cells[6].Value = "0";
                    }
                }
            } else if (RptTally7.Checked) {
                for (vro = 0; vro < GRdTally9.Rows.Count; vro++) {
                    if (Convert.ToString(GRdTally9.Rows[vro].Cells[6].Value) == "1") {
                        Con.ExecuteParam("Delete From tblTAGSeeting Where nID=? and cTallyVer = 'VER7'", Program.val(Convert.ToString(GRdTally9.Rows[vro].Cells[0].Value)));
                        Con.Execute("insert into tblTAGSeeting (nID,cDefaultTable,cDefaultTag,cTallyVer) values ( '" + GRdTally9.Rows[vro].Cells[0].Value + "','" + Convert.ToString(GRdTally9.Rows[vro].Cells[3].Value).Replace("'", "''") + "','" + Convert.ToString(GRdTally9.Rows[vro].Cells[5].Value).Replace("'", "''") + "', 'VER7')");
                        GRdTally9.Rows[vro].Cells[6].Value = "0";
                    }
                }
            }
            // The form closes even when no row was flagged.
            Close();
        }

        #endregion

        #region " Cell End Edit "

        /// <summary>
        /// Any finished edit flags the whole row, even if the value did not change.
        /// </summary>
        private void GrdSeeting_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            GrdSeeting.Rows[e.RowIndex].Cells[6].Value = "1";
        }

        #endregion

        #region " File Data "

        /// <summary>
        /// Runs one query per data row of the grid the checked button selects, keyed by the id in
        /// column 0.
        /// </summary>
        private void FILLDATA() {
            int vro;

            if (RptTally9.Checked) {
                // Count - 1 leaves out the placeholder row, whose empty id cell would leave
                // nothing after nID= in the query.
                for (vro = 0; vro < GrdSeeting.Rows.Count - 1; vro++) {
                    DT = Con.Execute("Select cDefaultTag,cDefaultTable From tblTAGSeeting Where nID=" + GrdSeeting.Rows[vro].Cells[0].Value + " and  cTallyVer = 'VER9' order by nID ", "DATA");
                    if (DT.Rows.Count > 0) {
                        GrdSeeting.Rows[vro].Cells[3].Value = DT.Rows[0]["cDefaultTable"].ToString();
                        GrdSeeting.Rows[vro].Cells[5].Value = DT.Rows[0]["cDefaultTag"].ToString();
                        // Loaded rows are flagged, so CmdUpdate_Click rewrites them even if
                        // untouched; rows without a stored match keep whatever their change cells
                        // already hold.
                        GrdSeeting.Rows[vro].Cells[6].Value = "1";
                    }
                }
            } else if (RptTally7.Checked) {
                for (vro = 0; vro < GRdTally9.Rows.Count - 1; vro++) {
                    DT = Con.Execute("Select cDefaultTag,cDefaultTable From tblTAGSeeting Where nID=" + GRdTally9.Rows[vro].Cells[0].Value + " and cTallyVer = 'VER7' order by nID ", "DATA");
                    if (DT.Rows.Count > 0) {
                        GRdTally9.Rows[vro].Cells[3].Value = DT.Rows[0]["cDefaultTable"].ToString();
                        GRdTally9.Rows[vro].Cells[5].Value = DT.Rows[0]["cDefaultTag"].ToString();
                        GRdTally9.Rows[vro].Cells[6].Value = "1";
                    }
                }
            }
        }

        #endregion

        #region " RptTally Checked "

        /// <summary>
        /// Only RptTally9 has this handler, but it fires both when it is checked and when checking
        /// RptTally7 unchecks it, so either switch swaps grids and reloads, overwriting unsaved
        /// edits in rows that have stored values.
        /// </summary>
        private void RptTally9_CheckedChanged(object sender, EventArgs e) {
            VersionCheck();
            FILLDATA();
        }

        #endregion

        #region " Version Check "

        /// <summary>
        /// Each switch disables Update, so a fresh cell click is needed before saving.
        /// </summary>
        private void VersionCheck() {
            CmdUpdate.Enabled = false;
            if (RptTally9.Checked) {
                GrdSeeting.Visible = true;
                GRdTally9.Visible = false;
            } else if (RptTally7.Checked) {
                GrdSeeting.Visible = false;
                GRdTally9.Visible = true;
            }
        }

        #endregion

        #region " GRd KA Tally 9.2 "

        private void GRdTally9_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            GRdTally9.Rows[e.RowIndex].Cells[6].Value = "1";
        }

        /// <summary>
        /// Any cell click, even on a read-only cell, enables Update; CellEndEdit is what flags rows
        /// for saving.
        /// </summary>
        private void GRdTally9_CellClick(object sender, DataGridViewCellEventArgs e) {
            CmdUpdate.Enabled = true;
        }

        #endregion

        #region " GRd KA Tally 7.2 "

        private void GrdSeeting_CellClick(object sender, DataGridViewCellEventArgs e) {
            CmdUpdate.Enabled = true;
        }

        #endregion

    }

    #endregion


}
