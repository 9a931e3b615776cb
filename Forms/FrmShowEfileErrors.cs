/*
 * Shows in a grid the error rows that clsCommon.CheckeFileErrors reads from an e-file error sheet,
 * with a count below, and can copy those rows into a report template. The caller sets the static
 * path, sheet and form-name fields before the form loads. The Load handler reads them and picks
 * one of two layout-and-fill pairs: the "Form 704" pair or the general pair. Both fillers skip
 * header and blank rows and map sheet columns onto five grid columns, so printing can copy each
 * grid row's five cells into one report row.
 */
namespace ValraNex.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmShowEfileErrors : Form
    {
        private Button CmdClose;
        private Button CmdPrint;
        private IContainer components = null;
        private DataGridView GrdErrors;
        private GroupBox groupBox1;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private clsCommon obCmn = new clsCommon();
        /// <summary>
        /// Passed to clsCommon.CheckeFileErrors by both fill routines. Being static, they must be
        /// set before Load runs and keep their values for later instances.
        /// </summary>
        public static string veFileSheetPath;
        public static string veFileErrorsSheet;
        /// <summary>
        /// Only the exact text "Form 704" selects the 704 layout on Load; any other value,
        /// including the default empty string, selects the general one.
        /// </summary>
        public static string vEFileName = "";

        public FrmShowEfileErrors()
        {
            this.InitializeComponent();
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Grows the template's table 0x67 by one row per grid row. index is the report row being
        /// filled; starting at 2 means report row 1 is never written.
        /// </summary>
        private void CmdPrint_Click(object sender, EventArgs e)
        {
            int index = 2;
            KDKWord.KDKWord word = new KDKWord.KDKWord();
            word.SetReg(clsCommon.IsRegister.ToString());
            word.FileOpen(Application.StartupPath.ToString() + @"\reports\ErrorListRpt.BRAVETIX");
            word.SetCaption("MVAT", Program.MdiObj.Icon);
            for (int counter = 0; counter < this.GrdErrors.Rows.Count; counter++)
            {
                // The cursor goes into column 5 of row index - 1 so that the added row lands after
                // it as row index. For example, the first grid row puts the cursor at row 1, fills
                // new row 2 from grid row 0, and moves index to 3.
                word.ctl.Selection.Start = word.ctl.Tables.GetItem(0x67).Cells.GetItem(index - 1, 5).Start;
                word.ctl.Tables.GetItem(0x67).Rows.Add(TXTextControl.TableAddPosition.After, 1);
                word.TableText(0x67, index, 1, Convert.ToString(this.GrdErrors[0, counter].Value));
                word.TableText(0x67, index, 2, Convert.ToString(this.GrdErrors[1, counter].Value));
                word.TableText(0x67, index, 3, Convert.ToString(this.GrdErrors[2, counter].Value));
                word.TableText(0x67, index, 4, Convert.ToString(this.GrdErrors[3, counter].Value));
                word.TableText(0x67, index, 5, Convert.ToString(this.GrdErrors[4, counter].Value));
                index++;
            }
            word.ShowWord();
        }

        /// <summary>
        /// Rebuilds the grid with five text columns, so it must run before FillGrid, which writes
        /// by column index 0–4. Widths are fractions of the grid's current width: 742 pixels gives
        /// 74, 148, 148, 297 and 297. Column 3 then switches to Fill, no narrower than 100.
        /// </summary>
        private void DesignGrid()
        {
            clsCommon common = new clsCommon();
            this.GrdErrors.RowHeadersVisible = false;
            this.GrdErrors.ColumnHeadersVisible = true;
            this.GrdErrors.AllowUserToAddRows = true;
            this.GrdErrors.AllowUserToDeleteRows = true;
            this.GrdErrors.AllowUserToOrderColumns = true;
            this.GrdErrors.ReadOnly = false;
            this.GrdErrors.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.GrdErrors.Rows.Clear();
            this.GrdErrors.Columns.Clear();
            clsCommon.AddColumnText(this.GrdErrors, "Sr.No", 10);
            clsCommon.AddColumnText(this.GrdErrors, "Error Line No.", 250);
            clsCommon.AddColumnText(this.GrdErrors, "Error Box No.", 250);
            clsCommon.AddColumnText(this.GrdErrors, "Error Box Description", 250);
            clsCommon.AddColumnText(this.GrdErrors, "Error description", 250);
            this.GrdErrors.Columns[0].Width = Convert.ToInt16(0.1 * this.GrdErrors.Width);
            this.GrdErrors.Columns[1].Width = Convert.ToInt16(0.2 * this.GrdErrors.Width);
            this.GrdErrors.Columns[2].Width = Convert.ToInt16(0.2 * this.GrdErrors.Width);
            this.GrdErrors.Columns[3].Width = Convert.ToInt16(0.4 * this.GrdErrors.Width);
            this.GrdErrors.Columns[4].Width = Convert.ToInt16(0.4 * this.GrdErrors.Width);
            clsCommon.GrdReadOnlyCol(this.GrdErrors, 0, true);
            this.GrdErrors.Columns[3].MinimumWidth = 100;
            this.GrdErrors.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GrdErrors.ColumnHeadersDefaultCellStyle.Font = new Font(this.GrdErrors.Font, FontStyle.Bold);
            clsCommon.SetReIndex(this.GrdErrors, 0);
        }

        /// <summary>
        /// Same setup as DesignGrid; only the header texts differ.
        /// </summary>
        private void DesignGrid704()
        {
            clsCommon common = new clsCommon();
            this.GrdErrors.RowHeadersVisible = false;
            this.GrdErrors.ColumnHeadersVisible = true;
            this.GrdErrors.AllowUserToAddRows = true;
            this.GrdErrors.AllowUserToDeleteRows = true;
            this.GrdErrors.AllowUserToOrderColumns = true;
            this.GrdErrors.ReadOnly = false;
            this.GrdErrors.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.GrdErrors.Rows.Clear();
            this.GrdErrors.Columns.Clear();
            clsCommon.AddColumnText(this.GrdErrors, "Sr.No", 10);
            clsCommon.AddColumnText(this.GrdErrors, "Sheet Name", 250);
            clsCommon.AddColumnText(this.GrdErrors, "Line No.", 250);
            clsCommon.AddColumnText(this.GrdErrors, "Box No.", 250);
            clsCommon.AddColumnText(this.GrdErrors, "Error description", 250);
            this.GrdErrors.Columns[0].Width = Convert.ToInt16(0.1 * this.GrdErrors.Width);
            this.GrdErrors.Columns[1].Width = Convert.ToInt16(0.2 * this.GrdErrors.Width);
            this.GrdErrors.Columns[2].Width = Convert.ToInt16(0.2 * this.GrdErrors.Width);
            this.GrdErrors.Columns[3].Width = Convert.ToInt16(0.4 * this.GrdErrors.Width);
            this.GrdErrors.Columns[4].Width = Convert.ToInt16(0.4 * this.GrdErrors.Width);
            clsCommon.GrdReadOnlyCol(this.GrdErrors, 0, true);
            this.GrdErrors.Columns[3].MinimumWidth = 100;
            this.GrdErrors.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GrdErrors.ColumnHeadersDefaultCellStyle.Font = new Font(this.GrdErrors.Font, FontStyle.Bold);
            clsCommon.SetReIndex(this.GrdErrors, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// num counts the grid rows actually added, so it differs from the sheet index i whenever
        /// rows are skipped. Because the label shows num, a sheet whose rows are all skipped
        /// reports "0   Errors Found", not "No Errors Found".
        /// </summary>
        private void FillGrid()
        {
            DataTable table = new DataTable();
            int num = 0;
            // Any exception, such as one from a sheet with fewer than three columns, silently ends
            // filling. Rows already added stay, and the label may keep its designer text "Errors".
            try
            {
                table = clsCommon.CheckeFileErrors(veFileSheetPath, veFileErrorsSheet);
                if (table.Rows.Count > 0)
                {
                    // Rows whose last column repeats the header "Error Box Description" are not
                    // copied; rows with an empty first column are skipped below.
                    int index = table.Columns.Count - 1;
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if ((table.Rows[i][index].ToString() ?? "") == "Error Box Description")
                        {
                            continue;
                        }
                        if (table.Rows[i][0].ToString() != "")
                        {
                            // Rows.Add inserts above the new-row placeholder that DesignGrid
                            // enables, so grid row num is the row just added.
                            this.GrdErrors.Rows.Add(1);
                            // A sheet with more than three columns maps onto grid columns 0–3,
                            // plus column 4 when a fifth column exists. A three-column sheet fills
                            // columns 0 and 1 and puts its third column in description column 4,
                            // leaving the box columns blank.
                            if (table.Columns.Count > 3)
                            {
                                this.GrdErrors[0, num].Value = table.Rows[i][0].ToString();
                                this.GrdErrors[1, num].Value = table.Rows[i][1].ToString();
                                this.GrdErrors[2, num].Value = table.Rows[i][2].ToString();
                                this.GrdErrors[3, num].Value = table.Rows[i][3].ToString();
                                if (table.Columns.Count > 4)
                                {
                                    this.GrdErrors[4, num].Value = table.Rows[i][4].ToString();
                                }
                            }
                            else
                            {
                                this.GrdErrors[0, num].Value = table.Rows[i][0].ToString();
                                this.GrdErrors[1, num].Value = table.Rows[i][1].ToString();
                                this.GrdErrors[4, num].Value = table.Rows[i][2].ToString();
                            }
                            num++;
                        }
                    }
                    this.label1.Text = num.ToString() + "   Errors Found";
                }
                else
                {
                    this.label1.Text = " No Errors Found";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies rows the same way as FillGrid, but the loop starts at sheet row 2, so rows 0 and
        /// 1 are never shown.
        /// </summary>
        private void FillGrid704()
        {
            DataTable table = new DataTable();
            int num = 0;
            table = clsCommon.CheckeFileErrors(veFileSheetPath, veFileErrorsSheet);
            if (table.Rows.Count > 0)
            {
                for (int i = 2; i < table.Rows.Count; i++)
                {
                    // Checks column 4, or the last column of a narrower sheet, for the header text,
                    // so sheets with fewer columns reach the branches below. Unlike FillGrid,
                    // nothing here is wrapped in try/catch.
                    if (table.Rows[i][Math.Min(4, table.Columns.Count - 1)].ToString() != "Error Description" && table.Rows[i][0].ToString() != "")
                    {
                        this.GrdErrors.Rows.Add(1);
                        if (table.Columns.Count > 3)
                        {
                            this.GrdErrors[0, num].Value = table.Rows[i][0].ToString();
                            this.GrdErrors[1, num].Value = table.Rows[i][1].ToString();
                            this.GrdErrors[2, num].Value = table.Rows[i][2].ToString();
                            this.GrdErrors[3, num].Value = table.Rows[i][3].ToString();
                            if (table.Columns.Count > 4)
                            {
                                this.GrdErrors[4, num].Value = table.Rows[i][4].ToString();
                            }
                        }
                        else
                        {
                            this.GrdErrors[0, num].Value = table.Rows[i][0].ToString();
                            this.GrdErrors[1, num].Value = table.Rows[i][1].ToString();
                            this.GrdErrors[4, num].Value = table.Rows[i][2].ToString();
                        }
                        num++;
                    }
                }
                this.label1.Text = num.ToString() + "   Errors Found";
            }
            else
            {
                this.label1.Text = " No Errors Found";
            }
        }

        /// <summary>
        /// setFormInitilize runs first. Each Design call must come before its Fill call, because
        /// the fillers write into columns that the Design methods create.
        /// </summary>
        private void FrmShowEfileErrors_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            if (vEFileName == "Form 704")
            {
                this.GrdErrors.Rows.Clear();
                this.DesignGrid704();
                this.FillGrid704();
            }
            else
            {
                this.DesignGrid();
                this.FillGrid();
            }
        }

        /// <summary>
        /// The group box holds a one-column table that gives the grid 90% of the height, the count
        /// label about 3.6% and the Print/Close panel about 6.4%. The grid starts with
        /// AllowUserToAddRows off, which the Design methods turn on. The form opens centred and
        /// stays on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.GrdErrors = new DataGridView();
            this.CmdClose = new Button();
            this.label1 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.CmdPrint = new Button();
            this.groupBox1 = new GroupBox();
            ((ISupportInitialize) this.GrdErrors).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.GrdErrors.AllowUserToAddRows = false;
            this.GrdErrors.AllowUserToResizeRows = false;
            this.GrdErrors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdErrors.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdErrors.Location = new Point(3, 3);
            this.GrdErrors.Name = "GrdErrors";
            this.GrdErrors.Size = new Size(0x2e6, 0x19f);
            this.GrdErrors.TabIndex = 0;
            this.CmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CmdClose.ForeColor = Color.Black;
            this.CmdClose.Location = new Point(0x60, 3);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new Size(0x49, 0x16);
            this.CmdClose.TabIndex = 1;
            this.CmdClose.Text = "&Close";
            this.CmdClose.UseVisualStyleBackColor = true;
            this.CmdClose.Click += new EventHandler(this.CmdClose_Click);
            this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(3, 0x1a6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2e6, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Errors";
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.GrdErrors, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel1.ForeColor = Color.Red;
            this.tableLayoutPanel1.Location = new Point(6, 0x13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 90f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 3.632479f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 6.410256f));
            this.tableLayoutPanel1.Size = new Size(0x2ec, 0x1d4);
            this.tableLayoutPanel1.TabIndex = 3;
            this.tableLayoutPanel2.Anchor = AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54.65116f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45.34884f));
            this.tableLayoutPanel2.Controls.Add(this.CmdPrint, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.CmdClose, 1, 0);
            this.tableLayoutPanel2.Location = new Point(0x240, 0x1b6);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel2.Size = new Size(0xac, 0x1c);
            this.tableLayoutPanel2.TabIndex = 2;
            this.CmdPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.CmdPrint.ForeColor = Color.Black;
            this.CmdPrint.Location = new Point(3, 3);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new Size(0x57, 0x16);
            this.CmdPrint.TabIndex = 2;
            this.CmdPrint.Text = "&Print";
            this.CmdPrint.UseVisualStyleBackColor = true;
            this.CmdPrint.Click += new EventHandler(this.CmdPrint_Click);
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Font = new Font("Verdana", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(2, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(760, 0x1ed);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Show e-filling Errors";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x306, 0x1fc);
            base.Controls.Add(this.groupBox1);
            base.Name = "FrmShowEfileErrors";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Show e-File Errors ";
            base.TopMost = true;
            base.Load += new EventHandler(this.FrmShowEfileErrors_Load);
            ((ISupportInitialize) this.GrdErrors).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
