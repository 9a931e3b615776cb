/*
 * Edits seven exempted-sale amounts for one dealer, financial year, period and return, and stores
 * them as one row of tblSalesDetails. On Load the form enables Save according to LockSave, then
 * FetchRecord fills the boxes and SumReocrd writes their sum into the disabled total box. Leaving
 * any amount box recomputes that total. Save looks the row up again and either inserts or updates
 * it, passing every amount through SqlNumber. The row key comes from static clsCommon fields that
 * every query shares.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ValraNex.Forms
{
	/// <summary>
	/// All queries key on clsCommon.vCodeNo, nFyear, nPeriodID and nReturnId, which are read each
	/// time a query runs, so they must be set before the form loads and stay unchanged until Save,
	/// or the save targets a different row than the one shown.
	/// </summary>
	public class FrmDtlofExempted : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only for the LockSave check in Load.
		/// </summary>
		private clsCommon o1=new clsCommon();
		/// <summary>
		/// Runs every read and write here; each read passes tblSalesDetails as the table name,
		/// which is the name later used to index ds1.Tables after the merge.
		/// </summary>
		private clsDBConnection obcon=new clsDBConnection();
		private System.Windows.Forms.GroupBox grp1;
		private KDKText TxtTotal;
		private System.Windows.Forms.Label label7;
		private KDKText TxtSaleEx814;
		private System.Windows.Forms.Label label8;
		private KDKText TxtSaleEx84;
		private System.Windows.Forms.Label label5;
		private KDKText TxtSaleEx83C;
		private System.Windows.Forms.Label label6;
		private KDKText TxtSaleEx83B;
		private System.Windows.Forms.Label label3;
		private KDKText TxtSaleEx83A;
		private System.Windows.Forms.Label label4;
		private KDKText TxtSaleEx83;
		private System.Windows.Forms.Label label2;
		private KDKText TxtSaleEx82;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button CmdExit;
		private System.Windows.Forms.Button CmdSave;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only; nothing is read from the database until the Load event calls
		/// FetchRecord.
		/// </summary>
		public FrmDtlofExempted()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			
			// Managed components are released only on an explicit Dispose, not on the finalizer
			// path where disposing is false.
			if( disposing )
			
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.TxtTotal = new KDKText();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtSaleEx814 = new KDKText();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtSaleEx84 = new KDKText();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtSaleEx83C = new KDKText();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtSaleEx83B = new KDKText();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtSaleEx83A = new KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtSaleEx83 = new KDKText();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtSaleEx82 = new KDKText();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grp1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.CmdExit);
            this.grp1.Controls.Add(this.CmdSave);
            this.grp1.Controls.Add(this.TxtTotal);
            this.grp1.Controls.Add(this.label7);
            this.grp1.Controls.Add(this.TxtSaleEx814);
            this.grp1.Controls.Add(this.label8);
            this.grp1.Controls.Add(this.TxtSaleEx84);
            this.grp1.Controls.Add(this.label5);
            this.grp1.Controls.Add(this.TxtSaleEx83C);
            this.grp1.Controls.Add(this.label6);
            this.grp1.Controls.Add(this.TxtSaleEx83B);
            this.grp1.Controls.Add(this.label3);
            this.grp1.Controls.Add(this.TxtSaleEx83A);
            this.grp1.Controls.Add(this.label4);
            this.grp1.Controls.Add(this.TxtSaleEx83);
            this.grp1.Controls.Add(this.label2);
            this.grp1.Controls.Add(this.TxtSaleEx82);
            this.grp1.Controls.Add(this.label1);
            this.grp1.Location = new System.Drawing.Point(25, 30);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(497, 290);
            this.grp1.TabIndex = 23;
            this.grp1.TabStop = false;
            // 
            // CmdExit
            // 
            this.CmdExit.Location = new System.Drawing.Point(360, 248);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(91, 24);
            this.CmdExit.TabIndex = 40;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Location = new System.Drawing.Point(263, 248);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(91, 24);
            this.CmdSave.TabIndex = 39;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // TxtTotal
            // 
            this.TxtTotal.Enabled = false;
            this.TxtTotal.LimitMax = 9.9999999999999E+13;
            this.TxtTotal.LimitMin = -9.9999999999999E+13;
            this.TxtTotal.Location = new System.Drawing.Point(322, 212);
            this.TxtTotal.MaxLength = 15;
            this.TxtTotal.Name = "TxtTotal";
            this.TxtTotal.ReadOnly = false;
            this.TxtTotal.Size = new System.Drawing.Size(129, 20);
            this.TxtTotal.TabIndex = 38;
            this.TxtTotal.TextType = enTextType.typUnsingedInt;
            this.TxtTotal.TextValue = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(37, 212);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 37;
            this.label7.Text = "Total ";
            // 
            // TxtSaleEx814
            // 
            this.TxtSaleEx814.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx814.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx814.Location = new System.Drawing.Point(322, 186);
            this.TxtSaleEx814.MaxLength = 15;
            this.TxtSaleEx814.Name = "TxtSaleEx814";
            this.TxtSaleEx814.ReadOnly = false;
            this.TxtSaleEx814.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx814.TabIndex = 36;
            this.TxtSaleEx814.TextType = enTextType.typSingedInt;
            this.TxtSaleEx814.TextValue = "0";
            this.TxtSaleEx814.Leave += new System.EventHandler(this.TxtSaleEx814_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(37, 186);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(238, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "(vii)Sales exempted under section 41(4)";
            this.toolTip1.SetToolTip(this.label8, "On the Sale of motor spirit and petroleum products\r\nmade by any oil co to other" +
                    " oil co and on sale of retail\r\noutlet of motor spirit other than aviation turb" +
                    "ine\r\nfuel and aviation gasoline");
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // TxtSaleEx84
            // 
            this.TxtSaleEx84.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx84.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx84.Location = new System.Drawing.Point(322, 160);
            this.TxtSaleEx84.MaxLength = 15;
            this.TxtSaleEx84.Name = "TxtSaleEx84";
            this.TxtSaleEx84.ReadOnly = false;
            this.TxtSaleEx84.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx84.TabIndex = 34;
            this.TxtSaleEx84.TextType = enTextType.typSingedInt;
            this.TxtSaleEx84.TextValue = "0";
            this.TxtSaleEx84.Leave += new System.EventHandler(this.TxtSaleEx84_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(37, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(228, 13);
            this.label5.TabIndex = 33;
            this.label5.Text = "(vi)Sales exempted under section 8(4)";
            this.toolTip1.SetToolTip(this.label5, "Class or Classes of sales of good effected by a unit\r\nholding a certificate of " +
                    "entitlement as defined u/s 88 \r\nto whom incentive granted under any package " +
                    "\r\nincentive scheme");
            // 
            // TxtSaleEx83C
            // 
            this.TxtSaleEx83C.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx83C.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx83C.Location = new System.Drawing.Point(322, 134);
            this.TxtSaleEx83C.MaxLength = 15;
            this.TxtSaleEx83C.Name = "TxtSaleEx83C";
            this.TxtSaleEx83C.ReadOnly = false;
            this.TxtSaleEx83C.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx83C.TabIndex = 32;
            this.TxtSaleEx83C.TextType = enTextType.typSingedInt;
            this.TxtSaleEx83C.TextValue = "0";
            this.TxtSaleEx83C.Leave += new System.EventHandler(this.TxtSaleEx83C_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(37, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(234, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "(v)Sales exempted under section 8(3C)";
            this.toolTip1.SetToolTip(this.label6, "The transfer of property in goods involved in the \r\nprocessing of textiles descri" +
                    "bed in column (3) of the\r\nfirst schedule to the additional duties of excise.");
            // 
            // TxtSaleEx83B
            // 
            this.TxtSaleEx83B.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx83B.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx83B.Location = new System.Drawing.Point(322, 108);
            this.TxtSaleEx83B.MaxLength = 15;
            this.TxtSaleEx83B.Name = "TxtSaleEx83B";
            this.TxtSaleEx83B.ReadOnly = false;
            this.TxtSaleEx83B.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx83B.TabIndex = 30;
            this.TxtSaleEx83B.TextType = enTextType.typSingedInt;
            this.TxtSaleEx83B.TextValue = "0";
            this.TxtSaleEx83B.Leave += new System.EventHandler(this.TxtSaleEx83B_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(37, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(236, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "(iv)Sales exempted under section 8(3B)";
            this.toolTip1.SetToolTip(this.label3, "Class or Classes of Sales of good made by any reg dealer\r\n/ unit run canteens / " +
                    "member of the armed force, to the \r\ncanteen stores dept or indian naval cant" +
                    "een services.");
            // 
            // TxtSaleEx83A
            // 
            this.TxtSaleEx83A.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx83A.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx83A.Location = new System.Drawing.Point(322, 82);
            this.TxtSaleEx83A.MaxLength = 15;
            this.TxtSaleEx83A.Name = "TxtSaleEx83A";
            this.TxtSaleEx83A.ReadOnly = false;
            this.TxtSaleEx83A.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx83A.TabIndex = 28;
            this.TxtSaleEx83A.TextType = enTextType.typSingedInt;
            this.TxtSaleEx83A.TextValue = "0";
            this.TxtSaleEx83A.Leave += new System.EventHandler(this.TxtSaleEx83A_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(37, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(235, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "(iii)Sales exempted under section 8(3A)";
            this.toolTip1.SetToolTip(this.label4, "Class or Classes of Sales of goods made by any  \r\nregistered dealer to any clas" +
                    "s of dealer specified \r\nin the import and export policy notified from time \r\n" +
                    "to time");
            // 
            // TxtSaleEx83
            // 
            this.TxtSaleEx83.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx83.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx83.Location = new System.Drawing.Point(322, 56);
            this.TxtSaleEx83.MaxLength = 15;
            this.TxtSaleEx83.Name = "TxtSaleEx83";
            this.TxtSaleEx83.ReadOnly = false;
            this.TxtSaleEx83.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx83.TabIndex = 26;
            this.TxtSaleEx83.TextType = enTextType.typSingedInt;
            this.TxtSaleEx83.TextValue = "0";
            this.TxtSaleEx83.Leave += new System.EventHandler(this.TxtSaleEx83_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(228, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "(ii)Sales  exempted under section 8(3)";
            this.toolTip1.SetToolTip(this.label2, "Class or classes of sales of goods made by any unit in the SEZ , \r\na developer of" +
                    " SEZ , any unit in software technology park\r\n, unit in electronic hardware tech" +
                    "nology park");
            // 
            // TxtSaleEx82
            // 
            this.TxtSaleEx82.LimitMax = 9.9999999999999E+13;
            this.TxtSaleEx82.LimitMin = -9.9999999999999E+13;
            this.TxtSaleEx82.Location = new System.Drawing.Point(322, 30);
            this.TxtSaleEx82.MaxLength = 15;
            this.TxtSaleEx82.Name = "TxtSaleEx82";
            this.TxtSaleEx82.ReadOnly = false;
            this.TxtSaleEx82.Size = new System.Drawing.Size(129, 20);
            this.TxtSaleEx82.TabIndex = 24;
            this.TxtSaleEx82.TextType = enTextType.typSingedInt;
            this.TxtSaleEx82.TextValue = "0";
            this.TxtSaleEx82.Leave += new System.EventHandler(this.TxtSaleEx82_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(37, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "(i)Sales exempted under section 8(2)";
            this.toolTip1.SetToolTip(this.label1, "No Tax to be leived on the sale of fuel and lubricant which are filled  into receptacales \r\n" +
                    "forming part of an aircraft registered in a country other than india if 2(a), (b), (c) are there.");
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 0;
            this.toolTip1.AutoPopDelay = 0;
            this.toolTip1.InitialDelay = 0;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 10;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Show Details";
            // 
            // FrmDtlofExempted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 484);
            this.Controls.Add(this.grp1);
            this.Name = "FrmDtlofExempted";
            this.Text = "Details of Exempted Sales";
            this.Load += new System.EventHandler(this.FrmDtlofExempted_Load);
            this.Resize += new System.EventHandler(this.FrmDtlofExempted_Resize);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void label8_Click(object sender, System.EventArgs e)
		{
		
		}

		private void FrmDtlofExempted_Load(object sender, System.EventArgs e)
		{
			clsCommon.setFormInitilize(this);
			// Save stays enabled only when LockSave returns true. Loading still happens either
			// way, so a locked period can be viewed but not saved.
			if(o1.LockSave())
			{
				CmdSave.Enabled=true;
			}
			else
			{
				CmdSave.Enabled=false;
			}
			FetchRecord();
		}
		/// <summary>
		/// Fetching the Records
		/// </summary>
		private void FetchRecord()
		{
			DataSet ds1=new DataSet();
			// Only period IDs 19, 20 and 21 take this branch. It sums every other period of the
			// same dealer, year and return, and excludes the current period with nPeriod<>.
			// IIF/ISNULL turns the SUM of no rows into 0, so the aggregate query still returns one
			// row.
			if(clsCommon.nPeriodID>18 && clsCommon.nPeriodID<22)
			{
				ds1.Merge(obcon.setDataSet("Select IIF(ISNULL(SUM(nSaleS82)),0,SUM(nSaleS82)) as nSaleS82 ,IIF(ISNULL(SUM(nSaleS83)),0,SUM(nSaleS83)) as nSaleS83,IIF(ISNULL(SUM(nSaleS83A)),0,SUM(nSaleS83A)) as nSaleS83A,IIF(ISNULL(SUM(nSaleS83B)),0,SUM(nSaleS83B)) as nSaleS83B,IIF(ISNULL(SUM(nSaleS83C)),0,SUM(nSaleS83C)) as nSaleS83C,IIF(ISNULL(SUM(nSaleS84)),0,SUM(nSaleS84)) as nSaleS84,IIF(ISNULL(SUM(nSaleS414)),0,SUM(nSaleS414)) as nSaleS414 from tblSalesDetails Where nCodeNo ="+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nPeriod<>"+ clsCommon.nPeriodID+ " and nReturnID="+ clsCommon.nReturnId+" ","tblSalesDetails"));
			}
			else
			{
				// Every other period loads only the current period's own row. When that row is
				// missing, the boxes keep their designer default of "0".
				ds1.Merge(obcon.setDataSet("Select * from tblSalesDetails Where nCodeNo ="+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nPeriod="+ clsCommon.nPeriodID+ " and nReturnID="+ clsCommon.nReturnId+" ","tblSalesDetails"));
			}
			// Only the first row is read, so if a period has duplicate rows the later ones are
			// ignored.
			if(ds1.Tables["tblSalesDetails"].Rows.Count>0)
			{
				// In the 19 to 21 branch these boxes show sums over the other periods, and a later
				// Save writes whatever the boxes then hold into the current period's own row.
				TxtSaleEx82.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS82"].ToString();
				TxtSaleEx83.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS83"].ToString();
				TxtSaleEx83A.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS83A"].ToString();
				TxtSaleEx83B.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS83B"].ToString();
				TxtSaleEx83C.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS83C"].ToString();
				TxtSaleEx84.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS84"].ToString();
				TxtSaleEx814.Text=ds1.Tables["tblSalesDetails"].Rows[0]["nSaleS414"].ToString();
			}
			
			
			// Runs even when no row was found, so the total then reflects the designer default of
			// 0 in every box.
			SumReocrd();
		}
	
		/// <summary>
		/// Shifting the location when form resize
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmDtlofExempted_Resize(object sender, System.EventArgs e)
		{
			// Centers the group box in the form; with a form Width of 900 and the group's 497,
			// Left is (900-497)/2 = 201 after integer division.
			grp1.Left=(this.Width-grp1.Width)/2;
			grp1.Top=(this.Height-grp1.Height)/2;
		}

		/// <summary>
		/// Turns box text into a number literal for the SQL string. Invariant culture keeps the
		/// decimal mark a dot, so 1234,5 typed under a comma-decimal culture becomes 1234.5. Text
		/// that does not parse is saved as 0 and does not raise an error.
		/// </summary>
		private string SqlNumber(string text)
		{
			double value;
			// This overload reads the text in the current culture, so the value is parsed in the
			// user's number format before being rewritten in invariant form.
			if(double.TryParse(text, out value))
			{
				return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			return "0";
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			DataSet ds1=new DataSet();
			string str="";
			ds1.Clear();
			// Repeats the four-key lookup of FetchRecord's single-period branch to decide between
			// insert and update.
			ds1.Merge(obcon.setDataSet("Select * from tblSalesDetails Where nCodeNo="+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nPeriod="+ clsCommon.nPeriodID+ " and nReturnID= "+ clsCommon.nReturnId+"  ","tblSalesDetails"));

			// The row key is dealer, year, period and return. It is inserted the first time and
			// updated after that, so each period holds at most one row.
			if(ds1.Tables["tblSalesDetails"].Rows.Count==0)
			{
				// Key columns come first, then the seven amounts in the same order as their boxes
				// appear on screen, top to bottom.
				str="INSERT INTO tblSalesDetails (nCodeNo,nFinYear,nPeriod,nReturnID,nSaleS82,nSaleS83,nSaleS83A,nSaleS83B,nSaleS83C,nSaleS84,nSaleS414) VALUES ("+clsCommon.vCodeNo+","+clsCommon.nFyear+", "+clsCommon.nPeriodID +", "+clsCommon.nReturnId+","+SqlNumber(TxtSaleEx82.Text)+" ,"+ SqlNumber(TxtSaleEx83.Text) +" , "+SqlNumber(TxtSaleEx83A.Text)+","+ SqlNumber(TxtSaleEx83B.Text)+","+SqlNumber(TxtSaleEx83C.Text)+","+SqlNumber(TxtSaleEx84.Text)+","+ SqlNumber(TxtSaleEx814.Text)+")";
			}
			else
			{
				// nSaleS83 is written as a quoted string, while every other column is written as a
				// bare number.
				str="Update tblSalesDetails Set nSaleS82="+SqlNumber(TxtSaleEx82.Text)+",nSaleS83='"+SqlNumber(TxtSaleEx83.Text)+"',nSaleS83A="+SqlNumber(TxtSaleEx83A.Text)+",nSaleS83B="+SqlNumber(TxtSaleEx83B.Text)+",nSaleS83C="+SqlNumber(TxtSaleEx83C.Text)+",nSaleS84="+SqlNumber(TxtSaleEx84.Text)+",nSaleS414="+ SqlNumber(TxtSaleEx814.Text)+" where ncodeno = "+clsCommon.vCodeNo+" and nFinYear ="+clsCommon.nFyear+" and nPeriod="+ clsCommon.nPeriodID+ " and nReturnID= "+ clsCommon.nReturnId+" ";
			}
			obcon.exeSQLQuery(str);
			// This message runs right after exeSQLQuery, with no check on that call's result.
			MessageBox.Show("Save Successfully ","Bravetix eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
	
		}

		private void CmdExit_Click(object sender, System.EventArgs e)
		{
		
			// Reopens the sale/purchase details screen only when vDetail is set, then clears the
			// flag; the details screen replaces this one.
			if (clsCommon.vDetail==true)
			{
				// A new details form is created on each Exit while vDetail is set.
				FrmDetailsSalePurchase frmObj= new FrmDetailsSalePurchase();
				clsCommon.funOpenForm(frmObj,true,false);
				clsCommon.vDetail=false;
			}
		}
		private void SumReocrd()
		{
			TxtTotal.Text="";
			TxtTotal.Text=Convert.ToString(Convert.ToDouble(TxtSaleEx82.Text)+Convert.ToDouble(TxtSaleEx83.Text)+Convert.ToDouble(TxtSaleEx83A.Text)+Convert.ToDouble(TxtSaleEx83B.Text)+Convert.ToDouble(TxtSaleEx83C.Text)+Convert.ToDouble(TxtSaleEx84.Text)+Convert.ToDouble(TxtSaleEx814.Text));
		}

		/// <summary>
		/// Each section box recalculates the total when it loses focus, so the total can lag behind
		/// while the user is still typing.
		/// </summary>
		private void TxtSaleEx82_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void TxtSaleEx83_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void TxtSaleEx83A_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void TxtSaleEx83B_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void TxtSaleEx83C_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void TxtSaleEx84_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void TxtSaleEx814_Leave(object sender, System.EventArgs e)
		{
			SumReocrd();
		}

		private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}

	

	}
}
