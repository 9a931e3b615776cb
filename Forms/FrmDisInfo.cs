/*
 * Hosts an embedded web browser that works through a remote search in steps. On load it opens the
 * search page. When that page finishes, it writes the current client's PAN from the database into
 * the page's "pan" field and clicks "Submit". When the results page finishes, it follows
 * qualifying links to a display page. Each step is driven by the browser's DocumentCompleted
 * event, and the two other handlers only lay out controls and show loading progress.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Web;
using System.Data;

namespace ValraNex.Forms
{
    public class FrmDisInfo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox grpDP;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmDisInfo()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fires once per finished document, so the handler tells the pages apart by exact URL
        /// string. A URL differing in case, query or trailing slash matches neither branch, and the
        /// display page reached at the end also matches neither, which ends the chain.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                  if (e.Url.ToString() == "http://www.mahavat.gov.in/Tin_Search/Tinsearch.jsp")
                    {
                          HtmlDocument htmldoc = this.webBrowser1.Document; //use htmldoc object
                          // GetPANNo queries the database on every completion of the search page.
                          // If no client row exists, it returns an empty string after closing the
                          // form.
                          htmldoc.All["pan"].SetAttribute("value", GetPANNo().ToString());
                          htmldoc.All["pan"].Focus();
                          htmldoc.All["pan"].Focus();
                          // Clicking the element with id "Submit" navigates to the results page,
                          // which re-enters this handler through the second branch.
                          HtmlElement button = webBrowser1.Document.GetElementById("Submit");
                          button.InvokeMember("Click");
                    }

                  if (e.Url.ToString() == "http://www.mahavat.gov.in/Tin_Search/TinSearch")
                  {
                      HtmlDocument htmldoc = this.webBrowser1.Document; //use htmldoc object
                     
                      HtmlElementCollection collectionElements = htmldoc.Links; //get all links
                      foreach (HtmlElement link in collectionElements)
                      {
                          HtmlElement r = link;
                          string innerText = r.InnerText;
                          string outerHtml = r.OuterHtml;
                          // A link qualifies when its outer HTML contains both "tinnumber" and a
                          // capital "V" anywhere. The loop has no break, so every qualifying link
                          // calls Navigate.
                          if (outerHtml.Contains("tinnumber"))
                          {
                              if (outerHtml.Contains("V"))
                              {
                                  string outerText = r.OuterText;
                                  // The link's visible text becomes the tinnumber query value,
                                  // unencoded.
                                  webBrowser1.Navigate("http://www.mahavat.gov.in/Tin_Search/Tin_display?tinnumber=" + outerText.ToString());
                              }
                          }
                      } 
                  }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Returns the client's PAN, or an empty string when the column is null or no row matches
        /// nCodeNo.
        /// </summary>
        private string GetPANNo()
        {
            DataTable dtPAN = new DataTable();
            string vPanNo = string.Empty;
            clsDBConnection objCon = new clsDBConnection();
            dtPAN = objCon.Execute("Select cPANNO From tblClientMaster Where nCodeNo=" + clsCommon.vCodeNo, "Data");
            if (dtPAN.Rows.Count > 0)
            {
                if (dtPAN.Rows[0]["cPANNO"] == DBNull.Value) { }
                else
                    vPanNo = dtPAN.Rows[0]["cPANNO"].ToString();
            }
            else
            {
                MessageBox.Show("PAN No. Not Found,Please Enter PAN No at Master->Client Master", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            return vPanNo;
        }

        private void FrmDisInfo_Load(object sender, System.EventArgs e)
        {
            try
            {
                clsCommon.setFormInitilize(this);
                // Starts the chain; everything after this runs from DocumentCompleted.
                webBrowser1.Navigate("http://www.mahavat.gov.in/Tin_Search/Tinsearch.jsp");
                webBrowser1.ScriptErrorsSuppressed = true;
            }
            catch { }
        }

        private void FrmDisInfo_Resize(object sender, System.EventArgs e)
        {
            try
            {
                grpDP.Left = 10;
                grpDP.Top = 5;
                // Sizes are taken from the outer form size. For example, with Width 880 the group
                // is 860 wide, the Close button sits at Left 749, and the progress bar is 739
                // wide.
                grpDP.Height = this.Height - 70;
                grpDP.Width = this.Width - 20;

                btnClose.Top = grpDP.Height + 5;
                btnClose.Left = grpDP.Width - (btnClose.Width + 5);
                progressBar1.Left = 10;
                progressBar1.Top = grpDP.Height + 5;
                progressBar1.Width = grpDP.Width - (btnClose.Width + 15);
            }
            catch { }
        }

        private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            try
            {
                // Values outside Int16 range, or a Value above Maximum, throw, and the catch
                // leaves the bar as it was.
                progressBar1.Maximum = Convert.ToInt16(e.MaximumProgress);
                progressBar1.Value = Convert.ToInt16(e.CurrentProgress);
                // The bar hides once current progress reaches the maximum, that is, when loading
                // has finished.
                if (progressBar1.Value == progressBar1.Maximum)
                    progressBar1.Visible = false;
                else
                    progressBar1.Visible = true;
            }
            catch { }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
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

        /// <summary>
        /// The browser docks to fill the group box, and the progress and completion handlers that
        /// drive the search flow are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDP = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.btnClose = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.grpDP.SuspendLayout();
            this.SuspendLayout();

            this.grpDP.Controls.Add(this.webBrowser1);
            this.grpDP.Location = new System.Drawing.Point(11, 17);
            this.grpDP.Name = "grpDP";
            this.grpDP.Size = new System.Drawing.Size(842, 448);
            this.grpDP.TabIndex = 0;
            this.grpDP.TabStop = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 16);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(836, 429);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(743, 471);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(106, 22);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(7, 471);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(730, 12);
            this.progressBar1.TabIndex = 2;
            //
            // FrmDisInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 504);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpDP);
            this.MinimizeBox = false;
            this.Name = "FrmDisInfo";
            this.Text = "Display Periodicity";
            this.Load += new System.EventHandler(this.FrmDisInfo_Load);
            this.Resize += new System.EventHandler(this.FrmDisInfo_Resize);
            this.grpDP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
