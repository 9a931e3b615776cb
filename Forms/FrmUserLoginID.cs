/*
 * A security-settings dialog that shows one of three overlapping group boxes: a home panel with
 * the startup-login checkbox, a create-user panel, and a change-password panel. The fields GrpName
 * and vRecID carry the active panel and the targeted user record between handlers, and the
 * captions of CmdOK and CmdCancel act as mode flags that their click handlers read. Users live in
 * tblUserLoginID, with passwords stored as FrmLoginID.PasswordHash of the user name and the
 * trimmed password. The checkbox setting is read from the Chk_SEC row of tblListFill on load and
 * rewritten on every Ok/Save click.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ValraNex.Forms;
using ValraNex.Classes;
using ValraNex.DAL;

namespace ValraNex.Forms
{	
	public class FrmUserLoginID : System.Windows.Forms.Form
	{	
        /// <summary>
        /// Single connection shared by every query on this form.
        /// </summary>
        private clsDBConnection Con = new clsDBConnection();
        /// <summary>
        /// Target user code: 0 makes CmdOK_Click take the insert branch; during creation it briefly
        /// holds the new code and is reset to 0; in the change-password panel it holds the code
        /// chosen in CmbUserName and drives the UPDATE.
        /// </summary>
        private int vRecID = 0;        
        /// <summary>
        /// Name of the active panel; ValidateSave picks which text boxes to check from it, and the
        /// starting value makes ValidateSave return true.
        /// </summary>
        private string GrpName = "GrpSetPassword";
        /// <summary>
        /// Reused both for the Chk_SEC lookup and as CmbUserName's data source.
        /// </summary>
        DataTable DT = new DataTable();
        #region Object
        private System.Windows.Forms.GroupBox GrpSetPassword;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox ChkPrompt;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label LblUser;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button CmdCPassowrd;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.GroupBox GrpCreateUser;
        private System.Windows.Forms.Label LblConPass;
        private System.Windows.Forms.Label LblNPass;
        private System.Windows.Forms.Label LblUName;
        private KDKText TxtUserName;
        private System.Windows.Forms.TextBox TxtNewPassword;
        private System.Windows.Forms.TextBox TxtConfirmPass;
        private System.Windows.Forms.GroupBox GRPCPassword;
        private System.Windows.Forms.TextBox TxtChangeCPass;
        private System.Windows.Forms.TextBox TxtChangeNPass;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LblUserN;
        private System.Windows.Forms.ComboBox CmbUserName;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdCCancel;
        private System.Windows.Forms.TextBox TxtOldPassword;
        private System.Windows.Forms.Label LblPass;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public FrmUserLoginID()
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.GrpSetPassword = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CmdCPassowrd = new System.Windows.Forms.Button();
            this.LblPassword = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.LblUser = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ChkPrompt = new System.Windows.Forms.CheckBox();
            this.GRPCPassword = new System.Windows.Forms.GroupBox();
            this.TxtOldPassword = new System.Windows.Forms.TextBox();
            this.LblPass = new System.Windows.Forms.Label();
            this.CmdCCancel = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.LblUserN = new System.Windows.Forms.Label();
            this.CmbUserName = new System.Windows.Forms.ComboBox();
            this.TxtChangeCPass = new System.Windows.Forms.TextBox();
            this.TxtChangeNPass = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.GrpCreateUser = new System.Windows.Forms.GroupBox();
            this.TxtConfirmPass = new System.Windows.Forms.TextBox();
            this.TxtNewPassword = new System.Windows.Forms.TextBox();
            this.TxtUserName = new ValraNex.KDKText();
            this.LblConPass = new System.Windows.Forms.Label();
            this.LblNPass = new System.Windows.Forms.Label();
            this.LblUName = new System.Windows.Forms.Label();
            this.GrpSetPassword.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.GRPCPassword.SuspendLayout();
            this.GrpCreateUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpSetPassword
            // 
            this.GrpSetPassword.Controls.Add(this.groupBox3);
            this.GrpSetPassword.Controls.Add(this.groupBox2);
            this.GrpSetPassword.Controls.Add(this.ChkPrompt);
            this.GrpSetPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.GrpSetPassword.Location = new System.Drawing.Point(7, 7);
            this.GrpSetPassword.Name = "GrpSetPassword";
            this.GrpSetPassword.Size = new System.Drawing.Size(343, 205);
            this.GrpSetPassword.TabIndex = 0;
            this.GrpSetPassword.TabStop = false;
            this.GrpSetPassword.Text = "Set Login Id Password";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CmdCPassowrd);
            this.groupBox3.Controls.Add(this.LblPassword);
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(14, 127);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(316, 67);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Change Password";
            // 
            // CmdCPassowrd
            // 
            this.CmdCPassowrd.Location = new System.Drawing.Point(173, 37);
            this.CmdCPassowrd.Name = "CmdCPassowrd";
            this.CmdCPassowrd.Size = new System.Drawing.Size(129, 23);
            this.CmdCPassowrd.TabIndex = 2;
            this.CmdCPassowrd.Text = "Change Password";
            this.CmdCPassowrd.UseVisualStyleBackColor = true;
            this.CmdCPassowrd.Click += new System.EventHandler(this.CmdCPassowrd_Click);
            // 
            // LblPassword
            // 
            this.LblPassword.Location = new System.Drawing.Point(56, 21);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(246, 21);
            this.LblPassword.TabIndex = 1;
            this.LblPassword.Text = "Click this button for Change password";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ValraNex.Properties.Resources.software_key;
            this.pictureBox2.Location = new System.Drawing.Point(11, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(28, 22);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.LblUser);
            this.groupBox2.Controls.Add(this.pictureBox1);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(14, 44);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 77);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Create New User";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(199, 47);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "&User Profile";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LblUser
            // 
            this.LblUser.Location = new System.Drawing.Point(66, 15);
            this.LblUser.Name = "LblUser";
            this.LblUser.Size = new System.Drawing.Size(247, 39);
            this.LblUser.TabIndex = 1;
            this.LblUser.Text = "Click this button to Create new user and Assign Permission and Modify or Delete U" +
                "ser";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValraNex.Properties.Resources.accountmanage;
            this.pictureBox1.Location = new System.Drawing.Point(11, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 27);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ChkPrompt
            // 
            this.ChkPrompt.AutoSize = true;
            this.ChkPrompt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ChkPrompt.Location = new System.Drawing.Point(17, 21);
            this.ChkPrompt.Name = "ChkPrompt";
            this.ChkPrompt.Size = new System.Drawing.Size(247, 17);
            this.ChkPrompt.TabIndex = 0;
            this.ChkPrompt.Text = "Prompt Login Window at Start of MVAT";
            this.ChkPrompt.UseVisualStyleBackColor = true;
            // 
            // GRPCPassword
            // 
            this.GRPCPassword.Controls.Add(this.TxtOldPassword);
            this.GRPCPassword.Controls.Add(this.LblPass);
            this.GRPCPassword.Controls.Add(this.CmdCCancel);
            this.GRPCPassword.Controls.Add(this.CmdSave);
            this.GRPCPassword.Controls.Add(this.LblUserN);
            this.GRPCPassword.Controls.Add(this.CmbUserName);
            this.GRPCPassword.Controls.Add(this.TxtChangeCPass);
            this.GRPCPassword.Controls.Add(this.TxtChangeNPass);
            this.GRPCPassword.Controls.Add(this.label1);
            this.GRPCPassword.Controls.Add(this.label2);
            this.GRPCPassword.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.GRPCPassword.Location = new System.Drawing.Point(13, 7);
            this.GRPCPassword.Name = "GRPCPassword";
            this.GRPCPassword.Size = new System.Drawing.Size(337, 205);
            this.GRPCPassword.TabIndex = 0;
            this.GRPCPassword.TabStop = false;
            this.GRPCPassword.Text = "Change Password";
            this.GRPCPassword.Visible = false;
            // 
            // TxtOldPassword
            // 
            this.TxtOldPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TxtOldPassword.Location = new System.Drawing.Point(173, 62);
            this.TxtOldPassword.MaxLength = 75;
            this.TxtOldPassword.Name = "TxtOldPassword";
            this.TxtOldPassword.PasswordChar = '*';
            this.TxtOldPassword.Size = new System.Drawing.Size(123, 22);
            this.TxtOldPassword.TabIndex = 1;
            // 
            // LblPass
            // 
            this.LblPass.AutoSize = true;
            this.LblPass.Location = new System.Drawing.Point(37, 64);
            this.LblPass.Name = "LblPass";
            this.LblPass.Size = new System.Drawing.Size(84, 13);
            this.LblPass.TabIndex = 17;
            this.LblPass.Text = "Old Password";
            // 
            // CmdCCancel
            // 
            this.CmdCCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CmdCCancel.Location = new System.Drawing.Point(182, 165);
            this.CmdCCancel.Name = "CmdCCancel";
            this.CmdCCancel.Size = new System.Drawing.Size(62, 23);
            this.CmdCCancel.TabIndex = 5;
            this.CmdCCancel.Text = "&Cancel";
            this.CmdCCancel.UseVisualStyleBackColor = true;
            this.CmdCCancel.Click += new System.EventHandler(this.CmdCCancel_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CmdSave.Location = new System.Drawing.Point(113, 165);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(59, 23);
            this.CmdSave.TabIndex = 4;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // LblUserN
            // 
            this.LblUserN.AutoSize = true;
            this.LblUserN.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LblUserN.Location = new System.Drawing.Point(39, 34);
            this.LblUserN.Name = "LblUserN";
            this.LblUserN.Size = new System.Drawing.Size(70, 13);
            this.LblUserN.TabIndex = 14;
            this.LblUserN.Text = "User Name";
            // 
            // CmbUserName
            // 
            this.CmbUserName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbUserName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CmbUserName.FormattingEnabled = true;
            this.CmbUserName.Location = new System.Drawing.Point(173, 31);
            this.CmbUserName.Name = "CmbUserName";
            this.CmbUserName.Size = new System.Drawing.Size(121, 21);
            this.CmbUserName.TabIndex = 0;
            this.CmbUserName.SelectionChangeCommitted += new System.EventHandler(this.CmbUserName_SelectionChangeCommitted);
            // 
            // TxtChangeCPass
            // 
            this.TxtChangeCPass.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TxtChangeCPass.Location = new System.Drawing.Point(172, 127);
            this.TxtChangeCPass.MaxLength = 75;
            this.TxtChangeCPass.Name = "TxtChangeCPass";
            this.TxtChangeCPass.PasswordChar = '*';
            this.TxtChangeCPass.Size = new System.Drawing.Size(123, 22);
            this.TxtChangeCPass.TabIndex = 3;
            // 
            // TxtChangeNPass
            // 
            this.TxtChangeNPass.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TxtChangeNPass.Location = new System.Drawing.Point(172, 95);
            this.TxtChangeNPass.MaxLength = 75;
            this.TxtChangeNPass.Name = "TxtChangeNPass";
            this.TxtChangeNPass.PasswordChar = '*';
            this.TxtChangeNPass.Size = new System.Drawing.Size(123, 22);
            this.TxtChangeNPass.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Confirm Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(37, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "New Password";
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CmdOK.Location = new System.Drawing.Point(234, 233);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(52, 23);
            this.CmdOK.TabIndex = 1;
            this.CmdOK.Text = "&Ok";
            this.CmdOK.UseVisualStyleBackColor = true;
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CmdCancel.Location = new System.Drawing.Point(292, 233);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(64, 23);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Exit";
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // GrpCreateUser
            // 
            this.GrpCreateUser.Controls.Add(this.TxtConfirmPass);
            this.GrpCreateUser.Controls.Add(this.TxtNewPassword);
            this.GrpCreateUser.Controls.Add(this.TxtUserName);
            this.GrpCreateUser.Controls.Add(this.LblConPass);
            this.GrpCreateUser.Controls.Add(this.LblNPass);
            this.GrpCreateUser.Controls.Add(this.LblUName);
            this.GrpCreateUser.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.GrpCreateUser.Location = new System.Drawing.Point(3, 7);
            this.GrpCreateUser.Name = "GrpCreateUser";
            this.GrpCreateUser.Size = new System.Drawing.Size(353, 193);
            this.GrpCreateUser.TabIndex = 0;
            this.GrpCreateUser.TabStop = false;
            this.GrpCreateUser.Text = "Create User";
            this.GrpCreateUser.Visible = false;
            // 
            // TxtConfirmPass
            // 
            this.TxtConfirmPass.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TxtConfirmPass.Location = new System.Drawing.Point(159, 127);
            this.TxtConfirmPass.MaxLength = 75;
            this.TxtConfirmPass.Name = "TxtConfirmPass";
            this.TxtConfirmPass.PasswordChar = '*';
            this.TxtConfirmPass.Size = new System.Drawing.Size(148, 22);
            this.TxtConfirmPass.TabIndex = 2;
            // 
            // TxtNewPassword
            // 
            this.TxtNewPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.TxtNewPassword.Location = new System.Drawing.Point(160, 86);
            this.TxtNewPassword.MaxLength = 75;
            this.TxtNewPassword.Name = "TxtNewPassword";
            this.TxtNewPassword.PasswordChar = '*';
            this.TxtNewPassword.Size = new System.Drawing.Size(148, 22);
            this.TxtNewPassword.TabIndex = 1;
            // 
            // TxtUserName
            // 
            this.TxtUserName.LimitMax = 9.9999999999999E+13D;
            this.TxtUserName.LimitMin = -9.9999999999999E+13D;
            this.TxtUserName.Location = new System.Drawing.Point(160, 45);
            this.TxtUserName.MaxLength = 75;
            this.TxtUserName.Name = "TxtUserName";
            this.TxtUserName.ReadOnly = false;
            this.TxtUserName.Size = new System.Drawing.Size(148, 21);
            this.TxtUserName.TabIndex = 0;
            this.TxtUserName.TextType = ValraNex.enTextType.typText;
            this.TxtUserName.TextValue = "";
            this.TxtUserName.Leave += new System.EventHandler(this.TxtUserName_Leave);
            // 
            // LblConPass
            // 
            this.LblConPass.AutoSize = true;
            this.LblConPass.Location = new System.Drawing.Point(41, 132);
            this.LblConPass.Name = "LblConPass";
            this.LblConPass.Size = new System.Drawing.Size(111, 13);
            this.LblConPass.TabIndex = 3;
            this.LblConPass.Text = "Confirm Password";
            // 
            // LblNPass
            // 
            this.LblNPass.AutoSize = true;
            this.LblNPass.Location = new System.Drawing.Point(42, 90);
            this.LblNPass.Name = "LblNPass";
            this.LblNPass.Size = new System.Drawing.Size(89, 13);
            this.LblNPass.TabIndex = 2;
            this.LblNPass.Text = "New Password";
            // 
            // LblUName
            // 
            this.LblUName.AutoSize = true;
            this.LblUName.Location = new System.Drawing.Point(42, 48);
            this.LblUName.Name = "LblUName";
            this.LblUName.Size = new System.Drawing.Size(70, 13);
            this.LblUName.TabIndex = 0;
            this.LblUName.Text = "User Name";
            // 
            // FrmUserLoginID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 268);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.GrpCreateUser);
            this.Controls.Add(this.GrpSetPassword);
            this.Controls.Add(this.GRPCPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUserLoginID";
            this.Text = "Security Setting";
            this.Load += new System.EventHandler(this.FrmUserLoginID_Load);
            this.GrpSetPassword.ResumeLayout(false);
            this.GrpSetPassword.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.GRPCPassword.ResumeLayout(false);
            this.GRPCPassword.PerformLayout();
            this.GrpCreateUser.ResumeLayout(false);
            this.GrpCreateUser.PerformLayout();
            this.ResumeLayout(false);
            
        }
		#endregion

        #region Events

        private void FrmUserLoginID_Load(object sender, EventArgs e)
        {
            CenterToScreen();
            // Runs before this form compares or writes any password hash.
            FrmLoginID.HashStoredPasswords(Con);
            DT = Con.Execute("Select nID From  tblListFill Where cType = 'Chk_SEC'", "DATANEW");
            if (DT.Rows.Count > 0)
            {
                // Only the first row counts, and only a value of 1 checks the box; for example "1"
                // gives checked, while "0" or any other number gives unchecked.
                ChkPrompt.Checked = Program.val(Convert.ToString(DT.Rows[0]["nID"])) == 1 ? true : false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Switches to the create-user panel; the new captions are what CmdOK_Click and
            // CmdCancel_Click test, so they must match those string literals exactly, ampersand
            // included.
            GrpName = "GrpCreateUser";
            vRecID = 0;
            this.TxtUserName.Text = ""; this.TxtNewPassword.Text = ""; this.TxtConfirmPass.Text = "";
            this.GrpSetPassword.Visible = false;
            this.GrpCreateUser.Visible = true;
            this.CmdOK.Text = "&Save";
            this.CmdCancel.Text = "&Cancel";
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // "&Exit" closes the form, while "&Cancel" (set by button1_Click) only returns to the
            // home panel and restores both captions.
            if (CmdCancel.Text == "&Exit")
            {
                this.Close();
                return;
            }
            if (CmdCancel.Text == "&Cancel")
            {
                this.GrpSetPassword.Visible = true;
                this.GrpCreateUser.Visible = false;
                this.CmdCancel.Text = "&Exit";
                this.CmdOK.Text = "&Ok";
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // The trimmed match check runs before ValidateSave, so two blank password boxes pass
            // it and ValidateSave then reports the blank field.
            if (CmdOK.Text == "&Save")
            {
                if (vRecID == 0)
                {
                    if (this.TxtNewPassword.Text.Trim() == this.TxtConfirmPass.Text.Trim())
                    {
                        if (ValidateSave())
                        {
                            // New code is one above the current maximum, or 1 on an empty table;
                            // for example, existing codes 1, 2 and 5 give 6.
                            vRecID = Convert.ToInt32(Con.ExecuteResult("Select  iif(isnull(Max(nUserCode)),1,Max(nUserCode)+ 1) as `Maxid` from tblUserLoginID"));
                            // Only the stored name is quote-escaped; the hash is built from the
                            // raw name and the trimmed password, the same pairing CmdSave_Click
                            // rebuilds to check the old password.
                            Con.exeSQLQuery("Insert into tblUserLoginID(nUserCode,nUserName,cPassword)values('" + vRecID + "','" + SqlText(this.TxtUserName.Text) + "','" + FrmLoginID.PasswordHash(this.TxtUserName.Text, this.TxtNewPassword.Text.Trim()) + "')");
                            MessageBox.Show("User Create Successfully ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Reset so the next Save inserts another user rather than reusing this
                            // code.
                            vRecID = 0;
                        }
                    }
                    else
                    {

                        MessageBox.Show("Password Does Not Match", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.TxtConfirmPass.Focus();

                    }
                }
            }

            // Runs on every click, whether the caption was Ok or Save and even when validation
            // failed; the delete before the insert keeps this form from leaving more than one
            // Chk_SEC row.
            Con.Execute("delete from tblListFill where cType ='Chk_SEC'");
            // Stores 1 for checked and 0 for unchecked, which is the value the load handler
            // compares against 1.
            Con.Execute("Insert into tblListFill(cType,nID,cName) values('Chk_SEC',  " + Program.val((ChkPrompt.Checked ? 1 : 0).ToString()) + ",'')");
        }
        #endregion

        #region Function
        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal, for example O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks the fields of the panel named by GrpName in screen order, shows a message and
        /// focuses the first blank one; any other panel name passes with true. The old-password box
        /// is not checked here.
        /// </summary>
        private bool ValidateSave()
        {
            if (GrpName == "GrpCreateUser")
            {
                if (this.TxtUserName.Text == "")
                {
                    MessageBox.Show("Please Fill User Name Code", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.TxtUserName.Focus();
                    return false;
                }

                else if (this.TxtNewPassword.Text == "")
                {
                    MessageBox.Show("Please Fill New Password", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.TxtNewPassword.Focus();
                    return false;
                }

                else if (this.TxtConfirmPass.Text == "")
                {
                    MessageBox.Show("Please Confirm Password", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.TxtConfirmPass.Focus();
                    return false;
                }

             
                else
                {
                    return true;
                }
            }
            else if (GrpName == "GRPCPassword")
            {
                if (this.TxtChangeNPass.Text == "")
                {
                    MessageBox.Show("Please Fill User Name Code", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.TxtChangeNPass.Focus();
                    return false;
                }

                else if (this.TxtChangeCPass.Text == "")
                {
                    MessageBox.Show("Please Fill New Password", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.TxtChangeCPass.Focus();
                    return false;
                }

                else
                {
                    return true;
                }

                
            }
            else
            {
                return true;
            }
            
        }

        /// <summary>
        /// Opens the change-password panel, which has its own Save and Cancel buttons, so the
        /// form-level Ok and Exit buttons are hidden until CmdCCancel_Click shows them again.
        /// </summary>
        private void CmdCPassowrd_Click(object sender, EventArgs e)
        {
            GrpName = "GRPCPassword";
            TxtOldPassword.Text = "";
            TxtChangeNPass.Text = "";
            TxtChangeCPass.Text = "";
            GrpSetPassword.Visible = false;
            GrpCreateUser.Visible = false;
            GRPCPassword.Visible = true;
            CmdOK.Visible = false; CmdCancel.Visible = false;
            CmdCancel.Text = "&Exit";


            DT = Con.Execute("Select nUserCode,nUserName From tblUserLoginID", "DATAONE");
            CmbUserName.DataSource = DT;
            CmbUserName.DisplayMember = "nUserName";
            CmbUserName.ValueMember = "nUserCode";
            // Leaves nothing selected, so vRecID is set only when the user picks a name and
            // SelectionChangeCommitted fires.
            CmbUserName.SelectedIndex = -1;


        }

        /// <summary>
        /// Checks in order that the new and confirm boxes match after trimming, that ValidateSave
        /// passes, and that the old password hashes to the stored value; only then does it update
        /// the row.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (this.TxtChangeNPass.Text.Trim() == this.TxtChangeCPass.Text.Trim())
            {
                if (ValidateSave())
                {
                    // The stored value is looked up by the displayed name and must equal, as a
                    // string, the hash of that name with the trimmed old password.
                    if (Con.ExecuteResult("Select cPassword From tblUserLoginID Where nUserName = '"  + SqlText(CmbUserName.Text) + "' " ) == FrmLoginID.PasswordHash(CmbUserName.Text, this.TxtOldPassword.Text.Trim()))
                    {
                        // The row is picked by vRecID from the combo selection, not by name; the
                        // new hash still uses the selected name so later old-password checks
                        // reproduce it.
                        Con.exeSQLQuery("Update tblUserLoginID set cPassword='" + FrmLoginID.PasswordHash(CmbUserName.Text, TxtChangeNPass.Text.Trim()) + "' where nUserCode = " + vRecID + "");
                        MessageBox.Show("Password Changed Successfully", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Old Password Does Not Match", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.TxtOldPassword.Focus();
                        // Clears the rejected entry so the user retypes it from scratch.
                        TxtOldPassword.Text = "";
                    }
                }
            }
            else
            {

                MessageBox.Show("Password Does Not Match", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtChangeCPass.Focus();

            }
        }

        /// <summary>
        /// Returns to the home panel and restores the Ok/Exit captions and visibility that
        /// CmdCPassowrd_Click changed.
        /// </summary>
        private void CmdCCancel_Click(object sender, EventArgs e)
        {
            GrpName = "GrpCreateUser";          
            GrpSetPassword.Visible = true;
            GrpCreateUser.Visible = false;
            GRPCPassword.Visible = false; CmdOK.Visible = true; CmdCancel.Visible = true;
            CmdOK.Text = "&Ok";
            CmdCancel.Text = "&Exit";
        }

        private void CmbUserName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Acts only while the change-password panel is active and a real item (index 0 or
            // above) is selected.
            if(GrpName == "GRPCPassword")
            {
                if(CmbUserName.SelectedIndex > -1)
                {
                    // Looks up the code by display name and stores it in vRecID for the UPDATE in
                    // CmdSave_Click.
                    vRecID = Convert.ToInt32(Con.ExecuteResult("Select nUserCode From tblUserLoginID Where nUserName = '" + SqlText(CmbUserName.Text) + "' "));
                }
            }
        }

        private void TxtUserName_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the name box; a count above zero means the name is taken, so
            // the box is cleared and refocused before the user can save it.
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) from tblUserLoginID where  nUserName = '" + SqlText(TxtUserName.Text) + "'")) > 0)
            {              
                MessageBox.Show("User Name Already  Exist ! Please Try Another User Name ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               TxtUserName.Text = "";
               TxtUserName.Focus();               
            }
        }
        #endregion
    }
}
