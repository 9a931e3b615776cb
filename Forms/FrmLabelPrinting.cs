/*
 * Lists the clients from tblClientMaster in a grid with a check column, shows a two-line preview
 * that follows the chosen case, prefix, alignment and fonts, and prints the checked clients as
 * labels. Printing starts a KDKWord document, creates table 101, and fills it in FieldValue two
 * labels per table row, repeating each checked client for the copy count. The shared field kd is
 * set by CmdPrint_Click and must exist before PrintLabel and FieldValue run. Con serves both the
 * grid query and the per-label re-read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Serialization.Formatters.Soap;
using KDKWord;
using TXTextControl;
using Excel = Microsoft.Office.Interop.Excel;






namespace ValraNex.Forms
{
    public partial class FrmLabelPrinting : Form
    {
        /// <summary>
        /// Assigned only in CmdPrint_Click; PrintLabel and FieldValue use it and so must run after
        /// that assignment.
        /// </summary>
        private KDKWord.KDKWord kd;
        public TXTextControl.TextControl ctl;
        static Label LB;
     
        clsDBConnection Con = new clsDBConnection();
        public FrmLabelPrinting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The alignment items are added as Left, Right, Center, so indexes 0, 1 and 2 mean those
        /// in SetAlienment and FieldValue. No item is selected yet, so no alignment is applied
        /// until the user picks one. Setting RptPCase.Checked raises RptLcase_CheckedChanged, which
        /// puts the preview in proper case.
        /// </summary>
        private void FrmLabelPrinting_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            LB = lblLabel;
            Setgrid();
            Cmbalignment.Items.Add("Left");
            Cmbalignment.Items.Add("Right");
            Cmbalignment.Items.Add("Center");
            RptPCase.Checked = true;
        }

        /// <summary>
        /// The font and colour chosen here go to lblLabel; PrintLabel later copies both to the
        /// document control.
        /// </summary>
        private void CmdFont_Click(object sender, EventArgs e)
        {
            FontDialog1.ShowApply = true;
            if (FontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                lblLabel.Font = FontDialog1.Font;
                lblLabel.ForeColor = FontDialog1.Color;
            }
        }
        
        #region ' private routines _____________________'

        /// <summary>
        /// The grid starts read-only, so ReadOnly is cleared to let the Select check boxes be
        /// ticked. The check column is added before binding, and FieldValue and ChkSelectAll read
        /// it as Cells[0].
        /// </summary>
        private void Setgrid()
        {
            DataTable dt = new DataTable();
            GrdLabelPrint.ReadOnly = false;
            clsCommon.AddColumnChkBox(GrdLabelPrint, "Select");
            dt = Con.Execute("select cClientName as `Client Name`,cBldNo as `Building No`,cBldName as `Building Name`,cStreet as `Street`,cArea as `Area`,cCity as `City`,cPIN as `PIN`,cDistrict as `District`,cState as `State`,cMobNo as `Mobile No`,cPhone as `Phone`,cEmail as `Email ID`,cWebSite as `WebSite` from tblClientMaster order by cDisplayCodeNo","tblClientMaster");
            GrdLabelPrint.DataSource = dt;
            GrdLabelPrint.Columns[0].Width = 50;
            GrdLabelPrint.Columns[1].Width = 150;
            GrdLabelPrint.Columns[2].Width = 100;
            GrdLabelPrint.Columns[3].Width = 70;
            GrdLabelPrint.Columns[4].Width = 70;
            GrdLabelPrint.Columns[5].Width = 70;
            GrdLabelPrint.Columns[6].Width = 70;
            GrdLabelPrint.Columns[7].Width = 70;
            GrdLabelPrint.Columns[8].Width = 70;
            GrdLabelPrint.Columns[9].Width = 70;
            GrdLabelPrint.Columns[10].Width = 70;
        }
        #endregion '_____________________________________'

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Maps index 0, 1 and 2 to left, right and centre for both preview labels; with no
        /// selection (-1) it changes nothing.
        /// </summary>
        private void SetAlienment() {

            if ((Cmbalignment.SelectedIndex == 0))
            {
                lblLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                lblAddress.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            }
            if ((Cmbalignment.SelectedIndex == 1))
            {
                lblLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
                lblAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            }
            if ((Cmbalignment.SelectedIndex == 2))
            {
                lblLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                lblAddress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            }
        }
        /// <summary>
        /// The order matters: the document is created, then filled by PrintLabel, then shown.
        /// </summary>
        private void CmdPrint_Click(object sender, EventArgs e)
        {

            kd = clsCommon.StartKDKWord();
            kd.ctl.Tables.GridLines = true;
            PrintLabel();
            kd.ShowWord();
        }

        private void CmdSetting_Click(object sender, EventArgs e)
        {

        }


        private void Cmbalignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAlienment();
        }

        /// <summary>
        /// One handler serves all four case buttons. It runs for the button being unchecked as well
        /// as the one being checked, and it acts on whichever is checked now. It converts the
        /// current text, so "No Change" keeps the case that the previous choice left.
        /// </summary>
        private void RptLcase_CheckedChanged(object sender, EventArgs e)
        {
            if ((RptLcase.Checked == true))
            {
                lblLabel.Text = lblLabel.Text.ToString().ToLower();
                lblAddress.Text = lblAddress.Text.ToString().ToLower();
            }
            else if ((RptUCase.Checked == true))
            {
                lblLabel.Text = lblLabel.Text.ToString().ToUpper();
                lblAddress.Text = lblAddress.Text.ToString().ToUpper();
            }
            else if ((RptPCase.Checked == true))
            {
                // ToTitleCase leaves all-capital words as they are, so the text is lowered first:
                // "SAMPLE TRADERS" becomes "sample traders", then "Sample Traders".
                lblLabel.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(lblLabel.Text.ToLower());
                lblAddress.Text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(lblAddress.Text.ToLower());
            }
            else if ((RptNoCase.Checked == true))
            {
                lblLabel.Text = lblLabel.Text;
                lblAddress.Text = lblAddress.Text;
            }

        }

        public string TitleCase(string value)
        {
           value = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(value);
            return value;

        }

        /// <summary>
        /// The font and colour are set on the control only after the table has been filled. The
        /// string FieldValue returns is not used here.
        /// </summary>
        private void PrintLabel()
        {
            string cText = "";
            kd.CreateTable(101, 1, 2);
            FieldValue(cText);
            kd.ctl.Font = lblLabel.Font;
            kd.ctl.ForeColor = lblLabel.ForeColor;

        }

        private void CmdAddress_Click(object sender, EventArgs e)
        {

            FontDialog1.ShowApply = true;
            if (FontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                lblAddress.Font = FontDialog1.Font;
                lblAddress.ForeColor = FontDialog1.Color;
            }
        }

        /// <summary>
        /// Replaces the preview text outright, which drops any case conversion applied before.
        /// </summary>
        private void ChkUPreFix_CheckedChanged(object sender, EventArgs e)
        {
            if ((ChkUPreFix.Checked == true))
            {
                lblLabel.Text = "M/s Sample Traders Pvt. Ltd.";
            }
            else
            {
                lblLabel.Text = "Sample Traders Pvt. Ltd.";
            }
        }



        /// <summary>
        /// Keeps a write cursor in the table: i - 1 is the table row (i starts at 2, so row 1) and
        /// j is the column (1 or 2). Each copy fills one cell and then moves the cursor. Example:
        /// one checked client and 3 copies fill (1,1) and (1,2), add a row, then fill (2,1). The
        /// method returns the text of the last checked client.
        /// </summary>
        private string FieldValue(string cText)
        {
            Int32 i = 2;
            Int32 j = 1;
            
            // An empty copy box counts as one copy.
            var copies = TxtCopyNo.Text;
            if (copies=="")
            {
                copies = Convert.ToString(1);
            }
            
            for (int p = 0; p < GrdLabelPrint.Rows.Count; p++)
            {
                // Convert.ToString(true) gives "True", so only ticked rows pass. An unticked or
                // never-set cell gives "False" or "" and is skipped.
                if (Convert.ToString(GrdLabelPrint.Rows[p].Cells[0].Value) == "True")
                {
                    cText = "";
                    DataTable dt = new DataTable();
                    // The query re-reads tblClientMaster with the same ordering as the grid's
                    // table, so row r here is meant to match the grid row's position in that
                    // table; the two orderings must stay identical or labels print for the
                    // wrong client.
                    dt = Con.Execute("Select * from tblClientmaster order by cDisplayCodeNo","DATA");
                    // Takes the row's position in the bound DataTable, not the grid index p, so a
                    // grid sorted by a column header still finds the right client.
                    DataRow gridRow = ((DataRowView)GrdLabelPrint.Rows[p].DataBoundItem).Row;
                    int r = gridRow.Table.Rows.IndexOf(gridRow);
                    if ((ChkUPreFix.Checked == true))
                    {
                        cText = cText + "M/s. " + dt.Rows[r]["cClientName"].ToString() + "";
                    }
                    else
                    {
                        cText += dt.Rows[r]["cClientName"].ToString() + "";
                    }

                    // The label has four lines: name; building no, name, street, area; city, PIN,
                    // district, state; mobile, phone, email, website. Empty fields leave adjacent
                    // commas, e.g. "12,,Main St,North".
                    cText = cText + "\n" + dt.Rows[r]["cBldNo"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cBldName"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cStreet"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cArea"].ToString() + "";

                    cText = cText + "\n" + dt.Rows[r]["cCity"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cPIN"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cDistrict"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cState"].ToString() + "";

                    cText = cText + "\n" + dt.Rows[r]["cMobNo"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cPhone"].ToString() + "";
                    cText = cText + "," + dt.Rows[r]["cEmail"].ToString() + "";
                    // Only the website value is trimmed; the other fields keep any padding they
                    // carry.
                    cText = cText + "," + dt.Rows[r]["cWebSite"].ToString().Trim() + "";
                   
                    {
                        // The copy count is evaluated again before every iteration.
                        for (int e = 0; e < Program.val(copies??""); e++)
                        {
                            if ((RptLcase.Checked == true))
                            {
                                kd.TableText(101, (i - 1), j, cText.ToLower());
                            }
                            else if ((RptUCase.Checked == true))
                            {
                                kd.TableText(101, (i - 1), j, cText.ToUpper());
                            }
                            else if ((RptPCase.Checked == true))
                            {
                                kd.TableText(101, (i - 1), j, System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(cText.ToLower()));
                            }
                            else if ((RptNoCase.Checked == true))
                            { 
                                kd.TableText(101, (i - 1), j, cText);
                            }

                            // Selecting the cell makes the following alignment apply to that
                            // cell's paragraphs.
                            kd.SelTableCell(101, (i - 1), j);


                            if ((Cmbalignment.SelectedIndex == 0))
                            {
                                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Left;
                                kd.ctl.Selection.Text.ToUpper();
                            }
                            if ((Cmbalignment.SelectedIndex == 1))
                            {
                                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Right;

                            }
                            if ((Cmbalignment.SelectedIndex == 2))
                            {
                                kd.ctl.Selection.ParagraphFormat.Alignment = TXTextControl.HorizontalAlignment.Center;
                            }
                            // After column 2 is filled, the caret moves to column 1 of the current
                            // row and one row is added after it, so the next label goes to the new
                            // row's first column.
                            if ((j == 2))
                            {
                                kd.ctl.Selection.Length = 0;
                                kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(101).Cells.GetItem((i - 1), 1).Start;
                                kd.ctl.Tables.GetItem(101).Rows.Add(TableAddPosition.After, 1);
                                i++;
                                j = 1;
                            }
                            else
                            {
                                j = 2;
                            }
                        }
                    }

                }
            }
            return cText;
        }    

        /// <summary>
        /// Writes the boolean into each row's check cell, which FieldValue then reads as "True" or
        /// "False".
        /// </summary>
        private void ChkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int p = 0; p < GrdLabelPrint.Rows.Count; p++)
            {
                GrdLabelPrint.Rows[p].Cells[0].Value = ChkSelectAll.Checked;
            }
        }



    }
}
