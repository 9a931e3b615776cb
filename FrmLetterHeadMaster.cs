/*
 * Edits letterhead templates stored in tblletterhead, each a grid of up to three rows and three
 * columns of rich text cells with a line option, line gap and alignment. New and Edit switch the
 * form into entry mode, and their second clicks (Save, Update) write the cells' RTF and the split
 * widths back to the table. SetHeader reads a template back and builds a header table in a report
 * document, turning <<field>> tokens into client data through SetReportsFieldValue and
 * FindAndReplace. The static RTB field tracks the cell last entered; Font, alignment and field
 * insertion all act on it. SetHeader must set TID before LinSetting runs, since LinSetting reads
 * it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using KDKWord;
using System.Drawing.Printing;
using TXTextControl;

namespace ValraNex
{
    public partial class FrmLetterHeadMaster : Form
    {
        /// <summary>
        /// One connection helper serves the form's load, save, delete and list queries; SetHeader,
        /// LinSetting, SetReportsFieldValue and CheckValidation create their own instead.
        /// </summary>
        clsDBConnection Con = new clsDBConnection();
        /// <summary>
        /// Template name typed into the input box during SaveData; CheckValidation reads it, so it
        /// must be set before that check runs.
        /// </summary>
        string tmpname = "";
        /// <summary>
        /// GrpName and GrpName1 are never reassigned in this class, so both group checks in
        /// SetButton always pass.
        /// </summary>
        string GrpName = "GBStep1";
        string GrpName1 = "GBStep2";
        /// <summary>
        /// Template number chosen by SetHeader and read afterwards by LinSetting, so SetHeader has
        /// to assign it first.
        /// </summary>
        string TID = "";
        bool cFlag = false;
        /// <summary>
        /// Used only to build the value for the Client Address 1 token.
        /// </summary>
        clsCommon obCommon = new clsCommon();
        private KDKWord.KDKWord kd;
        public TXTextControl.TextControl ctl;
        /// <summary>
        /// The rich text box that last received focus, and the target of Font, alignment and
        /// data-field insertion. Being static, it is shared by every open instance of this form,
        /// and it stays null until Load assigns Txt11.
        /// </summary>
        private static RichTextBox RTB;

        public FrmLetterHeadMaster()
        {
            InitializeComponent();
        }

        private void FrmLetterHeadMaster_Load(object sender, System.EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // Must come before SetAlienment, which writes to RTB's selection.
            FrmLetterHeadMaster.RTB = Txt11; 
            // Runs before FillCombo, so CmbColumns has no items and no selected index yet, and
            // none of SetColumn's branches apply here.
            SetColumn();
            FillCombo();
            // Cmbalignment has items now but no selection, so this changes nothing unless an index
            // is already set.
            SetAlienment();
            COMBOBIND();
            // Loads the record for whatever cmbCA currently selects; if no row matches, the
            // editors stay as they are.
            GetData();
            // Idle state: New and Edit enabled, Delete disabled, both group boxes locked.
            SetButton(false, 0);
        }

        private void COMBOBIND()
        {
            DataTable dtCA = new DataTable();
            // Lists the templates of the current client code and financial year in template-number
            // order; Name is shown, and SelectedValue returns nRecID, which GetData matches on.
            dtCA = Con.Execute("Select nRecID as `ID`, cTempName as `Name` From tblletterhead where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.nFyear + "' order by nTempNo ", "tblletterhead");
            cmbCA.DataSource = dtCA;
            cmbCA.DisplayMember = "Name";
            cmbCA.ValueMember = "ID";
            cmbCA.Refresh();
        }

        private void CmdFont_Click(object sender, EventArgs e)
        {
            FontDialog1.ShowApply = true;
            if (FontDialog1.ShowDialog() == DialogResult.Cancel)
            { }
            else
            {
                // With text selected, only the selection's font changes and the dialog's colour is
                // ignored; with no selection, the whole box takes both the font and the colour.
                if (RTB.SelectionLength >0)
                    RTB.SelectionFont = FontDialog1.Font;
                else
                {
                    RTB.Font = FontDialog1.Font;
                    RTB.ForeColor = FontDialog1.Color;
                }
               
            }

        }
        /// <summary>
        /// Adds a header if needed and fills a one-row, eight-cell table with id 10001: the TIN
        /// label and value, the period pair, and the Applicable answer for schedule Sch.
        /// </summary>
        public void DynamicSetHeader(KDKWord.KDKWord kd, string Sch)
        {
            HeaderFooterCollection headersFooters = kd.ctl.HeadersAndFooters;

            // insert the header and footer if neccessary
            headersFooters.Add(HeaderFooterType.Header);

            HeaderFooter headerFooter = headersFooters.GetItem(HeaderFooterType.Header);


            ClsRpt210 ObjRpt210 = new ClsRpt210();


            headerFooter.Activate();
            string vFromTo = ObjRpt210.FromToDATE();
            // Expects the text to contain a hyphen, such as "A-B", which splits into "A" and "B"
            // for cells 4 and 6.
            string[] vFromToParts = vFromTo.Split('-');
            kd.CreateTable(10001, 1, 8);
            kd.TableText(10001, 1, 1, "TIN");
            kd.TableText(10001, 1, 2, Con.ExecuteResult("Select cTINNO From tblClientMaster Where nCodeNo=" + clsCommon.vCodeNo));

            // With an empty period, cells 3 to 6 stay blank; cells 1, 2, 7 and 8 are always
            // filled.
            if (vFromTo != "")
            {
                kd.TableText(10001, 1, 3, "PERIOD");
                kd.TableText(10001, 1, 4, vFromToParts[0].ToString());
                kd.TableText(10001, 1, 5, "To");
                kd.TableText(10001, 1, 6, vFromToParts[1].ToString());
            }
            kd.TableText(10001, 1, 7, "Applicable");
            kd.TableText(10001, 1, 8, SchApplicable(Sch));
            kd.ctl.Tables.GridLines = true;
        }
        /// <summary>
        /// Reads only the first matching row. Example: sch "3" with nSch3 holding "1" returns
        /// "Yes"; nSch3 "0", a sch outside "1" to "6", or no row returns "No". A null column reads
        /// as "", which is not "0" and so counts as Yes.
        /// </summary>
        string SchApplicable(string sch)
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("Select * from tblAuditEnclSch where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " ", "tblAuditEnclSch");
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["nSch1"].ToString() != "0" && sch == "1")
                { return "Yes"; }
                if (dt.Rows[0]["nSch2"].ToString() != "0" && sch == "2")
                { return "Yes"; }

                if (dt.Rows[0]["nSch3"].ToString() != "0" && sch == "3")
                { return "Yes"; }

                if (dt.Rows[0]["nSch4"].ToString() != "0" && sch == "4")
                { return "Yes"; }

                if (dt.Rows[0]["nSch5"].ToString() != "0" && sch == "5")
                { return "Yes"; }

                if (dt.Rows[0]["nSch6"].ToString() != "0" && sch == "6")
                { return "Yes"; }
                 
            }
            return "No";


        }

        public void SetHeader(KDKWord.KDKWord Reportkd)
        {
            // Stores the passed object in the field so SetTableBorder, reached through LinSetting,
            // works on the same document.
            kd = Reportkd;
            clsDBConnection objCon = new clsDBConnection();
            DataTable dtImage = new DataTable();
            DataTable dt11 = new DataTable();

            int nrow, nColumn, nLineG, TableID;
            TableID = 100;
            HeaderFooterCollection headersFooters = kd.ctl.HeadersAndFooters;

            // insert the header and footer if neccessary
            headersFooters.Add(HeaderFooterType.Header);

            HeaderFooter headerFooter = headersFooters.GetItem(HeaderFooterType.Header);

            if (headerFooter != null)
            {
                string[] strCo;
                // When the template combo is hidden, the template number comes from the Opt_TEMP
                // entry of tblListFill; otherwise it is looked up from the selected combo value.
                // Either way, TID is set here for LinSetting.
                if (cmbCA.Visible == false)
                {
                    TID = objCon.ExecuteResult("Select nID from tblListFill where cType ='Opt_TEMP'");

                    dtImage = objCon.Execute("Select * from tblletterhead where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.nFyear + "' and nTempNo  = " + Program.val(TID ?? "") + " ", "tblletterhead");

                }
                else
                {
                    TID = objCon.ExecuteResult("Select nTempNo from tblletterhead where nTempNo  = " + Program.val("" + cmbCA.SelectedValue + ""));
                    dtImage = objCon.Execute("Select * from tblletterhead where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.nFyear + "' and nTempNo  = " + Program.val(TID ?? "") + " ", "tblletterhead");
                }

                // With no matching template the header gets no table.
                if (dtImage.Rows.Count > 0)
                {

                    nColumn = Convert.ToInt32(Program.val(dtImage.Rows[0]["cColumnNo"].ToString()));
                    string[] strSplit = (dtImage.Rows[0]["cColSize"] + "").Split('|');
                    int Line = Convert.ToInt32(dtImage.Rows[0]["cLineSetting"].ToString() == "0");
                    // cRowNo must hold integer text, while cColumnNo goes through Program.val
                    // instead.
                    nrow = Convert.ToInt32(dtImage.Rows[0]["cRowNo"].ToString());
                    nLineG = Convert.ToInt32(dtImage.Rows[0]["cLineGap"].ToString());
                    headerFooter.Activate();
                    // Table size follows the stored grid, but the cell filling below only happens
                    // when the table has three rows.
                    kd.CreateTable(TableID, nrow, nColumn);
                    // Needs TID from above and the table just created.
                    LinSetting(TableID);
                    //Line space setting

                    if (nrow == 3 && nColumn - 2 == 1)
                    {
                        // Runs only for three columns (nColumn - 2 == 1), loading cTxt11, cTxt21
                        // and cTxt31 into column 1, rows 1 to 3. Each cell's text first passes
                        // through SetReportsFieldValue, so tokens become client data.
                        headerFooter.Selection.Length = 0;
                        // Each Start assignment moves the zero-length selection to the computed
                        // cell, so the following Load inserts that RTF there instead of replacing
                        // text.
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 2, nColumn - 2).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt11"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 1, nColumn - 2).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt21"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow, nColumn - 2).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt31"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                    }

                    if (nrow == 3 && nColumn - 1 == 2)
                    {
                        // Also three columns only (nColumn - 1 == 2): column 2 from cTxt12, cTxt22
                        // and cTxt32.
                        headerFooter.Selection.Length = 0;

                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 2, nColumn - 1).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt12"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 1, nColumn - 1).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt22"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow, nColumn - 1).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt32"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                    }

                    if (nrow == 3 && nColumn == 3)
                    {
                        // Column 3 from cTxt13, cTxt23 and cTxt33; together with the two blocks
                        // above, a 3 by 3 grid fills every cell.
                        headerFooter.Selection.Length = 0;
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 2, nColumn).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt13"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 1, nColumn).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt23"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow, nColumn).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt33"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                    }

                    if (nrow == 3 && nColumn == 1)
                    {
                        // One-column layout: the left-column texts go into the only column.
                        headerFooter.Selection.Length = 0;
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 2, nColumn).Start - 1;
                        headerFooter.Selection.Load( SetReportsFieldValue(dtImage.Rows[0]["cTxt11"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 1, nColumn).Start - 1;
                        headerFooter.Selection.Load( SetReportsFieldValue(dtImage.Rows[0]["cTxt21"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow, nColumn).Start - 1;
                        headerFooter.Selection.Load( SetReportsFieldValue(dtImage.Rows[0]["cTxt31"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                    }

                    if (nrow == 3 && nColumn == 2)
                    {
                        // Two-column layout: this block fills column 2 from the middle texts, and
                        // the next block, with the same condition, fills column 1 from the left
                        // texts.
                        headerFooter.Selection.Length = 0;
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 2, nColumn).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt12"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 1, nColumn).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt22"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow, nColumn).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt32"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                    }

                    if (nrow == 3 && nColumn == 2)
                    {
                        headerFooter.Selection.Length = 0;
                        // Here nColumn - 1 is column 1.
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 2, nColumn - 1).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt11"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow - 1, nColumn - 1).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt21"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                        headerFooter.Selection.Start = headerFooter.Tables.GetItem(TableID).Cells.GetItem(nrow, nColumn - 1).Start - 1;
                        headerFooter.Selection.Load(SetReportsFieldValue(dtImage.Rows[0]["cTxt31"].ToString(), headerFooter), StringStreamType.RichTextFormat);
                    }
                    // Cell borders from LinSetting stay; only the grid lines are hidden.
                    kd.ctl.Tables.GridLines = false;
                    headerFooter.Deactivate();

                }

                SETLINEGAPE(TableID);

            }



        }

        private void CmdPrintView_Click(object sender, EventArgs e)
        {
            // A fresh object from clsCommon.StartKDKWord replaces the field on each click, and
            // SetHeader stores the same one.
            kd = clsCommon.StartKDKWord();
            SetHeader(kd);

            System.Drawing.Printing.PrintDocument PrintDoc = new System.Drawing.Printing.PrintDocument();
            // Every printed page gets the overlay drawn by printDoc_PrintPage.
            PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            kd.ctl.Print(PrintDoc);


            kd.ShowWord();
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            // Moves the origin 200 units in from the top-left corner and turns the text 30 degrees
            // on landscape pages or 60 on portrait, so it runs diagonally.
            g.TranslateTransform(200f, 200f);
            g.RotateTransform(e.PageSettings.Landscape ? 30 : 60);

           // Alpha 64 of 255 gives black at about a quarter opacity, so page content shows
           // through.
           g.DrawString("DRAFT VERSION", new Font("Arial", 75, FontStyle.Bold),
                          new SolidBrush(Color.FromArgb(64, Color.Black)), 0, 0);
        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void FillCombo()
        {
            // SetAlienment relies on this order: index 0 Left, 1 Right, 2 Center. The texts also
            // match the HorizontalAlignment names that the Enter handlers write into
            // Cmbalignment.Text.
            this.Cmbalignment.Items.Add("Left");
            this.Cmbalignment.Items.Add("Right");
            this.Cmbalignment.Items.Add("Center");

            // Rows and columns offer 1 to 3, so SelectedIndex 2 means three; the line gap offers 0
            // to 7.
            this.CmbRows.Items.Add("1");
            this.CmbRows.Items.Add("2");
            this.CmbRows.Items.Add("3");

            this.CmbColumns.Items.Add("1");
            this.CmbColumns.Items.Add("2");
            this.CmbColumns.Items.Add("3");

             CmbLineG.Items.Add("0");
             CmbLineG.Items.Add("1");
             CmbLineG.Items.Add("2");
             CmbLineG.Items.Add("3");
             CmbLineG.Items.Add("4");
             CmbLineG.Items.Add("5");
             CmbLineG.Items.Add("6");
             CmbLineG.Items.Add("7");

              
        }

        private void Txt11_Click(object sender, EventArgs e)
        {
             
        }

        private void CmdDatafield_Click(object sender, EventArgs e)
        {
            // Picks the popup direction so the menu stays inside the primary screen's working
            // area.
            ToolStripDropDownDirection TD = ToolStripDropDownDirection.AboveLeft;
           
            // Example: with the menu 242 high and a working area 1040 high, a mouse at Y 700 gives
            // 942 and the menu opens below; at Y 900 it gives 1142 and opens above. Horizontally
            // it opens to the right unless its width would cross the right edge.
            if (Control.MousePosition.Y + this.contextMenuStrip1.Height < Screen.PrimaryScreen.WorkingArea.Height)
            {
                TD = ToolStripDropDownDirection.BelowRight;

                if (!(Control.MousePosition.X + this.contextMenuStrip1.Width < Screen.PrimaryScreen.WorkingArea.Width))
                {
                    TD = ToolStripDropDownDirection.BelowLeft;
                    
                }



            }
            else
            {

                TD = ToolStripDropDownDirection.AboveRight;
                if (!(Control.MousePosition.X + this.contextMenuStrip1.Width < Screen.PrimaryScreen.WorkingArea.Width))
                {
                    TD = ToolStripDropDownDirection.AboveLeft;
                }


            }

            this.contextMenuStrip1.Show(Control.MousePosition, TD);

        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
           
                if (CmdNew.Text == "&Save")
                {
                    // Second click of New: the button reads Save, so the template is stored as a
                    // new record.
                    SetAlienment();
                    SaveData(true);
                    Application.DoEvents();
                     
                }
                else
                {
                    // First click: clear the editors for a fresh template and disable the template
                    // list, so picking another template cannot reload the editors mid-entry.
                    SetAlienment();
                    cmbCA.Enabled = false;
                    ClearData();
                }
                // Evaluated after any save. From the New state it passes true and switches to
                // Save/Update/Cancel with Edit disabled; from the Save state it passes false and
                // returns to New/Edit/Exit with Edit enabled.
                SetButton(CmdNew.Text == "&New", 1);

                CmbColumns.Focus();
           
        }

        private void SetButton(bool cVal, short ButtonNo)
        {
            // cVal true puts the form in entry mode (captions Save, Update, Cancel; group boxes
            // enabled), while false restores New, Edit, Exit and locks them. ButtonNo picks which
            // buttons toggle: 1 for New, 2 for Edit, 0 for the idle reset.
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !cVal;
                // New mode never enables Delete; only Edit mode does.
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = !cVal;
                CmdDelete.Enabled = cVal;
            }
            else if(ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }

            if (cVal)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdExit.Text = "&Cancel";
            }
            else
            {
                CmdNew.Text = "&New";
                CmdEdit.Text = "&Edit";
                CmdExit.Text = "E&xit";
            }
            if (GrpName == "GBStep1")
            {
                GBStep1.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                // With no templates bound there is nothing to edit, so Edit stays disabled
                // whatever ButtonNo set.
                if (cmbCA.Items.Count == 0) CmdEdit.Enabled = false;
            }
            if (GrpName1 == "GBStep2")
            {

                GBStep2.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                if (cmbCA.Items.Count == 0) CmdEdit.Enabled = false;
            }
        }



        private void CmdEdit_Click(object sender, EventArgs e)
        {
            DataTable dtEdit = new DataTable();
            if (this.CmdEdit.Text == "&Update")
            {
                // Second click of Edit: write the editor contents back over the selected template.
                SaveData(false);
            }
            // The list stays selectable in edit mode, and changing it reloads the editors through
            // GetData.
            cmbCA.Enabled = true;
            // From the Edit state it passes true (New disabled, Delete enabled); from the Update
            // state it passes false (New enabled again, Delete disabled).
            SetButton(CmdEdit.Text == "&Edit",2);
           
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // DialogResult.Yes becomes the string "Yes" that is compared below.
            string str = MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Bravetix e MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString();
            if (str == "Yes")
            {
                 // Removes rows whose nTempNo equals the selected combo value, then rebinds the
                 // list.
                 Con.Execute("Delete From tblletterhead Where  nTempNo = " + Program.val(""+cmbCA.SelectedValue+"") + " ", "tblletterhead");
                COMBOBIND();
                Application.DoEvents();
            }
            // Runs whether or not deletion was confirmed, so the editors empty and the buttons
            // return to idle either way.
            ClearData();
             SetButton(false, 0);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // In entry mode the button reads Cancel, and instead of closing, unsaved edits are
            // dropped by clearing, rebinding and reloading the selected template.
            if (this.CmdExit.Text != "&Cancel")
                this.Close();
            else
            {
                SetButton(false, 0);
                ClearData();
                COMBOBIND();
                GetData();
            }
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote and turns null into an empty string, so it's becomes it''s
            // inside a quoted SQL literal.
            return (value ?? "").Replace("'", "''");
        }

        private void SaveData(bool NewVal)
        {
            DataTable dt = new DataTable();
            if (NewVal == true)
            {
                InputBox objIB = new InputBox();
                // Loops only to prompt again after a duplicate name; an empty name or a finished
                // insert leaves through the break.
                while (true)
                {
                    tmpname = InputBox.Show(enTextType.typText);
                    if (tmpname != "")
                    {
                        if (!CheckValidation(true))
                        {
                            continue;
                        }

                        // Each new id is the current maximum plus one, or 1 on an empty table; for
                        // example, a largest nRecID of 4 gives 5. nTempNo is numbered across the
                        // whole table, not per client.
                        int nRecId = Convert.ToInt32(Con.ExecuteResult("Select  IIF(ISNULL(Max(nRecID)),1,Max(nRecID)+ 1)   as MaxId from tblletterhead"));
                        int nTempNo = Convert.ToInt32(Con.ExecuteResult("Select IIF(ISNULL(Max(nTempNo)),1,Max(nTempNo)+ 1) from tblletterhead"));
                        // Line codes: Line Below 0, Line UP 1, Both Side 2, anything else 3, so a
                        // template saved with no radio button checked, as ClearData leaves it, is
                        // stored as No Line. cColSize records three split widths joined by |, such
                        // as 807|262|253, which GetData reads back.
                        Con.Execute("Insert Into tblletterhead(nRecID , nCodeNo ,nFinYear,nTempNo,cLineGap,cLineSetting,cColumnNo,cRowNo,cAlignment," +
                            "cTxt11,cTxt12,cTxt13,cTxt21,cTxt22,cTxt23,cTxt31,cTxt32,cTxt33,cTempName,cColSize) values " +
                            "( '" + nRecId + "','" + clsCommon.vCodeNo + "','" + clsCommon.nFyear + "','" + nTempNo + "','" + CmbLineG.Text + "','" + 
                            (OptLineBelow.Checked ? "0":(OptLineUP.Checked ? "1": (OptLineBoth.Checked ? "2":"3"))) + "', '" + CmbColumns.Text + "','" + CmbRows.Text + "', " +
                            "'" + (Cmbalignment.SelectedItem == "Left" ? "L" : (Cmbalignment.SelectedItem == "Right" ? "R" : "C")) + "', " +
                            "'" + clsCommon.Txt(Txt11.Rtf) + "', '" + clsCommon.Txt(Txt12.Rtf) + "', '" + 
                            clsCommon.Txt(Txt13.Rtf) + "', " +
                            "'" + clsCommon.Txt(Txt21.Rtf) + "', '" + clsCommon.Txt(Txt22.Rtf) + "', '" + clsCommon.Txt(Txt23.Rtf) + "', " +
                            "'" + clsCommon.Txt(Txt31.Rtf) + "', '" + clsCommon.Txt(Txt32.Rtf) + "', '" + clsCommon.Txt(Txt33.Rtf) + "', " +
                            "'" + SqlText(tmpname) + "','" + splitContainer1.Width + "|" + splitContainer4.Width + "|" +splitContainer5.Width + "')");
                        COMBOBIND();
                    }
                    break;
                }
            }
            else
            {
                // Keeps the record's ids, writes the combo's current text as the name, and matches
                // nTempNo against the selected value within the current code and year.
                Con.Execute(" Update tblletterhead  Set  cLineGap = '" + CmbLineG.Text + "' , cLineSetting=" + (OptLineBelow.Checked == true ? 0 : (OptLineUP.Checked == true ? 1 : (OptLineBoth.Checked == true ? 2 : 3))) + " ," +
                    " cColumnNo= '" + CmbColumns.Text + "', cRowNo = '" + CmbRows.Text + "', cAlignment= '" + (Cmbalignment.SelectedItem == "Left" ? "L" : (Cmbalignment.SelectedItem == "Right" ? "R" : "C")) + "', cTxt11 = '" + clsCommon.Txt(Txt11.Rtf) + "' ,cTxt12 = '" + clsCommon.Txt(Txt12.Rtf) + "' " +
                    ", cTxt13 = '" + clsCommon.Txt(Txt13.Rtf) + "',cTxt21 = '" + clsCommon.Txt(Txt21.Rtf) + "',cTxt22 = '" + clsCommon.Txt(Txt22.Rtf) + "',cTxt23 = '" + clsCommon.Txt(Txt23.Rtf) + "',cTxt31 = '" + clsCommon.Txt(Txt31.Rtf) + "',cTxt32 = '" + clsCommon.Txt(Txt32.Rtf) + "',cTxt33 = '" + clsCommon.Txt(Txt33.Rtf) + "',cTempName = '" + SqlText(cmbCA.Text) + "' ,cColSize = '" + splitContainer1.Width + "|" + splitContainer4.Width + "|" +splitContainer5.Width + "'" +
                    " Where nCodeno =" + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.nFyear + "' and nTempNo = " + Program.val(""+cmbCA.SelectedValue+"") + "");
                  
            }
        }

        private void Txt12_Enter(object sender, EventArgs e)
        {
            // Same pattern in every cell's Enter handler: make this box the target of Font,
            // alignment and field insertion, then show its alignment. The enum name (Left, Right,
            // Center) matches a Cmbalignment item, so setting Text selects that item.
            FrmLetterHeadMaster.RTB = Txt12;
            Cmbalignment.Text = Txt12.SelectionAlignment.ToString();
        }

        private void Txt13_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt13;
            Cmbalignment.Text = Txt13.SelectionAlignment.ToString();
        }

        private void Txt21_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt21;
            Cmbalignment.Text = Txt21.SelectionAlignment.ToString();
        }

        private void Txt22_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt22;
            Cmbalignment.Text = Txt22.SelectionAlignment.ToString();
        }

        private void Txt23_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt23;
            Cmbalignment.Text = Txt23.SelectionAlignment.ToString();
        }

        private void Txt31_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt31;
            Cmbalignment.Text = Txt31.SelectionAlignment.ToString();
        }

        private void Txt32_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt32;
            Cmbalignment.Text = Txt32.SelectionAlignment.ToString();
        }

        private void Txt33_Enter(object sender, EventArgs e)
        {
            FrmLetterHeadMaster.RTB = Txt33;
            Cmbalignment.Text = Txt33.SelectionAlignment.ToString();
        }

        private void GetData()
        {
            DataTable dt = new DataTable();
            // Matches on nRecID, the value member bound in COMBOBIND, within the current code and
            // year.
            dt = Con.Execute("Select * From tblletterhead  Where nCodeno = " + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.nFyear + "' and nRecID = " + Program.val("" + cmbCA.SelectedValue + "") + " ", "tblletterhead");
            if (dt.Rows.Count > 0)
            {
                CmbLineG.Text = dt.Rows[0]["cLineGap"].ToString();
                // Exactly one radio button ends up checked for codes 0 to 3; any other code leaves
                // all four unchecked.
                OptLineUP.Checked = (dt.Rows[0]["cLineSetting"].ToString() == "1");
                OptLineBelow.Checked = (dt.Rows[0]["cLineSetting"].ToString() == "0");
                OptLineBoth.Checked = (dt.Rows[0]["cLineSetting"].ToString() == "2");
                OptNoLine.Checked = (dt.Rows[0]["cLineSetting"].ToString() == "3");
                CmbColumns.Text = dt.Rows[0]["cColumnNo"].ToString();
                CmbRows.Text = dt.Rows[0]["cRowNo"].ToString();
                // L and R map to Left and Right; any other stored value shows as Center.
                Cmbalignment.SelectedItem = dt.Rows[0]["cAlignment"].ToString() == "L" ? "Left" : (dt.Rows[0]["cAlignment"].ToString() == "R" ? "Right" : "Center");
                // Appending "" turns a DBNull column into an empty string before it is assigned as
                // RTF.
                Txt11.Rtf = dt.Rows[0]["cTxt11"] + "";
                Txt12.Rtf = dt.Rows[0]["cTxt12"] + "";
                Txt13.Rtf = dt.Rows[0]["cTxt13"] + "";
                Txt21.Rtf = dt.Rows[0]["cTxt21"] + "";
                Txt22.Rtf = dt.Rows[0]["cTxt22"] + "";
                Txt23.Rtf = dt.Rows[0]["cTxt23"] + "";
                Txt31.Rtf = dt.Rows[0]["cTxt31"] + "";
                Txt32.Rtf = dt.Rows[0]["cTxt32"] + "";
                Txt33.Rtf = dt.Rows[0]["cTxt33"] + "";
                cmbCA.Text = dt.Rows[0]["cTempName"].ToString();
                // Each part must be integer text. "807|262|253" sets the three split widths in
                // order, and fewer parts leave the remaining widths unchanged.
                string[] strSplit = (dt.Rows[0]["cColSize"] + "").Split('|');
                if (strSplit.Length > 0) splitContainer1.Width = Convert.ToInt32(strSplit[0]);
                if (strSplit.Length > 1) splitContainer4.Width = Convert.ToInt32(strSplit[1]);
                if (strSplit.Length > 2) splitContainer5.Width = Convert.ToInt32(strSplit[2]);

            }
        }

        private void cmbCA_SelectedValueChanged(object sender, EventArgs e)
        {
            GetData();
        }

        private void ClearData()
        {
            // Defaults for a new template: line gap 0, three columns, three rows, Left alignment,
            // no line option checked and every cell blank. Setting the column index also runs
            // SetColumn through its change handler.
            cmbCA.SelectedIndex = -1;
            this.CmbLineG.SelectedIndex = 0;
            this.OptLineUP.Checked=false;
            this.OptLineBelow .Checked =false;
             this.OptLineBoth .Checked =false;
             this.OptNoLine.Checked = false;
              this.CmbColumns.SelectedIndex = 2;
              this.CmbRows.SelectedIndex = 2;
              this.Cmbalignment.SelectedIndex =0;
              Txt11.Text = "";
              Txt12.Text = "";
              Txt13.Text = "";
              Txt21.Text = "";
              Txt22.Text = "";
              Txt23.Text = "";
              Txt31.Text = "";
              Txt32.Text = "";
              Txt33.Text = ""; 
        }

        private void SetAlienment()
        {

            // Applies to RTB's current selection only; index -1 matches no branch and leaves it
            // unchanged.
            if (Cmbalignment.SelectedIndex == 0)


            {
                RTB.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Left;




            }

            if (Cmbalignment.SelectedIndex == 1)
            {
                RTB.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Right;

            }
            if (Cmbalignment.SelectedIndex == 2)
            {
                RTB.SelectionAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            }
        }

        private void Cmbalignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAlienment();
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Inserts the item's text wrapped as a token, so City becomes <<City>>, the exact form
            // FindAndReplace looks for when the header is built.
            RTB.SelectedText = "<<" + e.ClickedItem.Text + ">>";
        }

        void SetColumn()
        {
            clsDBConnection con = new clsDBConnection();
            // Example with splitContainer1 807 wide: one column hides the right-hand split and
            // moves the splitter to 807, so the left column takes everything; two columns put it
            // at 403 and disable the third column's panel; three put it at 269 and halve the inner
            // split.
            if (CmbColumns.SelectedIndex == 0)
            {
                splitContainer2.Visible = false;
                splitContainer1.SplitterDistance = (splitContainer1.Width );
            }
            else if (CmbColumns.SelectedIndex == 1)
            {
                splitContainer2.Visible = true;
                splitContainer2.Panel2.Enabled = false;
                splitContainer1.SplitterDistance = (splitContainer1.Width / 2);
                splitContainer2.SplitterDistance = (splitContainer1.Width / 2);
            }
            else if (CmbColumns.SelectedIndex == 2)
            {
                splitContainer2.Visible = true;
                splitContainer2.Panel2.Enabled = true;
                splitContainer1.SplitterDistance = (splitContainer1.Width / 3);
                splitContainer2.SplitterDistance = (splitContainer2.Width / 2);
            }
        }

        private void CmbColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColumn();
        }

        private string SetReportsFieldValue(string cText,HeaderFooter Header)
        {
            clsDBConnection con = new clsDBConnection();
            DataTable dtFetch = new DataTable();
            // Runs once for each cell being filled and reads the first client row for the current
            // code, so that code needs at least one client row.
            dtFetch = con.Execute("Select * from tblClientmaster where nCodeNo=" + clsCommon.vCodeNo + "", "CM");
             
            cText = FindAndReplace(cText, "Client Name", dtFetch.Rows[0]["cClientName"].ToString(), Header);//To FILTER CLIENT NAME
            cText = FindAndReplace(cText, "Client Status", dtFetch.Rows[0]["cStatus"].ToString(), Header);//To FILTER CLIENT STATUS
            cText = FindAndReplace(cText, "Client TINNO", dtFetch.Rows[0]["cTINNO"].ToString(), Header);//To FILTER CLIENT TINNO
            cText = FindAndReplace(cText, "Client PANNO", dtFetch.Rows[0]["cPANNO"].ToString(), Header);//To FILTER CLIENT PANNO
            cText = FindAndReplace(cText, "City", dtFetch.Rows[0]["cCity"].ToString(), Header);//To FILTER CITY
            cText = FindAndReplace(cText, "Client Email", dtFetch.Rows[0]["cEmail"].ToString(), Header);//To FILTER CLIENT Email
            cText = FindAndReplace(cText, "Client Mobile",dtFetch.Rows[0]["cMobNo"].ToString(), Header);//To FILTER CLIENT MOB.No
            cText = FindAndReplace(cText, "Client Phone", dtFetch.Rows[0]["cPhone"].ToString(), Header);//To FILTER CLIENT Phone
            // The address comes from obCommon rather than from the client row.
            cText = FindAndReplace(cText, "Client Address 1", obCommon.FetchAddress(true ), Header);//To FILTER CLIENT Address 1
            // The logo token is removed from the text, and FindAndReplace adds the image to the
            // header separately.
            cText = FindAndReplace(cText, "CA LOGO", "", Header);


            return cText;

        }

        private string FindAndReplace(string cText, string sFind, string sReplace,HeaderFooter Header)
        {
            sFind = "<<" + sFind + ">>";
            string str2;
            str2 = cText.ToString().Replace(sFind, sReplace);

            // The logo token's replacement is empty, so a shorter result means the token was
            // present. The image file from the reports folder under the startup path is then added
            // to the header, once for each cell that held the token.
            if (sFind == "<<CA LOGO>>")
            {
                if ((str2.Length < cText.Length))
                { 
                    TXTextControl.Image img = new TXTextControl.Image();
                    img.FileName = Application.StartupPath + "\\reports\\" + "lgca.bravetix";
                    img.ExportFilterIndex = 4;
                    img.HorizontalScaling = 255;
                    img.VerticalScaling = 255;
                    img.ExportCompressionQuality = 500;
                    Header.Images.Add(img, -1);
                }
                 
            }


            return str2;
        }

        private void CmdDefult_Click(object sender, EventArgs e)
        {
            // Preset layout; assigning Text drops any existing formatting in these boxes.
            Txt11.Text = "<<CA LOGO>>";
            Txt12.Text = "<<Client Phone>>\n<<Client Mobile>>";
            Txt13.Text = "<<Client TINNO>>\n<<Client PANNO>>";
            Txt21.Text = "<<Client Name>>";
            Txt22.Text = "<<City>>";
            Txt23.Text = "<<Client Address 1>>";
            Txt31.Text = "CHARTERED ACCONTANTS";
            Txt32.Text = "<<Client Status>>";
            Txt33.Text = "<<Client Status>>";

           

        }

        private bool CheckValidation(bool NewVal)
        {
            clsDBConnection Con = new clsDBConnection();
            // Counts templates with this name across the whole table, not just this client and
            // year; the NewVal argument does not change the check.
            int nSameNameCount = Convert.ToInt16(Con.ExecuteResult("Select count(*) from tblletterhead where  cTempName  = '" + SqlText(tmpname) + "'"));
            if (nSameNameCount > 0)
            {
                MessageBox.Show("Duplicate Template Name, Please check Template Name and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;

        }

        private void SetTableBorder(short cVal,int TbiID)
        {
            // Applies the line option to a three-row table. The cases touch only rows 1 and 3, and
            // row 2 keeps its existing borders.
            foreach (TableCell cell in this.kd.ctl.Tables.GetItem(TbiID).Cells)
            {

                switch (cVal)
                {


                    #region case 1 (Line is only above First Row)

                    // Top border on row 1 only.
                    case 1:

                        if (cell.Row == 1)
                        {

                            cell.CellFormat.LeftBorderWidth = 0;
                            cell.CellFormat.RightBorderWidth = 0;
                            cell.CellFormat.TopBorderWidth = 20;
                            cell.CellFormat.BottomBorderWidth = 0;


                        }
                        break;

                    #endregion

                    #region case 2 (Line is only below Last Row)
                    case 2:

                        // Row 3 is fixed here, so the line sits under the last row only when the
                        // table has three rows.
                        if (cell.Row == 3)
                        {

                            cell.CellFormat.LeftBorderWidth = 0;
                            cell.CellFormat.RightBorderWidth = 0;
                            cell.CellFormat.TopBorderWidth = 0;
                            cell.CellFormat.BottomBorderWidth = 20;
                        }
                        break;

                    #endregion

                    #region case 3 (Both)

                    case 3:

                        if (cell.Row == 1)
                        {

                            cell.CellFormat.LeftBorderWidth = 0;
                            cell.CellFormat.RightBorderWidth = 0;
                            cell.CellFormat.TopBorderWidth = 20;
                            cell.CellFormat.BottomBorderWidth = 0;


                        }
                        if (cell.Row == 3)
                        {

                            cell.CellFormat.LeftBorderWidth = 0;
                            cell.CellFormat.RightBorderWidth = 0;
                            cell.CellFormat.TopBorderWidth = 0;
                            cell.CellFormat.BottomBorderWidth = 20;
                        }
                        break;


                    #endregion

                    #region case 4 (No Line)
                    case 4:

                        // Clears all four borders of rows 1 and 3.
                        if (cell.Row == 1 || cell.Row == 3)
                        {

                            cell.CellFormat.LeftBorderWidth = 0;
                            cell.CellFormat.RightBorderWidth = 0;
                            cell.CellFormat.TopBorderWidth = 0;
                            cell.CellFormat.BottomBorderWidth = 0;
                        }
                        break;

                    #endregion
                }

            }
            int nmyzoom;
            nmyzoom = kd.ctl.ZoomFactor;
            kd.ctl.ZoomFactor = nmyzoom - 1;
            kd.ctl.ZoomFactor = nmyzoom;
        }

        private void LinSetting(int TblID)
        {
            DataTable dt = new DataTable();
            clsDBConnection objcon = new clsDBConnection();
            string cResult;
            // Reads the line code for the template number in TID and maps it: stored 0 (Line
            // Below) to border case 2, 1 (Line UP) to case 1, 2 (Both Side) to case 3 and 3 (No
            // Line) to case 4. Any other value sets no borders.
            cResult = objcon.ExecuteResult("Select cLineSetting from tblletterhead where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear ='" + clsCommon.nFyear + "' and nTempNo  = " + TID + "  ");
                if (Program.val(cResult ?? "") == 0)
                {
                    SetTableBorder(2, TblID);
                }
                else if (Program.val(cResult ?? "") == 1)
                {
                    SetTableBorder(1, TblID);
                }
                else if (Program.val(cResult ?? "") == 2)
                {                    
                        SetTableBorder(3, TblID);                    
                }
                else if (Program.val(cResult ?? "") == 3)
                {                    
                    SetTableBorder(4, TblID);
                }
               
        }

        void SETLINEGAPE(int TblID)
        {
        }

        private void Txt11_Enter(object sender, EventArgs e)
        {
            // Load also points RTB at this box before any cell is entered.
            FrmLetterHeadMaster.RTB = Txt11;
            Cmbalignment.Text = Txt11.SelectionAlignment.ToString(); 
        }

    }
}
