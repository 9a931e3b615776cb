/*
 * Shows one of several tax payment listings in a single grid and prints the selected entry into a
 * Word report. The static FType, set before the form opens, decides in Load which query fills the
 * grid and later, in button2_Click, which report is built. Moving onto a grid row stores that
 * row's ID in vRecID, and every report path reads that field, so column 0 must hold the record ID
 * in each layout. All queries filter by the shared session values on clsCommon: code number and
 * financial year, plus period and return ID for the VAT and CST listings.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ValraNex.Forms
{
    public partial class FrmMTRDetails : Form
    { 
        /// <summary>
        /// Chooses both the grid layout in Load and the report in button2_Click. Being static, it
        /// is shared by every instance and keeps its last value, so the caller must assign it
        /// before showing the form. A value matching no branch leaves the grid empty and the report
        /// button without effect.
        /// </summary>
        public static string FType;
        /// <summary>
        /// ID of the grid row most recently entered, read by every report path. It stays 0 until a
        /// row is entered; the FormIII and employer-payment reports skip 0, while the other paths
        /// query with it as it is.
        /// </summary>
        int  vRecID = 0;
        /// <summary>
        /// One connection helper per form instance, used for every query in this form.
        /// </summary>
        clsDBConnection Con = new clsDBConnection();
        public FrmMTRDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title set in each branch replaces the designer's "MTR-6". FROM210 reuses the VAT
        /// listing query, so it shows the same rows as MTRVAT and differs only in the report that
        /// button2_Click builds.
        /// </summary>
        private void MTRDetails_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            if (FType == "FORMIII")
            {
                GRPMTR.Text = "MTR6 (FormIII)";
                FormIII();
            }
            else if (FType == "MTRPAYBYEMP")
            {
                GRPMTR.Text = "MTR6 (Payment by Employer)";
                ProTaxMTR6PayByEmp();
            }
            else if (FType == "MTROTHTHENEMP")
            {
                GRPMTR.Text = "MTR6 (Other then Employer)";
                // Only this layout shows the Form VIII button and relabels the report button; both
                // of its reports read the tblFormIII record listed here.
                CmdFormVIII.Visible = true;
                button2.Text = "MTR-6";
                ProTaxMTR6OtherthenEmp();
            }
             else if (FType == "MTRVAT")
            {
                GRPMTR.Text = "MTR6 (VAT Payment)";
                ProTaxMTRVAT();
            }
            else if (FType == "MTRCST")
            {
                GRPMTR.Text = "MTR6 (CST Payment)";
                ProTaxMTRCST();
            }

            else if (FType == "FROM210")
            {
                GRPMTR.Text = "Form210 (VAT Payment)";
                ProTaxMTRVAT();
            }
        }
        private void MTR6VAT()
        {
        }
        private void CSTForms()
        {
        }

        /// <summary>
        /// Builds the grid columns by hand and adds one row per TblEmpTaxMaster record of the
        /// current code and year, running one summing query per record. Clearing rows and columns
        /// first assumes no DataSource is bound, which holds because this runs only from Load and
        /// no other listing is bound before it.
        /// </summary>
        private void FormIII()
        {
            GrdMTR6.Rows.Clear();
            GrdMTR6.Columns.Clear();

            DataGridViewTextBoxColumn colID = new DataGridViewTextBoxColumn();
            colID.HeaderText = "ID";
            GrdMTR6.Columns.Add(colID);
            // Hidden but kept at index 0 so GridClick can read the record ID from it.
            colID.Visible = false;

            DataGridViewTextBoxColumn colSrNo = new DataGridViewTextBoxColumn();
            colSrNo.HeaderText = "Sr. No.";
            GrdMTR6.Columns.Add(colSrNo);
            // Indexes count the hidden ID column, so index 0 is that column and the Sr. No. column
            // is index 1; each width call in this block targets the column one to the left of the
            // one just added.
            GrdMTR6.Columns[0].Width = 10;

            DataGridViewTextBoxColumn colReturnPeriod = new DataGridViewTextBoxColumn();
            colReturnPeriod.HeaderText = "Return Period";
            GrdMTR6.Columns.Add(colReturnPeriod);
            GrdMTR6.Columns[1].Width = 100;

            DataGridViewTextBoxColumn colSelectPeriod = new DataGridViewTextBoxColumn();
            colSelectPeriod.HeaderText = "Select Period";
            GrdMTR6.Columns.Add(colSelectPeriod);
            GrdMTR6.Columns[2].Width = 100;

            DataGridViewTextBoxColumn colEmployees = new DataGridViewTextBoxColumn();
            colEmployees.HeaderText = "No. of Employees";
            GrdMTR6.Columns.Add(colEmployees);
            GrdMTR6.Columns[3].Width = 100;

            // The last column, No. of Employees, takes the remaining grid width and never shrinks
            // below 50 pixels.
            GrdMTR6.Columns[GrdMTR6.Columns.Count - 1].MinimumWidth = 50;
            GrdMTR6.Columns[GrdMTR6.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DataTable dtEmpTax = new DataTable();
            DataTable dtTotalEmp = new DataTable();
            // Masters of the current code and year; each one later gets its own employee total
            // from the detail table.
            dtEmpTax = Con.Execute("select * from TblEmpTaxMaster where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear, "TblEmpTaxMaster");

            for (int i = 0; i < dtEmpTax.Rows.Count; i++)
            {
                // Rows.Add(1) appends a single row; because the grid was cleared above, its index
                // equals i.
                GrdMTR6.Rows.Add(1);
                GrdMTR6.Rows[i].Cells[0].Value = dtEmpTax.Rows[i]["nID"].ToString();
                GrdMTR6.Rows[i].Cells[1].Value = (i + 1).ToString();

                string sReturnType = dtEmpTax.Rows[i]["nReturnType"].ToString();
                string sReturnID = dtEmpTax.Rows[i]["nReturnID"].ToString();

                // nReturnType "0" is monthly, with nReturnID 0 to 11 counting months from April,
                // so 9 shows January; "1" is quarterly with IDs 0 to 3; any other value shows
                // Yearly in both cells. An ID outside its switch leaves the period cell empty.
                if (sReturnType == "0")
                {
                    GrdMTR6.Rows[i].Cells[2].Value = "Monthly";
                    switch (sReturnID)
                    {
                        case "0": GrdMTR6.Rows[i].Cells[3].Value = "April"; break;
                        case "1": GrdMTR6.Rows[i].Cells[3].Value = "May"; break;
                        case "2": GrdMTR6.Rows[i].Cells[3].Value = "June"; break;
                        case "3": GrdMTR6.Rows[i].Cells[3].Value = "July"; break;
                        case "4": GrdMTR6.Rows[i].Cells[3].Value = "August"; break;
                        case "5": GrdMTR6.Rows[i].Cells[3].Value = "September"; break;
                        case "6": GrdMTR6.Rows[i].Cells[3].Value = "October"; break;
                        case "7": GrdMTR6.Rows[i].Cells[3].Value = "November"; break;
                        case "8": GrdMTR6.Rows[i].Cells[3].Value = "December"; break;
                        case "9": GrdMTR6.Rows[i].Cells[3].Value = "January"; break;
                        case "10": GrdMTR6.Rows[i].Cells[3].Value = "Febuary"; break;
                        case "11": GrdMTR6.Rows[i].Cells[3].Value = "March"; break;
                    }
                }
                else if (sReturnType == "1")
                {
                    GrdMTR6.Rows[i].Cells[2].Value = "Quarterly";
                    switch (sReturnID)
                    {
                        case "0": GrdMTR6.Rows[i].Cells[3].Value = "First Quarter"; break;
                        case "1": GrdMTR6.Rows[i].Cells[3].Value = "Second Quarter"; break;
                        case "2": GrdMTR6.Rows[i].Cells[3].Value = "Third Quarter"; break;
                        case "3": GrdMTR6.Rows[i].Cells[3].Value = "Fourth Quarter"; break;
                    }
                }
                else
                {
                    GrdMTR6.Rows[i].Cells[2].Value = "Yearly";
                    GrdMTR6.Rows[i].Cells[3].Value = "Yearly";
                }

                // Adds the six count columns, each summed over all detail rows of this master. An
                // aggregate over no rows still returns one row holding null, which ToString turns
                // into an empty cell.
                dtTotalEmp = Con.Execute("select sum(nUpTo20)+sum(n2to25)+sum(n25to35)+sum(n35to50)+sum(n50to100)+sum(nMorethen100)as `TotalEmp`  from TblEmpTaxDetail where nMasterID=" + Program.val(dtEmpTax.Rows[i]["nID"].ToString()), "TblEmpTaxDetail");
                if (dtTotalEmp.Rows.Count > 0)
                {
                    GrdMTR6.Rows[i].Cells[4].Value = dtTotalEmp.Rows[0][0].ToString();
                }
            }
        }

        /// <summary>
        /// Binds the bank payment rows for the current code and year; the grid creates one column
        /// per query column in select order, so nid is index 0 and Total is the last column.
        /// </summary>
        private void ProTaxMTR6PayByEmp()
        {
            DataTable dtPayByEmp = new DataTable();
            dtPayByEmp = Con.Execute("select nid, cBranchName as `Name of Bank`,cBankName as `Name of Branch`,cDueDate as `Due Date`,cDtDeposit as `Date of Deposit`,cCIN as `CIN No`,nTaxAmt as `Tax Amount`,nInterestAmt as `Interest Amount`,(nInterestAmt+nTaxAmt)as `Total` from tblBankDtl where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " ", "");

            GrdMTR6.DataSource = dtPayByEmp;
            // Count - 2 is the Interest Amount column, which stretches to fill the spare width and
            // stays at least 100 pixels wide.
            GrdMTR6.Columns[GrdMTR6.Columns.Count - 2].MinimumWidth = 100;
            GrdMTR6.Columns[GrdMTR6.Columns.Count - 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            GrdMTR6.Columns[1].Width = 90;
            GrdMTR6.Columns[2].Width = 90;
            GrdMTR6.Columns[3].Width = 90;
            GrdMTR6.Columns[4].Width = 90;
            GrdMTR6.Columns[5].Width = 90;
            // Hidden rather than removed so GridClick still finds the record ID at index 0.
            GrdMTR6.Columns[0].Visible = false;


        }
        /// <summary>
        /// Lists tblFormIII entries of the current code and year, with nid at index 0 and Name at
        /// index 1.
        /// </summary>
        private void ProTaxMTR6OtherthenEmp()
        {
            DataTable dtOtherthenEmp = new DataTable();
            dtOtherthenEmp = Con.Execute("select nid,cName as `Name`,cAddress as `Address`,cDesignation as `Designation`,cCertNo as `Certificate No`,cFromDt as `From Date`,nTaxAmt as `Tax Amount`,nIntAmt as `Interest Amount` from tblFormIII Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + "", "tblFormIII");

            GrdMTR6.DataSource = dtOtherthenEmp;
            // AutoResizeColumns first sizes every column to its visible cells; the Name column
            // then switches to fill the remaining width.
            GrdMTR6.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            GrdMTR6.Columns[1].MinimumWidth = 100;
            GrdMTR6.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdMTR6.Columns[0].Visible = false;
        }

        private void ProTaxMTRVAT()
        {
            DataTable dtMTRVAT = new DataTable();
            // Restricted to VAT challans of the session's period and return ID; nPayPeriod comes
            // along as MonthID at index 6.
            dtMTRVAT = Con.Execute("select nid,cChallanType as `Challan Type`,cNameofBank as `Bank Name`,cNameofBranch as`Branch Address`, cDateofPayment as `Date of Payment`,nAmtDeposited as `Amount`,nPayPeriod as MonthID from tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " And cNature = 'VAT'", "VATDATA");

            GrdMTR6.DataSource = dtMTRVAT;
            GrdMTR6.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            // The last column here is MonthID, which is hidden two lines below; the fixed widths
            // that follow replace the displayed-cell sizing for indexes 1 to 5.
            GrdMTR6.Columns[GrdMTR6.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdMTR6.Columns[0].Visible = false;
            GrdMTR6.Columns[6].Visible = false;

            GrdMTR6.Columns[1].Width = 100;
            GrdMTR6.Columns[2].Width = 110;
            GrdMTR6.Columns[3].Width = 100;
            GrdMTR6.Columns[4].Width = 100;
            GrdMTR6.Columns[5].Width = 100;
        }
        private void ProTaxMTRCST()
        {
            DataTable dtMTRCST = new DataTable();
            // Same challan table and filters as the VAT listing but for CST rows and without
            // MonthID, so Amount at index 5 is the last column and fills the spare width.
            dtMTRCST = Con.Execute("select nid,cChallanType as `Challan Type`,cNameofBank as `Bank Name`,cNameofBranch as`Branch Address`, cDateofPayment as `Date of Payment`,nAmtDeposited as `Amount` from tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " And cNature = 'CST'", "CSTDATA");

            GrdMTR6.DataSource = dtMTRCST;
            GrdMTR6.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
            GrdMTR6.Columns[GrdMTR6.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdMTR6.Columns[0].Visible = false;
            GrdMTR6.Columns[1].Width = 100;
            GrdMTR6.Columns[2].Width = 110;
            GrdMTR6.Columns[3].Width = 100;
            GrdMTR6.Columns[4].Width = 100;
            GrdMTR6.Columns[5].Width = 100;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GrdMTR6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }
        /// <summary>
        /// A negative row index leaves vRecID unchanged.
        /// </summary>
        private void GridClick(int RowIndex)
        {
            if (RowIndex >= 0)
            {
                // Column 0 always holds the record nID in every grid layout this form builds.
                // Convert.ToInt32 reads the ID into the int field.
                vRecID = Convert.ToInt32(GrdMTR6[0, RowIndex].Value);
            }
        }
        /// <summary>
        /// Fills the MTR6New template for the tblFormIII record in vRecID and opens it in Word.
        /// Most values are written to three places with the same text, and the dates written first
        /// are overwritten later in most paths.
        /// </summary>
        private void ShowReportFormIII()
        {
            DataSet vPara = new DataSet();
            string sDateAndPlace = "";
            DataTable dtDatePlace = new DataTable();
            KDKWord.KDKWord WordApp = new KDKWord.KDKWord();

            WordApp.SetReg(clsCommon.IsRegister.ToString());

            WordApp.FileOpen(Application.StartupPath.ToString() + Convert.ToString(@"\reports\MTR6New.BRAVETIX"));
            WordApp.SetCaption("MVAT", Program.MdiObj.Icon);

            // Today's date as dd/MM/yyyy; it remains only when the date-and-place option is on and
            // clsCommon.cDate is empty after the dialog, since every other path below rewrites
            // these three places in dd/MM/yy.
            WordApp.TableText(104, 1, 4, DateTime.Now.Date.ToString("dd/MM/yyyy"));
            WordApp.TableText(112, 1, 4, DateTime.Now.Date.ToString("dd/MM/yyyy"));
            WordApp.TableText(118, 1, 4, DateTime.Now.Date.ToString("dd/MM/yyyy"));
            vPara.Clear();
            WordApp.SetFieldText(109, "a");
            WordApp.SetFieldText(111, "a");
            WordApp.SetFieldText(113, "a");

            // The query only selects rows whose nDTPlace is 1, and the option counts as on only
            // when the result parsed by Program.val equals 1.
            double vDatePlace = Program.val(Con.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") + "");
            if (vDatePlace == 1)
            {
                FrmDatePlace Fp = new FrmDatePlace();
                // ShowDialog blocks until the date-and-place form closes, so clsCommon.cPlace and
                // cDate are read only after it.
                Fp.ShowDialog();

                WordApp.TableText(107, 3, 2, clsCommon.cPlace + "");
                WordApp.TableText(113, 3, 2, clsCommon.cPlace + "");
                WordApp.TableText(119, 3, 2, clsCommon.cPlace + "");

                if (clsCommon.cDate != "")
                {
                    DateTime dtDate = Convert.ToDateTime(clsCommon.cDate);
                    // Convert.ToDateTime parses cDate with the current culture, then day, month
                    // and two-digit year are joined, so 5 March 2016 becomes "05/03/16".
                    sDateAndPlace = dtDate.Date.ToString("dd") + "/" + dtDate.Date.ToString("MM") + "/" + dtDate.Date.ToString("yy");
                    WordApp.TableText(104, 1, 4, sDateAndPlace);
                    WordApp.TableText(112, 1, 4, sDateAndPlace);
                    WordApp.TableText(118, 1, 4, sDateAndPlace);
                }
            }
            else
            {
                // Without the option, today's date is written in the same dd/MM/yy form, for
                // example "05/03/16".
                DateTime dtDate = Convert.ToDateTime(DateTime.Now);
                sDateAndPlace = dtDate.Date.ToString("dd") + "/" + dtDate.Date.ToString("MM") + "/" + dtDate.Date.ToString("yy");

                if (sDateAndPlace != "")
                {
                    WordApp.TableText(104, 1, 4, sDateAndPlace);
                    WordApp.TableText(112, 1, 4, sDateAndPlace);
                    WordApp.TableText(118, 1, 4, sDateAndPlace);
                }
            }

            WordApp.SetFieldText(500, "a");
            WordApp.SetFieldText(501, "a");
            WordApp.SetFieldText(502, "a");


            // Merges the tblFormIII row for vRecID into vPara under the table name Data; with
            // vRecID still 0 or no match, the table has no rows and only the dates and sums are
            // written.
            vPara.Merge(Con.setDataSet("Select * from tblFormIII where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  nID= " + vRecID, "Data"));

            if (vPara.Tables["Data"].Rows.Count > 0)
            {
                WordApp.TableText(107, 4, 3, vPara.Tables["Data"].Rows[0]["cName"].ToString() + "\nAddress :-" + vPara.Tables["Data"].Rows[0]["cAddress"].ToString());
                WordApp.TableText(113, 4, 3, vPara.Tables["Data"].Rows[0]["cName"].ToString() + "\nAddress :-" + vPara.Tables["Data"].Rows[0]["cAddress"].ToString());
                WordApp.TableText(119, 4, 3, vPara.Tables["Data"].Rows[0]["cName"].ToString() + "\nAddress :-" + vPara.Tables["Data"].Rows[0]["cAddress"].ToString());

                WordApp.TableText(125, 2, 3, vPara.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                WordApp.TableText(127, 2, 3, vPara.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                WordApp.TableText(129, 2, 3, vPara.Tables["Data"].Rows[0]["nTaxAmt"].ToString());

                WordApp.TableText(125, 3, 3, vPara.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                WordApp.TableText(127, 3, 3, vPara.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                WordApp.TableText(129, 3, 3, vPara.Tables["Data"].Rows[0]["nIntAmt"].ToString());

                // The certificate number gets a trailing "P" in each of its three places.
                WordApp.TableText(109, 1, 1, vPara.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                WordApp.TableText(115, 1, 1, vPara.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                WordApp.TableText(121, 1, 1, vPara.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");

                // When nFyear is the number 2015, Date1 is "01042015" and Date2 "31032016";
                // Substring(0, 4) then takes "0104" and "3103", and Substring(6, 2) the last two
                // year digits, "15" and "16". Both substrings need an eight-character string, so a
                // four-digit year.
                string Date1 = System.Convert.ToString("0104" + clsCommon.nFyear);
                string Date2 = System.Convert.ToString("3103" + (clsCommon.nFyear + 1));

                clsCommon.FillBlockText(WordApp, Date1.Substring(0, 4) + "", 110, 1, 4, false);
                clsCommon.FillBlockText(WordApp, Date1.Substring(6, 2) + "", 110, 5, 6, false);

                clsCommon.FillBlockText(WordApp, Date2.Substring(0, 4) + "", 111, 1, 6, false);
                clsCommon.FillBlockText(WordApp, Date2.Substring(6, 2) + "", 111, 5, 6, false);

                clsCommon.FillBlockText(WordApp, Date1.Substring(0, 4) + "", 116, 1, 6, false);
                clsCommon.FillBlockText(WordApp, Date1.Substring(6, 2) + "", 116, 5, 6, false);
                clsCommon.FillBlockText(WordApp, Date2.Substring(0, 4) + "", 117, 1, 6, false);
                clsCommon.FillBlockText(WordApp, Date2.Substring(6, 2) + "", 117, 5, 6, false);

                clsCommon.FillBlockText(WordApp, Date1.Substring(0, 4) + "", 122, 1, 6, false);
                clsCommon.FillBlockText(WordApp, Date1.Substring(6, 2) + "", 122, 5, 6, false);
                clsCommon.FillBlockText(WordApp, Date2.Substring(0, 4) + "", 123, 1, 6, false);
                clsCommon.FillBlockText(WordApp, Date2.Substring(6, 2) + "", 123, 5, 6, false);
            }

            // Each total comes from GetSum and is written whether or not a record was found; the
            // same sums are computed again below for the amounts in words.
            WordApp.TableText(125, 9, 3, Convert.ToString(WordApp.GetSum(125, 3, 2, 8)));
            WordApp.TableText(127, 9, 3, Convert.ToString(WordApp.GetSum(127, 3, 2, 8)));
            WordApp.TableText(129, 9, 3, Convert.ToString(WordApp.GetSum(129, 3, 2, 8)));

            // Convert.ToInt64 turns each sum into a whole number before No_To_Word spells it out.
            WordApp.TableText(142, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(WordApp.GetSum(125, 3, 2, 8)))));
            WordApp.TableText(144, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(WordApp.GetSum(127, 3, 2, 8)))));
            WordApp.TableText(143, 1, 1, Convert.ToString(clsCommon.No_To_Word(Convert.ToInt64(WordApp.GetSum(129, 3, 2, 8)))));

            WordApp.ShowWord();

        }

        /// <summary>
        /// Builds the report for the selected row according to FType; each branch uses vRecID as
        /// last set by row entry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (FType == "FORMIII")
            {
                if (vRecID > 0)
                {
                    // Reads the period type and number of the selected master record; both are
                    // converted to int for ReportPTEPart3.
                    string nReturnType = Con.ExecuteResult("Select nReturnType From TblEmpTaxMaster Where nID=" + vRecID + "");
                    string nReturnID = Con.ExecuteResult("Select nReturnID From TblEmpTaxMaster Where nID=" + vRecID + "");
                    ClsPTEPart3 cls = new ClsPTEPart3();
                    cls.ReportPTEPart3(vRecID, Convert.ToInt32(nReturnType), Convert.ToInt32(nReturnID));
                }
            }
            else if (FType == "MTRPAYBYEMP")
            {
                // Any nonzero ID is accepted here, unlike the FORMIII branch, which needs a
                // positive one.
                if (vRecID != 0)
                {
                    ClsRptFormIII rptObj = new ClsRptFormIII();
                    // The report needs both the bank row ID and its parent nMasterID, looked up
                    // here, and both are passed as numbers through Program.val.
                    string nMasterID = Con.ExecuteResult("Select nMasterID From tblBankDtl Where nID=" + vRecID + "");
                    rptObj.ReportMTR6(Program.val(nMasterID + ""), Program.val(vRecID +""));
                }
            }
            else if (FType == "MTROTHTHENEMP")
            {
                // No vRecID check here; ShowReportFormIII still opens the template and writes its
                // dates and sums when no record matches.
                ShowReportFormIII();
            }
            else if (FType == "MTRVAT")
            {
                ClsRpt210 clsObj = new ClsRpt210();
                FrmTaxPaymentdetails Fobj = new FrmTaxPaymentdetails();
                // Each field of the selected challan comes from its own single-value query with
                // the same session filters plus nID, so every lookup must match the same row for
                // the values to belong together.
                string vAmt1 = Con.ExecuteResult("Select  nAmtDeposited From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vAmt2 = Con.ExecuteResult("Select  nIntAmount From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vAmt3 = Con.ExecuteResult("Select  (nAmtDeposited+nIntAmount) From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vDt = Con.ExecuteResult("Select  cDateofPayment From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vBankName = Con.ExecuteResult("Select  cNameofBank From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vBankBranch = Con.ExecuteResult("Select  cNameofBranch From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string nPayPeriod = Con.ExecuteResult("Select  nPayPeriod From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string nLateFees = Con.ExecuteResult("Select  nLateFees From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");

                // An empty deposit amount is taken as no matching challan, and both amounts are
                // set to "0" before the report call.
                if (vAmt1 == "")
                {
                    vAmt1 = "0";
                    vAmt2 = "0";

                    clsObj.Report210(Program.val(vAmt1 + ""), Convert.ToString(vDt), Program.val(vAmt2 + ""),Convert.ToString(vBankName), Convert.ToString(vBankBranch), Convert.ToString(nPayPeriod), Program.val(nLateFees + ""));
                }
                else
                {
                    clsObj.Report210(Program.val(vAmt1 + ""), Convert.ToString(vDt), Program.val(vAmt2 + ""), Convert.ToString(vBankName), Convert.ToString(vBankBranch), Convert.ToString(nPayPeriod), Program.val(nLateFees + ""));
                }
            }
            else if (FType == "MTRCST")
            {
                ClsRptMTR6 clsObj = new ClsRptMTR6();
                string vAmt1 = Con.ExecuteResult("Select  nAmtDeposited From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vAmt2 = Con.ExecuteResult("Select  nIntAmount From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                // This total counts a null late fee as 0 and is passed to the report as its own
                // amount.
                string vAmt3 = Con.ExecuteResult("Select  (nAmtDeposited+nIntAmount+IIF(ISNULL(nLateFees),0,nLateFees)) From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vDt = Con.ExecuteResult("Select  cDateofPayment From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string nLateFees = Con.ExecuteResult("Select   nLateFees From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string nPayPeriod = Con.ExecuteResult("Select  nPayPeriod  From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");

                // When no challan matched, an empty date and an empty payment period are passed
                // instead of the looked-up values.
                if (vAmt1 == "")
                {
                    vAmt1 = "0";
                    vAmt2 = "0";
                    clsObj.ReportMTR6(Program.val(vAmt1 + ""), "", Program.val(vAmt2 + ""), Program.val(vAmt3 + ""), "", Program.val(nLateFees + ""));
                }
                else
                {
                    clsObj.ReportMTR6(Program.val(vAmt1 + ""), Convert.ToString(vDt), Program.val(vAmt2 + ""), Program.val(vAmt3 + ""), nPayPeriod, Program.val(nLateFees + ""));
                }
            }
            else if (FType == "FROM210")
            {
                // Same lookups as the MTRVAT branch, but this report call takes five arguments,
                // with an empty fourth one and no bank name, branch or payment period.
                ClsRpt210 clsObj = new ClsRpt210();
                FrmTaxPaymentdetails Fobj = new FrmTaxPaymentdetails();
                string vAmt1 = Con.ExecuteResult("Select  nAmtDeposited From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vAmt2 = Con.ExecuteResult("Select  nIntAmount From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vAmt3 = Con.ExecuteResult("Select  (nAmtDeposited+nIntAmount) From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vDt = Con.ExecuteResult("Select  cDateofPayment From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vBankName = Con.ExecuteResult("Select  cNameofBank From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string vBankBranch = Con.ExecuteResult("Select  cNameofBranch From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string nPayPeriod = Con.ExecuteResult("Select  nPayPeriod From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                string nLateFees = Con.ExecuteResult("Select  nLateFees From tblVATTaxChallanDtl Where nCodeNo=" + clsCommon.vCodeNo + " And nFinYear=" + clsCommon.nFyear + " And nPeriod=" + clsCommon.nPeriodID + " And nReturnID=" + clsCommon.nReturnId + " and nID=" + vRecID + "");
                if (vAmt1 == "")
                {
                    vAmt1 = "0";
                    vAmt2 = "0";
                    clsObj.Report210(Program.val(vAmt1 + ""), Convert.ToString(vDt), Program.val(vAmt2 + ""),"", Program.val(nLateFees +""));
                }
                else
                {
                    clsObj.Report210(Program.val(vAmt1 + ""), Convert.ToString(vDt), Program.val(vAmt2 + ""), "", Program.val(nLateFees + ""));
                }
            }
        }

        /// <summary>
        /// Runs whenever a row becomes current, by mouse or keyboard, so vRecID follows the current
        /// row rather than only clicked cells.
        /// </summary>
        private void GrdMTR6_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
        }

        /// <summary>
        /// Fills the FORMVIII template for the tblFormIII record in vRecID and opens it in Word,
        /// writing each value to three places. The period is written as text, for example
        /// "01/04/2015-31/03/2016" when nFyear is the number 2015.
        /// </summary>
        private void FormVIII()
        {
            DataSet vPara = new DataSet();
            DataSet vPara1 = new DataSet();
            KDKWord.KDKWord WordApp = new KDKWord.KDKWord();

            WordApp.SetReg(clsCommon.IsRegister.ToString());

            WordApp.FileOpen(Application.StartupPath.ToString() + @"\reports\FORMVIII.BRAVETIX");

            WordApp.SetCaption("MVAT", Program.MdiObj.Icon);

            vPara.Clear();

            // Same record lookup as ShowReportFormIII; with no match only the sums below are
            // written.
            vPara.Merge(Con.setDataSet("Select * from tblFormIII where nCodeNo = " + clsCommon.vCodeNo + " and nFinYear = " + clsCommon.nFyear + " and  nID= " + vRecID, "Data"));

            if (vPara.Tables["Data"].Rows.Count > 0)
            {
                WordApp.TableText(100, 3, 1, vPara.Tables["Data"].Rows[0]["cName"].ToString() + "," + vPara.Tables["Data"].Rows[0]["cAddress"].ToString());
                WordApp.TableText(100, 3, 3, vPara.Tables["Data"].Rows[0]["cName"].ToString() + "," + vPara.Tables["Data"].Rows[0]["cAddress"].ToString());
                WordApp.TableText(100, 3, 5, vPara.Tables["Data"].Rows[0]["cName"].ToString() + "," + vPara.Tables["Data"].Rows[0]["cAddress"].ToString());

                WordApp.TableText(105, 3, 3, vPara.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                WordApp.TableText(105, 3, 7, vPara.Tables["Data"].Rows[0]["nTaxAmt"].ToString());
                WordApp.TableText(105, 3, 11, vPara.Tables["Data"].Rows[0]["nTaxAmt"].ToString());

                WordApp.TableText(105, 4, 3, vPara.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                WordApp.TableText(105, 4, 7, vPara.Tables["Data"].Rows[0]["nIntAmt"].ToString());
                WordApp.TableText(105, 4, 11, vPara.Tables["Data"].Rows[0]["nIntAmt"].ToString());

                WordApp.TableText(105, 2, 2, vPara.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                WordApp.TableText(105, 2, 6, vPara.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");
                WordApp.TableText(105, 2, 10, vPara.Tables["Data"].Rows[0]["cCertNo"].ToString() + "P");

                string Date1 = System.Convert.ToString("01/04/" + clsCommon.nFyear);
                string Date2 = System.Convert.ToString("31/03/" + (clsCommon.nFyear + 1));

                WordApp.TableText(105, 2, 3, Date1 + "-" + Date2);
                WordApp.TableText(105, 2, 7, Date1 + "-" + Date2);
                WordApp.TableText(105, 2, 11, Date1 + "-" + Date2);
            }

            // The GetSum result is written to three places whether or not a record matched.
            WordApp.TableText(105, 7, 3, Convert.ToString(WordApp.GetSum(105, 3, 3, 4)));
            WordApp.TableText(105, 7, 7, Convert.ToString(WordApp.GetSum(105, 3, 3, 4)));
            WordApp.TableText(105, 7, 11, Convert.ToString(WordApp.GetSum(105, 3, 3, 4)));

            WordApp.ShowWord();

        }

        /// <summary>
        /// The button is visible only in the MTROTHTHENEMP layout, whose rows are the tblFormIII
        /// records that FormVIII reads.
        /// </summary>
        private void CmdFormVIII_Click(object sender, EventArgs e)
        {
            FormVIII();
        }
    }
}
