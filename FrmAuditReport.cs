/*
 * Declares, as private fields, the controls of a Windows Forms window: tree views, two grids,
 * labels, buttons, group boxes, a rich text box, custom GALNELIOText fields, a timer, a file
 * dialog and a help provider. It also declares one public static string. Disposal goes through the
 * override at the end, which releases the components container only on explicit disposal and then
 * always passes the call to the base form.
 */
#region Using Directives
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Security.Cryptography;
    using System.IO.Compression;
    using ADODB;
    using ICSharpCode.SharpZipLib.Zip;
    #endregion

namespace ValraNex 
{
	public partial class FrmAuditReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TreeView TVSch1;
		private System.Windows.Forms.TreeView TVSch4;
		private System.Windows.Forms.TreeView TVSch3;
		private System.Windows.Forms.DataGridView datagridview1;
		private System.Windows.Forms.Label LblCaption;
		private System.Windows.Forms.TreeView TVSch2;
		private System.Windows.Forms.TreeView TVSch5;
		private System.Windows.Forms.GroupBox CmdGroup;
		private System.Windows.Forms.Label lblsrno;
		private System.Windows.Forms.Label lblrateoftax;
		private System.Windows.Forms.Label lblaudit;
		private System.Windows.Forms.Label lblreturn;
		private System.Windows.Forms.Label lbldiff;
		private System.Windows.Forms.Label lblliable2;
		private System.Windows.Forms.Label lblliable1;
		private System.Windows.Forms.Label cqb1;
		private System.Windows.Forms.Label cqb2;
		private System.Windows.Forms.Label lblremarks;
		private System.Windows.Forms.Button cmdclose;
		private System.Windows.Forms.Button cmdsave;
		private System.Windows.Forms.Label lbldelete;
		private System.Windows.Forms.TreeView TVSch6;
		private System.Windows.Forms.Label lblsch;
		private System.Windows.Forms.Button CmdPrint;
		private System.Windows.Forms.Button cmdimportasperreturn;
		private System.Windows.Forms.Button cmdimportasaudit;
		private System.Windows.Forms.Label LblSumDisplay;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Timer T1;
		private System.Windows.Forms.Button CmdImport;
		private System.Windows.Forms.OpenFileDialog OFD;
		private System.Windows.Forms.LinkLabel LnkDetails1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblSearch;
		private System.Windows.Forms.Button CmdImportTDS;
		private System.Windows.Forms.GroupBox GrpAnnexureK;
		private System.Windows.Forms.Button CmdAnenxureK;
		private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button Cmdok;
        private System.Windows.Forms.DataGridView DGAnnexureK;
        private System.Windows.Forms.CheckBox ChkBlank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CmdReport;
        private System.Windows.Forms.Label lblParticulars;
        private System.Windows.Forms.RichTextBox RTBAmtSetOff;
        private System.Windows.Forms.Label LblReason;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.GroupBox groupBoxPTP;
        private System.Windows.Forms.Label lblContent;
        /// <summary>
        /// These are declared as GALNELIOText rather than a standard TextBox, so the designer must
        /// know that type to build the form.
        /// </summary>
        private GALNELIOText txtTaxAmount;
        private GALNELIOText txtNetPurchaseVal;
        private System.Windows.Forms.GroupBox groupBoxFullSet;
        private GALNELIOText txtSetOffTaxAmount;
        private GALNELIOText txtSetoffNPV;
        private System.Windows.Forms.Label lblSetOff;
		/// <summary>
		/// Because it is static, this value belongs to the class rather than to one window, so it
		/// outlives each form instance and is shared by every instance; being public, code outside
		/// the class can read and change it too.
		/// </summary>
		public static string AnnexT;
		/// <summary>
		/// Holds non-control components; it may be null, so Dispose checks it before releasing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false when called from a
			// finalizer; managed objects such as the container are released only in the first
			// case, since during finalization they may already have been collected.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the Form base releases its own window handle and child
			// controls; without it they would not be released.
			base.Dispose( disposing );
		}
	}
}
