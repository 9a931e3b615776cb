/*
 * Declares the controls of a Windows Forms form as fields of a partial class, and overrides
 * Dispose so the form's component container is released along with the form. The fields have no
 * initializers, so each one is null until something assigns it, and any code that reads a control
 * before then will throw. The only logic here is disposal. When it is called with disposing true,
 * it first disposes the container, if one exists, and then always hands off to the base Form
 * cleanup. The Excel alias shortens the interop namespace for any code in this class that refers
 * to it.
 */
using Excel = Microsoft.Office.Interop.Excel;
using KDKWIN;
using System.Drawing.Imaging;
using ADODB;
using ADOX;
using System.Windows.Forms;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using TXTextControl;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.Serialization.Formatters.Soap;

namespace ValraNex
{
	public partial class FrmPart12 : System.Windows.Forms.Form
	{
		/// <summary>
		/// These control fields are private, so only code inside this class, across all of its
		/// partial files, can reach them; renaming one means updating every use within the class.
		/// </summary>
		private System.Windows.Forms.Button CmdPrint;
		private System.Windows.Forms.Button CmdClose;
		private System.Windows.Forms.GroupBox CmdGroup;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TreeView TVSch1;
		private System.Windows.Forms.Label LblCaption;
		private System.Windows.Forms.GroupBox grpaudit1;
		private System.Windows.Forms.ComboBox CmbNameFirm;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox CmbNameAuditer;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox CmbNameAct;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox CmbWhetherAudit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox CmbWhetherAuditComplete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox grptable1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox CmbWhetherStockReg;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox CmbWhetherStock;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.ComboBox CmbRUCentralSales;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.ComboBox CmbRUMaharastra;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Several input fields use the project's own ValraNex.KDKText type instead of the standard
		/// TextBox, so they are declared with that fully qualified type; they behave like controls
		/// only as far as that type allows.
		/// </summary>
		private ValraNex.KDKText TxtAuditReportDate;
		private ValraNex.KDKText TxtNameAuditer;
		private ValraNex.KDKText TxtVerificationTo;
		private ValraNex.KDKText TxtEntitlementCNo;
		private ValraNex.KDKText TxtVerificationFrom;
		private System.Windows.Forms.Button CmdPart2;
		private ValraNex.KDKText TxtEligibillityCNo;
		private System.Windows.Forms.GroupBox GrpGi;
		private System.Windows.Forms.Label label8;
		private ValraNex.KDKText TxtVersion;
		private ValraNex.KDKText TxtNameSoftware;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label17;
		private ValraNex.KDKText TxtOtherAny;
		private ValraNex.KDKText TxtBusinessAct;
		private ValraNex.KDKText TxtProductLine;
		private ValraNex.KDKText TxtAccSoftware;
		private ValraNex.KDKText TxtAccSystem;
		private ValraNex.KDKText TxtValuationStock;
		private System.Windows.Forms.GroupBox GrpBRI;
		private ValraNex.KDKText TxtECDate;
		private ValraNex.KDKText TxtECNo;
		private ValraNex.KDKText TxtWCapital;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.ComboBox CmbDuePTax;
		private System.Windows.Forms.ComboBox CmbTaxReturns;
		private System.Windows.Forms.ComboBox CmbWAAnotherAuditor;
		private ValraNex.KDKText TxtBAddress;
		private ValraNex.KDKText TxtClassGoods;
		private ValraNex.KDKText TxtBAcitivity;
		private ValraNex.KDKText TxtECCNo;
		private ValraNex.KDKText TxtIECCode;
		private ValraNex.KDKText TxtDateofAudit;
		private System.Windows.Forms.Button CmdImportAsPerSch;
		private System.Windows.Forms.Button CmdImportAsPerReturn;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Button CmdSearchAccode;
		private System.Windows.Forms.GroupBox groupBox1;
		private ValraNex.KDKText kdkText2;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.ComboBox CmbActivityCode;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.ComboBox CmbParticulars;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Button CmdOk;
		private System.Windows.Forms.Button CmdCloseAcCode;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.ComboBox CmbChBussAdd;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.ComboBox CmbChAddBussAdd;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.DataGridView GrdComm;
		private System.Windows.Forms.Button CmdImport;
		private System.Windows.Forms.Button CmdDetails;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.ComboBox CmbDealers;
		private System.Windows.Forms.ComboBox CmbForm405;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.LinkLabel LnkDetails1;
		private System.Windows.Forms.LinkLabel LnkDetails2;
		private System.Windows.Forms.Button CmdDetails3;
		/// <summary>
		/// Unlike the other controls, this grid is public, so code outside the form can read or
		/// change it directly through a form instance; changing its name or access level can break
		/// such callers.
		/// </summary>
		public System.Windows.Forms.DataGridView datagridview1;

		private System.Windows.Forms.GroupBox GrpEnclosures;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox ChkTrialBalance;
		private System.Windows.Forms.CheckBox ChkBalanceIandE;
		private System.Windows.Forms.CheckBox ChkBalancePandL;
		private System.Windows.Forms.CheckBox ChkTaxAudit;
		private System.Windows.Forms.CheckBox ChkStatutory;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox ChkSch6;
		private System.Windows.Forms.CheckBox ChkSch5;
		private System.Windows.Forms.CheckBox ChkSch4;
		private System.Windows.Forms.CheckBox ChkSch3;
		private System.Windows.Forms.CheckBox ChkSch2;
		private System.Windows.Forms.CheckBox ChkSch1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.DataGridView DGGenInfo;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.ComboBox CmbIncludes;
		private System.Windows.Forms.ComboBox CmbExcludes;
		private System.Windows.Forms.Label lblExcludes;
		private System.Windows.Forms.Label lblIncludes;
		private System.Windows.Forms.Button CmdRatio;
		private System.Windows.Forms.GroupBox GrpRatio;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.DataGridView DGRatio;
		private System.Windows.Forms.Button CmdExit;
		/// <summary>
		/// The ChkA checkboxes are declared out of numeric order; declaration order has no effect
		/// on how they behave or where they appear.
		/// </summary>
		private System.Windows.Forms.CheckBox ChkA1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox ChkA16;
		private System.Windows.Forms.CheckBox ChkA15;
		private System.Windows.Forms.CheckBox ChkA14;
		private System.Windows.Forms.CheckBox ChkA13;
		private System.Windows.Forms.CheckBox ChkA12;
		private System.Windows.Forms.CheckBox ChkA11;
		private System.Windows.Forms.CheckBox ChkA10;
		private System.Windows.Forms.CheckBox ChkA9;
		private System.Windows.Forms.CheckBox ChkA8;
		private System.Windows.Forms.CheckBox ChkA7;
		private System.Windows.Forms.CheckBox ChkA6;
		private System.Windows.Forms.CheckBox ChkA5;
		private System.Windows.Forms.CheckBox ChkA4;
		private System.Windows.Forms.CheckBox ChkA3;
		private System.Windows.Forms.CheckBox ChkA2;
		private System.Windows.Forms.Button CmdExcel;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button CmdNewACode;
        /// <summary>
        /// This string is public and static, so there is a single copy shared by every instance of
        /// the form and reachable from anywhere in the program. Its value starts as null and stays
        /// in place after a form instance closes or is disposed, until some code overwrites it.
        /// </summary>
        public static string AnnexT;
        private Button CmdImportPreYear;
        private Label lblRemark;
        private Label lbl7detail;
        private Label lblNote;

        /// <summary>
        /// Container for components that the form owns, which are released together in Dispose; it
        /// may remain null, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Follows the standard Dispose pattern. When disposing is true the call came from Dispose
		/// or Close, and managed objects such as the component container are released. When it is
		/// false the call came from the finalizer, and managed objects are left alone because they
		/// may already have been finalized.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup is limited to the explicit-dispose path; touching other managed
			// objects from a finalizer is not reliable.
			if( disposing )
			{
				// Without this check, a form whose container was never assigned would throw a
				// NullReferenceException while closing, and the base cleanup below would never
				// run.
				if(components != null)
				{
					// Disposing the container disposes each component added to it, so those
					// components do not need separate calls here.
					components.Dispose();
				}
			}
			// This runs on both paths, outside the disposing check, so the Form base class always
			// performs its own cleanup, including its child controls and window handle. Skipping
			// it or moving it inside the check would leave those resources unreleased when the
			// call comes from the finalizer.
			base.Dispose( disposing );
        }
    }
}
