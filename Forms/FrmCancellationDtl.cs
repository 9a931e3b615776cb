/*
 * Lets the user edit monthly turnover figures for the record whose key is clsCommon.vCodeNo, and
 * keeps them in tblCancellationDtl with one row per period. On load the grid is styled, its
 * columns are rebuilt and the stored rows are read in. Typing in the amount cells is limited to
 * digits, the decimal point and backspace, and a Delete button column removes rows. Save deletes
 * every stored row for the record, inserts the grid rows again with ids counted from 1, and then
 * rebuilds the grid from the table. clsCommon.vCodeNo is only read here, so it must be set before
 * the form loads.
 */
namespace ValraNex.Forms
{
    using ADODB;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.Serialization.Formatters.Soap;
    using System.Web.Services;
    using System.Windows.Forms;

    public class FrmCancellationDtl : Form
    {
        private GroupBox groupBox1;
        /// <summary>
        /// Every handler reaches these columns by index, in the order SetFillDetail builds them: 0
        /// Period combo, 1 and 2 taxable and tax-free sales, 3 and 4 taxable and tax-free
        /// purchases, 5 Delete button.
        /// </summary>
        private DataGridView GrdTaxablePurchases;
        private Label lblpurchase;
        private Label lblsale;
        private Label lblperiod;
        private Button CmdExit;
        private Button CmdSave;
        private clsCommon ob = new clsCommon();
        /// <summary>
        /// Runs every query and statement in this form, and each one's SQL text is built by
        /// concatenating clsCommon.vCodeNo.
        /// </summary>
        private clsDBConnection obcon = new clsDBConnection();
        private IContainer components = null;

        public FrmCancellationDtl()
        {
            this.InitializeComponent();
        }

        private void ShowColComm()
        {
            DataGridViewComboBoxColumn Cmb1 = new DataGridViewComboBoxColumn();
            GrdTaxablePurchases.Columns.Add("", "ID");
            GrdTaxablePurchases.Columns.Add("", "Period");
            GrdTaxablePurchases.Columns.Add("", "The turnover of all sales of all places of business in Maharashtra");
            GrdTaxablePurchases.Columns.Add("", "The turnover of all sales of all places of business in Maharashtra");
            GrdTaxablePurchases.Columns.Add("", "The turnover of all purchase of all places of business in Maharashtra");
            GrdTaxablePurchases.Columns.Add("", "The turnover of all purchase of all places of business in Maharashtra");
            GrdTaxablePurchases.Rows.Add(1);
            GrdTaxablePurchases.Columns[0].Width = 50;
            GrdTaxablePurchases.Columns[0].Visible = false;
            Cmb1.Items.Add("January");
            Cmb1.Items.Add("February");
            Cmb1.Items.Add("March");
            Cmb1.Items.Add("April");
            Cmb1.Items.Add("May");
            Cmb1.Items.Add("June");
            Cmb1.Items.Add("July");
            Cmb1.Items.Add("August");
            Cmb1.Items.Add("September");
            Cmb1.Items.Add("October");
            Cmb1.Items.Add("November");
            Cmb1.Items.Add("December");
            GrdTaxablePurchases.Columns[1].Width = 300;
            GrdTaxablePurchases.Columns[2].Width = 100;
            GrdTaxablePurchases.Columns[2].ReadOnly = true;
            GrdTaxablePurchases.Columns[3].Width = 100;
            GrdTaxablePurchases.Columns[4].Width = 100;
            GrdTaxablePurchases.Columns[5].Width = 100;
            GrdTaxablePurchases.Columns[6].Visible = false;
        }


        /// <summary>
        /// The grid is styled first, and then SetFillDetail replaces its columns and loads the
        /// saved rows.
        /// </summary>
        private void FrmCancellationDtl_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            this.EditableGridStyle();
            this.SetFillDetail();
        }

        /// <summary>
        /// Rebuilds the grid from nothing, places the three header labels over the column groups,
        /// and then loads the stored rows.
        /// </summary>
        private void SetFillDetail()
        {
            GrdTaxablePurchases.ColumnHeadersVisible = true;
            // Rows and columns are cleared first because this also runs after every save, and
            // without it each save would add another full set of columns.
            GrdTaxablePurchases.Rows.Clear();
            GrdTaxablePurchases.Columns.Clear();
            GrdTaxablePurchases.RowHeadersVisible = false;
            // The periods are listed from April through March, and this exact text is what Save
            // stores in cMonth.
            DataGridViewComboBoxColumn Cmb1 = new DataGridViewComboBoxColumn();
            Cmb1.HeaderText = "Period";
            Cmb1.Items.Add("Apr");
            Cmb1.Items.Add("May");
            Cmb1.Items.Add("Jun");
            Cmb1.Items.Add("Jul");
            Cmb1.Items.Add("Aug");
            Cmb1.Items.Add("Sep");
            Cmb1.Items.Add("Oct");
            Cmb1.Items.Add("Nov");
            Cmb1.Items.Add("Dec");
            Cmb1.Items.Add("jan");
            Cmb1.Items.Add("Feb");
            Cmb1.Items.Add("Mar");

            GrdTaxablePurchases.Columns.Add(Cmb1);

            DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
            c1.HeaderText = "Taxable Goods";
            GrdTaxablePurchases.Columns.Add(c1);

            DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
            c2.HeaderText = "Tax Free Goods";
            GrdTaxablePurchases.Columns.Add(c2);


            DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
            c3.HeaderText = "Taxable Goods";
            GrdTaxablePurchases.Columns.Add(c3);


            DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
            c4.HeaderText = "Tax Free Goods";
            GrdTaxablePurchases.Columns.Add(c4);




            // This button column lands at index 5, which is the index
            // GrdTaxablePurchases_CellClick tests before it removes a row.
            DataGridViewButtonColumn btnCSAdd = new DataGridViewButtonColumn();
            btnCSAdd.Text = "Delete";
            btnCSAdd.HeaderText = "Delete";
            btnCSAdd.Name = "Delete";
            btnCSAdd.UseColumnTextForButtonValue = true;
            btnCSAdd.Width = 75;
            GrdTaxablePurchases.Columns.Add(btnCSAdd);

            // Only the four amount columns are right-aligned, and the period combo keeps the
            // default alignment.
            this.GrdAlignmentCol(GrdTaxablePurchases, 1, DataGridViewContentAlignment.MiddleRight);
            this.GrdAlignmentCol(GrdTaxablePurchases, 2, DataGridViewContentAlignment.MiddleRight);
            this.GrdAlignmentCol(GrdTaxablePurchases, 3, DataGridViewContentAlignment.MiddleRight);
            this.GrdAlignmentCol(GrdTaxablePurchases, 4, DataGridViewContentAlignment.MiddleRight);
            // Row height grows to fit all cells, so the wrapped period text in column 0 stays
            // fully visible.
            GrdTaxablePurchases.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GrdTaxablePurchases.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            GrdTaxablePurchases.Columns[4].MinimumWidth = 100;
            // Column 4 takes whatever width is left in the grid, but never less than 100.
            GrdTaxablePurchases.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The labels are lined up over the column groups: period over column 0, sales over
            // columns 1 and 2 plus 40, purchases over columns 3 and 4. With the grid at left 23
            // and columns 100 wide, lblsale starts at 123 and is 240 wide, and lblpurchase starts
            // at 363.
            lblperiod.Left = GrdTaxablePurchases.Left;
            lblperiod.Width = GrdTaxablePurchases.Columns[0].Width;
            lblsale.Left = lblperiod.Left + lblperiod.Width;
            lblsale.Width = GrdTaxablePurchases.Columns[1].Width + GrdTaxablePurchases.Columns[2].Width + 40;
            lblpurchase.Width = GrdTaxablePurchases.Columns[3].Width + GrdTaxablePurchases.Columns[4].Width;
            lblpurchase.Left = lblsale.Left + lblsale.Width;
            // Must come after the columns exist, because FillDetail writes into cells 0 through 4
            // of each new row.
            this.FillDetail();


        }

        /// <summary>
        /// Makes the grid editable with single-cell selection, lets the user add and delete rows,
        /// and hides row headers. Column headers are centred in a regular font.
        /// </summary>
        public void EditableGridStyle()
        {
            this.GrdTaxablePurchases.ReadOnly = false;
            this.GrdTaxablePurchases.AutoGenerateColumns = true;
            this.GrdTaxablePurchases.AllowUserToAddRows = true;
            this.GrdTaxablePurchases.AllowUserToDeleteRows = true;
            this.GrdTaxablePurchases.AllowUserToOrderColumns = true;
            this.GrdTaxablePurchases.MultiSelect = false;
            this.GrdTaxablePurchases.RowHeadersVisible = false;
            GrdTaxablePurchases.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.GrdTaxablePurchases.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.GrdTaxablePurchases.ColumnHeadersDefaultCellStyle.Font = new Font(this.GrdTaxablePurchases.Font, FontStyle.Regular);
        }


        /// <summary>
        /// vCol must be an existing column index, or the Columns indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void GrdAlignmentCol(DataGridView dataGridView1, int vCol, DataGridViewContentAlignment vAlign)
        {
            dataGridView1.Columns[vCol].DefaultCellStyle.Alignment = vAlign;
        }

        /// <summary>
        /// Only text box editors are handled: the editing control for a text cell derives from
        /// TextBox, while the combo editor does not.
        /// </summary>
        private void GrdTaxablePurchases_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                // The grid reuses one editing control for many cells, so the handler is removed
                // before it may be added again. This stops it being attached twice, and it stays
                // off for any cell outside columns 1 to 4.
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdTaxablePurchases.CurrentCell.ColumnIndex == 1 || GrdTaxablePurchases.CurrentCell.ColumnIndex == 2 || GrdTaxablePurchases.CurrentCell.ColumnIndex == 3 || GrdTaxablePurchases.CurrentCell.ColumnIndex == 4)
                {

                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }

            }
        }


        /// <summary>
        /// Filters keys typed into amount cells. Backspace (8) is always accepted, digits 0 to 9
        /// (48 to 57) and '.' (46) are accepted while the text is under 14 characters, and any
        /// other key is rejected with a message.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The length test reads the text as edited so far. Once it holds 14 characters, such
            // as "12345678901234", the next digit is dropped silently, and backspace still works.
            if ((GrdTaxablePurchases.Rows[GrdTaxablePurchases.CurrentCell.RowIndex].Cells[GrdTaxablePurchases.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14)
                && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {
                if ((e.KeyChar < 48 || e.KeyChar > 57)
               && (e.KeyChar != 8 && e.KeyChar != 46))
                {

                    MessageBox.Show("Value Must be Numeric", "Bravetix e MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }


        /// <summary>
        /// A click on the Delete button column (index 5) in any data row removes that row. Clicks
        /// on the header row, whose RowIndex is -1, are ignored.
        /// </summary>
        private void GrdTaxablePurchases_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception from the removal is swallowed, such as the one the grid throws when
            // asked to remove its uncommitted new row.
            try
            {
                if (e.RowIndex != -1)
                {
                    if (GrdTaxablePurchases[1, e.RowIndex].ToString() != "0")
                    {
                        if (e.ColumnIndex == 5)
                        {


                            GrdTaxablePurchases.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                }
            }
            catch
            {

            }

        }

        private void FrmCancellationDtl_Resize(object sender, System.EventArgs e)
        {
            clsCommon.setFormResize(this);
        }

        /// <summary>
        /// The form closes before FrmCancellation is opened, and clsCommon.FrmOpen is set to false
        /// in between.
        /// </summary>
        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
            clsCommon.FrmOpen = false;
            FrmCancellation objFrmMnu = new FrmCancellation();
            clsCommon.funOpenForm(objFrmMnu, true, false);
        }

        /// <summary>
        /// Replaces the stored rows for clsCommon.vCodeNo with the current grid rows, then reloads
        /// the grid from the table.
        /// </summary>
        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            string Qry = "";
            double id = 0;
            double Dblsale = 0;
            double sale1 = 0;
            double pur = 0;
            double pur1 = 0;

            DataSet vds = new DataSet();
            DataSet fds = new DataSet();
            // Everything for this record is deleted first. If a later insert or conversion throws,
            // the old rows are gone and only the rows inserted so far remain.
            Qry = "Delete *  from tblCancellationDtl Where nCodeNo=" + clsCommon.vCodeNo;

            obcon.exeSQLQuery(Qry);


            for (int i = 0; i < GrdTaxablePurchases.Rows.Count; i++)
            {
                // Rows with no period chosen are skipped, and this includes the grid's empty new
                // row.
                if (GrdTaxablePurchases[0, i].Value != null)
                {
                    id = 0;
                    Dblsale = 0;
                    sale1 = 0;
                    pur = 0;
                    pur1 = 0;
                    fds.Clear(); vds.Clear();
                    // The next id is looked up for every row. The table was just emptied for this
                    // record, so the first row gets 1 (Max is null) and the next gets 2.
                    vds.Merge(obcon.setDataSet("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblCancellationDtl Where nCodeNo=" + clsCommon.vCodeNo, "tblCancellationDtl"));
                    if (vds.Tables["tblCancellationDtl"].Rows.Count > 0)
                    {
                        id = Convert.ToDouble(vds.Tables["tblCancellationDtl"].Rows[0]["MaxId"]);
                    }

                    // An empty amount cell is saved as 0.
                    if (GrdTaxablePurchases[1, i].Value == (object)null)
                    {
                        Dblsale = 0;
                    }
                    else
                    {
                        // Cell values are strings, both typed and loaded, so text that does not
                        // parse, such as a lone ".", throws FormatException here.
                        Dblsale = Convert.ToDouble(GrdTaxablePurchases[1, i].Value);
                    }
                    if (GrdTaxablePurchases[2, i].Value == (object)null)
                    {
                        sale1 = 0;
                    }
                    else
                    {
                        sale1 = Convert.ToDouble(GrdTaxablePurchases[2, i].Value);
                    }
                    if (GrdTaxablePurchases[3, i].Value == (object)null)
                    {
                        pur = 0;
                    }
                    else
                    {
                        pur = Convert.ToDouble(GrdTaxablePurchases[3, i].Value);
                    }
                    if (GrdTaxablePurchases[4, i].Value == (object)null)
                    {
                        pur1 = 0;
                    }
                    else
                    {
                        pur1 = Convert.ToDouble(GrdTaxablePurchases[4, i].Value);
                    }

                    Qry = "INSERT INTO tblCancellationDtl(nCodeNo,nId,cMonth,nTaxableSale,nTaxFreeSale,nTaxablePurchase,nTaxFreePurchase) VALUES (";

                    // Single quotes in the period text are doubled so they stay inside the SQL
                    // string literal.
                    Qry = Qry + " " + clsCommon.vCodeNo + "," + id + ",'" + GrdTaxablePurchases[0, i].Value.ToString().Replace("'", "''") + "' ," + Dblsale + " , " + sale1 + "," + pur + " ," + pur1 + ")";

                    obcon.exeSQLQuery(Qry);

                    Qry = "";


                }
            }

            MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The grid is rebuilt from the table so it shows exactly what was stored.
            this.SetFillDetail();


        }

        /// <summary>
        /// Adds one grid row for each stored row of clsCommon.vCodeNo, in the order the query
        /// returns them, and copies the period and the four amounts as strings.
        /// </summary>
        private void FillDetail()
        {
            DataSet vds = new DataSet();

            int i;

            vds.Merge(obcon.setDataSet("select * from   tblCancellationDtl where nCodeNo =" + clsCommon.vCodeNo, "tblCancellationDtl"));
            if (vds.Tables["tblCancellationDtl"].Rows.Count > 0)
            {

                // The grid's empty new row stays last, so the rows added here take indexes 0 to
                // Count-1.
                GrdTaxablePurchases.Rows.Add(vds.Tables["tblCancellationDtl"].Rows.Count);
                for (i = 0; i <= vds.Tables["tblCancellationDtl"].Rows.Count - 1; i++)
                {
                    // The stored month must match one of the Period combo items exactly, or the
                    // combo cell cannot show the value.
                    GrdTaxablePurchases[0, i].Value = vds.Tables["tblCancellationDtl"].Rows[i]["cMonth"].ToString();
                    GrdTaxablePurchases[1, i].Value = vds.Tables["tblCancellationDtl"].Rows[i]["nTaxableSale"].ToString();
                    GrdTaxablePurchases[2, i].Value = vds.Tables["tblCancellationDtl"].Rows[i]["nTaxFreeSale"].ToString();
                    GrdTaxablePurchases[3, i].Value = vds.Tables["tblCancellationDtl"].Rows[i]["nTaxablePurchase"].ToString();
                    GrdTaxablePurchases[4, i].Value = vds.Tables["tblCancellationDtl"].Rows[i]["nTaxFreePurchase"].ToString();
                }
            }

        }

        private void CmdSave_Click_1(object sender, EventArgs e)
        {

        }






        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // form releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            groupBox1 = new GroupBox();
            CmdExit = new Button();
            CmdSave = new Button();
            lblpurchase = new Label();
            GrdTaxablePurchases = new DataGridView();
            lblsale = new Label();
            lblperiod = new Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GrdTaxablePurchases)).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(CmdExit);
            groupBox1.Controls.Add(CmdSave);
            groupBox1.Controls.Add(lblpurchase);
            groupBox1.Controls.Add(GrdTaxablePurchases);
            groupBox1.Controls.Add(lblsale);
            groupBox1.Controls.Add(lblperiod);
            groupBox1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            groupBox1.Location = new System.Drawing.Point(29, 34);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(718, 473);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Cancellation Detail";
            // 
            // CmdExit
            // 
            CmdExit.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            CmdExit.Location = new System.Drawing.Point(612, 441);
            CmdExit.Name = "CmdExit";
            CmdExit.Size = new System.Drawing.Size(77, 26);
            CmdExit.TabIndex = 27;
            CmdExit.Text = "E&xit";
            CmdExit.UseVisualStyleBackColor = true;
            CmdExit.Click += new System.EventHandler(CmdExit_Click);
            // 
            // CmdSave
            // 
            CmdSave.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            CmdSave.Location = new System.Drawing.Point(529, 441);
            CmdSave.Name = "CmdSave";
            CmdSave.Size = new System.Drawing.Size(77, 26);
            CmdSave.TabIndex = 26;
            CmdSave.Text = "&Save";
            CmdSave.UseVisualStyleBackColor = true;
            CmdSave.Click += new System.EventHandler(CmdSave_Click);
            // 
            // lblpurchase
            // 
            lblpurchase.BorderStyle = BorderStyle.Fixed3D;
            lblpurchase.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            lblpurchase.Location = new System.Drawing.Point(408, 38);
            lblpurchase.Name = "lblpurchase";
            lblpurchase.Size = new System.Drawing.Size(247, 30);
            lblpurchase.TabIndex = 25;
            lblpurchase.Text = "Turnover of sales of eligible goods liable to tax (Rs.)";
            lblpurchase.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // GrdTaxablePurchases
            // 
            GrdTaxablePurchases.AllowUserToResizeColumns = false;
            GrdTaxablePurchases.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
            GrdTaxablePurchases.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            GrdTaxablePurchases.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdTaxablePurchases.Location = new System.Drawing.Point(23, 71);
            GrdTaxablePurchases.Name = "GrdTaxablePurchases";
            GrdTaxablePurchases.SelectionMode = DataGridViewSelectionMode.CellSelect;
            GrdTaxablePurchases.Size = new System.Drawing.Size(666, 357);
            GrdTaxablePurchases.TabIndex = 2;
            GrdTaxablePurchases.CellClick += new DataGridViewCellEventHandler(GrdTaxablePurchases_CellClick);
            GrdTaxablePurchases.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(GrdTaxablePurchases_EditingControlShowing);
            // 
            // lblsale
            // 
            lblsale.BorderStyle = BorderStyle.Fixed3D;
            lblsale.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            lblsale.Location = new System.Drawing.Point(185, 40);
            lblsale.Name = "lblsale";
            lblsale.Size = new System.Drawing.Size(217, 30);
            lblsale.TabIndex = 24;
            lblsale.Text = "The turnover of all sales of all places of business in Maharashtra";
            lblsale.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblperiod
            // 
            lblperiod.BorderStyle = BorderStyle.Fixed3D;
            lblperiod.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
            lblperiod.Location = new System.Drawing.Point(23, 40);
            lblperiod.Name = "lblperiod";
            lblperiod.Size = new System.Drawing.Size(156, 28);
            lblperiod.TabIndex = 23;
            lblperiod.Text = "As per Returns";
            lblperiod.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmCancellationDtl
            // 

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(804, 546);
            Controls.Add(groupBox1);
            Name = "FrmCancellationDtl";
            Text = "Cancellation Detail";
            Load += new System.EventHandler(FrmCancellationDtl_Load);
            Resize += new System.EventHandler(FrmCancellationDtl_Resize);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(GrdTaxablePurchases)).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
