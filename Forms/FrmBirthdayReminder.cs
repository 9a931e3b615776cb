/*
 * Shows a window listing signatories whose stored birth date starts with today's day and month,
 * with their client code and name, in a grid. The constructor fixes today's day-and-month string
 * before the controls are built. Load then runs the shared form setup and fills the grid using
 * that string. The OK button closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// Lists signatories whose date of birth falls on today's day and month.
    /// </summary>
    public class FrmBirthdayReminder : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView GridClientMaster;
        private Button CmdExit;
        private ImageList imageList1;
        private GroupBox groupBox1;

        /// <summary>
        /// Created in the constructor and handed to Setgrid when the form loads.
        /// </summary>
        clsDBConnection Con;
        /// <summary>
        /// Set once at construction, so a form left open past midnight keeps matching the earlier
        /// day.
        /// </summary>
        string dt;
        /// <summary>
        /// The container holds imageList1, so disposing it releases the image list too; the null
        /// check covers disposal before InitializeComponent has run.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBirthdayReminder));
            this.CmdExit = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.GridClientMaster = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.GridClientMaster)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(862, 454);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(56, 23);
            this.CmdExit.TabIndex = 1;
            this.CmdExit.Text = "OK";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            if (this.imageList1.Images.Count == 0) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16)); // the image is not in the files: a blank one keeps its key
            this.imageList1.Images.SetKeyName(0, "untitled.bmp");
            // 
            // GridClientMaster
            // 
            this.GridClientMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GridClientMaster.BackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.GridClientMaster.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GridClientMaster.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedVertical;
            this.GridClientMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridClientMaster.Location = new System.Drawing.Point(6, 19);
            this.GridClientMaster.Name = "GridClientMaster";
            this.GridClientMaster.Size = new System.Drawing.Size(895, 410);
            this.GridClientMaster.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.GridClientMaster);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(907, 435);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Birthday Reminder";
            // 
            // FrmBirthdayReminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(932, 482);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmBirthdayReminder";
            this.Text = "Birthday Reminder";
            this.Load += new System.EventHandler(this.FrmBirthdayReminder_Load);
            this.Resize += new System.EventHandler(this.FrmBirthdayReminder_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.GridClientMaster)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public FrmBirthdayReminder()
        {
            components = null;
            Con = new clsDBConnection();
            DateTime dt1 = System.DateTime.Now;
            dt1 = dt1.Date;
            // Today as dd/MM, for example 5 March gives "05/03", compared against the first five
            // characters of cDOB. A match needs cDOB stored starting with day and month.
            dt = dt1.ToString("dd/MM");
            InitializeComponent();
        }
        private void Setgrid(clsDBConnection obcon)
        {
            DataTable tblChq = new DataTable();
            // The left join keeps signatories with no matching client, and their client columns
            // are blank.
            tblChq = obcon.setDataSet("select tblClient.cDisplayCodeNo as `Client Code`,tblClient.cClientName as `Client Name`, TblS.cName as `Name`,TblS.cDOB as `DOB`,TblS.cStatus as `Status`, TblS.cMobile as `Mobile Number`,TblS.cEmail as `Email Id` from tblSignatory  as `TblS` left join tblClientMaster as `tblClient` On  TblS.nCodeNo=tblClient.nCodeNo Where MID(cDOB,1,5) = '" + dt + "' order by nid", "tblSignatory");
            // Binding generates grid columns from the aliases in the select list, which is why the
            // widths below can be set by index.
            GridClientMaster.DataSource = tblChq;

            // Widths are set by position, so they follow the order of the select list, with the
            // last column (Email Id) filling the rest.
            GridClientMaster.Columns[0].Width = 160;
            GridClientMaster.Columns[1].Width = 160;
            GridClientMaster.Columns[2].Width = 120;
            GridClientMaster.Columns[3].Width = 120;
            GridClientMaster.Columns[4].Width = 120;
            GridClientMaster.Columns[5].Width = 120;
            GridClientMaster.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        private void FrmBirthdayReminder_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);
            // Runs after the shared setup, so the query result is the last thing applied to the
            // grid.
            Setgrid(Con);
        }

        private void FrmBirthdayReminder_Resize(object sender, EventArgs e)
        {

        }
        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
