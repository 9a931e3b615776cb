using System;
using System.Windows.Forms;

namespace ValraNex
{
    partial class MDIMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStrip();
            this.statusStrip1 = new StatusStrip();
            this.imageList1 = new ImageList(this.components);
            this.tsClientName = new ToolStripStatusLabel();
            this.tsFYear = new ToolStripStatusLabel();
            this.tsPeriod = new ToolStripStatusLabel();
            this.tsDealerType = new ToolStripStatusLabel();
            this.tsRegistration = new ToolStripStatusLabel();
            this.MnuMaster = new ToolStripMenuItem("&Master");
            this.MnuTransaction = new ToolStripMenuItem("&Transaction");
            this.MnuAudit = new ToolStripMenuItem("&Audit Report");
            this.MnuEFiling = new ToolStripMenuItem("e&filing", null, this.MnuEFiling_Click);
            this.MnuReports = new ToolStripMenuItem("&Reports");
            this.MnuTools = new ToolStripMenuItem("T&ools");
            this.MnuHelp = new ToolStripMenuItem("&Help");
            this.MnuExit = new ToolStripMenuItem("E&xit", null, this.MnuExit_Click);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1: the button images the screens take by key (blank placeholders)
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            foreach (string vKey in new string[] { "Save", "Clear", "exit", "Excel.ico" })
                this.imageList1.Images.Add(vKey, new System.Drawing.Bitmap(16, 16));
            // 
            // Master
            // 
            Mnu(this.MnuMaster, "Consultant Information", Keys.F12, (s, e) => Open(new Forms.FrmConsultantMaster()));
            Mnu(this.MnuMaster, "Client Master", Keys.None, (s, e) => Open(new Forms.FrmClientMaster()));
            Mnu(this.MnuMaster, "Select Client", Keys.F8, (s, e) => Open(new Forms.FrmClientSearch()));
            Mnu(this.MnuMaster, "Return Detail", Keys.Control | Keys.R, (s, e) => Open(new Forms.FrmSetting()));
            Mnu(this.MnuMaster, "Select Period", Keys.F9, (s, e) => clsCommon.funOpenForm(new Forms.FrmSelectPeriod(), true, true));
            Mnu(this.MnuMaster, "VAT", Keys.Control | Keys.A, (s, e) => OpenRegistration("VAT"));
            foreach (string vRegType in new string[] { "CST", "PTEC", "PTRC" })
                Mnu(this.MnuMaster, "Online Registration " + vRegType, Keys.None, (s, e) => OpenRegistration(vRegType));
            Mnu(this.MnuMaster, "CST", Keys.Control | Keys.T, (s, e) => Open(new Forms.FrmRegistrationCST()));
            Mnu(this.MnuMaster, "Commodity Master", Keys.Control | Keys.M, (s, e) => Open(new Forms.FrmCommodityMaster()));
            Mnu(this.MnuMaster, "Key person/ Authorized Signatory", Keys.Control | Keys.K, (s, e) => Open(new Forms.FrmDtSignatory()));
            Mnu(this.MnuMaster, "BSR Code Master", Keys.None, (s, e) => Open(new Forms.FrmBSRCodeMaster(null)));
            Mnu(this.MnuMaster, "Letter Head Master", Keys.None, (s, e) => Open(new FrmLetterHeadMaster()));
            Mnu(this.MnuMaster, "Due Dates", Keys.None, (s, e) => Open(new Forms.FrmDueDate()));
            Mnu(this.MnuMaster, "Security (User Login)", Keys.None, (s, e) => Open(new Forms.FrmUserLoginID()));
            // 
            // Transaction
            // 
            Mnu(this.MnuTransaction, "Sale/Purchase Summary", Keys.Control | Keys.S, (s, e) => Open(new Forms.FrmDetailsSalePurchase()));
            Mnu(this.MnuTransaction, "Interstate Sale/Purchase", Keys.Control | Keys.I, (s, e) => Open(new Forms.FrmInterstateturnover()));
            this.MnuTranSalesinState = Mnu(this.MnuTransaction, "Sales within State", Keys.Control | Keys.W, (s, e) => Open(new Forms.FrmSalesInvoice()));
            this.MnuTranPurchaseInput = Mnu(this.MnuTransaction, "Purchase (Input Tax)", Keys.Control | Keys.P, (s, e) => Open(new Forms.FrmPurchaseRegister()));
            Mnu(this.MnuTransaction, "Tax Calculation (VAT)", Keys.F3, (s, e) => Open(new Forms.FrmInputCredit()));
            this.MnuTranTaxCST = Mnu(this.MnuTransaction, "Tax Calculation (CST)", Keys.F4, (s, e) => Open(new Forms.FrmCSTDetails()));
            Mnu(this.MnuTransaction, "Challan Detail (VAT)", Keys.F6, (s, e) => { Forms.FrmTaxPaymentdetails.vType = "VAT"; Open(new Forms.FrmTaxPaymentdetails()); });
            this.MnuTranChallanCST = Mnu(this.MnuTransaction, "Challan Detail (CST)", Keys.F7, (s, e) => { Forms.FrmTaxPaymentdetails.vType = "CST"; Open(new Forms.FrmTaxPaymentdetails()); });
            Mnu(this.MnuTransaction, "Local Sales Register", Keys.Shift | Keys.F1, (s, e) => Open(new Forms.FrmLocalRegister("Sale")));
            Mnu(this.MnuTransaction, "Local Purchases Register", Keys.Shift | Keys.F2, (s, e) => Open(new Forms.FrmLocalRegister("Purchase")));
            Mnu(this.MnuTransaction, "Form 801", Keys.None, (s, e) => Open801("Form801"));
            Mnu(this.MnuTransaction, "Annexure J1/J2 (Regular Return)", Keys.None, (s, e) => Open801("AnnXJ1RR"));
            Mnu(this.MnuTransaction, "Annexure J1/J2 (Non Audit)", Keys.None, (s, e) => Open801("AnnXJ12NonAudit"));
            Mnu(this.MnuTransaction, "Annexure C/D (Non Audit)", Keys.None, (s, e) => OpenSchedule("Schedule1", "AnnXCD"));
            Mnu(this.MnuTransaction, "Annexure H/I (Non Audit)", Keys.None, (s, e) => OpenSchedule("Schedule6", "AnnXHI"));
            Mnu(this.MnuTransaction, "Annexure C Dealers (Non Audit)", Keys.None, (s, e) => { FrmAuditNonAuditDealers.AnnexType = "AnnXC"; Open(new FrmAuditNonAuditDealers()); });
            Mnu(this.MnuTransaction, "Annexure G (Non Audit)", Keys.None, (s, e) => { FrmPart12.AnnexT = "AnnXG"; Open(new FrmPart12()); });
            Mnu(this.MnuTransaction, "Sales Details (Registration)", Keys.None, (s, e) => { Forms.FrmSalesPurchDetail.vTypeDetails = "Sale"; Open(new Forms.FrmSalesPurchDetail()); });
            Mnu(this.MnuTransaction, "Purchase Details (Registration)", Keys.None, (s, e) => { Forms.FrmSalesPurchDetail.vTypeDetails = "Purchase"; Open(new Forms.FrmSalesPurchDetail()); });
            Mnu(this.MnuTransaction, "Cancellation of Registration", Keys.None, (s, e) => Open(new Forms.FrmCancellation()));
            Mnu(this.MnuTransaction, "TDS Deposited", Keys.None, (s, e) => Open(new FrmTDSDeposited()));
            Mnu(this.MnuTransaction, "TDS Certificate No.", Keys.None, (s, e) => Open(new Forms.FrmCertificateNo()));
            Mnu(this.MnuTransaction, "Profession Tax Payment", Keys.None, (s, e) => Open(new Forms.FrmPartII()));
            // 
            // Audit Report (Form 704)
            // 
            Mnu(this.MnuAudit, "Part I and Part II", Keys.None, (s, e) => { FrmPart12.AnnexT = ""; Open(new FrmPart12()); });
            for (int i = 1; i <= 6; i++)
            {
                string vSch = "Schedule" + i;
                Mnu(this.MnuAudit, "Schedule " + new string[] { "I", "II", "III", "IV", "V", "VI" }[i - 1], Keys.None, (s, e) => OpenSchedule(vSch, ""));
            }
            Mnu(this.MnuAudit, "Dealer's Acceptance", Keys.None, (s, e) => Open(new Forms.FrmSRDealersacceptance()));
            Mnu(this.MnuAudit, "Form 710", Keys.None, (s, e) => Open(new Forms.Frm710()));
            Mnu(this.MnuAudit, "Audit Applicable MIS", Keys.None, (s, e) => Open(new Forms.FrmAuditApplicableMIS()));
            this.MnuEFiling.ShortcutKeys = Keys.Control | Keys.E;
            // 
            // Reports
            // 
            ToolStripMenuItem vPeriodic = Mnu(this.MnuReports, "Periodic", Keys.Control | Keys.Shift | Keys.F1, null);
            Mnu(vPeriodic, "VAT Computation", Keys.None, (s, e) => new ClsCompVATPeriod().PeriodicReturn());
            Mnu(vPeriodic, "CST Computation", Keys.None, (s, e) => new ClsRptCST().RptCST());
            Mnu(vPeriodic, "Annexures", Keys.None, (s, e) => new ClsAnnexure().ReportAnnexure());
            ToolStripMenuItem vAnnual = Mnu(this.MnuReports, "Annual", Keys.Control | Keys.Shift | Keys.F2, null);
            Mnu(vAnnual, "Form 231 (Annual)", Keys.None, (s, e) => new ClsRpt231Annual().Report231Annual());
            Mnu(vAnnual, "Form 233 (Annual)", Keys.None, (s, e) => new ClsRpt233Annual().Report233Annual());
            Mnu(vAnnual, "Form III-E (Annual)", Keys.None, (s, e) => new ClsRptIIIEAnnual().ReportIIIEAnnual());
            Mnu(vAnnual, "VAT Computation (Annual)", Keys.None, (s, e) => new ClsCompVATPeriodAnnual().PeriodicReturnAnnual());
            Mnu(vAnnual, "CST Computation (Annual)", Keys.None, (s, e) => new ClsRptCSTA().RptCSTA());
            ToolStripMenuItem vForms = Mnu(this.MnuReports, "Statutory Forms", Keys.None, null);
            Mnu(vForms, "Form 101", Keys.None, (s, e) => new ClsRpt101().Report101());
            Mnu(vForms, "Form A", Keys.None, (s, e) => new ClsRptFormA().ReportFormA());
            Mnu(vForms, "Form 104", Keys.None, (s, e) => Pick("Form 104", dr => new ClsRpt104().Report104(Program.val(dr["nID"] + "")),
                "Select nID, cDealerName as `Dealer Name`, cAddress as `Address` from tblForm104 where nCodeNo = ?", clsCommon.vCodeNo));
            Mnu(vForms, "Form I", Keys.None, (s, e) => new ClsRptFormI().ReportFormI());
            Mnu(vForms, "Form II", Keys.None, (s, e) => new ClsRptFormII().ReportFormII());
            Mnu(vForms, "Form 304", Keys.None, (s, e) => new ClsRpt304().Report304());
            Mnu(vForms, "Form 310 (Appeal)", Keys.None, (s, e) => Pick("Form 310", dr => new ClsRPT310().RPT310(Convert.ToInt16(dr["nRecID"])),
                "Select nRecID, cOrderDate as `Order Date`, cNOfficerPOrder as `Officer` from tblForm310Appeal where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", clsCommon.vCodeNo, clsCommon.nFyear, clsCommon.nPeriodID, clsCommon.nReturnId));
            Mnu(vForms, "Form 311 (Stay Order)", Keys.None, (s, e) => Pick("Form 311", dr => new ClsRPT310().RPT311(Convert.ToInt16(dr["nRecID"])),
                "Select nRecID, cAuthName as `Authority`, cOrderType as `Order`, cPeriod as `Period` from tblForm311StayOrder where nCodeNo = ? and nFinYear = ? and nReturnID = ?", clsCommon.vCodeNo, clsCommon.nFyear, clsCommon.nReturnId));
            Mnu(vForms, "Form 501 (Refund)", Keys.None, (s, e) => new ClsRpt501().Report501());
            Mnu(vForms, "Application for Forms (C, F, H, E1, E2)", Keys.None, (s, e) => Pick("Application", dr => new ClsApplication().ReportApplication(Program.val(dr["nID"] + "")),
                "Select nID, CDate as `Date`, CAuthSignName as `Signatory` from tblApplication where nCodeNo = ?", clsCommon.vCodeNo));
            Mnu(vForms, "Reports 1", Keys.None, (s, e) => new ClsRpt1To5().Report1());
            Mnu(vForms, "Reports 2", Keys.None, (s, e) => new ClsRpt1To5().Report2());
            Mnu(vForms, "Reports 3", Keys.None, (s, e) => new ClsRpt1To5().Report3());
            Mnu(vForms, "Reports 4", Keys.None, (s, e) => new ClsRpt1To5().Report4());
            Mnu(vForms, "Reports 5", Keys.None, (s, e) => new ClsRpt1To5().Report5());
            ToolStripMenuItem vChallans = Mnu(this.MnuReports, "Challans", Keys.None, null);
            Mnu(vChallans, "MTR6 (VAT Payment)", Keys.None, (s, e) => OpenMTR("MTRVAT"));
            Mnu(vChallans, "MTR6 (CST Payment)", Keys.None, (s, e) => OpenMTR("MTRCST"));
            Mnu(vChallans, "Form210 (VAT Payment)", Keys.None, (s, e) => OpenMTR("FROM210"));
            ToolStripMenuItem vTDS = Mnu(this.MnuReports, "TDS", Keys.None, null);
            Mnu(vTDS, "Form 402", Keys.None, (s, e) => PickMonth("Form 402", nMonth => { new FrmDatePlace().ShowDialog(); new ClsRpt402().Report402(0, nMonth, clsCommon.cPlace, clsCommon.cDate); }));
            Mnu(vTDS, "Form 404", Keys.None, (s, e) => PickMonth("Form 404", nMonth => new ClsRpt404().Report404(nMonth)));
            Mnu(vTDS, "Form 405", Keys.None, (s, e) => Pick("Form 405", dr => new ClsRpt405().Report405(Program.val(dr["Challan No"] + "")),
                "Select Distinct cChallanNo as `Challan No` from tblTDSDetail where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ?", clsCommon.vCodeNo, clsCommon.nFyear, clsCommon.nPeriodID, clsCommon.nReturnId));
            Mnu(vTDS, "Form 405 (Annual)", Keys.None, (s, e) => new ClsRpt4052().Report4052());
            ToolStripMenuItem vPT = Mnu(this.MnuReports, "Profession Tax", Keys.None, null);
            Mnu(vPT, "PT Form I", Keys.None, (s, e) => new ClsPTForm1().RptProfesssionalTaxForm1());
            Mnu(vPT, "PT Form II", Keys.None, (s, e) => new ClsPTForm1().RptProfesssionalTaxForm2());
            Mnu(vPT, "MTR6 (FormIII)", Keys.None, (s, e) => OpenMTR("FORMIII"));
            Mnu(vPT, "MTR6 (Payment by Employer)", Keys.None, (s, e) => OpenMTR("MTRPAYBYEMP"));
            Mnu(vPT, "MTR6 (Other then Employer)", Keys.None, (s, e) => OpenMTR("MTROTHTHENEMP"));
            ToolStripMenuItem vAudit = Mnu(this.MnuReports, "Audit", Keys.None, null);
            Mnu(vAudit, "Submission Letter", Keys.None, (s, e) => new ClsSubmission().AuditSubmission());
            Mnu(vAudit, "Form 709", Keys.None, (s, e) => Pick("Form 709", dr => new ClsRpt709().Report709(Convert.ToInt32(dr["nFirmID"]), Convert.ToInt32(dr["nAuditorID"]), Convert.ToInt32(dr["nID"])),
                "Select nID, nFirmID, nAuditorID, cDescribe as `Description`, cDesignation as `Designation` from tblDetail709 where nCodeNo = ?", clsCommon.vCodeNo));
            Mnu(vAudit, "Part I", Keys.None, (s, e) => new ClsRptPart1().RptPart1());
            Mnu(vAudit, "Part II", Keys.None, (s, e) => new ClsRptPart2().RptPart2());
            Mnu(vAudit, "Schedule II", Keys.None, (s, e) => new ClsPrintSch2().PrintSch2());
            Mnu(vAudit, "Schedule III", Keys.None, (s, e) => new ClsPrintSch3().PrintSch3());
            Mnu(vAudit, "Schedule IV", Keys.None, (s, e) => new ClsPrintSch4().PrintSch4());
            Mnu(vAudit, "Schedule V", Keys.None, (s, e) => new ClsPrintSch5().PrintSch5());
            Mnu(vAudit, "Form 704 (Complete)", Keys.None, (s, e) => Print704());
            ToolStripMenuItem vMIS = Mnu(this.MnuReports, "Return MIS", Keys.None, null);
            foreach (string vTitle in new string[] { "List Of Pending Return", "List Of Filled Returns", "Challan Deposit", "Challan Not Deposit" })
                Mnu(vMIS, vTitle, Keys.None, (s, e) => ReturnMIS(vTitle));
            Mnu(this.MnuReports, "Summary Report (Periodic)", Keys.Control | Keys.Shift | Keys.F3, (s, e) => Open(new Forms.FrmSummaryReport()));
            Mnu(this.MnuReports, "Summary Report (Annual)", Keys.Control | Keys.Shift | Keys.F4, (s, e) => Open(new Forms.FrmSummaryReport()));
            Mnu(this.MnuReports, "Calculator", Keys.Control | Keys.F5, (s, e) => Open(new Forms.FrmInterestCalculator()));
            Mnu(this.MnuReports, "Birthday Reminder", Keys.None, (s, e) => Open(new Forms.FrmBirthdayReminder()));
            Mnu(this.MnuReports, "Output Registers", Keys.None, (s, e) => OpenRegisters());
            // 
            // Tools
            // 
            Mnu(this.MnuTools, "Options", Keys.Control | Keys.O, (s, e) => Open(new Forms.FrmOption()));
            Mnu(this.MnuTools, "Import from Rem", Keys.Control | Keys.F12, (s, e) => Open(new Forms.FrmRemImport()));
            Mnu(this.MnuTools, "Import from Rem (Schedule III)", Keys.None, (s, e) => Open(new Forms.FrmRemSch3()));
            Mnu(this.MnuTools, "Import Form 231 / III-E", Keys.None, (s, e) => Open(new Forms.FrmImportFrom231()));
            Mnu(this.MnuTools, "Backup", Keys.None, (s, e) => OpenBackup("Backup"));
            Mnu(this.MnuTools, "Restore", Keys.None, (s, e) => OpenBackup("Restore"));
            Mnu(this.MnuTools, "Label Printing", Keys.None, (s, e) => Open(new Forms.FrmLabelPrinting()));
            Mnu(this.MnuTools, "Memo Pad", Keys.None, (s, e) => Open(new MemoPad.Memo()));
            Mnu(this.MnuTools, "Tally Tag Setting", Keys.None, (s, e) => Open(new Forms.FrmTAGSeeting()));
            // 
            // Help
            // 
            Mnu(this.MnuHelp, "Short Keys", Keys.None, (s, e) => Open(new Forms.FrmShortKey()));
            Mnu(this.MnuHelp, "Report a Bug", Keys.None, (s, e) => Open(new Forms.FrmRptBug()));
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.MnuMaster, this.MnuTransaction, this.MnuAudit, this.MnuEFiling, this.MnuReports, this.MnuTools, this.MnuHelp, this.MnuExit });
            this.menuStrip1.Name = "menuStrip1";
            // 
            // statusStrip1
            // 
            this.tsClientName.Spring = true;
            this.tsClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsRegistration.IsLink = true;
            this.tsRegistration.Text = "Register";
            this.tsRegistration.Click += new System.EventHandler(this.tsRegistration_Click);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.tsClientName, this.tsFYear, this.tsPeriod, this.tsDealerType, this.tsRegistration });
            this.statusStrip1.Name = "statusStrip1";
            // 
            // MDIMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MDIMain";
            this.Text = "Bravetix e MVAT";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MenuStrip menuStrip1;
        private StatusStrip statusStrip1;
        public ImageList imageList1;
        public ToolStripStatusLabel tsClientName;
        public ToolStripStatusLabel tsFYear;
        public ToolStripStatusLabel tsPeriod;
        public ToolStripStatusLabel tsDealerType;
        public ToolStripStatusLabel tsRegistration;
        public ToolStripMenuItem MnuMaster;
        public ToolStripMenuItem MnuTransaction;
        public ToolStripMenuItem MnuAudit;
        public ToolStripMenuItem MnuEFiling;
        public ToolStripMenuItem MnuReports;
        public ToolStripMenuItem MnuTools;
        public ToolStripMenuItem MnuHelp;
        public ToolStripMenuItem MnuExit;
        public ToolStripMenuItem MnuTranSalesinState;
        public ToolStripMenuItem MnuTranTaxCST;
        public ToolStripMenuItem MnuTranChallanCST;
        public ToolStripMenuItem MnuTranPurchaseInput;
    }
}
