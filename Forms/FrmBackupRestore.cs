/*
 * Copies chosen clients' rows between the live database and a temporary Access file, in either
 * direction, table by table. On load the form uses vFormType to decide which connection is the
 * source, builds a fresh temp file when backing up, and lists the source's clients in a grid that
 * has a checkbox column. OK requires at least one checked row. Backup then copies each checked
 * client under its own code and zips the temp file. Restore matches each checked client to the
 * live database by display code, then deletes, skips or gives a new code before copying. The
 * grid's column indexes, the two connections and vFormType are shared by nearly every method.
 */
using System;
using System.IO;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Collections.Generic;
using ValraNex;

namespace ValraNex.Forms
{
	/// <summary>
	/// Backs up or restores the chosen clients between the live database and a temp file, with the
	/// mode set by vFormType.
	/// </summary>
	public class FrmBackupRestore : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button CmdCancel;
		private System.Windows.Forms.Button cmdOk;
		/// <summary>
		/// The grid is both the picker and the source of client codes. Every pass over the clients
		/// reads the checkbox at index 0 and the code at index 1 of the same row.
		/// </summary>
		private System.Windows.Forms.DataGridView VSList;
		/// <summary>
		/// This column is unbound, so a client's checked state lives only in the grid cells. It
		/// survives data binding because the generated data columns are added after it.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn vSelect;
		private System.Windows.Forms.Button CmdSelectAll;
		private System.Windows.Forms.Button CmdDeSelect;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Every select that feeds a copy runs on this connection. Load points it at the temp file
		/// in Restore and at the default database in backup.
		/// </summary>
		private clsDBConnection ConFrom;
		/// <summary>
		/// Every insert and delete runs on this connection, the opposite side to ConFrom. In
		/// restore it therefore holds the rows that StartDelete removes.
		/// </summary>
		private clsDBConnection ConTo;

		/// <summary>
		/// Used by both modes: it is the file built by backup and the file read from in Restore.
		/// </summary>
		private string BackupRestoreDataPath = Path.GetDirectoryName(clsCommon.vDataPath) + "\\temp\\DBMVAT.mdb";

		public FrmBackupRestore()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. The two database connections are
			// released in FormClosed instead.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the controls and wires their events, including the form's Load, FormClosed and
		/// Resize handlers. As a result, all connection and grid work in Load runs after every
		/// control here exists.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CmdDeSelect = new System.Windows.Forms.Button();
			this.CmdSelectAll = new System.Windows.Forms.Button();
			this.VSList = new System.Windows.Forms.DataGridView();
			this.vSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.CmdCancel = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VSList)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CmdDeSelect);
			this.groupBox1.Controls.Add(this.CmdSelectAll);
			this.groupBox1.Controls.Add(this.VSList);
			this.groupBox1.Controls.Add(this.CmdCancel);
			this.groupBox1.Controls.Add(this.cmdOk);
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(12, 31);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(646, 307);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Select Client";
			// 
			// CmdDeSelect
			// 
			this.CmdDeSelect.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CmdDeSelect.Location = new System.Drawing.Point(110, 276);
			this.CmdDeSelect.Name = "CmdDeSelect";
			this.CmdDeSelect.Size = new System.Drawing.Size(86, 25);
			this.CmdDeSelect.TabIndex = 5;
			this.CmdDeSelect.Text = "&Deselect";
			this.CmdDeSelect.UseVisualStyleBackColor = true;
			this.CmdDeSelect.Click += new System.EventHandler(this.CmdDeSelect_Click);
			// 
			// CmdSelectAll
			// 
			this.CmdSelectAll.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CmdSelectAll.Location = new System.Drawing.Point(21, 276);
			this.CmdSelectAll.Name = "CmdSelectAll";
			this.CmdSelectAll.Size = new System.Drawing.Size(86, 25);
			this.CmdSelectAll.TabIndex = 4;
			this.CmdSelectAll.Text = "&Select All";
			this.CmdSelectAll.UseVisualStyleBackColor = true;
			this.CmdSelectAll.Click += new System.EventHandler(this.CmdSelectAll_Click);
			// 
			// VSList
			// 
			this.VSList.AllowUserToAddRows = false;
			this.VSList.AllowUserToDeleteRows = false;
			this.VSList.AllowUserToResizeRows = false;
			this.VSList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.VSList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.vSelect});
			this.VSList.Location = new System.Drawing.Point(21, 21);
			this.VSList.Name = "VSList";
			this.VSList.Size = new System.Drawing.Size(607, 251);
			this.VSList.TabIndex = 3;
			// 
			// vSelect
			// 
			this.vSelect.HeaderText = "Select";
			this.vSelect.Name = "vSelect";
			this.vSelect.Width = 50;
			// 
			// CmdCancel
			// 
			this.CmdCancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CmdCancel.Location = new System.Drawing.Point(562, 278);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(66, 23);
			this.CmdCancel.TabIndex = 2;
			this.CmdCancel.Text = "&Cancel";
			this.CmdCancel.UseVisualStyleBackColor = true;
			this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdOk.Location = new System.Drawing.Point(491, 277);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(65, 25);
			this.cmdOk.TabIndex = 1;
			this.cmdOk.Text = "&OK";
			this.cmdOk.UseVisualStyleBackColor = true;
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// FrmBackupRestore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(677, 350);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmBackupRestore";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Backup / Restore";
			this.Load += new System.EventHandler(this.FrmBackupRestore_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBackupRestore_FormClosed);
			this.Resize += new System.EventHandler(this.FrmBackupRestore_Resize);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.VSList)).EndInit();
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Set before the form is shown. "Restore" picks restore mode and any other value picks
		/// backup. It is also used as the window title.
		/// </summary>
		public static string vFormType;
		
		private void FrmBackupRestore_Load(System.Object sender, System.EventArgs e)
		{
			// The mode string doubles as the caption, so a restore window reads "Restore".
			this.Text = vFormType;
			
      if (this == null)
      {
        return;
      }
      this.BackColor = System.Drawing.Color.FromArgb(127, 180, 220);
      // With no close box, the form is left only through OK or Cancel.
      this.ControlBox = false;
      // Header visual styles must be off, or the grid ignores the header back color set on the
      // next line.
      VSList.EnableHeadersVisualStyles = false;
      VSList.ColumnHeadersDefaultCellStyle.BackColor = ThemsColors.tFormBkGround;

      VSList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // Makes a regular-weight copy of the grid's font, which overrides the bold the group box
      // passes down, for the header row only.
      VSList.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(VSList.Font, System.Drawing.FontStyle.Regular);

      // Full-row selection only highlights rows. Which clients are processed still depends on the
      // checkbox in column 0, not on the selection.
      VSList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Restore reads from the temp file into the live database. Backup reads the live
			// database into a freshly made temp file. CreateDatabase must run before ConTo opens
			// that path, as it deletes the old file first.
			if (vFormType == "Restore") {
				this.ConFrom = new clsDBConnection(BackupRestoreDataPath);
				// The parameterless constructor gives the connection the rest of the form writes
				// into during restore.
				this.ConTo = new clsDBConnection();
			} else {
				this.ConFrom = new clsDBConnection();
				CreateDatabase();
				this.ConTo = new clsDBConnection(BackupRestoreDataPath);
			}
			// Runs last because it reads through ConFrom. In restore the grid lists the clients
			// stored in the backup file, and in backup it lists the live clients.
			FillGrid();
		}
		
		private void FillGrid()
		{
			DataTable rsData = new DataTable();

			// Other methods read grid cells by index. Index 0 is the designer's Select checkbox,
			// then 1 nCodeNo, 2 ClientCode (the display code), 3 ClientName, 4 Address.
			rsData = ConFrom.Execute("select nCodeNo,cDisplayCodeNo as ClientCode,cClientName as ClientName,trim(cBldNo +' '+ cBldName +' '+ cStreet +' '+ cArea + ' '+ cCity) as Address " + " from tblClientMaster order by nCodeNo", "tblClientMaster");
			
			// Binding appends the four query columns after the designer's Select column, which
			// produces the index layout described above.
			VSList.DataSource = rsData;
      // Sizes the columns to their visible cells first. The explicit widths below then override
      // that for columns 0 and 2 to 4.
      VSList.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
      // The last column, Address, takes whatever width is left over.
      VSList.Columns[VSList.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      VSList.Columns[0].Width = 50;
      // Hidden, but still read as VSList[1,i] to pick each client's rows.
      VSList.Columns[1].Visible = false;
      VSList.Columns[2].Width = 100;
      VSList.Columns[3].Width = 100;
      VSList.Columns[4].Width = 130;
			
		}

		
		/// <summary>
		/// Returns true only when the old temp file is gone and a new database has been created at
		/// BackupRestoreDataPath. When deletion fails, nothing is created and false is returned.
		/// </summary>
		private bool CreateDatabase()
		{

            if (RemoveHistory()) {
				// The temp path is handed to clsDataBase, which builds the new file there.
				clsDataBase dbCls = new clsDataBase(BackupRestoreDataPath);
				dbCls.createDB(false);
				// The builder object is destroyed before Load opens ConTo on the same path.
				dbCls.Destroy();
				dbCls = null;
				return true;
			} else {
				return false;
			}
		}
		
		/// <summary>
		/// Deletes the previous temp file. On failure the error is shown and false is returned, and
		/// CreateDatabase then makes no new file.
		/// </summary>
		private bool RemoveHistory()
		{
			try {
                // A missing file counts as success, so the very first backup goes ahead without an
                // error.
                if (File.Exists(BackupRestoreDataPath))
                    File.Delete(BackupRestoreDataPath);
				return true;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}
		
		private void FrmBackupRestore_Resize(object sender, System.EventArgs e)
		{
			// Layout on resize is left entirely to the shared helper, which is given this form.
			clsCommon.setFormResize(this);
		}
		
		private void CmdCancel_Click(object sender, System.EventArgs e)
		{
			// Closing raises FormClosed, which releases the temp-file connection without copying
			// anything.
			this.Close();
		}
		
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			bool bvalid = false;
			
			// Stops at the first checked row, since one is enough to proceed.
			for (i = 0; i <= VSList.Rows.Count - 1 && !(bvalid); i++) {
				// A checkbox cell never touched holds null, which Convert.ToBoolean turns into
				// false.
				if (Convert.ToBoolean(VSList[0,i].Value))
					bvalid = true;
			}
			// With nothing checked the form stays open, so the user can tick a client and press OK
			// again.
			if (!bvalid) {
				MessageBox.Show("Please Select Atleast One Client ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
				
			} else {
				if (vFormType == "Restore") {
					// Restore processes every checked client before the completion message
					// appears. Any exception from the restore InsertData leaves this handler
					// before the message.
					InsertRestoreData(clsCommon.vPathBackup);
					MessageBox.Show("Restore of Data Is Complete", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
				} else {
					// Fills the temp file that Load created. The file must be complete before it
					// is zipped below.
					StartBackup();
					// The temp file's connection is released before the file is zipped. DoEvents
					// lets pending window messages run first.
					ConTo.releaseConn();
					Application.DoEvents();
					// Only DBMVAT.mdb from the temp folder is zipped, into the file named by
					// vPathBackup.
					clsCommon.ZipFiles(Path.GetDirectoryName(clsCommon.vDataPath) + "\\temp\\", clsCommon.vPathBackup, "", "DBMVAT.mdb");
					
					// The form is disposed before the completion message is shown.
					Dispose();
					
					MessageBox.Show("DataBase Backup Complete ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// Both modes end by closing the form, which raises FormClosed.
				this.Close();
			}
			
		}
		
		/// <summary>
		/// Copies one table's rows for one client during backup, each column under its own name. A
		/// caption starting with n in any case marks a number, written unquoted. Anything else is
		/// quoted with single quotes doubled, so A'B becomes 'A''B'. Any exception is discarded, so
		/// one failing table does not stop the rest.
		/// </summary>
		private void InsertData(string TblName, string cCodeNo)
		{
			try {

				string CFieldList = null;
				string CFieldVal = null;
				DataTable rsData = new DataTable();
				
				// cCodeNo is spliced unquoted into the WHERE, so it must be numeric text such as
				// "17", as read from grid column 1.
				rsData = ConFrom.Execute(("Select * from " + TblName + " WHERE nCodeNo=" + cCodeNo + " "), "DATA");
				if (rsData.Rows.Count > 0) {
					CFieldList = "";
					
					for (int i = 0; i <= rsData.Columns.Count - 1; i++) {
						// Captions come from the source, so the target table must have columns
						// with the same names. Otherwise the INSERT fails and the catch ends the
						// table.
						CFieldList = CFieldList + (CFieldList != "" ? "," : "") + rsData.Columns[i].Caption;
					}
					
					for (int i = 0; i <= rsData.Rows.Count - 1; i++) {
						
						CFieldVal = "";
						for (int j = 0; j <= rsData.Columns.Count - 1; j++) {

							if (rsData.Columns[j].Caption.Substring(0, 1).ToLower() == "n") {
								// The value is put through Program.val and joined as unquoted
								// text. A DBNull cell reaches Program.val as an empty string,
								// because DBNull.ToString returns "".
								CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + Program.val(rsData.Rows[i][j].ToString());
							} else if (TblName == "TblEmpTaxMaster" && (j == 7 || j == 8 || j == 9)) {
								// These positions are written unquoted even though their captions
								// do not begin with n, because the rule goes by column position
								// rather than by name.
								CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + Program.val(rsData.Rows[i][j].ToString());
							} else {

								// A DBNull text cell becomes '' through ToString. A value O'Hara
								// is written as 'O''Hara'.
								CFieldVal = CFieldVal + (CFieldVal != "" ? ",'" : "'") + rsData.Rows[i][j].ToString().Replace("'", "''") + "'";
							}
							
						}
						// One INSERT per source row. An exception on any row leaves the loop for
						// the catch, so that table's remaining rows are not copied.
						ConTo.Execute("INSERT INTO " + TblName + "(" + CFieldList + ") Values(" + CFieldVal + ")");
					}
				}
			} catch (Exception) {
			}
		}
		/// <summary>
		/// Copies every row matching the raw clause given, which must carry its own WHERE. An empty
		/// clause copies the whole table. Unlike the backup InsertData it catches nothing and has
		/// no TblEmpTaxMaster rule.
		/// </summary>
		private void InsertDatawithcon(string TblName, string cWhereCon)
		{
			string CFieldList = null;
			string CFieldVal = null;
			DataTable rsData = new DataTable();
				
			// cWhereCon is spliced in as given, so both the leading WHERE and any quoting are up
			// to the caller.
			rsData = ConFrom.Execute(("Select * from " + TblName + " " + cWhereCon + " "), "DATA");
			if (rsData.Rows.Count > 0) {
				CFieldList = "";
				
				for (int i = 0; i <= rsData.Columns.Count - 1; i++) {
					CFieldList = CFieldList + (CFieldList != "" ? "," : "") + rsData.Columns[i].Caption;
				}
				
				for (int i = 0; i <= rsData.Rows.Count - 1; i++) {
					
					CFieldVal = "";
					for (int j = 0; j <= rsData.Columns.Count - 1; j++) {

						// This uses the same n-prefix rule as the backup InsertData: n columns go
						// through Program.val unquoted, and all others are quoted with single
						// quotes doubled.
						if (rsData.Columns[j].Caption.Substring(0, 1).ToLower() == "n") {
							CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + Program.val(rsData.Rows[i][j].ToString());
						} else {
							CFieldVal = CFieldVal + (CFieldVal != "" ? ",'" : "'") + rsData.Rows[i][j].ToString().Replace("'", "''") + "'";
						}
						
					}
					// A failure here is not caught, so it passes up through StartBackup into the
					// OK handler.
					ConTo.Execute("INSERT INTO " + TblName + "(" + CFieldList + ") Values(" + CFieldVal + ")");
				}
			}
		}
		/// <summary>
		/// Probes the source database only. Any exception from the select counts as the table being
		/// absent.
		/// </summary>
		private bool TableExist(string strTable)
		{
			try {
				// The whole table is fetched just to find out whether the select succeeds. Only
				// the outcome is used.
				ConFrom.Execute("Select * from " + strTable);
				return true;
			} catch {
				return false;
			}
		}
		
		/// <summary>
		/// Copies the client's rows from the backup under FromCode into the live database under
		/// ToCode. Columns named by CheckCol are dropped so the live table gives new IDs. Columns
		/// the live table has but the backup lacks are filled by AddBlankFields. No exception is
		/// caught here.
		/// </summary>
		private void InsertData(string TblName, double FromCode, double ToCode)
		{
			string CFieldList = "";
			string CFieldVal = "";
			string InsFldList = "";
			string InsFldVal = "";
			bool callRec = false;
			string csFldList = "";
			DataTable rsData = new DataTable();
			
			// A table absent from the backup file is passed over.
			if (TableExist(TblName)) {
				// FromCode is the client's code inside the backup file, which is read through
				// ConFrom during restore.
				rsData = ConFrom.Execute(("Select * from " + TblName + " WHERE nCodeNo = " + FromCode + " "), "DATA");
				if (rsData.Rows.Count > 0) {
					CFieldList = "";
					for (int i = 0; i <= rsData.Columns.Count - 1; i++) {
						// Columns that CheckCol names are left out of the list, so the live table
						// assigns those values itself.
						if (!CheckCol(TblName, rsData.Columns[i].Caption)) {
							CFieldList = CFieldList + (CFieldList != "" ? "," : "") + rsData.Columns[i].Caption;
						}
					}
					
					// Keeps the column list without the blank columns. Each row's AddBlankFields
					// call starts from this copy.
					csFldList = CFieldList;
					
					for (int i = 0; i <= rsData.Rows.Count - 1; i++) {
						
						CFieldVal = "";
						for (int j = 0; j <= rsData.Columns.Count - 1; j++) {
							if (!CheckCol(TblName, rsData.Columns[j].Caption)) {
								
								// nCodeNo is matched in any case and always takes the new code, so
								// every restored row hangs on the client's live code.
								if (rsData.Columns[j].Caption.ToLower() == "ncodeno") {
									// Replaces the backup's code with ToCode. A client stored as 7
									// in the backup and restored as 42 gets 42 in every row.
									CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + ToCode;
								} else if (rsData.Columns[j].Caption.Substring(0, 1).ToLower() == "n") {
									CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + Program.val(rsData.Rows[i][j].ToString());
								} else if (TblName == "tblSchReduction" && (rsData.Columns[j].Caption == "cRate" || rsData.Columns[j].Caption == "cAmt1" || rsData.Columns[j].Caption == "cAmt2" || rsData.Columns[j].Caption == "cAmt3" || rsData.Columns[j].Caption == "cAmt4")) {
									CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + Program.val(rsData.Rows[i][j].ToString());
								} else if (TblName == "TblEmpTaxMaster" && (rsData.Columns[j].Caption == "diffamt" || rsData.Columns[j].Caption == "penalty" || rsData.Columns[j].Caption == "latereturnfee")) {
									CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + Program.val(rsData.Rows[i][j].ToString());
								} else {
									// Text values double single quotes, as the backup copy does.
									CFieldVal = CFieldVal + (CFieldVal != "" ? ",'" : "'") + rsData.Rows[i][j].ToString().Replace("'","''") + "'";
								}
								
							} else {
								
								// A skipped column adds nothing, so the values stay aligned with
								// CFieldList, which skipped it too.
								CFieldVal = CFieldVal;
							}
						}

                        // Each row starts again from the column list built before the loop,
                        // because AddBlankFields appends to the list it is given. Reusing
                        // CFieldList would add the blank columns once more for every further row.
                        InsFldList = csFldList;
						InsFldVal = CFieldVal;

                        // Adds the columns that the live table has and the backup lacks, and
                        // updates both strings by reference.
                        AddBlankFields(TblName, ref InsFldList, ref InsFldVal);
						CFieldList = InsFldList;
						CFieldVal = InsFldVal;

                        // Each row gets its own INSERT. Because nothing is caught, a failing row
                        // stops the whole restore, including later tables and clients.
                        ConTo.Execute("INSERT INTO " + TblName + "(" + CFieldList + ") Values(" + CFieldVal + ")");
					}
				}
			}
		}
		
		/// <summary>
		/// Appends every column the target table has but the copied row lacks. The added value is 0
		/// for n-prefixed columns and the tblSchReduction amount columns, and an empty string
		/// otherwise. Int32 columns are never appended.
		/// </summary>
		private void AddBlankFields(string TblName, ref string cFieldList, ref string cFieldVal)
		{
			// Wrapping the list in commas makes the search match whole names only. In
			// ",ncodeno,camt10," the text ",camt1," is not found, so cAmt1 is still added.
			string cFld = "," + cFieldList + ",";
			DataTable rsData = new DataTable();
			
			// Lowercasing the wrapped list makes the search below case-insensitive: a target
			// caption NCODENO matches a source nCodeNo.
			cFld = cFld.ToLower().Trim();
			
			// WHERE 1 = 0 returns no rows, only the target's column list, which is all this loop
			// reads.
			rsData = ConTo.Execute("Select * from " + TblName + " WHERE 1 = 0", "DATA");
			// Example: the target has nCodeNo, cName, nTotal (Double) and nID (Int32), and the
			// list is "nCodeNo,cName". Only ",nTotal" is added, with value 0, so "5,'x'" becomes
			// "5,'x',0".
			for (int i = 0; i <= rsData.Columns.Count - 1; i++) {
				// Int32 columns are left out even when missing, so the target database supplies
				// their value.
				if (cFld.Contains("," + rsData.Columns[i].Caption.ToLower() + ",") || rsData.Columns[i].DataType.Name == "Int32") {
				} else {
					// The new name is always preceded by a comma, matching the non-empty list that
					// InsertData passes in.
					cFieldList = cFieldList + "," + rsData.Columns[i].Caption;
					if (rsData.Columns[i].Caption.Substring(0, 1).ToLower() == "n") {
						cFieldVal = cFieldVal + (cFieldVal != "" ? "," : "") + 0;
					} else if (TblName == "tblSchReduction" && (rsData.Columns[i].Caption == "cRate" || rsData.Columns[i].Caption == "cAmt1" || rsData.Columns[i].Caption == "cAmt2" || rsData.Columns[i].Caption == "cAmt3" || rsData.Columns[i].Caption == "cAmt4")) {
						cFieldVal = cFieldVal + (cFieldVal != "" ? "," : "") + 0;
					} else {
						// Appends an empty quoted string, ''.
						cFieldVal = cFieldVal + (cFieldVal != "" ? ",'" : "'") + "'";
					}
				}
			}
		}


        //====================avoid to restore the following columns while restore the data
        private bool CheckCol(string TblName, string Colname)
		{
			// Names are compared with case, so only a column captioned exactly nID is skipped.
			if (TblName == "tblAuditBusInfoOAct" && Colname == "nID") {
				return true;
			} else if (TblName == "tblSchReduction" && Colname == "nID") {
				return true;
			} else if (TblName == "tblBalanceSheet" && Colname == "nID") {
				return true;
			} else if (TblName == "tblTableTaxPayData" && Colname == "nID") {
				return true;
			} else if (TblName == "tblQualification" && Colname == "nID") {
				return true;
			} else if (TblName == "tblSchReduction" && Colname == "nID") {
				return true;
			} else if (TblName == "tblAuditTable2" && Colname == "nID") {
				return true;
			} else if (TblName == "tblAuditBusInfoOAct" && Colname == "nID") {
				return true;
			} else if (TblName == "tblTableData" && Colname == "nID") {
				return true;
			} else if (TblName == "tblTableRateData" && Colname == "nID") {
				return true;
            } else if (TblName == "tblTableRAOData" && Colname == "nID") {
                    return true;
            } else if (TblName == "tblTableForm" && Colname == "nID") {
                    return true;
            } else if (TblName == "tblAnnexureCSch1" && Colname == "nID") {
               return true;
            } else if (TblName == "tblOtherTurnover801" && Colname == "nID") {
                return true;
            } else if (TblName == "tblDescription" && Colname == "nID") {
                return true;
            } else if (TblName == "tblAuditEnclSch" && Colname == "nID") {
                return true;
            } else if (TblName == "tblAuditOtherInfo" && Colname == "nID") {
                return true;
            } else if (TblName == "tblAuditOtherInfoDetails" && Colname == "nID") {
                return true;
            } else if (TblName == "tblTableChallanData" && Colname == "nID") {
                return true;
            } else if (TblName == "tblTableTaxData" && Colname == "nID") {
                return true;
            } else if (TblName == "tblTableBenefits" && Colname == "nID") {
                return true;
            } else if (TblName == "tblTableInstall" && Colname == "nID") {
                return true;
            }
      // A table that appears in none of the pairs above has every column copied, nID included.
      return false;
		}
		
		private void DeleteData(string TblName, string cCodeNo)
		{
			// Used only in restore, where ConTo is the live database. cCodeNo is the live code in
			// text form, spliced unquoted.
			ConTo.Execute("Delete from " + TblName + " WHERE nCodeNo=" + cCodeNo + " ");
		}
		
		/// <summary>
		/// Removes a client's rows from the live database, table by table, ahead of an overwrite
		/// restore.
		/// </summary>
		private void StartDelete(string cCodeNo)
		{
			DataTable rsData = new DataTable();
			
			// This is the same table list StartRestore copies, so an overwrite replaces the
			// client's rows table for table.
			DeleteData("tblClientMaster", cCodeNo);
			
			DeleteData("tblCSTDetails", cCodeNo);
			DeleteData("tblInputTaxCredit", cCodeNo);
			DeleteData("tblInterStateTurnover", cCodeNo);
			DeleteData("tblOnGoing", cCodeNo);
			DeleteData("tblOnGoingDtl", cCodeNo);
			DeleteData("tblPurchaseRegister", cCodeNo);
			DeleteData("tblReductionCredit", cCodeNo);
			DeleteData("tblReturnTaxPeriod", cCodeNo);
			DeleteData("tblSaleoutput", cCodeNo);
			DeleteData("tblSaleoutputDetails", cCodeNo);
			DeleteData("tblSalesPurchases", cCodeNo);
			DeleteData("tblSalesWithinInvoice", cCodeNo);
			DeleteData("tblTaxableInterstateSale", cCodeNo);
			DeleteData("tblVATTaxChallanDtl", cCodeNo);
			DeleteData("tblVATTaxRAODetails", cCodeNo);
			
			DeleteData("tblLocalRegister", cCodeNo);
			
			DeleteData("tblBusinessTr", cCodeNo);
			DeleteData("tblBusManager", cCodeNo);
			DeleteData("tblConstitution", cCodeNo);
			DeleteData("tblCSTGInfo", cCodeNo);
			DeleteData("tblDtlCommodities", cCodeNo);
			DeleteData("tblExceecding", cCodeNo);
			DeleteData("tblGeneralInfo", cCodeNo);
			DeleteData("tblGeneralInfoBank", cCodeNo);
			DeleteData("tblGeneralInfoPlace", cCodeNo);
			DeleteData("tblListCommdities", cCodeNo);
			DeleteData("tblOwners", cCodeNo);
			DeleteData("tblRegistration", cCodeNo);
			DeleteData("tblRegSalePurchase", cCodeNo);
			DeleteData("tblValuntary", cCodeNo);
			
			DeleteData("tblAuditMIS", cCodeNo);
			DeleteData("tblAuditCertification", cCodeNo);
			DeleteData("tblAuditTable1", cCodeNo);
			DeleteData("tblAuditTable2", cCodeNo);
			DeleteData("tblAuditGenInfo", cCodeNo);
			DeleteData("tblAuditGenInfoUnits", cCodeNo);
			DeleteData("tblAuditBusInfo", cCodeNo);
			DeleteData("tblAuditBusInfoOAct", cCodeNo);
			DeleteData("tblAuditOtherInfo", cCodeNo);
			DeleteData("tblAuditOtherInfoDetails", cCodeNo);
			
			DeleteData("tblTableData", cCodeNo);
			DeleteData("tblTableRateData", cCodeNo);
			DeleteData("tblTableChallanData", cCodeNo);
			DeleteData("tblTableTaxData", cCodeNo);
			DeleteData("tblTableRAOData", cCodeNo);
			DeleteData("tblTableForm", cCodeNo);
			DeleteData("tblTableBenefits", cCodeNo);
			DeleteData("tblTableInstall", cCodeNo);
			
			DeleteData("tblBalanceSheet", cCodeNo);
			DeleteData("tblDetail709", cCodeNo);
			
			DeleteData("tblCancellation", cCodeNo);
			DeleteData("tblCancellationDtl", cCodeNo);
			
			DeleteData("tblReturnMIS", cCodeNo);
			
			DeleteData("tblSalesDetails", cCodeNo);
			DeleteData("tblForm710", cCodeNo);
			DeleteData("tblTableTaxPayData", cCodeNo);
			DeleteData("tblDetailTaxFree", cCodeNo);
			
			DeleteData("tblApplication", cCodeNo);
			DeleteData("tblStatutoryForm", cCodeNo);
			DeleteData("TblAppInvDetail", cCodeNo);
			DeleteData("TblEmpTaxMaster", cCodeNo);
			DeleteData("TblEmpTaxDetail", cCodeNo);
			DeleteData("tblBankDtl", cCodeNo);
			DeleteData("tbl501", cCodeNo);
			DeleteData("tbl501sub", cCodeNo);
			DeleteData("tblFormIII", cCodeNo);
			DeleteData("tblForm304", cCodeNo);
			DeleteData("tblForm304PaymentDtl", cCodeNo);
			DeleteData("tblContractorMaster", cCodeNo);
			DeleteData("tblWorksContAward", cCodeNo);
			DeleteData("tblTDSDetail", cCodeNo);
			DeleteData("tblChallanDetail", cCodeNo);
			DeleteData("tblAuditSpecify", cCodeNo);
			DeleteData("tblQualification", cCodeNo);
			
			
			DeleteData("tblAnnexureCSch1", cCodeNo);
			DeleteData("tblForm801", cCodeNo);
			DeleteData("tblOtherTurnover801", cCodeNo);
			DeleteData("tblSchReduction", cCodeNo);
			DeleteData("tblAuditEnclSch", cCodeNo);
			DeleteData("tblSignatory", cCodeNo);
			DeleteData("TbltaxInterStateDtl", cCodeNo);
			DeleteData("tblForm104", cCodeNo);
			DeleteData("tblForm708", cCodeNo);
			DeleteData("tblDetailBranchCon", cCodeNo);
			DeleteData("tblCertificateNo", cCodeNo);
			DeleteData("tblLetterHead", cCodeNo);
			DeleteData("tblAnnexures", cCodeNo);
			DeleteData("tblpurunregdealer", cCodeNo);
			DeleteData("tblCustomer1", cCodeNo);
			
			// tblRegForm is read before its own delete further down, because its sub-tables key on
			// the form's nID rather than on nCodeNo.
			rsData = ConTo.Execute("Select * From  tblRegForm Where nCodeNo =" + cCodeNo, "DATA");
			if (rsData.Rows.Count > 0) {
				
				// Only the first tblRegForm row's nID is used. Sub-table rows of any other form
				// row for this client stay in place.
				ConTo.ExecuteResult("Delete From TblRegFormSubAnnex1 Where nRegID =" + rsData.Rows[0]["nID"]);
				ConTo.ExecuteResult("Delete From TblRegFormSubEmployee Where nRegID =" + rsData.Rows[0]["nID"]);
				ConTo.ExecuteResult("Delete From tblRegFormSubEntries Where nRegID =" + rsData.Rows[0]["nID"]);
				ConTo.ExecuteResult("Delete From tblRegFormSubTaxPay Where nRegID =" + rsData.Rows[0]["nID"]);
			}
			DeleteData("tblRegForm", cCodeNo);
			
			DeleteData("tblAdminInfo", cCodeNo);
			// TblAbetement keys its rows on nCode, so DeleteData cannot be used for it.
			ConTo.Execute("Delete from TblAbetement WHERE nCode=" + cCodeNo + " ");
			DeleteData("tbl501AnnexA", cCodeNo);
			DeleteData("tbl501SubAnnexA", cCodeNo);
			DeleteData("tbl501SubAnnexCD", cCodeNo);
			DeleteData("tblForm310Appeal", cCodeNo);
			DeleteData("tblTaxPaid310", cCodeNo);
			DeleteData("tblTaxPaid", cCodeNo);
			DeleteData("tblForm311StayOrder", cCodeNo);
			DeleteData("tbl501SubAnnexA", cCodeNo);
		}
		
		private void StartBackup()
		{
			DataTable rsData = new DataTable();
			DataTable rsData1 = new DataTable();
			
			// Each checked client is copied under its own nCodeNo, so the backup keeps the live
			// codes.
			for (int i = 0; i <= VSList.Rows.Count - 1; i++) {
				
				// Only checked rows are copied. Each table call receives the row's nCodeNo text
				// from hidden column 1.
				if (Convert.ToBoolean(VSList[0,i].Value)) {
					
					// Concatenating with "" turns a null cell value into an empty string rather
					// than throwing.
					InsertData("tblClientMaster", "" + VSList[1,i].Value);
					InsertData("tblCSTDetails", "" + VSList[1,i].Value);
					InsertData("tblInputTaxCredit", "" + VSList[1,i].Value);
					InsertData("tblInterStateTurnover", "" + VSList[1,i].Value);
					InsertData("tblOnGoing", "" + VSList[1,i].Value);
					InsertData("tblOnGoingDtl", "" + VSList[1,i].Value);
					InsertData("tblPurchaseRegister", "" + VSList[1,i].Value);
					InsertData("tblReductionCredit", "" + VSList[1,i].Value);
					InsertData("tblReturnTaxPeriod", "" + VSList[1,i].Value);
					InsertData("tblSaleoutput", "" + VSList[1,i].Value);
					InsertData("tblSaleoutputDetails", "" + VSList[1,i].Value);
					InsertData("tblSalesPurchases", "" + VSList[1,i].Value);
					InsertData("tblSalesWithinInvoice", "" + VSList[1,i].Value);
					InsertData("tblTaxableInterstateSale", "" + VSList[1,i].Value);
					InsertData("tblVATTaxChallanDtl", "" + VSList[1,i].Value);
					InsertData("tblVATTaxRAODetails", "" + VSList[1,i].Value);
					
					InsertData("tblLocalRegister", "" + VSList[1,i].Value);
					
					InsertData("tblBusinessTr", "" + VSList[1,i].Value);
					InsertData("tblBusManager", "" + VSList[1,i].Value);
					InsertData("tblConstitution", "" + VSList[1,i].Value);
					InsertData("tblCSTGInfo", "" + VSList[1,i].Value);
					InsertData("tblDtlCommodities", "" + VSList[1,i].Value);
					InsertData("tblExceecding", "" + VSList[1,i].Value);
					InsertData("tblGeneralInfo", "" + VSList[1,i].Value);
					InsertData("tblGeneralInfoBank", "" + VSList[1,i].Value);
					InsertData("tblGeneralInfoPlace", "" + VSList[1,i].Value);
					InsertData("tblListCommdities", "" + VSList[1,i].Value);
					InsertData("tblOwners", "" + VSList[1,i].Value);
					InsertData("tblRegistration", "" + VSList[1,i].Value);
					InsertData("tblRegSalePurchase", "" + VSList[1,i].Value);
					InsertData("tblValuntary", "" + VSList[1,i].Value);
					
					InsertData("tblAuditMIS", "" + VSList[1,i].Value);
					InsertData("tblAuditCertification", "" + VSList[1,i].Value);
					InsertData("tblAuditTable1", "" + VSList[1,i].Value);
					InsertData("tblAuditTable2", "" + VSList[1,i].Value);
					InsertData("tblAuditGenInfo", "" + VSList[1,i].Value);
					InsertData("tblAuditGenInfoUnits", "" + VSList[1,i].Value);
					InsertData("tblAuditBusInfo", "" + VSList[1,i].Value);
					InsertData("tblAuditBusInfoOAct", "" + VSList[1,i].Value);
					InsertData("tblAuditOtherInfo", "" + VSList[1,i].Value);
					InsertData("tblAuditOtherInfoDetails", "" + VSList[1,i].Value);
					
					InsertData("tblTableData", "" + VSList[1,i].Value);
					InsertData("tblTableRateData", "" + VSList[1,i].Value);
					InsertData("tblTableChallanData", "" + VSList[1,i].Value);
					InsertData("tblTableTaxData", "" + VSList[1,i].Value);
					InsertData("tblTableRAOData", "" + VSList[1,i].Value);
					InsertData("tblTableForm", "" + VSList[1,i].Value);
					InsertData("tblTableBenefits", "" + VSList[1,i].Value);
					InsertData("tblTableInstall", "" + VSList[1,i].Value);
					
					InsertData("tblBalanceSheet", "" + VSList[1,i].Value);
					InsertData("tblDetail709", "" + VSList[1,i].Value);
					
					InsertData("tblCancellation", "" + VSList[1,i].Value);
					InsertData("tblCancellationDtl", "" + VSList[1,i].Value);
					
					InsertData("tblReturnMIS", "" + VSList[1,i].Value);
					
					InsertData("tblSalesDetails", "" + VSList[1,i].Value);
					InsertData("tblForm710", "" + VSList[1,i].Value);
					InsertData("tblTableTaxPayData", "" + VSList[1,i].Value);
					InsertData("tblDetailTaxFree", "" + VSList[1,i].Value);
					
					InsertData("tblApplication", "" + VSList[1,i].Value);
					InsertData("tblStatutoryForm", "" + VSList[1,i].Value);
					InsertData("TblAppInvDetail", "" + VSList[1,i].Value);
					InsertData("TblEmpTaxMaster", "" + VSList[1,i].Value);
					InsertData("TblEmpTaxDetail", "" + VSList[1,i].Value);
					InsertData("tblBankDtl", "" + VSList[1,i].Value);
					InsertData("tbl501", "" + VSList[1,i].Value);
					InsertData("tbl501sub", "" + VSList[1,i].Value);
					InsertData("tblFormIII", "" + VSList[1,i].Value);
					InsertData("tblForm304", "" + VSList[1,i].Value);
					InsertData("tblForm304PaymentDtl", "" + VSList[1,i].Value);
					InsertData("tblContractorMaster", "" + VSList[1,i].Value);
					InsertData("tblWorksContAward", "" + VSList[1,i].Value);
					InsertData("tblTDSDetail", "" + VSList[1,i].Value);
					InsertData("tblChallanDetail", "" + VSList[1,i].Value);
					InsertData("tblAuditSpecify", "" + VSList[1,i].Value);
					InsertData("tblQualification", "" + VSList[1,i].Value);
					
					
					InsertData("tblAnnexureCSch1", "" + VSList[1,i].Value);
					InsertData("tblForm801", "" + VSList[1,i].Value);
					InsertData("tblOtherTurnover801", "" + VSList[1,i].Value);
					InsertData("tblSchReduction", "" + VSList[1,i].Value);
					InsertData("tblAuditEnclSch", "" + VSList[1,i].Value);
					InsertData("tblAdminInfo", "" + VSList[1,i].Value);
					InsertData("tblpurunregdealer", "" + VSList[1,i].Value);
					InsertData("tblCustomer1", "" + VSList[1,i].Value);
					InsertData("tblSignatory", "" + VSList[1,i].Value);
					InsertData("tblRegForm", "" + VSList[1,i].Value);
					InsertData("TbltaxInterStateDtl", "" + VSList[1,i].Value);
					InsertData("tblForm104", "" + VSList[1,i].Value);
					InsertData("tblDetailBranchCon", "" + VSList[1,i].Value);
					InsertData("tblCertificateNo", "" + VSList[1,i].Value);
					InsertData("tblForm708", "" + VSList[1,i].Value);
					InsertData("tblLetterHead", "" + VSList[1,i].Value);
					InsertData("tblAnnexures", "" + VSList[1,i].Value);
					InsertData("tblForm310Appeal", "" + VSList[1,i].Value);
					InsertData("tblTaxPaid310", "" + VSList[1,i].Value);
					InsertData("tblTaxPaid", "" + VSList[1,i].Value);
					InsertData("tblForm311StayOrder", "" + VSList[1,i].Value);
					
					// Sub-table rows are found through the nID of the first tblRegForm row for the
					// client only.
					rsData = ConFrom.Execute("Select * From  tblRegForm Where nCodeNo =" + VSList[1,i].Value, "DATA2");
					if (rsData.Rows.Count > 0) {
						// Each sub-table row keeps its own nRecId and nRegID. These still point at
						// the form because the backup InsertData copies tblRegForm's nID
						// unchanged.
						rsData1 = ConFrom.Execute("Select * from TblRegFormSubAnnex1 WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
						for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
							ConTo.ExecuteResult("Insert into " + "  TblRegFormSubAnnex1" + "(nRecId,nRegID,cEntryNo,cParticulars) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["cEntryNo"].ToString().Replace("'", "''") + "','" + rsData1.Rows[j]["cParticulars"].ToString().Replace("'", "''") + "')");
						}
						rsData1 = ConFrom.Execute("Select * from TblRegFormSubEmployee WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
						for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
							// nWages is written unquoted exactly as the source stored it, while
							// the two text fields have their quotes doubled.
							ConTo.ExecuteResult("Insert into " + "  TblRegFormSubEmployee" + "(nRecId,nRegID,cEmplName,cAddress,nWages) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["cEmplName"].ToString().Replace("'", "''") + "','" + rsData1.Rows[j]["cAddress"].ToString().Replace("'", "''") + "'," + rsData1.Rows[j]["nWages"] + ")");
						}
						rsData1 = ConFrom.Execute("Select * from tblRegFormSubEntries WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
						for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
							ConTo.ExecuteResult("Insert into " + "  tblRegFormSubEntries" + "(nRecId,nRegID,CDesc) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["CDesc"].ToString().Replace("'", "''") + "')");
						}
						rsData1 = ConFrom.Execute("Select * from tblRegFormSubTaxPay WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
						for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
							// nEntryAmt goes in unquoted as well, and Cyear is written as quoted
							// text.
							ConTo.ExecuteResult("Insert into " + "  tblRegFormSubTaxPay" + "(nRecId,nRegID,Cyear,nEntryAmt) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["Cyear"].ToString().Replace("'", "''") + "'," + rsData1.Rows[j]["nEntryAmt"] + ")");
						}
					}
					
					// TblAbetement keys its rows on nCode rather than nCodeNo, so the generic
					// InsertData cannot be used.
					InsertDatawithcon("TblAbetement", " WHERE nCode=" + VSList[1,i].Value + "");
					InsertData("tbl501AnnexA", "" + VSList[1,i].Value);
					InsertData("tbl501SubAnnexA", "" + VSList[1,i].Value);
					InsertData("tbl501SubAnnexCD", "" + VSList[1,i].Value);
					
				}
			}
            // These tables are copied whole, once per backup, whichever clients were chosen.
            InsertDatawithcon("tblOption", "");
            // Running once after the loop means these tables are copied in full even when only one
            // client is checked.
            InsertDatawithcon("tblConsultant", "");
            InsertDatawithcon("tblConsultantMember", "");
		}
		
		private void InsertRestoreData(string vpath)
		{
			DataTable rsData = new DataTable();
			// Holds the live code for the current client: either the matched duplicate's code or
			// the next free one.
			double nNewCodeNo = 0;
			bool bSkip = false;
			for (int i = 0; i <= VSList.Rows.Count - 1; i++) {
				
				if (Convert.ToBoolean(VSList[0,i].Value)) {
					
					// Reset for each checked row, so a skip decision never carries over to the
					// next client.
					bSkip = false;

					// Duplicates are found by display code, not nCodeNo, since the same client can
					// carry a different nCodeNo in each database.
					rsData = ConTo.Execute("Select * from tblClientMaster WHERE cDisplayCodeNo='" + ("" + VSList[2,i].Value).Replace("'", "''") + "' ", "tblClientMaster");
					if (rsData.Rows.Count > 0) {

						// A matched client keeps its live nCodeNo, whether it is overwritten or
						// skipped.
						nNewCodeNo = Program.val(rsData.Rows[0]["nCodeNo"].ToString());

						// Any setting other than "Prompt" or "Over Write" skips duplicates without
						// asking.
						if (clsCommon.RestorePrompt == "Prompt") {

                            // The question is asked once per duplicate client, so restoring five
                            // duplicates brings up five prompts.
                            if (MessageBox.Show("Duplicate Client Code ! For OverWrite Click Yes  And For Skip Click No ", "Bravetix eMVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
								// The existing rows are deleted first so the client is not
								// inserted twice under the same code.
								StartDelete(rsData.Rows[0]["nCodeNo"].ToString());
							} else {
								// A skipped client keeps its live rows untouched and has nothing
								// copied in.
								bSkip = true;
							}
						} else if (clsCommon.RestorePrompt == "Over Write") {
							// Deletes without asking, then restores under the same live code.
							StartDelete(rsData.Rows[0]["nCodeNo"].ToString());
						} else {
							bSkip = true;
						}
					} else {
                        // A new client takes one above the current highest code: with a highest of
                        // 41 it becomes 42.
                        nNewCodeNo = Program.val(ConTo.ExecuteResult("Select MAX(nCodeNo) from tblClientMaster")) + 1;
                    }

					
					// Clients that are not skipped are restored one at a time, in grid order.
					if (!bSkip) {
						// Column 1 holds the client's nCodeNo as stored in the backup file, which
						// is the source here.
						StartRestore(Program.val("" + VSList[1,i].Value), nNewCodeNo);
					}
					
				}
				
			}
		}
		
		private void CmdSelectAll_Click(System.Object sender, System.EventArgs e)
		{
			int i = 0;
			for (i = 0; i <= VSList.Rows.Count - 1; i++) {
				VSList[0,i].Value = true;
			}
		}
		
		private void CmdDeSelect_Click(System.Object sender, System.EventArgs e)
		{
			int i = 0;
			for (i = 0; i <= VSList.Rows.Count - 1; i++) {
				VSList[0,i].Value = false;
			}
			
		}
		private void StartRestore(double FromCode, double ToCode)
		{
			DataTable rsData = new DataTable();
			DataTable rsData1 = new DataTable();
			
			// tblClientMaster goes in first. Because InsertRestoreData recomputes MAX(nCodeNo)+1
			// for each client, this row pushes the next new client one higher: for example 42,
			// then 43.
			InsertData("tblClientMaster", FromCode, ToCode);
			
			InsertData("tblCSTDetails", FromCode, ToCode);
			InsertData("tblInputTaxCredit", FromCode, ToCode);
            // Each call copies from the backup under FromCode and writes to the live database
            // under ToCode. Tables the backup file lacks are passed over.
            InsertData("tblInterStateTurnover", FromCode, ToCode);
			InsertData("tblOnGoing", FromCode, ToCode);
			InsertData("tblOnGoingDtl", FromCode, ToCode);
			InsertData("tblPurchaseRegister", FromCode, ToCode);
			InsertData("tblReductionCredit", FromCode, ToCode);
			InsertData("tblReturnTaxPeriod", FromCode, ToCode);
			InsertData("tblSaleoutput", FromCode, ToCode);
			InsertData("tblSaleoutputDetails", FromCode, ToCode);
			InsertData("tblSalesPurchases", FromCode, ToCode);
			InsertData("tblSalesWithinInvoice", FromCode, ToCode);
            InsertData("tblTaxableInterstateSale", FromCode, ToCode);
			InsertData("tblVATTaxChallanDtl", FromCode, ToCode);
			InsertData("tblVATTaxRAODetails", FromCode, ToCode);
			InsertData("tblLocalRegister", FromCode, ToCode);
			
			InsertData("tblBusinessTr", FromCode, ToCode);
			InsertData("tblBusManager", FromCode, ToCode);
			InsertData("tblConstitution", FromCode, ToCode);
			InsertData("tblCSTGInfo", FromCode, ToCode);
			InsertData("tblDtlCommodities", FromCode, ToCode);
			InsertData("tblExceecding", FromCode, ToCode);
			InsertData("tblGeneralInfo", FromCode, ToCode);
			InsertData("tblGeneralInfoBank", FromCode, ToCode);
			InsertData("tblGeneralInfoPlace", FromCode, ToCode);
			InsertData("tblListCommdities", FromCode, ToCode);
			InsertData("tblOwners", FromCode, ToCode);
			InsertData("tblRegistration", FromCode, ToCode);
			InsertData("tblRegSalePurchase", FromCode, ToCode);
			InsertData("tblValuntary", FromCode, ToCode);
			
			InsertData("tblAuditMIS", FromCode, ToCode);
			InsertData("tblAuditCertification", FromCode, ToCode);
			InsertData("tblAuditTable1", FromCode, ToCode);
			InsertData("tblAuditTable2", FromCode, ToCode);
			InsertData("tblAuditGenInfo", FromCode, ToCode);
			InsertData("tblAuditGenInfoUnits", FromCode, ToCode);
			InsertData("tblAuditBusInfo", FromCode, ToCode);
			InsertData("tblAuditBusInfoOAct", FromCode, ToCode);
			InsertData("tblAuditOtherInfo", FromCode, ToCode);
			InsertData("tblAuditOtherInfoDetails", FromCode, ToCode);
			
			InsertData("tblTableData", FromCode, ToCode);
			InsertData("tblTableRateData", FromCode, ToCode);
			InsertData("tblTableChallanData", FromCode, ToCode);
			InsertData("tblTableTaxData", FromCode, ToCode);
			InsertData("tblTableRAOData", FromCode, ToCode);
			InsertData("tblTableForm", FromCode, ToCode);
			InsertData("tblTableBenefits", FromCode, ToCode);
			InsertData("tblTableInstall", FromCode, ToCode);
			
			InsertData("tblBalanceSheet", FromCode, ToCode);
			InsertData("tblDetail709", FromCode, ToCode);
			
			InsertData("tblCancellation", FromCode, ToCode);
			InsertData("tblCancellationDtl", FromCode, ToCode);
			
			InsertData("tblReturnMIS", FromCode, ToCode);
			
			InsertData("tblSalesDetails", FromCode, ToCode);
			InsertData("tblForm710", FromCode, ToCode);
			InsertData("tblTableTaxPayData", FromCode, ToCode);
			InsertData("tblDetailTaxFree", FromCode, ToCode);
			
			InsertData("tblApplication", FromCode, ToCode);
            InsertData("tblStatutoryForm", FromCode, ToCode);
			InsertData("TblAppInvDetail", FromCode, ToCode);
			InsertData("TblEmpTaxMaster", FromCode, ToCode);
			InsertData("TblEmpTaxDetail", FromCode, ToCode);
			InsertData("tblBankDtl", FromCode, ToCode);
			InsertData("tbl501", FromCode, ToCode);
			InsertData("tbl501sub", FromCode, ToCode);
			InsertData("tblFormIII", FromCode, ToCode);
			InsertData("tblForm304", FromCode, ToCode);
			InsertData("tblForm304PaymentDtl", FromCode, ToCode);
			InsertData("tblContractorMaster", FromCode, ToCode);
			InsertData("tblWorksContAward", FromCode, ToCode);
			InsertData("tblTDSDetail", FromCode, ToCode);
			InsertData("tblChallanDetail", FromCode, ToCode);
			InsertData("tblAuditSpecify", FromCode, ToCode);
			InsertData("tblQualification", FromCode, ToCode);
			
			InsertData("tblAnnexureCSch1", FromCode, ToCode);
			InsertData("tblForm801", FromCode, ToCode);
			InsertData("tblOtherTurnover801", FromCode, ToCode);
			InsertData("tblSchReduction", FromCode, ToCode);
			InsertData("tblAuditEnclSch", FromCode, ToCode);
            InsertData("tblSignatory", FromCode, ToCode);
			InsertData("TbltaxInterStateDtl", FromCode, ToCode);
			
			
			// tblRegForm is not named in CheckCol, so its nID is copied as-is. The sub-table rows
			// below keep their nRegID links to it.
			InsertData("tblRegForm", FromCode, ToCode);
			InsertData("tblpurunregdealer", FromCode, ToCode);
            InsertData("tblCustomer1", FromCode, ToCode);
			InsertData("tblAnnexures", FromCode, ToCode);
			
			// Sub-table rows are copied only when the backup file has tblRegForm at all.
			if (TableExist("tblRegForm")) {
				
				// Only the first form row for the client is used to find sub-table rows, as in
				// backup.
				rsData = ConFrom.Execute("Select * From  tblRegForm Where nCodeNo =" + FromCode, "DATA2");
				if (rsData.Rows.Count > 0) {
					rsData1 = ConFrom.Execute("Select * from TblRegFormSubAnnex1 WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
					for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
						// Sub-table rows keep their backup nRecId and nRegID. Unlike the tables
						// above, they are not renumbered to ToCode.
						ConTo.ExecuteResult("Insert into " + "  TblRegFormSubAnnex1" + "(nRecId,nRegID,cEntryNo,cParticulars) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["cEntryNo"].ToString().Replace("'", "''") + "','" + rsData1.Rows[j]["cParticulars"].ToString().Replace("'", "''") + "')");
					}
					rsData1 = ConFrom.Execute("Select * from TblRegFormSubEmployee WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
					for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
						ConTo.ExecuteResult("Insert into " + "  TblRegFormSubEmployee" + "(nRecId,nRegID,cEmplName,cAddress,nWages) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["cEmplName"].ToString().Replace("'", "''") + "','" + rsData1.Rows[j]["cAddress"].ToString().Replace("'", "''") + "'," + rsData1.Rows[j]["nWages"] + ")");
					}
					rsData1 = ConFrom.Execute("Select * from tblRegFormSubEntries WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
					for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
						ConTo.ExecuteResult("Insert into " + "  tblRegFormSubEntries" + "(nRecId,nRegID,CDesc) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["CDesc"].ToString().Replace("'", "''") + "')");
					}
					rsData1 = ConFrom.Execute("Select * from tblRegFormSubTaxPay WHERE nRegID =" + rsData.Rows[0]["nID"] + " ", "DATA");
					for (int j = 0; j <= rsData1.Rows.Count - 1; j++) {
						ConTo.ExecuteResult("Insert into " + "  tblRegFormSubTaxPay" + "(nRecId,nRegID,Cyear,nEntryAmt) " + "Values " + "(" + rsData1.Rows[j]["nRecId"] + "," + rsData1.Rows[j]["nRegID"] + ",'" + rsData1.Rows[j]["Cyear"].ToString().Replace("'", "''") + "'," + rsData1.Rows[j]["nEntryAmt"] + ")");
					}
				}
			}
			
			
			InsertData("tbl501SubAnnexCD", FromCode, ToCode);
			InsertData("tbl501SubAnnexA", FromCode, ToCode);
			InsertData("tbl501AnnexA", FromCode, ToCode);
			InsertData("tblAdminInfo", FromCode, ToCode);
			InsertData("tblForm104", FromCode, ToCode);
			InsertData("tblForm708", FromCode, ToCode);
			InsertData("tblDetailBranchCon", FromCode, ToCode);
			InsertData("tblCertificateNo", FromCode, ToCode);
			InsertData("tblLetterHead", FromCode, ToCode);
			InsertData("tblForm310Appeal", FromCode, ToCode);
			InsertData("tblTaxPaid310", FromCode, ToCode);
			InsertData("tblTaxPaid", FromCode, ToCode);
			InsertData("tblForm311StayOrder", FromCode, ToCode);
			// InsertAbetement runs once for each checked grid row whose backup code equals
			// FromCode.
			for (int i = 0; i <= VSList.Rows.Count - 1; i++) {
				
				if (Convert.ToBoolean(VSList[0,i].Value) && Program.val("" + VSList[1,i].Value) == FromCode) {
					InsertAbetement(FromCode, ToCode);
				}
			}
		}
		
		private void InsertAbetement(double FromCode, double ToCode)
		{
			// Reads TblAbetement rows for the backup code with a ? parameter instead of a spliced
			// value.
			DataTable rsData = ConFrom.setDataSetParam("Select * from TblAbetement WHERE nCode =? ", "DATA", FromCode);
			for (int i = 0; i <= rsData.Rows.Count - 1; i++) {
				string CFieldList = "";
				string CFieldVal = "";
				List<object> vValues = new List<object>();
				for (int j = 0; j <= rsData.Columns.Count - 1; j++) {
					CFieldList = CFieldList + (CFieldList != "" ? "," : "") + rsData.Columns[j].Caption;
					// One positional ? per column. vValues is filled in the same column order, so
					// position j matches placeholder j.
					CFieldVal = CFieldVal + (CFieldVal != "" ? "," : "") + "?";
					if (rsData.Columns[j].Caption.ToLower() == "ncode") {
						// nCode takes the live code, the same way nCodeNo does in the other
						// tables.
						vValues.Add(ToCode);
					} else if (rsData.Columns[j].Caption.Substring(0, 1).ToLower() == "n") {
						vValues.Add(Program.val(rsData.Rows[i][j].ToString()));
					} else {
						// Text goes in as a parameter value, so quotes need no doubling here.
						vValues.Add(rsData.Rows[i][j].ToString());
					}
				}
				// Each row is inserted on its own. Nothing is caught, so a failure stops the rest
				// of the restore.
				ConTo.ExecuteParam("INSERT INTO TblAbetement(" + CFieldList + ") Values(" + CFieldVal + ")", vValues.ToArray());
			}
		}
		
		/// <summary>
		/// Only the connection to the temp file is released here: ConFrom in Restore, ConTo in
		/// backup.
		/// </summary>
		private void FrmBackupRestore_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// After a completed backup this is the second release of ConTo; the first happened
			// before the zip.
			if (vFormType == "Restore")
				ConFrom.releaseConn();
			else
				ConTo.releaseConn();
			
		}
	}
}
