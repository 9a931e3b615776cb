/*
 * Looks up a PAN through a tax-number search web page and returns the page text to the caller. On
 * load, the form sends a hidden WebBrowser to the search page. Each DocumentCompleted event then
 * moves the flow on according to the URL that just finished loading. First it fills and submits
 * the search, then it follows the matching result link, and finally it captures the detail table
 * and hides the form. The caller must set PANNumber before the form loads and can read ClientData
 * and ClientDataCST afterwards. All errors are swallowed, so a failed step leaves these values at
 * their initial empty strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public class FrmImportSite : Form
    {
        private System.ComponentModel.IContainer components = null;
        private WebBrowser webBrowser1;
        private Label lblMessage;
        private Button btnCncl;
        /// <summary>
        /// Written into the page's "pan" field, so it must be set through PANNumber before Load
        /// starts the navigation.
        /// </summary>
        string m_PANNumber = string.Empty;
        /// <summary>
        /// Holds the inner text of the first table on the detail page.
        /// </summary>
        string m_ClientData = string.Empty;
        /// <summary>
        /// Holds the raw text of the results table; it is also searched to pick the link to follow.
        /// </summary>
        string m_ClientDataCST = string.Empty;
        public FrmImportSite()
        {
            InitializeComponent();
        }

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
            this.webBrowser1 = new WebBrowser();
            this.lblMessage = new Label();
            this.btnCncl = new Button();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(292, 56);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(80, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(59, 23);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = ".";
            // 
            // btnCncl
            // 
            this.btnCncl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCncl.Location = new Point(195, 31);
            this.btnCncl.Name = "btnCncl";
            this.btnCncl.Size = new Size(78, 24);
            this.btnCncl.TabIndex = 2;
            this.btnCncl.Text = "&Cancel";
            this.btnCncl.UseVisualStyleBackColor = true;
            this.btnCncl.Click += new EventHandler(this.btnCncl_Click);
            // 
            // FrmImportSite
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 56);
            this.Controls.Add(this.btnCncl);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.webBrowser1);
            this.MaximizeBox = false;
            this.Name = "FrmImportSite";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmImportSite_Load);
            this.Resize += new EventHandler(this.FrmImportSite_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Write-only, so the value can only be passed in.
        /// </summary>
        public string PANNumber
        {
            set
            {
                m_PANNumber = value;
            }
         }
        public string ClientData
        {
            get
            {
                return m_ClientData;
            }
        }
        public string ClientDataCST
        {
            get
            {
                return m_ClientDataCST;
            }
        }

        private void FrmImportSite_Load(object sender, EventArgs e)
        {
            try
            {
                clsCommon.setFormInitilize(this);
                lblMessage.Text = "Please Wait...";
                // Navigation is asynchronous, so the rest of the lookup runs in DocumentCompleted.
                webBrowser1.Navigate("http://www.mahavat.gov.in/Tin_Search/Tinsearch.jsp");
                webBrowser1.ScriptErrorsSuppressed = true;
            }
            catch
            {

            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // The browser is kept at zero size so only the wait message shows.
                webBrowser1.Height = 0;
                webBrowser1.Width = 0;
                System.Diagnostics.Debug.Print(e.Url.ToString());
                // This is an exact string match, so this step runs only for this precise address.
                if (e.Url.ToString() == "http://www.mahavat.gov.in/Tin_Search/Tinsearch.jsp")
                {
                    HtmlDocument olddoc = webBrowser1.Document;
                    if (olddoc.All["pan"] != null)
                    {
                        olddoc.All["pan"].SetAttribute("value", m_PANNumber);
                    }
                    // Pumps pending messages between setting the value and focusing and
                    // submitting.
                    Application.DoEvents();
                    if (olddoc.All["pan"] != null)
                    {
                        olddoc.All["pan"].Focus();
                    }
                    HtmlElement el = webBrowser1.Document.GetElementById("Submit");
                    if (el != null)
                    {
                        el.InvokeMember("Click");
                    }
                }
                if (e.Url.ToString() == "http://www.mahavat.gov.in/Tin_Search/TinSearch")
                {
                    HtmlDocument olddoc = webBrowser1.Document;
                    // Index 6 is the seventh table; if the page has fewer tables, the exception is
                    // swallowed and the lookup stops here.
                    HtmlElement el = olddoc.GetElementsByTagName("table")[6];
                    System.Diagnostics.Debug.Print(el.InnerText);
                    m_ClientDataCST = el.InnerText;
                    string s = m_ClientDataCST.Substring(m_ClientDataCST.IndexOf("NAMESTATUS", 0),15);
                    HtmlElementCollection links = webBrowser1.Document.GetElementsByTagName("A");
                    foreach (HtmlElement link in links)
                    {
                        // Takes 12 characters starting 14 past the start of "NAMESTATUS", which is
                        // 4 after the end of that 10-letter marker. It then clicks the first link
                        // containing them.
                        if (link.InnerText.Contains(m_ClientDataCST.Substring(m_ClientDataCST.IndexOf("NAMESTATUS", 0)+14,12)))
                        {
                            link.InvokeMember("Click");
                            break;
                        }
                    }
                }
                // Contains is used because the detail URL carries a query value.
                if (e.Url.ToString().Contains("http://www.mahavat.gov.in/Tin_Search/Tin_display?tinnumber"))
                {
                    HtmlDocument olddoc = webBrowser1.Document;
                    HtmlElement el = olddoc.GetElementsByTagName("table")[0];
                    m_ClientData = el.InnerText;
                    // Hiding ends the visible wait while the captured text stays readable through
                    // the properties.
                    this.Hide();
                }
            }
            catch
            {
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmImportSite_Resize(object sender, EventArgs e)
        {
            try
            {
                webBrowser1.Height = 0;
                webBrowser1.Width = 0;
                lblMessage.Top = 0;
                lblMessage.Left = 0;
                lblMessage.Width = this.Width;
                lblMessage.Height = this.Height;
                // The second assignment replaces the first, so Anchor ends as Bottom only.
                this.Anchor = AnchorStyles.Right;
                this.Anchor = AnchorStyles.Bottom;
            }
            catch
            {
            }
        }

        private void btnCncl_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
