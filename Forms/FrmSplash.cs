/*
 * Splash form that runs the program's startup steps when it is shown, updating a status label
 * between steps, and then closes itself. FrmSplash_Load computes the system ID first, because
 * CheckLanVersion and CheckRegistration both read clsCommon.BravetixProductID. CheckLanVersion
 * must also run before CheckRegistration, which branches on the lbllan text it leaves behind.
 * Results go into static clsCommon fields (registration flags, licence key, product name, LAN
 * flag) for the rest of the program.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using Microsoft.VisualBasic;

namespace ValraNex.Forms
{
	/// <summary>
	/// Summary description for FrmSplash.
	/// </summary>
	#region source code

	public class FrmSplash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label LblLoad;
		private System.Windows.Forms.Label LblVersion;
        /// <summary>
        /// Both labels start hidden. lbllan's text doubles as state: CheckLanVersion either keeps
        /// "LAN Version" or overwrites it with the system ID.
        /// </summary>
        private Label lblKeyCaption;
        private Label lbllan;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmSplash()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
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
            this.LblLoad = new System.Windows.Forms.Label();
            this.LblVersion = new System.Windows.Forms.Label();
            this.lblKeyCaption = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbllan = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // LblLoad
            // 
            this.LblLoad.AutoEllipsis = true;
            this.LblLoad.AutoSize = true;
            this.LblLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(211)))), ((int)(((byte)(241)))));
            this.LblLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblLoad.ForeColor = System.Drawing.Color.DarkRed;
            this.LblLoad.Location = new System.Drawing.Point(12, 285);
            this.LblLoad.Name = "LblLoad";
            this.LblLoad.Size = new System.Drawing.Size(25, 13);
            this.LblLoad.TabIndex = 108;
            this.LblLoad.Text = "##";
            // 
            // LblVersion
            // 
            this.LblVersion.AutoSize = true;
            this.LblVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(211)))), ((int)(((byte)(241)))));
            this.LblVersion.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblVersion.ForeColor = System.Drawing.Color.Black;
            this.LblVersion.Location = new System.Drawing.Point(12, 311);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(52, 14);
            this.LblVersion.TabIndex = 109;
            this.LblVersion.Text = "Version";
            // 
            // lblKeyCaption
            // 
            this.lblKeyCaption.AutoSize = true;
            this.lblKeyCaption.BackColor = System.Drawing.Color.White;
            this.lblKeyCaption.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyCaption.ForeColor = System.Drawing.Color.Red;
            this.lblKeyCaption.Location = new System.Drawing.Point(377, 9);
            this.lblKeyCaption.Name = "lblKeyCaption";
            this.lblKeyCaption.Size = new System.Drawing.Size(109, 16);
            this.lblKeyCaption.TabIndex = 110;
            this.lblKeyCaption.Text = "Demo Version";
            this.lblKeyCaption.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::ValraNex.Properties.Resources.BravetixINV1;
            this.pictureBox1.Location = new System.Drawing.Point(-5, -4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(506, 416);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lbllan
            // 
            this.lbllan.AutoEllipsis = true;
            this.lbllan.AutoSize = true;
            this.lbllan.BackColor = System.Drawing.Color.White;
            this.lbllan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllan.ForeColor = System.Drawing.Color.DarkRed;
            this.lbllan.Location = new System.Drawing.Point(89, 26);
            this.lbllan.Name = "lbllan";
            this.lbllan.Size = new System.Drawing.Size(85, 13);
            this.lbllan.TabIndex = 111;
            this.lbllan.Text = "LAN Version";
            this.lbllan.Visible = false;
            // 
            // FrmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(498, 408);
            this.ControlBox = false;
            this.Controls.Add(this.lblKeyCaption);
            this.Controls.Add(this.lbllan);
            this.Controls.Add(this.LblVersion);
            this.Controls.Add(this.LblLoad);
            this.Controls.Add(this.pictureBox1);
            this.Name = "FrmSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.FrmSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Wired to the Shown event rather than Load, so the form is already on screen. All work
		/// runs on the UI thread, and each DoEvents call lets the new status text repaint before
		/// the next blocking step.
		/// </summary>
		private void FrmSplash_Load(object sender, System.EventArgs e)
		{
			Show();
			this.LblVersion.Text = "Version : " + Program.Ver;

			LblLoad.Text = "Generating System ID.....";
			System.Windows.Forms.Application.DoEvents();
            // The system ID is stored before any other step, because later steps compare it with
            // the licence key.
            KDKWIN.ClsInfo id = new KDKWIN.ClsInfoClass();
			clsCommon.BravetixProductID = id.GetSystemID();

			System.Windows.Forms.Application.DoEvents();

			LblLoad.Text = "Creating or Updating Database.....";
			System.Windows.Forms.Application.DoEvents();
			clsDataBase cls = new clsDataBase();
            // Runs before the database work, so the LAN label is settled before CheckRegistration
            // reads it.
            CheckLanVersion();

            cls.createDB();
			cls.Destroy();

			LblLoad.Text = "Checking Registration.....";
			System.Windows.Forms.Application.DoEvents();
			clsDBConnection clscon = new clsDBConnection();
            
			CheckRegistration(clscon);
			clscon.releaseConn();
			System.Windows.Forms.Application.DoEvents();

			LblLoad.Text = "Loadind Data.....";
			System.Windows.Forms.Application.DoEvents();

			LblLoad.Text = "Apply Settings.....";
			System.Windows.Forms.Application.DoEvents();
			this.Close();
		}

        private void CheckLanVersion()
        {
            IPHostEntry ipHost;
            string ip = "";
            string Host = "";
            // Upper-cased so the prefix tests below match host and IP prefixes regardless of case.
            string path = clsCommon.vDataPath.ToUpper();
            
            ipHost = System.Net.Dns.GetHostEntry(Dns.GetHostName());
            Host = @"\\" + ipHost.HostName.ToUpper();
            foreach (IPAddress ipaddress in ipHost.AddressList)
            {
                // "InterNetwork" is the IPv4 address family. If there are several IPv4 addresses,
                // only the last one in the list is kept.
                if (ipaddress.AddressFamily.ToString() == "InterNetwork")
                {
                    ip = @"\\" + ipaddress.ToString().ToUpper();
                }
            }
            // The product name is compared as it stands now; CheckRegistration only assigns it
            // later. Returning here leaves lbllan hidden and IsLanVersion unchanged.
            if (path.StartsWith(@"\\")) // Disable In Lite Version 
            {
                if (clsCommon.bravetixPName == "Bravetix e MVAT LITE")
                {
                    MessageBox.Show("This Feature Is Not Available In (Bravetix eMVAT LITE) Version", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (path.StartsWith(@"\\")) // LAN
            {
                // A share on this machine's own name or IP counts as local, so the label text is
                // replaced just as for a drive path.
                if (path.StartsWith(Host) || path.StartsWith(ip))
                {
                    lbllan.Text = clsCommon.BravetixProductID.ToString();
                }
            }
            else // LOCAL
            {
                lbllan.Text = clsCommon.BravetixProductID.ToString();
            }
            lbllan.Visible = true;
            // Example: data path "\\SERVER\DATA" on host "PC1" matches neither prefix, so the text
            // stays "LAN Version" and the flag is true. With "C:\DATA" the text becomes the system
            // ID and the flag is false.
            clsCommon.IsLanVersion = ((lbllan.Text.ToUpper() == "LAN VERSION") ? true : false);
            Application.DoEvents();
        }
		
		private void CheckRegistration(clsDBConnection clscon)
		{
			clsCommon clsfunc = new clsCommon(clscon);
			KDKWIN.ClsInfo id = new KDKWIN.ClsInfoClass();
			DataTable dt = new DataTable();
			string Res;
			string[] vKeyDetail;
			string vPrd = "VATKDK107";
            // The key comes from the Visual Basic per-user settings store. Empty is the default
            // when nothing was saved.
            clsCommon.vLicKey = Interaction.GetSetting("EldaTo\\Bravetix eMVAT", "Registration", "RegKey", "");
            // CheckKey's result is split on '|'. Field 0 "True" marks a valid key, field 1 is
            // parsed as the registered year, and field 2 is appended to the product name.
            Res = id.CheckKey(clsCommon.vLicKey, clsCommon.BravetixProductID, ref vPrd).ToString();
            
			int nFY;

			if (Res != "") 
			{
				vKeyDetail = Res.Split('|');
				if (vKeyDetail[0] == "True")
				{
                    clsCommon.nRegisterForTheYear = Convert.ToInt32(vKeyDetail[1]);
					clsCommon.IsRegister = true;
                    clsCommon.bravetixPName = "Bravetix e MVAT " + vKeyDetail[2].ToString();
					clsCommon.IsRegisterYearWise=true;

					// Delete and insert keep a single user-info row holding the current ID and
					// key. Single quotes are doubled so they stay inside the SQL string literals.
					clscon.Execute("delete from tblVATDBUserInfo");
                    clscon.Execute("Insert Into tblVATDBUserInfo (cProdName,cSystemID,cLicKey) Values('Bravetix e-MVAT','" + (clsCommon.BravetixProductID ?? "").Replace("'", "''") + "','" + (clsCommon.vLicKey ?? "").Replace("'", "''") + "')");
				}
			}
			
			nFY = Convert.ToInt32(Interaction.GetSetting("EldaTo\\Bravetix eMVAT", "Setting", "FinancialYear", Convert.ToString(clsCommon.nFyear)));
			
			// Fallback: uses the key stored in the database when the saved key did not validate.
			if (!clsCommon.IsRegister)
			{
                dt = clscon.Execute("Select * from  tblVATDBUserInfo Where cProdName ='Bravetix e-MVAT'", "tblVATDBUserInfo");
                if (dt.Rows.Count > 0) clsCommon.vLicKey = dt.Rows[0]["cLicKey"].ToString(); else clsCommon.vLicKey = "";
				if (clsCommon.vLicKey != "")
				{
                    if (lbllan.Text == "LAN Version")
                    {
                        // In LAN mode the key is checked against the system ID stored with it, not
                        // this machine's ID.
                        Res = id.CheckKey(Convert.ToString(dt.Rows[0]["cLicKey"]), Convert.ToString(dt.Rows[0]["cSystemID"]), ref vPrd).ToString();
                    }
                    else
                    {
                        Res = id.CheckKey(clsCommon.vLicKey, clsCommon.BravetixProductID, ref vPrd).ToString();
                    }
					if (Res != "") 
					{
						vKeyDetail = Res.Split('|');
						if (vKeyDetail[0] == "True")
						{
                            clsCommon.nRegisterForTheYear = Convert.ToInt32(vKeyDetail[1]);
							clsCommon.IsRegister = true;
							clsCommon.IsRegisterYearWise=true;
						    // Writes the key back to the settings store, so the first check
						    // succeeds at the next start.
						    Interaction.SaveSetting("EldaTo\\Bravetix eMVAT","Registration","RegKey",clsCommon.vLicKey);
						}
					}			
				}
			}
            // Registered copies keep the caption hidden; unregistered ones show "Demo Version".
            if (clsCommon.IsRegister)
			{
				this.lblKeyCaption.Text = clsCommon.vLicKey;
				this.lblKeyCaption.Visible = false;
			}
			else
			{
				this.lblKeyCaption.Text = "Demo Version";
				this.lblKeyCaption.Visible=true;
			}	
		}

		/// <summary>
		/// Static, so it can be called without a splash instance. It returns false after showing
		/// the message for the LITE edition, otherwise true.
		/// </summary>
		public static bool CheckLite()
		{
            if (clsCommon.bravetixPName == "Bravetix e MVAT LITE")
            {
                MessageBox.Show("This Feature is Not Available In (Bravetix eMVAT LITE) Version", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
                return true;
		}

        /// <summary>
        /// Wired to the picture's Click event in InitializeComponent; the body is empty, so clicks
        /// have no effect.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
	}
	#endregion
}
