#region Imports directives
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
#endregion

namespace ValraNex.Forms
{
    /// <summary>
    /// Frame shared by the detail screens that the periodic return screens open (sales and
    /// purchase registers, tax-free and branch transfers, inter-state details, input credit, RAO):
    /// Save, Clear and Exit buttons, the theme, and the rows of the client, year, period and
    /// return held in clsCommon. Save deletes that return's rows and inserts the ones on screen,
    /// every value passed as a parameter.
    /// </summary>
    public class FrmPeriodDetail : Form
    {
        private protected readonly clsDBConnection obcon = new clsDBConnection();
        private protected readonly clsCommon ob = new clsCommon();
        protected readonly GroupBox Grp = new GroupBox();
        protected readonly Button CmdSave = new Button();
        protected readonly Button CMDClear = new Button();
        protected readonly Button CMDExit = new Button();

        /// <summary>
        /// Filter of every query here: the current client, year, period and return.
        /// </summary>
        protected const string KeyWhere = " Where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?";

        protected FrmPeriodDetail(string vCaption, int nWidth, int nHeight)
        {
            Text = vCaption;
            Name = GetType().Name;
            ClientSize = new Size(nWidth + 24, nHeight + 24);
            Grp.Text = vCaption;
            Grp.Location = new Point(12, 12);
            Grp.Size = new Size(nWidth, nHeight);
            Controls.Add(Grp);
            AddButton(CMDExit, "E&xit", 1, delegate { ExitToOpener(); Close(); });
            AddButton(CMDClear, "&Clear", 2, delegate { ClearData(); });
            AddButton(CmdSave, "&Save", 3, delegate
            {
                if (!SaveData()) return;
                LoadData();
                MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            });
            Load += delegate
            {
                CMDClear.Image = Program.MdiObj.imageList1.Images["Clear"];
                CmdSave.Image = Program.MdiObj.imageList1.Images["Save"];
                CMDExit.Image = Program.MdiObj.imageList1.Images["exit"];
                clsCommon.setFormInitilize(this);
                CmdSave.Enabled = ob.LockSave();
                LoadData();
            };
            Resize += delegate { clsCommon.setFormResize(this); };
        }

        protected void AddButton(Button vBtn, string vText, int nPos, EventHandler vClick)
        {
            vBtn.Text = vText;
            vBtn.Size = new Size(91, 24);
            vBtn.ImageAlign = ContentAlignment.MiddleLeft;
            vBtn.Location = new Point(Grp.Width - 10 - nPos * 97, Grp.Height - 34);
            vBtn.Click += vClick;
            Grp.Controls.Add(vBtn);
        }

        /// <summary>Fills the screen from the saved rows.</summary>
        public virtual void LoadData() { }

        /// <summary>Writes the screen's figures; false when a check refused them.</summary>
        public virtual bool SaveData() { return true; }

        /// <summary>Empties the entries; nothing is written until Save.</summary>
        protected virtual void ClearData() { }

        /// <summary>Goes back to the screen that opened this one, when its flag says so.</summary>
        protected virtual void ExitToOpener() { }

        /// <summary>The key values, followed by vMore, for the ? marks of KeyWhere.</summary>
        protected static object[] Key(params object[] vMore)
        {
            object[] vArgs = new object[4 + vMore.Length];
            vArgs[0] = clsCommon.vCodeNo;
            vArgs[1] = clsCommon.nFyear;
            vArgs[2] = clsCommon.nPeriodID;
            vArgs[3] = clsCommon.nReturnId;
            vMore.CopyTo(vArgs, 4);
            return vArgs;
        }

        private static object[] Join(object vFirst, object[] vRest)
        {
            object[] vAll = new object[1 + vRest.Length];
            vAll[0] = vFirst;
            vRest.CopyTo(vAll, 1);
            return vAll;
        }

        /// <summary>" and c1 = ? and c2 = ?" for the extra key columns of a table.</summary>
        private static string Where(string[] vCols)
        {
            string vWhere = "";
            foreach (string vCol in vCols)
                vWhere += " and " + vCol + " = ?";
            return vWhere;
        }

        /// <summary>"?,?,...,?": n parameter marks.</summary>
        private static string Marks(int n)
        {
            string vMarks = "?";
            for (int i = 1; i < n; i++)
                vMarks += ",?";
            return vMarks;
        }

        /// <summary>
        /// An amount cell: blank counts as 0; anything else must be a number, in whole rupees
        /// unless it is a rate (the return screens add these figures up as whole numbers).
        /// </summary>
        public static bool IsAmount(object vValue, bool bRate)
        {
            double nValue;
            string vText = Convert.ToString(vValue).Trim();
            return vText == "" || (double.TryParse(vText, NumberStyles.Float, CultureInfo.InvariantCulture, out nValue) && (bRate || nValue == Math.Floor(nValue)));
        }

        protected static double Num(object vValue)
        {
            double nValue;
            return double.TryParse(Convert.ToString(vValue).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
        }

        /// <summary>Returns figures are kept in whole rupees, as the printed returns read them.</summary>
        public static double Rs(double nValue)
        {
            return Math.Round(nValue, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Tax by rate on a turnover and its returns: { tax on turnover, tax on returns, net
        /// turnover, net tax }. When the tax is included, it is the rate's share of the amount
        /// (rate / (100 + rate)); otherwise the rate is applied to it. For example, at 12.5% a
        /// turnover of 1125 with tax included gives tax 125 and net turnover 1000.
        /// </summary>
        public static double[] TaxByRate(double nRate, bool bTaxIncluded, double nTurnover, double nReturned)
        {
            double nDiv = bTaxIncluded ? 100 + nRate : 100;
            double nTax = Rs(nTurnover * nRate / nDiv);
            double nTaxRet = Rs(nReturned * nRate / nDiv);
            double nNet = bTaxIncluded ? (nTurnover - nTax) - (nReturned - nTaxRet) : nTurnover - nReturned;
            return new double[] { nTax, nTaxRet, nNet, nTax - nTaxRet };
        }

        #region Grid

        /// <summary>
        /// A grid in the group box. Amount columns accept only numbers, and each edited row is
        /// worked out again by ComputeRow.
        /// </summary>
        protected DataGridView AddGrid(int x, int y, int nWidth, int nHeight)
        {
            DataGridView vGrd = new DataGridView();
            vGrd.Location = new Point(x, y);
            vGrd.Size = new Size(nWidth, nHeight);
            vGrd.RowHeadersWidth = 25;
            vGrd.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            vGrd.EditingControlShowing += Grid_EditingControlShowing;
            vGrd.CellValidating += Grid_CellValidating;
            vGrd.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            vGrd.CellEndEdit += delegate(object s, DataGridViewCellEventArgs e) { ComputeRow(vGrd.Rows[e.RowIndex]); };
            vGrd.CurrentCellDirtyStateChanged += delegate
            {
                if (vGrd.CurrentCell is DataGridViewCheckBoxCell)
                    vGrd.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            Grp.Controls.Add(vGrd);
            return vGrd;
        }

        /// <summary>
        /// Adds a column named after its table column. vKind: 'A' amount in rupees, 'P' rate (%),
        /// 'R' amount worked out (read-only), 'T' text, 'C' tick stored 1/0, 'Y' tick stored 1/2.
        /// </summary>
        protected DataGridViewColumn AddCol(DataGridView vGrd, string vName, string vHeader, char vKind, int nWidth)
        {
            DataGridViewColumn vCol = vKind == 'C' || vKind == 'Y' ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            vCol.Name = vName;
            vCol.HeaderText = vHeader;
            vCol.Width = nWidth;
            vCol.Tag = vKind;
            vCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            vCol.ReadOnly = vKind == 'R';
            if (vKind == 'A' || vKind == 'P' || vKind == 'R')
                vCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (vKind == 'R')
                vCol.DefaultCellStyle.BackColor = SystemColors.Control;
            vGrd.Columns.Add(vCol);
            return vCol;
        }

        private static char Kind(DataGridViewColumn vCol)
        {
            return vCol.Tag is char ? (char)vCol.Tag : 'T';
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox vEdit = e.Control as TextBox;
            if (vEdit == null) return;
            vEdit.KeyPress -= AmountKeyPress;
            vEdit.KeyPress -= RateKeyPress;
            char vKind = Kind(((DataGridView)sender).CurrentCell.OwningColumn);
            if (vKind == 'A')
                vEdit.KeyPress += AmountKeyPress;
            else if (vKind == 'P')
                vEdit.KeyPress += RateKeyPress;
        }

        /// <summary>Only digits and backspace go into an amount cell; a rate also takes '.'.</summary>
        private void AmountKeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKeyPress(e, false);
        }

        private void RateKeyPress(object sender, KeyPressEventArgs e)
        {
            NumberKeyPress(e, true);
        }

        private static void NumberKeyPress(KeyPressEventArgs e, bool bRate)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && !(bRate && e.KeyChar == 46))
            {
                MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Handled = true;
            }
        }

        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView vGrd = (DataGridView)sender;
            char vKind = Kind(vGrd.Columns[e.ColumnIndex]);
            if ((vKind == 'A' || vKind == 'P') && !IsAmount(e.FormattedValue, vKind == 'P'))
            {
                MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        /// <summary>Works out the read-only columns of a row from what was typed.</summary>
        protected virtual void ComputeRow(DataGridViewRow vRow) { }

        /// <summary>An amount of a grid row, 0 when blank.</summary>
        protected static double Cell(DataGridViewRow vRow, string vCol)
        {
            return Num(vRow.Cells[vCol].Value);
        }

        protected static bool Ticked(DataGridViewRow vRow, string vCol)
        {
            return Convert.ToBoolean(vRow.Cells[vCol].Value ?? false);
        }

        /// <summary>Reads the return's rows of vTable (with vCols = vVals) into the grid.</summary>
        protected void LoadGrid(DataGridView vGrd, string vTable, string vOrder, string[] vCols, params object[] vVals)
        {
            DataTable vData = obcon.setDataSetParam("Select * from " + vTable + KeyWhere + Where(vCols) + (vOrder == "" ? "" : " order by " + vOrder), vTable, Key(vVals));
            vGrd.Rows.Clear();
            foreach (DataRow vRow in vData.Rows)
            {
                int nRow = vGrd.Rows.Add();
                foreach (DataGridViewColumn vCol in vGrd.Columns)
                {
                    object vValue = vRow[vCol.Name];
                    vGrd[vCol.Index, nRow].Value = Kind(vCol) == 'C' || Kind(vCol) == 'Y' ? (object)(Num(vValue) == 1) : Convert.ToString(vValue);
                }
            }
        }

        /// <summary>
        /// The first grid row holding a value that is not a number, or -1 when every amount is a
        /// number.
        /// </summary>
        public static int BadAmountRow(DataGridView vGrd)
        {
            foreach (DataGridViewRow vRow in vGrd.Rows)
                foreach (DataGridViewColumn vCol in vGrd.Columns)
                    if (!vRow.IsNewRow && (Kind(vCol) == 'A' || Kind(vCol) == 'P') && !IsAmount(vRow.Cells[vCol.Index].Value, Kind(vCol) == 'P'))
                        return vRow.Index;
            return -1;
        }

        private static bool IsBlank(DataGridViewRow vRow)
        {
            foreach (DataGridViewCell vCell in vRow.Cells)
                if (Kind(vCell.OwningColumn) == 'A' || Kind(vCell.OwningColumn) == 'P' ? Num(vCell.Value) != 0 : Kind(vCell.OwningColumn) == 'T' && vCell is DataGridViewTextBoxCell && Convert.ToString(vCell.Value).Trim() != "")
                    return false;
            return true;
        }

        /// <summary>
        /// Replaces the return's rows of vTable (with vCols = vVals) by the grid's rows, numbered
        /// 1, 2, ... in vIdCol. Blank rows are left out. False, with the message, when an amount
        /// is not a number.
        /// </summary>
        protected bool SaveGrid(DataGridView vGrd, string vTable, string vIdCol, string[] vCols, params object[] vVals)
        {
            vGrd.EndEdit();
            if (BadAmountRow(vGrd) >= 0)
            {
                MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            foreach (DataGridViewRow vRow in vGrd.Rows)
                if (!vRow.IsNewRow)
                    ComputeRow(vRow);
            obcon.ExecuteParam("Delete from " + vTable + KeyWhere + Where(vCols), Key(vVals));
            int nId = 0;
            foreach (DataGridViewRow vRow in vGrd.Rows)
            {
                if (vRow.IsNewRow || IsBlank(vRow)) continue;
                string vNames = "nCodeNo,nFinYear,nPeriod,nReturnID," + vIdCol + (vCols.Length > 0 ? "," + string.Join(",", vCols) : "");
                object[] vArgs = Key(Join(++nId, vVals));
                int n = vArgs.Length;
                Array.Resize(ref vArgs, n + vGrd.Columns.Count);
                foreach (DataGridViewColumn vCol in vGrd.Columns)
                {
                    vNames += "," + vCol.Name;
                    char vKind = Kind(vCol);
                    object vValue = vRow.Cells[vCol.Index].Value;
                    if (vKind == 'C' || vKind == 'Y')
                        vArgs[n++] = Convert.ToBoolean(vValue ?? false) ? 1 : (vKind == 'Y' ? 2 : 0);
                    else if (vKind == 'T')
                        vArgs[n++] = Convert.ToString(vValue).Trim();
                    else
                        vArgs[n++] = Num(vValue);
                }
                obcon.ExecuteParam("Insert Into " + vTable + " (" + vNames + ") Values (" + Marks(vArgs.Length) + ")", vArgs);
            }
            return true;
        }

        #endregion

        #region Boxes

        /// <summary>
        /// An amount box (whole rupees) named after its table column, with its caption on the left (none when
        /// vCaption is null). Leaving a box works the totals out again.
        /// </summary>
        protected KDKText AddBox(string vName, string vCaption, int x, int y, bool bReadOnly)
        {
            if (vCaption != null)
            {
                Label vLabel = new Label();
                vLabel.Text = vCaption;
                vLabel.Location = new Point(x, y + 3);
                vLabel.Size = new Size(300, 16);
                Grp.Controls.Add(vLabel);
                x += 305;
            }
            KDKText vBox = new KDKText();
            vBox.Name = vName;
            vBox.TextType = enTextType.typSingedInt;
            vBox.Location = new Point(x, y);
            vBox.Size = new Size(110, 20);
            vBox.ReadOnly = bReadOnly;
            vBox.TabStop = !bReadOnly;
            vBox.Text = "0";
            vBox.Leave += delegate { Compute(); };
            Grp.Controls.Add(vBox);
            return vBox;
        }

        /// <summary>Works out the read-only boxes from the others.</summary>
        protected virtual void Compute() { }

        protected static double Box(KDKText vBox)
        {
            return Num(vBox.Text);
        }

        /// <summary>Fills the boxes from the return's row of vTable (with vCols = vVals), 0 when none.</summary>
        protected void LoadBoxes(KDKText[] vBoxes, string vTable, string[] vCols, params object[] vVals)
        {
            DataTable vData = obcon.setDataSetParam("Select * from " + vTable + KeyWhere + Where(vCols), vTable, Key(vVals));
            foreach (KDKText vBox in vBoxes)
                vBox.Text = vData.Rows.Count > 0 ? Num(vData.Rows[0][vBox.Name]).ToString(CultureInfo.InvariantCulture) : "0";
        }

        /// <summary>
        /// Replaces the return's row of vTable (with vCols = vVals) by the boxes, with row id 1 in
        /// vIdCol (none when null).
        /// </summary>
        protected void SaveBoxes(KDKText[] vBoxes, string vTable, string vIdCol, string[] vCols, params object[] vVals)
        {
            obcon.ExecuteParam("Delete from " + vTable + KeyWhere + Where(vCols), Key(vVals));
            string vNames = "nCodeNo,nFinYear,nPeriod,nReturnID" + (vIdCol == null ? "" : "," + vIdCol) + (vCols.Length > 0 ? "," + string.Join(",", vCols) : "");
            object[] vArgs = Key(vIdCol == null ? vVals : Join(1, vVals));
            Array.Resize(ref vArgs, vArgs.Length + vBoxes.Length);
            for (int i = 0; i < vBoxes.Length; i++)
            {
                vNames += "," + vBoxes[i].Name;
                vArgs[vArgs.Length - vBoxes.Length + i] = Box(vBoxes[i]);
            }
            obcon.ExecuteParam("Insert Into " + vTable + " (" + vNames + ") Values (" + Marks(vArgs.Length) + ")", vArgs);
        }

        #endregion
    }
}
