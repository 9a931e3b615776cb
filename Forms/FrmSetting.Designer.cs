namespace ValraNex.Forms
{
    partial class FrmSetting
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFYear = new System.Windows.Forms.ComboBox();
            this.btnDP = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.vTypeofDealer1 = new System.Windows.Forms.RadioButton();
            this.vTypeofDealer2 = new System.Windows.Forms.RadioButton();
            this.vTypeofDealer3 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbPeriodReturn = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbReturnPeriod = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbReturnType = new System.Windows.Forms.ComboBox();
            this.LblType = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CmbFirstReturn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CmbLastReturn = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CmbEFor704 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CmbOpt = new System.Windows.Forms.ComboBox();
            this.ChkComClass = new System.Windows.Forms.CheckBox();
            this.ChkWorkCont = new System.Windows.Forms.CheckBox();
            this.ChkLeaseAct = new System.Windows.Forms.CheckBox();
            this.ChkRetailer = new System.Windows.Forms.CheckBox();
            this.ChkResClubCat = new System.Windows.Forms.CheckBox();
            this.ChkBaker = new System.Windows.Forms.CheckBox();
            this.ChkSchVechile = new System.Windows.Forms.CheckBox();
            this.ChkModeExe = new System.Windows.Forms.CheckBox();
            this.ChkModeDef = new System.Windows.Forms.CheckBox();
            this.chkMandap = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtAutoOne = new System.Windows.Forms.TextBox();
            this.OptOne = new System.Windows.Forms.RadioButton();
            this.OptTwo = new System.Windows.Forms.RadioButton();
            this.OptThree = new System.Windows.Forms.RadioButton();
            this.CmdAutoGen = new System.Windows.Forms.Button();
            this.PB1 = new System.Windows.Forms.ProgressBar();
            this.VSPeriodList = new System.Windows.Forms.DataGridView();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CMDClear = new System.Windows.Forms.Button();
            this.CMDDel = new System.Windows.Forms.Button();
            this.CMDExit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VSPeriodList)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Financial Year";
            // 
            // cmbFYear
            // 
            this.cmbFYear.Location = new System.Drawing.Point(110, 12);
            this.cmbFYear.Name = "cmbFYear";
            this.cmbFYear.Size = new System.Drawing.Size(130, 21);
            this.cmbFYear.TabIndex = 1;
            this.cmbFYear.SelectedIndexChanged += new System.EventHandler(this.cmbFYear_SelectedIndexChanged);
            // 
            // btnDP
            // 
            this.btnDP.Location = new System.Drawing.Point(620, 10);
            this.btnDP.Name = "btnDP";
            this.btnDP.Size = new System.Drawing.Size(188, 25);
            this.btnDP.TabIndex = 2;
            this.btnDP.Text = "Dealer Information";
            this.btnDP.UseVisualStyleBackColor = true;
            this.btnDP.Click += new System.EventHandler(this.btnDP_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.vTypeofDealer1);
            this.groupBox1.Controls.Add(this.vTypeofDealer2);
            this.groupBox1.Controls.Add(this.vTypeofDealer3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CmbPeriodReturn);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CmbReturnPeriod);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CmbReturnType);
            this.groupBox1.Controls.Add(this.LblType);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.CmbFirstReturn);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.CmbLastReturn);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.CmbEFor704);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.CmbOpt);
            this.groupBox1.Controls.Add(this.ChkComClass);
            this.groupBox1.Controls.Add(this.ChkWorkCont);
            this.groupBox1.Controls.Add(this.ChkLeaseAct);
            this.groupBox1.Controls.Add(this.ChkRetailer);
            this.groupBox1.Controls.Add(this.ChkResClubCat);
            this.groupBox1.Controls.Add(this.ChkBaker);
            this.groupBox1.Controls.Add(this.ChkSchVechile);
            this.groupBox1.Controls.Add(this.ChkModeExe);
            this.groupBox1.Controls.Add(this.ChkModeDef);
            this.groupBox1.Controls.Add(this.chkMandap);
            this.groupBox1.Location = new System.Drawing.Point(12, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(796, 262);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Return Details";
            // 
            // vTypeofDealer1
            // 
            this.vTypeofDealer1.AutoSize = true;
            this.vTypeofDealer1.Location = new System.Drawing.Point(12, 20);
            this.vTypeofDealer1.Name = "vTypeofDealer1";
            this.vTypeofDealer1.Size = new System.Drawing.Size(110, 17);
            this.vTypeofDealer1.TabIndex = 0;
            this.vTypeofDealer1.Text = "VAT Dealer";
            this.vTypeofDealer1.UseVisualStyleBackColor = true;
            this.vTypeofDealer1.Click += new System.EventHandler(this.rdoTypeofDealer1_Click);
            // 
            // vTypeofDealer2
            // 
            this.vTypeofDealer2.AutoSize = true;
            this.vTypeofDealer2.Location = new System.Drawing.Point(135, 20);
            this.vTypeofDealer2.Name = "vTypeofDealer2";
            this.vTypeofDealer2.Size = new System.Drawing.Size(250, 17);
            this.vTypeofDealer2.TabIndex = 1;
            this.vTypeofDealer2.Text = "Composition Dealer For Entire Business";
            this.vTypeofDealer2.UseVisualStyleBackColor = true;
            this.vTypeofDealer2.Click += new System.EventHandler(this.rdoTypeofDealer2_Click);
            // 
            // vTypeofDealer3
            // 
            this.vTypeofDealer3.AutoSize = true;
            this.vTypeofDealer3.Location = new System.Drawing.Point(400, 20);
            this.vTypeofDealer3.Name = "vTypeofDealer3";
            this.vTypeofDealer3.Size = new System.Drawing.Size(380, 17);
            this.vTypeofDealer3.TabIndex = 2;
            this.vTypeofDealer3.Text = "Composition For A Part / Work Contract / Leasing Activity";
            this.vTypeofDealer3.UseVisualStyleBackColor = true;
            this.vTypeofDealer3.Click += new System.EventHandler(this.rdoTypeofDealer3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Periodicity of Return";
            // 
            // CmbPeriodReturn
            // 
            this.CmbPeriodReturn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPeriodReturn.Location = new System.Drawing.Point(165, 50);
            this.CmbPeriodReturn.Name = "CmbPeriodReturn";
            this.CmbPeriodReturn.Size = new System.Drawing.Size(170, 21);
            this.CmbPeriodReturn.TabIndex = 4;
            this.CmbPeriodReturn.SelectedIndexChanged += new System.EventHandler(this.CmbPeriodReturn_SelectedIndexChanged);
            this.CmbPeriodReturn.Leave += new System.EventHandler(this.CmbPeriodReturn_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(400, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Period";
            // 
            // CmbReturnPeriod
            // 
            this.CmbReturnPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbReturnPeriod.Location = new System.Drawing.Point(560, 50);
            this.CmbReturnPeriod.Name = "CmbReturnPeriod";
            this.CmbReturnPeriod.Size = new System.Drawing.Size(170, 21);
            this.CmbReturnPeriod.TabIndex = 6;
            this.CmbReturnPeriod.SelectedIndexChanged += new System.EventHandler(this.CmbReturnPeriod_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Type of Return";
            // 
            // CmbReturnType
            // 
            this.CmbReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbReturnType.Location = new System.Drawing.Point(165, 80);
            this.CmbReturnType.Name = "CmbReturnType";
            this.CmbReturnType.Size = new System.Drawing.Size(170, 21);
            this.CmbReturnType.TabIndex = 8;
            this.CmbReturnType.SelectedIndexChanged += new System.EventHandler(this.CmbReturnType_SelectedIndexChanged);
            // 
            // LblType
            // 
            this.LblType.Location = new System.Drawing.Point(400, 80);
            this.LblType.Name = "LblType";
            this.LblType.Size = new System.Drawing.Size(380, 26);
            this.LblType.TabIndex = 9;
            this.LblType.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "First Return";
            // 
            // CmbFirstReturn
            // 
            this.CmbFirstReturn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFirstReturn.Location = new System.Drawing.Point(165, 110);
            this.CmbFirstReturn.Name = "CmbFirstReturn";
            this.CmbFirstReturn.Size = new System.Drawing.Size(170, 21);
            this.CmbFirstReturn.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(400, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Last Return";
            // 
            // CmbLastReturn
            // 
            this.CmbLastReturn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLastReturn.Location = new System.Drawing.Point(560, 110);
            this.CmbLastReturn.Name = "CmbLastReturn";
            this.CmbLastReturn.Size = new System.Drawing.Size(170, 21);
            this.CmbLastReturn.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Eligible for Audit (704)";
            // 
            // CmbEFor704
            // 
            this.CmbEFor704.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbEFor704.Location = new System.Drawing.Point(165, 140);
            this.CmbEFor704.Name = "CmbEFor704";
            this.CmbEFor704.Size = new System.Drawing.Size(170, 21);
            this.CmbEFor704.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(400, 143);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Works Contract Option";
            // 
            // CmbOpt
            // 
            this.CmbOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbOpt.Location = new System.Drawing.Point(560, 140);
            this.CmbOpt.Name = "CmbOpt";
            this.CmbOpt.Size = new System.Drawing.Size(170, 21);
            this.CmbOpt.TabIndex = 17;
            this.CmbOpt.SelectedIndexChanged += new System.EventHandler(this.CmbOpt_SelectedIndexChanged);
            // 
            // ChkComClass
            // 
            this.ChkComClass.AutoSize = true;
            this.ChkComClass.Location = new System.Drawing.Point(12, 180);
            this.ChkComClass.Name = "ChkComClass";
            this.ChkComClass.Size = new System.Drawing.Size(150, 17);
            this.ChkComClass.TabIndex = 18;
            this.ChkComClass.Text = "Composition Dealer";
            this.ChkComClass.UseVisualStyleBackColor = true;
            // 
            // ChkWorkCont
            // 
            this.ChkWorkCont.AutoSize = true;
            this.ChkWorkCont.Location = new System.Drawing.Point(165, 180);
            this.ChkWorkCont.Name = "ChkWorkCont";
            this.ChkWorkCont.Size = new System.Drawing.Size(150, 17);
            this.ChkWorkCont.TabIndex = 19;
            this.ChkWorkCont.Text = "Works Contract";
            this.ChkWorkCont.UseVisualStyleBackColor = true;
            this.ChkWorkCont.Click += new System.EventHandler(this.ChkWorkCont_Click);
            // 
            // ChkLeaseAct
            // 
            this.ChkLeaseAct.AutoSize = true;
            this.ChkLeaseAct.Location = new System.Drawing.Point(320, 180);
            this.ChkLeaseAct.Name = "ChkLeaseAct";
            this.ChkLeaseAct.Size = new System.Drawing.Size(150, 17);
            this.ChkLeaseAct.TabIndex = 20;
            this.ChkLeaseAct.Text = "Leasing Activity";
            this.ChkLeaseAct.UseVisualStyleBackColor = true;
            // 
            // ChkRetailer
            // 
            this.ChkRetailer.AutoSize = true;
            this.ChkRetailer.Location = new System.Drawing.Point(475, 180);
            this.ChkRetailer.Name = "ChkRetailer";
            this.ChkRetailer.Size = new System.Drawing.Size(150, 17);
            this.ChkRetailer.TabIndex = 21;
            this.ChkRetailer.Text = "Retailer";
            this.ChkRetailer.UseVisualStyleBackColor = true;
            // 
            // ChkResClubCat
            // 
            this.ChkResClubCat.AutoSize = true;
            this.ChkResClubCat.Location = new System.Drawing.Point(610, 180);
            this.ChkResClubCat.Name = "ChkResClubCat";
            this.ChkResClubCat.Size = new System.Drawing.Size(170, 17);
            this.ChkResClubCat.TabIndex = 22;
            this.ChkResClubCat.Text = "Restaurant / Club / Caterer";
            this.ChkResClubCat.UseVisualStyleBackColor = true;
            // 
            // ChkBaker
            // 
            this.ChkBaker.AutoSize = true;
            this.ChkBaker.Location = new System.Drawing.Point(12, 215);
            this.ChkBaker.Name = "ChkBaker";
            this.ChkBaker.Size = new System.Drawing.Size(150, 17);
            this.ChkBaker.TabIndex = 23;
            this.ChkBaker.Text = "Baker";
            this.ChkBaker.UseVisualStyleBackColor = true;
            // 
            // ChkSchVechile
            // 
            this.ChkSchVechile.AutoSize = true;
            this.ChkSchVechile.Location = new System.Drawing.Point(165, 215);
            this.ChkSchVechile.Name = "ChkSchVechile";
            this.ChkSchVechile.Size = new System.Drawing.Size(150, 17);
            this.ChkSchVechile.TabIndex = 24;
            this.ChkSchVechile.Text = "Second-hand Motor Vehicle";
            this.ChkSchVechile.UseVisualStyleBackColor = true;
            // 
            // ChkModeExe
            // 
            this.ChkModeExe.AutoSize = true;
            this.ChkModeExe.Location = new System.Drawing.Point(320, 215);
            this.ChkModeExe.Name = "ChkModeExe";
            this.ChkModeExe.Size = new System.Drawing.Size(150, 17);
            this.ChkModeExe.TabIndex = 25;
            this.ChkModeExe.Text = "Exemption";
            this.ChkModeExe.UseVisualStyleBackColor = true;
            // 
            // ChkModeDef
            // 
            this.ChkModeDef.AutoSize = true;
            this.ChkModeDef.Location = new System.Drawing.Point(475, 215);
            this.ChkModeDef.Name = "ChkModeDef";
            this.ChkModeDef.Size = new System.Drawing.Size(150, 17);
            this.ChkModeDef.TabIndex = 26;
            this.ChkModeDef.Text = "Deferment";
            this.ChkModeDef.UseVisualStyleBackColor = true;
            // 
            // chkMandap
            // 
            this.chkMandap.AutoSize = true;
            this.chkMandap.Location = new System.Drawing.Point(610, 215);
            this.chkMandap.Name = "chkMandap";
            this.chkMandap.Size = new System.Drawing.Size(150, 17);
            this.chkMandap.TabIndex = 27;
            this.chkMandap.Text = "Mandap Keeper";
            this.chkMandap.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.TxtAutoOne);
            this.groupBox2.Controls.Add(this.OptOne);
            this.groupBox2.Controls.Add(this.OptTwo);
            this.groupBox2.Controls.Add(this.OptThree);
            this.groupBox2.Controls.Add(this.CmdAutoGen);
            this.groupBox2.Controls.Add(this.PB1);
            this.groupBox2.Location = new System.Drawing.Point(12, 310);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(796, 78);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Auto Generate Periods";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Last Year's Tax";
            // 
            // TxtAutoOne
            // 
            this.TxtAutoOne.ReadOnly = true;
            this.TxtAutoOne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtAutoOne.Location = new System.Drawing.Point(120, 21);
            this.TxtAutoOne.Name = "TxtAutoOne";
            this.TxtAutoOne.Size = new System.Drawing.Size(130, 20);
            this.TxtAutoOne.TabIndex = 1;
            // 
            // OptOne
            // 
            this.OptOne.AutoSize = true;
            this.OptOne.Location = new System.Drawing.Point(275, 22);
            this.OptOne.Name = "OptOne";
            this.OptOne.Size = new System.Drawing.Size(90, 17);
            this.OptOne.TabIndex = 2;
            this.OptOne.Text = "Half Yearly";
            this.OptOne.UseVisualStyleBackColor = true;
            this.OptOne.CheckedChanged += new System.EventHandler(this.OptOne_CheckedChanged);
            // 
            // OptTwo
            // 
            this.OptTwo.AutoSize = true;
            this.OptTwo.Location = new System.Drawing.Point(375, 22);
            this.OptTwo.Name = "OptTwo";
            this.OptTwo.Size = new System.Drawing.Size(90, 17);
            this.OptTwo.TabIndex = 3;
            this.OptTwo.Text = "Monthly";
            this.OptTwo.UseVisualStyleBackColor = true;
            // 
            // OptThree
            // 
            this.OptThree.AutoSize = true;
            this.OptThree.Location = new System.Drawing.Point(475, 22);
            this.OptThree.Name = "OptThree";
            this.OptThree.Size = new System.Drawing.Size(90, 17);
            this.OptThree.TabIndex = 4;
            this.OptThree.Text = "Quarterly";
            this.OptThree.UseVisualStyleBackColor = true;
            // 
            // CmdAutoGen
            // 
            this.CmdAutoGen.Location = new System.Drawing.Point(620, 18);
            this.CmdAutoGen.Name = "CmdAutoGen";
            this.CmdAutoGen.Size = new System.Drawing.Size(160, 25);
            this.CmdAutoGen.TabIndex = 5;
            this.CmdAutoGen.Text = "Auto &Generate";
            this.CmdAutoGen.UseVisualStyleBackColor = true;
            this.CmdAutoGen.Click += new System.EventHandler(this.CmdAutoGen_Click);
            // 
            // PB1
            // 
            this.PB1.Maximum = 10000;
            this.PB1.Visible = false;
            this.PB1.Location = new System.Drawing.Point(12, 52);
            this.PB1.Name = "PB1";
            this.PB1.Size = new System.Drawing.Size(768, 16);
            this.PB1.TabIndex = 6;
            // 
            // VSPeriodList
            // 
            this.VSPeriodList.AllowUserToAddRows = false;
            this.VSPeriodList.AllowUserToDeleteRows = false;
            this.VSPeriodList.ReadOnly = true;
            this.VSPeriodList.RowHeadersVisible = false;
            this.VSPeriodList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.VSPeriodList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VSPeriodList.Location = new System.Drawing.Point(12, 396);
            this.VSPeriodList.Name = "VSPeriodList";
            this.VSPeriodList.Size = new System.Drawing.Size(796, 180);
            this.VSPeriodList.TabIndex = 5;
            this.VSPeriodList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.VSPeriodList_CellDoubleClick);
            this.VSPeriodList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.VSPeriodList_CellContentClick);
            // 
            // CmdSave
            // 
            this.CmdSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new System.Drawing.Point(485, 584);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 25);
            this.CmdSave.TabIndex = 6;
            this.CmdSave.Text = " &Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CMDClear
            // 
            this.CMDClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CMDClear.Location = new System.Drawing.Point(566, 584);
            this.CMDClear.Name = "CMDClear";
            this.CMDClear.Size = new System.Drawing.Size(75, 25);
            this.CMDClear.TabIndex = 7;
            this.CMDClear.Text = " &Clear";
            this.CMDClear.UseVisualStyleBackColor = true;
            this.CMDClear.Click += new System.EventHandler(this.CMDClear_Click);
            // 
            // CMDDel
            // 
            this.CMDDel.Location = new System.Drawing.Point(647, 584);
            this.CMDDel.Name = "CMDDel";
            this.CMDDel.Size = new System.Drawing.Size(75, 25);
            this.CMDDel.TabIndex = 8;
            this.CMDDel.Text = " &Delete";
            this.CMDDel.UseVisualStyleBackColor = true;
            this.CMDDel.Click += new System.EventHandler(this.CMDDel_Click);
            // 
            // CMDExit
            // 
            this.CMDExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CMDExit.Location = new System.Drawing.Point(728, 584);
            this.CMDExit.Name = "CMDExit";
            this.CMDExit.Size = new System.Drawing.Size(80, 25);
            this.CMDExit.TabIndex = 9;
            this.CMDExit.Text = " E&xit";
            this.CMDExit.UseVisualStyleBackColor = true;
            this.CMDExit.Click += new System.EventHandler(this.CMDExit_Click);
            // 
            // toolTip1
            // 
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 618);
            this.Text = "Return Setting";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFYear);
            this.Controls.Add(this.btnDP);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.VSPeriodList);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CMDClear);
            this.Controls.Add(this.CMDDel);
            this.Controls.Add(this.CMDExit);
            this.Name = "FrmSetting";
            this.Load += new System.EventHandler(this.FrmSetting_Load);
            this.Resize += new System.EventHandler(this.FrmSetting_Resize);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSetting_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.VSPeriodList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbFYear;
        private System.Windows.Forms.Button btnDP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton vTypeofDealer1;
        private System.Windows.Forms.RadioButton vTypeofDealer2;
        private System.Windows.Forms.RadioButton vTypeofDealer3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbPeriodReturn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CmbReturnPeriod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CmbReturnType;
        private System.Windows.Forms.Label LblType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CmbFirstReturn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CmbEFor704;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CmbOpt;
        private System.Windows.Forms.CheckBox ChkComClass;
        private System.Windows.Forms.CheckBox ChkWorkCont;
        private System.Windows.Forms.CheckBox ChkLeaseAct;
        private System.Windows.Forms.CheckBox ChkRetailer;
        private System.Windows.Forms.CheckBox ChkResClubCat;
        private System.Windows.Forms.CheckBox ChkBaker;
        private System.Windows.Forms.CheckBox ChkSchVechile;
        private System.Windows.Forms.CheckBox ChkModeExe;
        private System.Windows.Forms.CheckBox ChkModeDef;
        private System.Windows.Forms.CheckBox chkMandap;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtAutoOne;
        private System.Windows.Forms.RadioButton OptOne;
        private System.Windows.Forms.RadioButton OptTwo;
        private System.Windows.Forms.RadioButton OptThree;
        private System.Windows.Forms.Button CmdAutoGen;
        private System.Windows.Forms.ProgressBar PB1;
        private System.Windows.Forms.DataGridView VSPeriodList;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CMDClear;
        private System.Windows.Forms.Button CMDDel;
        private System.Windows.Forms.Button CMDExit;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
