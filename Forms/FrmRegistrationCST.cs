/*
 * A three-tab Windows form that edits the CST registration details stored for the code number held
 * in clsCommon.vCodeNo: general business information, a list of business managers, and goods
 * purchased in interstate trade. Load and every tab click call FillData with the upper-cased page
 * name, and Save passes the selected page's name to SaveRecord. SaveRecord validates the data,
 * builds an INSERT or UPDATE string, and runs it through obcon. General information and goods are
 * kept as one row per code number, while managers are many rows. For managers, vRecID is the state
 * shared by the grid double-click, Save, Clear and Delete. The Import buttons fill the goods
 * fields from the commodity list of the same code number.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ValraNex.Forms
{
	public class FrmRegistrationCST : System.Windows.Forms.Form
	{
		clsCommon ob=new clsCommon();
		/// <summary>
		/// Every read goes through setDataSet, whose result is merged into a local DataSet and then
		/// looked up by the table name passed as the second argument. Every write goes through
		/// exeSQLQuery as one SQL string.
		/// </summary>
		clsDBConnection obcon = new clsDBConnection();
		/// <summary>
		/// Holds the nid of the manager loaded for editing, or 0 when the entry fields describe a
		/// new manager. getDataFromGrid sets it. Save, Clear and Delete put it back to 0 after they
		/// act.
		/// </summary>
		double vRecID=0;
		/// <summary>
		/// Only Load uses this, and only with the first page's name. Later tab changes read the
		/// name from tbTab instead.
		/// </summary>
		string tabpagename="";
		private System.Windows.Forms.TabControl tbTab;
		public System.Windows.Forms.TabPage tbGenInfo;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label8;
		private KDKText TxtPartly1;
		private System.Windows.Forms.Label label10;
		private KDKText TxtMainly;
		private KDKText TxtNOfAgent;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private KDKText TxtWholly;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TabPage tbBusinessManager;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label13;
		private KDKText TxtBuildingName;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private KDKText TxtNameManager;
		private System.Windows.Forms.Label label17;
		public System.Windows.Forms.TabPage tbTransBus;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private KDKText TxtManuProcess;
		private System.Windows.Forms.Label label14;
		private KDKText TxtUseMining;
		private System.Windows.Forms.Label label18;
		private KDKText TxtManufacture;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private KDKText TxtUseGeneraton;
		private KDKText TxtResale;
		private System.Windows.Forms.Label label21;
		private KDKText TxtPartly3;
		private System.Windows.Forms.Label label3;
		private KDKText TxtPartly2;
		private System.Windows.Forms.Label label2;
		private KDKText TxtMembers;
		private System.Windows.Forms.Button CmdSave;
		private System.Windows.Forms.Button CmdExit;
		private System.Windows.Forms.ComboBox CmbStatus;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox CmbState;
		private KDKText TxtEmail;
		private KDKText TxtPhone;
		private KDKText TxtStdCode;
		private KDKText TxtDistrict;
		private KDKText TxtTown;
		private KDKText TxtArea;
		private KDKText TxtBuildingNO;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.DataGridView GrdBuildingManager;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private KDKText TxtUsePacking;
		private System.Windows.Forms.Button CMdImport5;
		private System.Windows.Forms.Button CMdImport4;
		private System.Windows.Forms.Button CMdImport3;
		private System.Windows.Forms.Button CMdImport2;
		private System.Windows.Forms.Button CMdImport1;
		private System.Windows.Forms.Button CmdClear;
		private System.Windows.Forms.Button CmdDelete;
		private System.Windows.Forms.Button CMdImport6;

		/// <summary>
		/// The Load event reads clsCommon.vCodeNo, so the code number has to be set before the form
		/// is shown.
		/// </summary>
		public FrmRegistrationCST()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
		}
		/// <summary>
		/// Save is placed at 720/501 here, not where the designer puts it, because the first tab
		/// hides Delete and Clear.
		/// </summary>
		private void FrmRegistrationCST_Load(object sender, System.EventArgs e)
		{
			clsCommon.setFormInitilize(this);
			tabpagename = "TBGENINFO";
			CmdClear.Visible = false;
			CmdDelete.Visible = false;
			// The name is upper case, as tbTab_Click passes it, so the first page is filled before
			// the user clicks any tab.
			FillData(tabpagename);
			CmdSave.Left   = 720;
			CmdSave.Top = 501;
		}

		private void FrmRegistrationCST_Resize(object sender, System.EventArgs e)
		{
			clsCommon.setFormResize(this);
		}

		private void CmdExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			// The designer names the pages tbGenInfo, tbBusinessManager and tbTransBus.
			// Upper-casing them gives the TBGENINFO, TBBUSINESSMANAGER and TBTRANSBUS strings that
			// SaveRecord compares against.
			SaveRecord(tbTab.SelectedTab.Name.ToUpper());
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. A null value, such as a combo box with no selection, becomes an empty
		/// string.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}

		/// <summary>
		/// Writes the fields of the given tab to the database. It expects the upper-cased tab name,
		/// as CmdSave_Click passes it.
		/// </summary>
		private void SaveRecord(string tabpage)
		{
			string Q="";
			DataSet DS=new DataSet();
			DataSet DS1=new DataSet();
			// nId stays 0 only when a max-id query comes back with no row.
			double nId=0;
			// A name that matches none of the three pages writes nothing.
			if(tabpage=="TBGENINFO")
			{
				if(ValidateSaveGenInfo())
				{
					// Only the row count is used to choose between insert and update. The row's
					// contents are not read here.
					DS1.Merge(obcon.setDataSet("Select * from tblCSTGInfo Where nCodeNo="+clsCommon.vCodeNo+"","tblCSTGInfo"));
					// General information is kept as one row per nCodeNo. The first save inserts
					// it, and every later save overwrites that row.
					if(DS1.Tables["tblCSTGInfo"].Rows.Count == 0)  	
					{
						// Next id for this dealer. With no rows yet Max is null and the id is 1;
						// with ids 1, 2 and 5 already stored it is 6.
						DS.Merge(obcon.setDataSet ("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblCSTGInfo Where nCodeNo="+clsCommon.vCodeNo +"", "tblCSTGInfo"));
						// Because an insert only happens when this code number has no row,
						// Max(nID) is null at this point and the query gives 1.
						if (DS.Tables["tblCSTGInfo"].Rows.Count > 0 ) 
							nId=Convert.ToDouble(DS.Tables["tblCSTGInfo"].Rows[0]["MaxId"]);
			
			
						// The VALUES list follows the column list position by position.
						// TxtNOfAgent, which the designer sets to a date text type, goes into
						// cFSale.
						Q="INSERT INTO tblCSTGInfo (nCodeNo,nId,cWholly,cMainly,cPartly1,cPartly2,cPartly3,cMembers,cFSale) VALUES ("+
							clsCommon.vCodeNo+","+nId+", '"+TxtWholly.Text +"' ,'"+ TxtMainly.Text +"' , '"+TxtPartly1.Text+ "' ,'"+TxtPartly2.Text+"', '"+TxtPartly3.Text +"','"+TxtMembers.Text+"','"+TxtNOfAgent.Text+"' )";
					}
					else
					{
						// The WHERE clause uses nCodeno alone, so the update rewrites every row
						// for this code number. Under the one-row rule, that is the single row.
						Q = "Update tblCSTGInfo Set cWholly='"+TxtWholly.Text+"' "+
							",cMainly ='"+TxtMainly.Text+"' "+
							",cPartly1 = '"+TxtPartly1.Text+"'"+
							",cPartly2='"+TxtPartly2.Text+"' "+
							",cPartly3 ='"+TxtPartly3.Text+"' "+
							",cMembers='"+TxtMembers.Text+"'"+
							",cFSale='"+TxtNOfAgent.Text+"' " +
							" Where nCodeno= "+clsCommon.vCodeNo+"";
					}

					obcon.exeSQLQuery(Q);
					MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
			}
			else if(tabpage=="TBBUSINESSMANAGER")
			{
				DataSet DS2=new DataSet();
				// When validation fails, nothing is read or written, because the validator has
				// already shown its message.
				if(ValidateSaveBusManager())
				{
					// vRecID is 0 for a new manager and holds the nid of the row loaded from the
					// grid when editing. A missing row for vRecID means insert, with the next id
					// for this dealer.
					DS2.Merge(obcon.setDataSet("Select * from tblBusManager Where nCodeNo="+clsCommon.vCodeNo+"","tblBusManager"));
					// Both branches insert when no row has nid equal to vRecID. Only this branch,
					// where the code number already has managers, can reach an update.
					if(DS2.Tables["tblBusManager"].Rows.Count > 0 )  	
					{
						// For example, after editing nid 3 this finds that row and the save
						// becomes an update. With vRecID at 0 it finds nothing, because ids start
						// at 1, and the save inserts.
						DS1.Merge(obcon.setDataSet("Select * from tblBusManager Where nCodeNo="+clsCommon.vCodeNo+" and nid = " +vRecID+"","tblBusManager"));
						if(DS1.Tables["tblBusManager"].Rows.Count == 0)  	
						{
						DS.Merge(obcon.setDataSet ("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblBusManager Where nCodeNo="+clsCommon.vCodeNo +"", "tblBusManager"));
						if (DS.Tables["tblBusManager"].Rows.Count > 0 ) 
							nId=Convert.ToDouble(DS.Tables["tblBusManager"].Rows[0]["MaxId"]);
			
			
						// Status and state are taken from the combo boxes' selected items through
						// SqlText, so a state left unselected is stored as an empty string.
						Q="INSERT INTO tblBusManager (nCodeNo,nId,cMName,cStatus,cBuildName,cBuildNo,cArea,cTown,cDistrict,cState,cSTDCode,cPhone,cEmail) " +
						   "VALUES ("+clsCommon.vCodeNo+","+nId+", '"+TxtNameManager.Text +"' ,'"+ SqlText(CmbStatus.SelectedItem)+"' , '"+ TxtBuildingName.Text+ 
						   "' ,'"+TxtBuildingNO.Text+"', '"+TxtArea.Text +"','"+TxtTown.Text+"', '"+TxtDistrict.Text +"','"+SqlText(CmbState.SelectedItem)+"','"+TxtStdCode.Text+"','"+TxtPhone.Text+"','"+TxtEmail.Text+"')";
						}
						else
						{
							// The WHERE clause matches both nCodeNo and nID, so only the loaded
							// manager's row changes.
							Q = "Update tblBusManager Set cMName='"+TxtNameManager.Text+"' "+
								",cStatus='"+SqlText(CmbStatus.SelectedItem)+"' "+
								",cBuildName = '"+TxtBuildingName.Text+"'"+
								",cBuildNo='"+TxtBuildingNO.Text+"' "+
								",cArea ='"+TxtArea.Text+"' "+
								",cTown='"+TxtTown.Text+"'"+
								",cDistrict='"+TxtDistrict.Text+"' " +
								",cState='"+SqlText(CmbState.SelectedItem)+"' " +
								",cSTDCode='"+TxtStdCode.Text+"' "+
								",cPhone='"+TxtPhone.Text+"' "+
								",cEmail='"+TxtEmail.Text+"' "+
								" where ncodeno = "+clsCommon.vCodeNo+""+
								"  and nID = "+vRecID+"";
						}
					}
					else
					{
						// The code number has no managers yet, so this lookup finds nothing, the
						// insert path runs, and the new id comes out as 1.
						DS1.Merge(obcon.setDataSet("Select * from tblBusManager Where nCodeNo="+clsCommon.vCodeNo+" and nid = " +vRecID+"","tblBusManager"));
						if(DS1.Tables["tblBusManager"].Rows.Count == 0)  	
						{
							DS.Merge(obcon.setDataSet ("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblBusManager Where nCodeNo="+clsCommon.vCodeNo +"", "tblBusManager"));
							if (DS.Tables["tblBusManager"].Rows.Count > 0 ) 
								nId=Convert.ToDouble(DS.Tables["tblBusManager"].Rows[0]["MaxId"]);
			
			
						Q="INSERT INTO tblBusManager (nCodeNo,nId,cMName,cStatus,cBuildName,cBuildNo,cArea,cTown,cDistrict,cState,cSTDCode,cPhone,cEmail) " +
							"VALUES ("+clsCommon.vCodeNo+","+nId+", '"+TxtNameManager.Text +"' ,'"+ SqlText(CmbStatus.SelectedItem)+"' , '"+ TxtBuildingName.Text+ 
							"' ,'"+TxtBuildingNO.Text+"', '"+TxtArea.Text +"','"+TxtTown.Text+"', '"+TxtDistrict.Text +"','"+SqlText(CmbState.SelectedItem)+"','"+TxtStdCode.Text+"','"+TxtPhone.Text+"','"+TxtEmail.Text+"')";
						}

					}

					// The grid is refilled, then the entry fields are cleared and vRecID is reset,
					// so the next save starts a new manager.
					obcon.exeSQLQuery(Q);
					MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK,MessageBoxIcon.Information);
					FillBusManager();
					ClearRecord();
					vRecID = 0;
				}
			}
			else if(tbTab.SelectedTab.Name.ToUpper()=="TBTRANSBUS")
			{
				
					// Like general information, the goods purchased are stored as one row per
					// nCodeNo.
					DS1.Merge(obcon.setDataSet("Select * from tblDtlCommodities Where nCodeNo="+clsCommon.vCodeNo+"","tblDtlCommodities"));
					// This tab has no validation step, so a save with all six goods fields empty
					// still writes or overwrites the row.
					if(DS1.Tables["tblDtlCommodities"].Rows.Count == 0)  	
					{
						DS.Merge(obcon.setDataSet ("Select IIF(ISNULL(Max(nID)),1,Max(nID)+1) as MaxId from tblDtlCommodities Where nCodeNo="+clsCommon.vCodeNo +"", "tblDtlCommodities"));
						if (DS.Tables["tblDtlCommodities"].Rows.Count > 0 ) 
							nId=Convert.ToDouble(DS.Tables["tblDtlCommodities"].Rows[0]["MaxId"]);
			
			
						// Fields (a) to (e) go to cReSaleComm, cGoodsSaleComm, cMiningComm,
						// cPowerComm and cPackingComm in that order. TxtManuProcess, the field
						// under item (2), goes to cPowerNamelyComm.
						Q="INSERT INTO tblDtlCommodities (nCodeNo,nId,cReSaleComm,cGoodsSaleComm,cMiningComm,cPowerComm,cPackingComm,cPowerNamelyComm) VALUES ("+
							clsCommon.vCodeNo+","+nId+", '"+TxtResale.Text +"' ,'"+ TxtManufacture.Text +"' , '"+TxtUseMining.Text+ "' ,'"+TxtUseGeneraton.Text+
							"', '"+TxtUsePacking.Text +"','"+TxtManuProcess.Text+"')";
					}
					else
					{
						Q = "Update tblDtlCommodities Set cReSaleComm='"+TxtResale.Text+"' "+
							",cGoodsSaleComm ='"+TxtManufacture.Text+"' "+
							",cMiningComm = '"+TxtUseMining.Text+"'"+
							",cPowerComm='"+TxtUseGeneraton.Text+"' "+
							",cPackingComm ='"+TxtUsePacking.Text+"' "+
							",cPowerNamelyComm='"+TxtManuProcess.Text+"' " +
							" Where nCodeno= "+clsCommon.vCodeNo+"";
					}

					obcon.exeSQLQuery(Q);
					MessageBox.Show("Save Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK,MessageBoxIcon.Information);

				}
			}


		/// <summary>
		/// At least one of the five business-nature fields must be filled. The members field and
		/// the first-sale date are optional.
		/// </summary>
		private bool ValidateSaveGenInfo()
		{
			// The test compares with the empty string, so a field that holds only spaces counts as
			// filled.
			if(TxtWholly.Text=="" && TxtMainly.Text =="" && TxtPartly1.Text=="" && TxtPartly2.Text==""&& TxtPartly3.Text=="")
			{
				MessageBox.Show( "Please Fill Atleast One Business","BRAVETIX eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			else
				return true;
		}
		
		/// <summary>
		/// A manager name and a status are required. The status must come from the list because the
		/// combo box is DropDownList.
		/// </summary>
		private bool ValidateSaveBusManager()
		{
			// As with the business fields, a name made only of spaces passes this check.
			if(TxtNameManager.Text=="")
			{
				MessageBox.Show( "Please Fill Name of Manager","BRAVETIX eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			else if(CmbStatus.SelectedIndex==-1)
			{
				MessageBox.Show( "Please Select Status","BRAVETIX eMVAT",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// Loads only the controls of the named tab, so each tab reads the database when it is
		/// opened.
		/// </summary>
		private void FillData(string tabName)
		{
			DataSet DS=new DataSet();
			DataSet DS1 = new DataSet();
			if(tabName=="TBGENINFO")
			{
				// setDataSet must return its table under the name passed as the second argument,
				// because the row lookup below uses that name.
				DS.Clear();
				DS.Merge(obcon.setDataSet("Select * from tblCSTGInfo Where nCodeNo= "+clsCommon.vCodeNo+"","tblCSTGInfo"));
				// Only the first row is read; saves keep a single row per dealer.
				if(DS.Tables["tblCSTGInfo"].Rows.Count >0)
				{
					// A DBNull column turns into an empty string through ToString, so a null
					// column leaves its box blank.
					TxtWholly.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cWholly"].ToString();
					TxtMainly.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cMainly"].ToString();
					TxtPartly1.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cPartly1"].ToString();
					TxtPartly2.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cPartly2"].ToString();
					TxtPartly3.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cPartly3"].ToString();
					TxtMembers.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cMembers"].ToString();
					TxtNOfAgent.Text = DS.Tables["tblCSTGInfo"].Rows[0]["cFSale"].ToString();
					}
			}
			else if(tabName=="TBBUSINESSMANAGER")
			{
				// The combo boxes are emptied before they are filled, because this branch runs
				// every time the tab is clicked and would otherwise add the items again.
				this.CmbStatus.Items.Clear();
				this.CmbState.Items.Clear();
				// getDataFromGrid picks the stored status and state through SelectedItem, which
				// can only choose items already in these lists. That is why both lists are filled
				// before the grid is shown.
				clsCommon.fillCombo(this.CmbStatus, "VOwnerDesignation");
				clsCommon.fillCombo(this.CmbState, "vDemoName");
				// The state defaults to MAHARASHTRA when it is one of the loaded items.
				this.CmbState.Text = "MAHARASHTRA";
				// FillBusManager only rebinds the grid. Text fields typed before leaving the tab
				// keep their values, but clearing Items above has already dropped both combo
				// selections.
				FillBusManager();
			}
			else if(tabName=="TBTRANSBUS")
			{
				DS.Clear();
				DS.Merge(obcon.setDataSet("Select * from tblDtlCommodities Where nCodeNo= "+clsCommon.vCodeNo+"","tblDtlCommodities"));
				if(DS.Tables["tblDtlCommodities"].Rows.Count >0)
				{
					TxtResale.Text = DS.Tables["tblDtlCommodities"].Rows[0]["cReSaleComm"].ToString();
					TxtManufacture.Text = DS.Tables["tblDtlCommodities"].Rows[0]["cGoodsSaleComm"].ToString();
					TxtUseMining.Text = DS.Tables["tblDtlCommodities"].Rows[0]["cMiningComm"].ToString();
					TxtUseGeneraton.Text = DS.Tables["tblDtlCommodities"].Rows[0]["cPowerComm"].ToString();
					TxtUsePacking.Text = DS.Tables["tblDtlCommodities"].Rows[0]["cPackingComm"].ToString();
					TxtManuProcess.Text=DS.Tables["tblDtlCommodities"].Rows[0]["cPowerNamelyComm"].ToString();
				}
			}
		}

		/// <summary>
		/// Shows the managers of the current dealer in nid order.
		/// </summary>
		private void FillBusManager()
		{
			DataSet DS=new DataSet();
			// The backtick aliases become the grid's column headers. The table name tblOwners is
			// not used again, because the result is read by index.
			DS.Merge (obcon.setDataSet("select nid , cMName as `Name of Manager`,cStatus as `Status` from tblBusManager where nCodeno="+clsCommon.vCodeNo+" order by nid ", "tblOwners"));
			GrdBuildingManager.DataSource = DS.Tables[0];
			GrdBuildingManager.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
			// The last column, Status, is set to take up the grid's remaining width.
			GrdBuildingManager.Columns[GrdBuildingManager.Columns.Count-1].AutoSizeMode =DataGridViewAutoSizeColumnMode.Fill;
			// Columns are addressed by position, so these indexes follow the column order of the
			// select above.
			GrdBuildingManager.Columns[1].Width=250;
            // Column 1 is Name of Manager and column 2 is Status, as ordered in the select.
            GrdBuildingManager.Columns[2].Width=200;
            // The nid column is hidden but kept, because getDataFromGrid reads it to find the
            // record.
            GrdBuildingManager.Columns[0].Visible =false;
		
		}

		/// <summary>
		/// Clears the manager entry fields only. The caller resets vRecID when it needs to.
		/// </summary>
		private void ClearRecord()
		{
			TxtNameManager.Text="";
			CmbStatus.SelectedIndex=-1;
			TxtBuildingName.Text="";
			TxtBuildingNO.Text="";
			TxtArea.Text="";
			TxtTown.Text="";
			TxtDistrict.Text="";
			// An index of -1 leaves the state blank rather than at the MAHARASHTRA default that
			// FillData sets.
			CmbState.SelectedIndex=-1;
			TxtStdCode.Text="";
			TxtPhone.Text="";
			TxtEmail.Text="";
		}

		/// <summary>
		/// Delete and Clear apply only to the manager list, so they are shown on that tab alone.
		/// Save moves left there to make room for them.
		/// </summary>
		private void tbTab_Click(object sender, System.EventArgs e)
		{
			if(this.tbTab.SelectedTab.Name.ToUpper()=="TBGENINFO")
			{
				CmdDelete.Visible = false ;
				CmdClear.Visible = false ;
				CmdSave.Left   = 720;
			}
			else if(this.tbTab.SelectedTab.Name.ToUpper()=="TBBUSINESSMANAGER")
			{
				CmdDelete.Visible = true ;
				CmdClear.Visible = true ;
				// Only Left changes here. Top stays at the 501 that Load set.
				CmdSave.Left   = 640;
			}
			else if(this.tbTab.SelectedTab.Name.ToUpper()=="TBTRANSBUS")
			{
				CmdDelete.Visible = false ;
				CmdClear.Visible = false ;
				CmdSave.Left   = 720;
			}
			// Each click reloads the tab's data from the database, which replaces unsaved edits on
			// general information and goods purchased.
			FillData(tbTab.SelectedTab.Name.ToUpper());
		}

		private void GrdBuildingManager_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			getDataFromGrid(e.RowIndex);
		}

		/// <summary>
		/// Loads the manager on the double-clicked row for editing.
		/// </summary>
		private void getDataFromGrid(int nRowIndex)
		{
			// vRecID is reset first, so if the lookup finds nothing the form stays in new-record
			// mode.
			vRecID=0;
			// ClearRecord runs before the index check, so even a double-click on the header
			// empties the entry fields.
			ClearRecord();
				// A negative index comes from double-clicking the column header.
				if (nRowIndex < 0)
					return;
				this.CmbState.SelectedIndex =-1;
				this.CmbStatus.SelectedIndex =-1;
				// A blank nid cell ends the load with the fields already cleared and vRecID still
				// 0.
				if(this.GrdBuildingManager[0,nRowIndex].Value.ToString() == "")
					return;

				DataSet DS = new DataSet();
				// Here the nid is read by column name, and above it is read by index 0. Both refer
				// to the first column of FillBusManager's select.
				DS.Merge(obcon.setDataSet("Select * from tblBusManager Where nCodeNo= "+clsCommon.vCodeNo+" and nid = "+Convert.ToInt32(GrdBuildingManager.Rows[nRowIndex].Cells["nid"].Value)+"","tblBusManager"));
				if(DS.Tables["tblBusManager"].Rows.Count >0)
				{
					// vRecID is set only when the row exists, which turns the next save into an
					// update.
					vRecID = Convert.ToInt32(GrdBuildingManager.Rows[nRowIndex].Cells["nid"].Value);
					TxtNameManager.Text   = DS.Tables["tblBusManager"].Rows[0]["cMName"].ToString();
					// SelectedItem is matched against the items that fillCombo loaded. A stored
					// status or state that is not in the list leaves that combo box unselected.
					CmbStatus.SelectedItem = DS.Tables["tblBusManager"].Rows[0]["cStatus"].ToString();
					TxtBuildingName.Text = DS.Tables["tblBusManager"].Rows[0]["cBuildName"].ToString();
					TxtBuildingNO.Text   = DS.Tables["tblBusManager"].Rows[0]["cBuildNo"].ToString();
					TxtArea.Text   = DS.Tables["tblBusManager"].Rows[0]["cArea"].ToString();
					TxtTown.Text = DS.Tables["tblBusManager"].Rows[0]["cTown"].ToString();
					TxtDistrict.Text   = DS.Tables["tblBusManager"].Rows[0]["cDistrict"].ToString();
					CmbState.SelectedItem = DS.Tables["tblBusManager"].Rows[0]["cState"].ToString();
					TxtStdCode.Text = DS.Tables["tblBusManager"].Rows[0]["cSTDCode"].ToString();
					TxtPhone.Text   = DS.Tables["tblBusManager"].Rows[0]["cPhone"].ToString();
					TxtEmail.Text   = DS.Tables["tblBusManager"].Rows[0]["cEmail"].ToString();
				}
		}

		private void CmdClear_Click(object sender, System.EventArgs e)
		{
			ClearRecord();
			// ClearRecord does not touch vRecID, so resetting it here makes the next save insert a
			// new manager.
			vRecID=0;
		}

		private void CmdDelete_Click(object sender, System.EventArgs e)
		{
			// With vRecID at 0 no manager is loaded, so there is nothing to delete.
			if(vRecID!=0)
			{
				DialogResult dlgResult;
				dlgResult = MessageBox.Show("Are you sure to DELETE this Record","Bravetix eMVAT",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(dlgResult==DialogResult.Yes)
				{
				DataSet DS = new DataSet();
				DS.Clear();
				// Before deleting, the row is fetched again by code number and nid.
				DS.Merge(obcon.setDataSet("SELECT * from tblBusManager " +" where nCodeNo = "+clsCommon.vCodeNo+" and  nid="+vRecID+" ","tblBusManager"));

				DataRow[] Dr;

				// The row is removed from the local copy and then deleted in the database. The
				// grid is reloaded from the database afterwards.
				Dr = DS.Tables["tblBusManager"].Select("nId="+(vRecID+""));
				DS.Tables["tblBusManager"].Rows.Remove(Dr[0]); 
				DS.Tables["tblBusManager"].AcceptChanges();

				// The DELETE uses the same two keys as the manager update in SaveRecord.
				string Query="DELETE FROM  tblBusManager " + " WHERE nCodeNo = "
					+clsCommon.vCodeNo+" and nid="+vRecID+" ";
				obcon.exeSQLQuery(Query);
				ClearRecord();
				FillBusManager();
				vRecID = 0;
				// Focus goes back to the name field, ready for the next manager.
				TxtNameManager.Focus();
				}
			}
		}

		private void CMdImport1_Click(object sender, System.EventArgs e)
		{
			TxtResale.Text = "";
			// Import replaces the field rather than appending to it.
			this.TxtResale.Text = getBusiness();
		}

		/// <summary>
		/// Returns the names of the commodities listed for the current dealer, joined with commas.
		/// For Rice and Wheat the loop builds ",Rice,Wheat", and the leading comma is then cut to
		/// give "Rice,Wheat". With no commodities the result is "".
		/// </summary>
		private string getBusiness()
		{
			DataSet DS=new DataSet ();
			int i=0;
			string businessType="";
			// The condition on b.nCodeNo keeps only master commodities that appear in this
			// dealer's list.
			DS.Merge(obcon.setDataSet("Select a.cCommodityName as `CommodityName` From tblCommoditiMaster as a left join tblListCommdities as b on a.nCommodityID = b.nCommodityID Where b.nCodeNo= "+clsCommon.vCodeNo+" ","tblListCommdities"));
			if(DS.Tables["tblListCommdities"].Rows.Count>0)
			{
				i=0;
				while(i<=DS.Tables["tblListCommdities"].Rows.Count-1)
				{
					businessType=businessType +","+DS.Tables["tblListCommdities"].Rows[i]["CommodityName"];
					i=i+1;
				}
			}
			if(businessType!="")
			{
				if(businessType.Substring(0,1) == ",")
				{
					businessType = businessType.Substring(1,(businessType.Length-1));
				}
			}	
			else
				businessType="";
			return businessType;
		}

		/// <summary>
		/// Each of the six Import buttons empties its own goods field and then fills it with the
		/// same complete commodity list.
		/// </summary>
		private void CMdImport2_Click(object sender, System.EventArgs e)
		{
			this.TxtManufacture.Text = "";
			this.TxtManufacture.Text = getBusiness();
		}

		private void CMdImport3_Click(object sender, System.EventArgs e)
		{
			this.TxtUseMining.Text ="";
			this.TxtUseMining.Text = getBusiness();
		}

		private void CMdImport4_Click(object sender, System.EventArgs e)
		{
			this.TxtUseGeneraton.Text = "";
			this.TxtUseGeneraton.Text = getBusiness();
		}

		private void CMdImport5_Click(object sender, System.EventArgs e)
		{
			this.TxtUsePacking.Text = "";
			this.TxtUsePacking.Text = getBusiness();
		}

		private void CMdImport6_Click(object sender, System.EventArgs e)
		{
			this.TxtManuProcess.Text = "";
			this.TxtManuProcess.Text = getBusiness();
		}

		/// <summary>
		/// An empty email is allowed. Any other value is lower-cased first and then checked; if it
		/// fails, it is cleared.
		/// </summary>
		private void TxtEmail_Leave(object sender, System.EventArgs e)
		{
			// Lower-casing happens before the check, so any value that is kept is stored in lower
			// case.
			TxtEmail.Text = TxtEmail.Text.ToLower();
			// IsMatch is not anchored, so the value passes when any part of it looks like an
			// address.
			Regex règx = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
			if (TxtEmail.Text.Length > 0)
			{
				if (!règx.IsMatch(TxtEmail.Text))
				{
					MessageBox.Show("Wrong Email Id ...!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Clearing the field means a rejected address is not saved with the manager.
					TxtEmail.Text = "";
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbTab = new System.Windows.Forms.TabControl();
			this.tbGenInfo = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.TxtMembers = new KDKText();
			this.TxtPartly3 = new KDKText();
			this.label3 = new System.Windows.Forms.Label();
			this.TxtPartly2 = new KDKText();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.TxtPartly1 = new KDKText();
			this.label10 = new System.Windows.Forms.Label();
			this.TxtMainly = new KDKText();
			this.TxtNOfAgent = new KDKText();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.TxtWholly = new KDKText();
			this.label9 = new System.Windows.Forms.Label();
			this.tbBusinessManager = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.GrdBuildingManager = new System.Windows.Forms.DataGridView();
			this.CmbState = new System.Windows.Forms.ComboBox();
			this.TxtEmail = new KDKText();
			this.TxtPhone = new KDKText();
			this.TxtStdCode = new KDKText();
			this.TxtDistrict = new KDKText();
			this.TxtTown = new KDKText();
			this.TxtArea = new KDKText();
			this.TxtBuildingNO = new KDKText();
			this.label28 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.CmbStatus = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.TxtBuildingName = new KDKText();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.TxtNameManager = new KDKText();
			this.label17 = new System.Windows.Forms.Label();
			this.tbTransBus = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.CMdImport6 = new System.Windows.Forms.Button();
			this.CMdImport5 = new System.Windows.Forms.Button();
			this.CMdImport4 = new System.Windows.Forms.Button();
			this.CMdImport3 = new System.Windows.Forms.Button();
			this.CMdImport2 = new System.Windows.Forms.Button();
			this.CMdImport1 = new System.Windows.Forms.Button();
			this.TxtUsePacking = new KDKText();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.TxtManuProcess = new KDKText();
			this.label14 = new System.Windows.Forms.Label();
			this.TxtUseMining = new KDKText();
			this.label18 = new System.Windows.Forms.Label();
			this.TxtManufacture = new KDKText();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.TxtUseGeneraton = new KDKText();
			this.TxtResale = new KDKText();
			this.label21 = new System.Windows.Forms.Label();
			this.CmdSave = new System.Windows.Forms.Button();
			this.CmdExit = new System.Windows.Forms.Button();
			this.CmdClear = new System.Windows.Forms.Button();
			this.CmdDelete = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tbTab.SuspendLayout();
			this.tbGenInfo.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tbBusinessManager.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GrdBuildingManager)).BeginInit();
			this.tbTransBus.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbTab
			// 
			this.tbTab.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tbTab.Controls.Add(this.tbGenInfo);
			this.tbTab.Controls.Add(this.tbBusinessManager);
			this.tbTab.Controls.Add(this.tbTransBus);
			this.tbTab.Location = new System.Drawing.Point(18, 13);
			this.tbTab.Name = "tbTab";
			this.tbTab.SelectedIndex = 0;
			this.tbTab.Size = new System.Drawing.Size(753, 403);
			this.tbTab.TabIndex = 0;
			this.tbTab.Click += new System.EventHandler(this.tbTab_Click);
			// 
			// tbGenInfo
			// 
			this.tbGenInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(180)), ((System.Byte)(220)));
			this.tbGenInfo.Controls.Add(this.groupBox3);
			this.tbGenInfo.Location = new System.Drawing.Point(4, 22);
			this.tbGenInfo.Name = "tbGenInfo";
			this.tbGenInfo.Size = new System.Drawing.Size(745, 377);
			this.tbGenInfo.TabIndex = 2;
			this.tbGenInfo.Text = "General Information";
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(180)), ((System.Byte)(220)));
			this.groupBox3.Controls.Add(this.TxtMembers);
			this.groupBox3.Controls.Add(this.TxtPartly3);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.TxtPartly2);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.TxtPartly1);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.TxtMainly);
			this.groupBox3.Controls.Add(this.TxtNOfAgent);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.TxtWholly);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(6, 1);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(736, 358);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Registration Under CST Act";
			// 
			// TxtMembers
			// 
			this.TxtMembers.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtMembers.LimitMax = 9.9999999999999E+13;
			this.TxtMembers.LimitMin = -9.9999999999999E+13;
			this.TxtMembers.Location = new System.Drawing.Point(312, 213);
			this.TxtMembers.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtMembers.MaxLength = 255;
			this.TxtMembers.Name = "TxtMembers";
			this.TxtMembers.ReadOnly = false;
			this.TxtMembers.Size = new System.Drawing.Size(353, 21);
			this.TxtMembers.TabIndex = 5;
			this.TxtMembers.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtMembers.TextValue = "";
			// 
			// TxtPartly3
			// 
			this.TxtPartly3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtPartly3.LimitMax = 9.9999999999999E+13;
			this.TxtPartly3.LimitMin = -9.9999999999999E+13;
			this.TxtPartly3.Location = new System.Drawing.Point(312, 185);
			this.TxtPartly3.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtPartly3.MaxLength = 255;
			this.TxtPartly3.Name = "TxtPartly3";
			this.TxtPartly3.ReadOnly = false;
			this.TxtPartly3.Size = new System.Drawing.Size(353, 21);
			this.TxtPartly3.TabIndex = 4;
			this.TxtPartly3.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtPartly3.TextValue = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(101, 192);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 13);
			this.label3.TabIndex = 33;
			this.label3.Text = "Partly";
			// 
			// TxtPartly2
			// 
			this.TxtPartly2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtPartly2.LimitMax = 9.9999999999999E+13;
			this.TxtPartly2.LimitMin = -9.9999999999999E+13;
			this.TxtPartly2.Location = new System.Drawing.Point(312, 158);
			this.TxtPartly2.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtPartly2.MaxLength = 255;
			this.TxtPartly2.Name = "TxtPartly2";
			this.TxtPartly2.ReadOnly = false;
			this.TxtPartly2.Size = new System.Drawing.Size(353, 21);
			this.TxtPartly2.TabIndex = 3;
			this.TxtPartly2.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtPartly2.TextValue = "";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(101, 165);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 31;
			this.label2.Text = "Partly";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(101, 61);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 13);
			this.label1.TabIndex = 30;
			this.label1.Text = "(1) The Business is";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(101, 245);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(397, 13);
			this.label8.TabIndex = 26;
			this.label8.Text = "3. The First Sale in the course of inter state trade was effected on :-";
			// 
			// TxtPartly1
			// 
			this.TxtPartly1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtPartly1.LimitMax = 9.9999999999999E+13;
			this.TxtPartly1.LimitMin = -9.9999999999999E+13;
			this.TxtPartly1.Location = new System.Drawing.Point(312, 131);
			this.TxtPartly1.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtPartly1.MaxLength = 255;
			this.TxtPartly1.Name = "TxtPartly1";
			this.TxtPartly1.ReadOnly = false;
			this.TxtPartly1.Size = new System.Drawing.Size(353, 21);
			this.TxtPartly1.TabIndex = 2;
			this.TxtPartly1.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtPartly1.TextValue = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(101, 138);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(40, 13);
			this.label10.TabIndex = 24;
			this.label10.Text = "Partly";
			// 
			// TxtMainly
			// 
			this.TxtMainly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtMainly.LimitMax = 9.9999999999E+10;
			this.TxtMainly.LimitMin = -9.9999999999999E+13;
			this.TxtMainly.Location = new System.Drawing.Point(312, 104);
			this.TxtMainly.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.TxtMainly.MaxLength = 255;
			this.TxtMainly.Name = "TxtMainly";
			this.TxtMainly.ReadOnly = false;
			this.TxtMainly.Size = new System.Drawing.Size(353, 21);
			this.TxtMainly.TabIndex = 1;
			this.TxtMainly.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtMainly.TextValue = "";
			// 
			// TxtNOfAgent
			// 
			this.TxtNOfAgent.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtNOfAgent.LimitMax = 9.9999999999999E+13;
			this.TxtNOfAgent.LimitMin = -9.9999999999999E+13;
			this.TxtNOfAgent.Location = new System.Drawing.Point(502, 243);
			this.TxtNOfAgent.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.TxtNOfAgent.MaxLength = 10;
			this.TxtNOfAgent.Name = "TxtNOfAgent";
			this.TxtNOfAgent.ReadOnly = false;
			this.TxtNOfAgent.Size = new System.Drawing.Size(163, 23);
			this.TxtNOfAgent.TabIndex = 6;
			this.TxtNOfAgent.TextType = ValraNex.Forms.enTextType.typDate;
			this.TxtNOfAgent.TextValue = "";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(101, 220);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(130, 13);
			this.label6.TabIndex = 16;
			this.label6.Text = "2. The members of @";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(101, 109);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Mainly";
			// 
			// TxtWholly
			// 
			this.TxtWholly.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtWholly.LimitMax = 9.9999999999999E+13;
			this.TxtWholly.LimitMin = -9.9999999999999E+13;
			this.TxtWholly.Location = new System.Drawing.Point(312, 79);
			this.TxtWholly.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtWholly.MaxLength = 255;
			this.TxtWholly.Name = "TxtWholly";
			this.TxtWholly.ReadOnly = false;
			this.TxtWholly.Size = new System.Drawing.Size(353, 21);
			this.TxtWholly.TabIndex = 0;
			this.TxtWholly.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtWholly.TextValue = "";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(101, 82);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(45, 13);
			this.label9.TabIndex = 6;
			this.label9.Text = "Wholly";
			// 
			// tbBusinessManager
			// 
			this.tbBusinessManager.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(180)), ((System.Byte)(220)));
			this.tbBusinessManager.Controls.Add(this.groupBox4);
			this.tbBusinessManager.Location = new System.Drawing.Point(4, 22);
			this.tbBusinessManager.Name = "tbBusinessManager";
			this.tbBusinessManager.Size = new System.Drawing.Size(745, 377);
			this.tbBusinessManager.TabIndex = 3;
			this.tbBusinessManager.Text = "Business Manager";
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(180)), ((System.Byte)(220)));
			this.groupBox4.Controls.Add(this.GrdBuildingManager);
			this.groupBox4.Controls.Add(this.CmbState);
			this.groupBox4.Controls.Add(this.TxtEmail);
			this.groupBox4.Controls.Add(this.TxtPhone);
			this.groupBox4.Controls.Add(this.TxtStdCode);
			this.groupBox4.Controls.Add(this.TxtDistrict);
			this.groupBox4.Controls.Add(this.TxtTown);
			this.groupBox4.Controls.Add(this.TxtArea);
			this.groupBox4.Controls.Add(this.TxtBuildingNO);
			this.groupBox4.Controls.Add(this.label28);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.label27);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.CmbStatus);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.TxtBuildingName);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.TxtNameManager);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(2, 2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(739, 371);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Business Manager";
			// 
			// GrdBuildingManager
			// 
			this.GrdBuildingManager.AllowUserToAddRows = false;
			this.GrdBuildingManager.AllowUserToDeleteRows = false;
			this.GrdBuildingManager.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.GrdBuildingManager.Location = new System.Drawing.Point(38, 185);
			this.GrdBuildingManager.Name = "GrdBuildingManager";
			this.GrdBuildingManager.ReadOnly = true;
			this.GrdBuildingManager.Size = new System.Drawing.Size(683, 180);
			this.GrdBuildingManager.TabIndex = 44;
			this.GrdBuildingManager.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdBuildingManager_CellDoubleClick);
			// 
			// CmbState
			// 
			this.CmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbState.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CmbState.FormattingEnabled = true;
			this.CmbState.Location = new System.Drawing.Point(508, 107);
			this.CmbState.Name = "CmbState";
			this.CmbState.Size = new System.Drawing.Size(215, 21);
			this.CmbState.TabIndex = 7;
			// 
			// TxtEmail
			// 
			this.TxtEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtEmail.LimitMax = 9.9999999999999E+13;
			this.TxtEmail.LimitMin = -9.9999999999999E+13;
			this.TxtEmail.Location = new System.Drawing.Point(508, 130);
			this.TxtEmail.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
			this.TxtEmail.MaxLength = 75;
			this.TxtEmail.Name = "TxtEmail";
			this.TxtEmail.ReadOnly = false;
			this.TxtEmail.Size = new System.Drawing.Size(215, 23);
			this.TxtEmail.TabIndex = 9;
			this.TxtEmail.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtEmail.TextValue = "";
			this.TxtEmail.Leave += new System.EventHandler(this.TxtEmail_Leave);
			// 
			// TxtPhone
			// 
			this.TxtPhone.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtPhone.LimitMax = 9999999999.0D;
			this.TxtPhone.LimitMin = -9.9999999999999E+13;
			this.TxtPhone.Location = new System.Drawing.Point(179, 154);
			this.TxtPhone.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
			this.TxtPhone.MaxLength = 15;
			this.TxtPhone.Name = "TxtPhone";
			this.TxtPhone.ReadOnly = false;
			this.TxtPhone.Size = new System.Drawing.Size(223, 23);
			this.TxtPhone.TabIndex = 10;
			this.TxtPhone.TextType = ValraNex.Forms.enTextType.typUnsingedInt;
			this.TxtPhone.TextValue = "0";
			// 
			// TxtStdCode
			// 
			this.TxtStdCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtStdCode.LimitMax = 99999;
			this.TxtStdCode.LimitMin = -9.9999999999999E+13;
			this.TxtStdCode.Location = new System.Drawing.Point(179, 130);
			this.TxtStdCode.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
			this.TxtStdCode.MaxLength = 5;
			this.TxtStdCode.Name = "TxtStdCode";
			this.TxtStdCode.ReadOnly = false;
			this.TxtStdCode.Size = new System.Drawing.Size(223, 23);
			this.TxtStdCode.TabIndex = 8;
			this.TxtStdCode.TextType = ValraNex.Forms.enTextType.typIntString;
			this.TxtStdCode.TextValue = "";
			// 
			// TxtDistrict
			// 
			this.TxtDistrict.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtDistrict.LimitMax = 9.9999999999999E+13;
			this.TxtDistrict.LimitMin = -9.9999999999999E+13;
			this.TxtDistrict.Location = new System.Drawing.Point(179, 106);
			this.TxtDistrict.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
			this.TxtDistrict.MaxLength = 75;
			this.TxtDistrict.Name = "TxtDistrict";
			this.TxtDistrict.ReadOnly = false;
			this.TxtDistrict.Size = new System.Drawing.Size(223, 23);
			this.TxtDistrict.TabIndex = 6;
			this.TxtDistrict.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtDistrict.TextValue = "";
			// 
			// TxtTown
			// 
			this.TxtTown.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtTown.LimitMax = 9.9999999999999E+13;
			this.TxtTown.LimitMin = -9.9999999999999E+13;
			this.TxtTown.Location = new System.Drawing.Point(508, 83);
			this.TxtTown.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
			this.TxtTown.MaxLength = 75;
			this.TxtTown.Name = "TxtTown";
			this.TxtTown.ReadOnly = false;
			this.TxtTown.Size = new System.Drawing.Size(215, 21);
			this.TxtTown.TabIndex = 5;
			this.TxtTown.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtTown.TextValue = "";
			// 
			// TxtArea
			// 
			this.TxtArea.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtArea.LimitMax = 9.9999999999999E+13;
			this.TxtArea.LimitMin = -9.9999999999999E+13;
			this.TxtArea.Location = new System.Drawing.Point(179, 82);
			this.TxtArea.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtArea.MaxLength = 75;
			this.TxtArea.Name = "TxtArea";
			this.TxtArea.ReadOnly = false;
			this.TxtArea.Size = new System.Drawing.Size(223, 23);
			this.TxtArea.TabIndex = 4;
			this.TxtArea.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtArea.TextValue = "";
			// 
			// TxtBuildingNO
			// 
			this.TxtBuildingNO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtBuildingNO.LimitMax = 9.9999999999999E+13;
			this.TxtBuildingNO.LimitMin = -9.9999999999999E+13;
			this.TxtBuildingNO.Location = new System.Drawing.Point(508, 59);
			this.TxtBuildingNO.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtBuildingNO.MaxLength = 75;
			this.TxtBuildingNO.Name = "TxtBuildingNO";
			this.TxtBuildingNO.ReadOnly = false;
			this.TxtBuildingNO.Size = new System.Drawing.Size(215, 21);
			this.TxtBuildingNO.TabIndex = 3;
			this.TxtBuildingNO.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtBuildingNO.TextValue = "";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label28.Location = new System.Drawing.Point(35, 159);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(65, 13);
			this.label28.TabIndex = 35;
			this.label28.Text = "Phone No.";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(419, 135);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(43, 13);
			this.label24.TabIndex = 34;
			this.label24.Text = "E-mail";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.Location = new System.Drawing.Point(35, 134);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(65, 13);
			this.label25.TabIndex = 33;
			this.label25.Text = "STD Code";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.Location = new System.Drawing.Point(419, 111);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(37, 13);
			this.label26.TabIndex = 32;
			this.label26.Text = "State";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label27.Location = new System.Drawing.Point(35, 110);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(47, 13);
			this.label27.TabIndex = 31;
			this.label27.Text = "District";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(419, 87);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(37, 13);
			this.label5.TabIndex = 30;
			this.label5.Text = "Town";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(35, 85);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(34, 13);
			this.label11.TabIndex = 29;
			this.label11.Text = "Area";
			// 
			// CmbStatus
			// 
			this.CmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CmbStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CmbStatus.FormattingEnabled = true;
			this.CmbStatus.Location = new System.Drawing.Point(508, 20);
			this.CmbStatus.Name = "CmbStatus";
			this.CmbStatus.Size = new System.Drawing.Size(215, 21);
			this.CmbStatus.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(10, 41);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(135, 13);
			this.label4.TabIndex = 27;
			this.label4.Text = "Permanant Address";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(419, 63);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(75, 13);
			this.label13.TabIndex = 26;
			this.label13.Text = "Building No.";
			// 
			// TxtBuildingName
			// 
			this.TxtBuildingName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtBuildingName.LimitMax = 9.9999999999999E+13;
			this.TxtBuildingName.LimitMin = -9.9999999999999E+13;
			this.TxtBuildingName.Location = new System.Drawing.Point(179, 58);
			this.TxtBuildingName.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.TxtBuildingName.MaxLength = 75;
			this.TxtBuildingName.Name = "TxtBuildingName";
			this.TxtBuildingName.ReadOnly = false;
			this.TxtBuildingName.Size = new System.Drawing.Size(223, 23);
			this.TxtBuildingName.TabIndex = 2;
			this.TxtBuildingName.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtBuildingName.TextValue = "";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(35, 63);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(89, 13);
			this.label15.TabIndex = 16;
			this.label15.Text = "Building Name";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(419, 24);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(54, 13);
			this.label16.TabIndex = 14;
			this.label16.Text = "Status *";
			// 
			// TxtNameManager
			// 
			this.TxtNameManager.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtNameManager.LimitMax = 9.9999999999999E+13;
			this.TxtNameManager.LimitMin = -9.9999999999999E+13;
			this.TxtNameManager.Location = new System.Drawing.Point(179, 19);
			this.TxtNameManager.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtNameManager.MaxLength = 75;
			this.TxtNameManager.Name = "TxtNameManager";
			this.TxtNameManager.ReadOnly = false;
			this.TxtNameManager.Size = new System.Drawing.Size(223, 23);
			this.TxtNameManager.TabIndex = 0;
			this.TxtNameManager.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtNameManager.TextValue = "";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(35, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(141, 13);
			this.label17.TabIndex = 6;
			this.label17.Text = "Name of the Manager *";
			// 
			// tbTransBus
			// 
			this.tbTransBus.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(180)), ((System.Byte)(220)));
			this.tbTransBus.Controls.Add(this.groupBox5);
			this.tbTransBus.Location = new System.Drawing.Point(4, 22);
			this.tbTransBus.Name = "tbTransBus";
			this.tbTransBus.Size = new System.Drawing.Size(745, 377);
			this.tbTransBus.TabIndex = 4;
			this.tbTransBus.Text = "Transfer of Business";
			// 
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(180)), ((System.Byte)(220)));
			this.groupBox5.Controls.Add(this.CMdImport6);
			this.groupBox5.Controls.Add(this.CMdImport5);
			this.groupBox5.Controls.Add(this.CMdImport4);
			this.groupBox5.Controls.Add(this.CMdImport3);
			this.groupBox5.Controls.Add(this.CMdImport2);
			this.groupBox5.Controls.Add(this.CMdImport1);
			this.groupBox5.Controls.Add(this.TxtUsePacking);
			this.groupBox5.Controls.Add(this.label23);
			this.groupBox5.Controls.Add(this.label22);
			this.groupBox5.Controls.Add(this.TxtManuProcess);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.TxtUseMining);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.TxtManufacture);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.TxtUseGeneraton);
			this.groupBox5.Controls.Add(this.TxtResale);
			this.groupBox5.Controls.Add(this.label21);
			this.groupBox5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(3, 0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(739, 368);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Transfer Of Business";
			// 
			// CMdImport6
			// 
			this.CMdImport6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMdImport6.Location = new System.Drawing.Point(422, 239);
			this.CMdImport6.Name = "CMdImport6";
			this.CMdImport6.Size = new System.Drawing.Size(63, 24);
			this.CMdImport6.TabIndex = 31;
			this.CMdImport6.Text = "Import";
			this.CMdImport6.UseVisualStyleBackColor = true;
			this.CMdImport6.Click += new System.EventHandler(this.CMdImport6_Click);
			// 
			// CMdImport5
			// 
			this.CMdImport5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMdImport5.Location = new System.Drawing.Point(422, 201);
			this.CMdImport5.Name = "CMdImport5";
			this.CMdImport5.Size = new System.Drawing.Size(63, 24);
			this.CMdImport5.TabIndex = 8;
			this.CMdImport5.Text = "Import";
			this.CMdImport5.UseVisualStyleBackColor = true;
			this.CMdImport5.Click += new System.EventHandler(this.CMdImport5_Click);
			// 
			// CMdImport4
			// 
			this.CMdImport4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMdImport4.Location = new System.Drawing.Point(422, 167);
			this.CMdImport4.Name = "CMdImport4";
			this.CMdImport4.Size = new System.Drawing.Size(63, 24);
			this.CMdImport4.TabIndex = 6;
			this.CMdImport4.Text = "Import";
			this.CMdImport4.UseVisualStyleBackColor = true;
			this.CMdImport4.Click += new System.EventHandler(this.CMdImport4_Click);
			// 
			// CMdImport3
			// 
			this.CMdImport3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMdImport3.Location = new System.Drawing.Point(422, 133);
			this.CMdImport3.Name = "CMdImport3";
			this.CMdImport3.Size = new System.Drawing.Size(63, 24);
			this.CMdImport3.TabIndex = 4;
			this.CMdImport3.Text = "Import";
			this.CMdImport3.UseVisualStyleBackColor = true;
			this.CMdImport3.Click += new System.EventHandler(this.CMdImport3_Click);
			// 
			// CMdImport2
			// 
			this.CMdImport2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMdImport2.Location = new System.Drawing.Point(422, 102);
			this.CMdImport2.Name = "CMdImport2";
			this.CMdImport2.Size = new System.Drawing.Size(63, 24);
			this.CMdImport2.TabIndex = 2;
			this.CMdImport2.Text = "Import";
			this.CMdImport2.UseVisualStyleBackColor = true;
			this.CMdImport2.Click += new System.EventHandler(this.CMdImport2_Click);
			// 
			// CMdImport1
			// 
			this.CMdImport1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CMdImport1.Location = new System.Drawing.Point(422, 70);
			this.CMdImport1.Name = "CMdImport1";
			this.CMdImport1.Size = new System.Drawing.Size(63, 24);
			this.CMdImport1.TabIndex = 0;
			this.CMdImport1.Text = "Import";
			this.CMdImport1.UseVisualStyleBackColor = true;
			this.CMdImport1.Click += new System.EventHandler(this.CMdImport1_Click);
			// 
			// TxtUsePacking
			// 
			this.TxtUsePacking.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtUsePacking.LimitMax = 9.9999999999999E+13;
			this.TxtUsePacking.LimitMin = -9.9999999999999E+13;
			this.TxtUsePacking.Location = new System.Drawing.Point(493, 202);
			this.TxtUsePacking.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.TxtUsePacking.MaxLength = 255;
			this.TxtUsePacking.Name = "TxtUsePacking";
			this.TxtUsePacking.ReadOnly = false;
			this.TxtUsePacking.Size = new System.Drawing.Size(225, 23);
			this.TxtUsePacking.TabIndex = 9;
			this.TxtUsePacking.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtUsePacking.TextValue = "";
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(33, 164);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(332, 32);
			this.label23.TabIndex = 30;
			this.label23.Text = "(d) use in the generation or distribution of electricity or any other form of power" +
				" ";
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(33, 31);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(627, 26);
			this.label22.TabIndex = 29;
			this.label22.Text = "(1)The following goods or classes of goods are purchased by the dealer in the cour" +
				"se of interstate trade or commerce for:";
			// 
			// TxtManuProcess
			// 
			this.TxtManuProcess.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtManuProcess.LimitMax = 9.9999999999999E+13;
			this.TxtManuProcess.LimitMin = -9.9999999999999E+13;
			this.TxtManuProcess.Location = new System.Drawing.Point(493, 239);
			this.TxtManuProcess.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtManuProcess.MaxLength = 255;
			this.TxtManuProcess.Name = "TxtManuProcess";
			this.TxtManuProcess.ReadOnly = false;
			this.TxtManuProcess.Size = new System.Drawing.Size(225, 23);
			this.TxtManuProcess.TabIndex = 10;
			this.TxtManuProcess.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtManuProcess.TextValue = "";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(33, 236);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(369, 59);
			this.label14.TabIndex = 26;
			this.label14.Text = @"(2). We manufacture process, or extract in mining the following classes of goods or generate or distribute the following form of power namely";
			// 
			// TxtUseMining
			// 
			this.TxtUseMining.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtUseMining.LimitMax = 9.9999999999999E+13;
			this.TxtUseMining.LimitMin = -9.9999999999999E+13;
			this.TxtUseMining.Location = new System.Drawing.Point(493, 135);
			this.TxtUseMining.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
			this.TxtUseMining.MaxLength = 255;
			this.TxtUseMining.Name = "TxtUseMining";
			this.TxtUseMining.ReadOnly = false;
			this.TxtUseMining.Size = new System.Drawing.Size(225, 21);
			this.TxtUseMining.TabIndex = 5;
			this.TxtUseMining.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtUseMining.TextValue = "";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(33, 133);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(107, 13);
			this.label18.TabIndex = 24;
			this.label18.Text = "(c)  use in mining";
			// 
			// TxtManufacture
			// 
			this.TxtManufacture.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtManufacture.LimitMax = 9.9999999999999E+13;
			this.TxtManufacture.LimitMin = -9.9999999999999E+13;
			this.TxtManufacture.Location = new System.Drawing.Point(493, 104);
			this.TxtManufacture.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.TxtManufacture.MaxLength = 255;
			this.TxtManufacture.Name = "TxtManufacture";
			this.TxtManufacture.ReadOnly = false;
			this.TxtManufacture.Size = new System.Drawing.Size(225, 21);
			this.TxtManufacture.TabIndex = 3;
			this.TxtManufacture.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtManufacture.TextValue = "";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(33, 202);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(272, 13);
			this.label19.TabIndex = 16;
			this.label19.Text = "(e) use in the packing of goods for sale/resale";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(33, 105);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(341, 13);
			this.label20.TabIndex = 14;
			this.label20.Text = "(b) use in the manufacture or processing of goods for sale";
			// 
			// TxtUseGeneraton
			// 
			this.TxtUseGeneraton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtUseGeneraton.LimitMax = 9.9999999999999E+13;
			this.TxtUseGeneraton.LimitMin = -9.9999999999999E+13;
			this.TxtUseGeneraton.Location = new System.Drawing.Point(493, 168);
			this.TxtUseGeneraton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtUseGeneraton.MaxLength = 255;
			this.TxtUseGeneraton.Name = "TxtUseGeneraton";
			this.TxtUseGeneraton.ReadOnly = false;
			this.TxtUseGeneraton.Size = new System.Drawing.Size(225, 23);
			this.TxtUseGeneraton.TabIndex = 7;
			this.TxtUseGeneraton.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtUseGeneraton.TextValue = "";
			// 
			// TxtResale
			// 
			this.TxtResale.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TxtResale.LimitMax = 9.9999999999999E+13;
			this.TxtResale.LimitMin = -9.9999999999999E+13;
			this.TxtResale.Location = new System.Drawing.Point(492, 72);
			this.TxtResale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.TxtResale.MaxLength = 255;
			this.TxtResale.Name = "TxtResale";
			this.TxtResale.ReadOnly = false;
			this.TxtResale.Size = new System.Drawing.Size(225, 21);
			this.TxtResale.TabIndex = 1;
			this.TxtResale.TextType = ValraNex.Forms.enTextType.typText;
			this.TxtResale.TextValue = "";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(33, 75);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(63, 13);
			this.label21.TabIndex = 6;
			this.label21.Text = "(a) resale";
			// 
			// CmdSave
			// 
			this.CmdSave.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CmdSave.Location = new System.Drawing.Point(521, 418);
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(79, 23);
			this.CmdSave.TabIndex = 1;
			this.CmdSave.Text = "&Save";
			this.CmdSave.UseVisualStyleBackColor = true;
			this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			// 
			// CmdExit
			// 
			this.CmdExit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CmdExit.Location = new System.Drawing.Point(691, 418);
			this.CmdExit.Name = "CmdExit";
			this.CmdExit.Size = new System.Drawing.Size(79, 23);
			this.CmdExit.TabIndex = 2;
			this.CmdExit.Text = "E&xit";
			this.CmdExit.UseVisualStyleBackColor = true;
			this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
			// 
			// CmdClear
			// 
			this.CmdClear.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CmdClear.Location = new System.Drawing.Point(606, 418);
			this.CmdClear.Name = "CmdClear";
			this.CmdClear.Size = new System.Drawing.Size(79, 23);
			this.CmdClear.TabIndex = 3;
			this.CmdClear.Text = "&Clear";
			this.CmdClear.UseVisualStyleBackColor = true;
			this.CmdClear.Click += new System.EventHandler(this.CmdClear_Click);
			// 
			// CmdDelete
			// 
			this.CmdDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CmdDelete.Location = new System.Drawing.Point(436, 418);
			this.CmdDelete.Name = "CmdDelete";
			this.CmdDelete.Size = new System.Drawing.Size(79, 23);
			this.CmdDelete.TabIndex = 4;
			this.CmdDelete.Text = "&Delete";
			this.CmdDelete.UseVisualStyleBackColor = true;
			this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "Help\\eMVAT.chm";
			// 
			// FrmRegistrationCST
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(787, 473);
			this.Controls.Add(this.CmdDelete);
			this.Controls.Add(this.CmdClear);
			this.Controls.Add(this.CmdExit);
			this.Controls.Add(this.CmdSave);
			this.Controls.Add(this.tbTab);
			this.helpProvider1.SetHelpKeyword(this, "Registration_Cst.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.helpProvider1.SetHelpString(this, "");
			this.Name = "FrmRegistrationCST";
			this.helpProvider1.SetShowHelp(this, true);
			this.Text = "RegistrationCST";
			this.Load += new System.EventHandler(this.FrmRegistrationCST_Load);
			this.Resize += new System.EventHandler(this.FrmRegistrationCST_Resize);
			this.tbTab.ResumeLayout(false);
			this.tbGenInfo.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tbBusinessManager.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.GrdBuildingManager)).EndInit();
			this.tbTransBus.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
