/*
 * Hosts a WebBrowser that signs in to a tax portal with supplied credentials and then walks to its
 * acknowledgement pages. Loading the form opens a blank page, and each completed page leads to the
 * next step: the login page gets the credentials typed in and submitted, then a dealer view page,
 * then the acknowledgement menu. The caller must set vUserName and vPassword before the form
 * loads. The CmdClose button text serves as page state that both the page handler and the click
 * handler read. Reaching the portal index page reopens FrmEFiling and closes this form.
 */
using ADODB;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public class FrmAck : Form
    {
        public FrmAck()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Read on the login page, where an empty value stops the sign-in. Also used as the
        /// tinnumber value when locating and opening the acknowledgement menu.
        /// </summary>
        public string vUserName = "";
        public string vPassword = "";

        private WebBrowser webBrowser1;
        private Button CmdClose;
        private ProgressBar progressBar1;
        private Button btnReload;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// "Close" or the designer's "&amp;Close" means the menu is showing, so the browser goes to
        /// the site home page and the form stays open. Any other text, which is "Back" on an
        /// acknowledgement page, steps the browser back and resets the label.
        /// </summary>
        private void CmdClose_Click(object sender, EventArgs e)
        {

            if (this.CmdClose.Text == "Close" || this.CmdClose.Text == "&Close")
            {
                this.webBrowser1.Navigate("https://mahavat.gov.in");
            }
            else
            {
                this.webBrowser1.GoBack();
                this.CmdClose.Text = "Close";
            }
        }

        /// <summary>
        /// Loading about:blank starts the page chain, because its DocumentCompleted redirects to
        /// the login page. ScriptErrorsSuppressed stops script error dialogs from interrupting the
        /// automated steps.
        /// </summary>
        private void FrmAck_Load(object sender, EventArgs e)
        {
            clsCommon.setFormInitilize(this);

            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.Navigate("about:blank");
        }

        /// <summary>
        /// Runs for every completed document and chooses the step by URL. Some checks read the
        /// browser's top-level Url and others read e.Url, the document that just finished loading.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string url = webBrowser1.Url.AbsoluteUri.ToUpper();
            this.Text = url;
            HtmlDocument doc = webBrowser1.Document;
            if (webBrowser1.Url.AbsoluteUri.ToLower() == "about:blank")
            {
                webBrowser1.Navigate("HTTPS://mahavat.gov.in/Mahavat/HomeController?login=login");
                System.Windows.Forms.Application.DoEvents();
                return;
            }

            if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/MAHAVAT/HOMECONTROLLER?LOGIN=LOGIN")
            {
                // Blank credentials show a message and reopen FrmEFiling through clsCommon, and
                // the login form is never filled.
                if (this.vUserName == "")
                {
                    MessageBox.Show("User Name Can not Be Blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FrmEFiling objEF = new FrmEFiling();
                    clsCommon.CloseAllForm(objEF);
                    clsCommon.funOpenForm(objEF, true, false);
                    return;
                }
                if (this.vPassword == "")
                {
                    MessageBox.Show("Password Can not Be Blank", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    FrmEFiling objEF = new FrmEFiling();
                    clsCommon.CloseAllForm(objEF);
                    clsCommon.funOpenForm(objEF, true, false);
                    return;
                }

                // If one field lookup fails, the exception is swallowed and the later assignments
                // are skipped. The submit click below runs in either case.
                try
                {
                    doc.All["textfield"].SetAttribute("value", this.vUserName);
                    doc.All["textfield2"].SetAttribute("value", this.vPassword);
                    doc.All["select"].SetAttribute("value", "DEALER");
                }
                catch (Exception)
                {
                }
                HtmlElement element = webBrowser1.Document.GetElementById("button");
                element.InvokeMember("Click");
            }

            // Returns here so the login page never reaches the later URL checks.
            if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTPS://MAHAVAT.GOV.IN/MAHAVAT/HOMECONTROLLER?LOGIN=LOGIN")
                return;

            // The length guard keeps the prefix Substring calls from running on short URLs.
            if (url.Length >= 64)
            {
                if (webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, 59) == "HTTPS://MAHAVAT.GOV.IN/DEALER_ACKMENU/ERETURNS_ACK?TINNUMBER=".ToUpper() ||
                    webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, 55) == "HTTPS://MAHAVAT.GOV.IN/DEALER_ACKMENU/EREG_ACK?TINNUMBER=".ToUpper() ||
                    webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, 61) == "HTTPS://MAHAVAT.GOV.IN/DEALER_ACKMENU/EREGFORM_PRINT?TINNUMBER=".ToUpper())
                {
                    this.CmdClose.Text = "Back";
                }
            }

            // Returning to the menu page restores the Close behaviour.
            if (webBrowser1.Url.AbsoluteUri.ToUpper() == "http://125.21.254.71/Dealer_ackmenu/Dealer_ackmenu.jsp".ToUpper())
            {
                this.CmdClose.Text = "Close";
            }

            // After the login controller responds, the browser moves on to the dealer view.
            if (e.Url.ToString().ToUpper().Equals("HTTPS://MAHAVAT.GOV.IN/MAHAVAT/CONTROLLER?"))
            {
                webBrowser1.Navigate("https://mahavat.gov.in/Mahavat/DealerView.jsp");
            }

            // Takes the tin and username from the "e-Services Acknowledgment " link, whose text
            // must match exactly, trailing space included. OuterHtml shows the ampersand as
            // "&amp;". For example, with href "...Dealer_ackmenu.jsp?tin=123&amp;username=ABC">
            // this gives cTin "123". cUserName ends one character before the closing text, which
            // drops the quote, so it is "ABC".
            if (e.Url.ToString().ToUpper().Equals("HTTPS://MAHAVAT.GOV.IN/MAHAVAT/DEALERVIEW.JSP"))
            {
                string cUserName = "";
                string cTin = "";
                if (webBrowser1.Document.Body.InnerHtml.Contains("tinnumber=" + this.vUserName.ToString()))
                {
                    HtmlDocument d;
                    HtmlElementCollection linkElement;
                    d = webBrowser1.Document;
                    linkElement = d.Links;
                    foreach (HtmlElement H in linkElement)
                    {
                        HtmlElement h;
                        h = H;
                        string inner = h.InnerText;
                        if (inner == "e-Services Acknowledgment ")
                        {
                            string outerhtml = h.OuterHtml;
                            if (outerhtml.Contains("username"))
                            {
                                string cTinStart = "tin=";
                                string cTinEnd = "&amp;username=";
                                cTin = outerhtml.Substring((outerhtml.IndexOf(cTinStart, 1) + cTinStart.Length), (outerhtml.IndexOf(cTinEnd)
                                                - (outerhtml.IndexOf(cTinStart, 1) + cTinStart.Length)));
                                string cUserNameStart = "/Dealer_ackmenu/Dealer_ackmenu.jsp?tin=" + cTin + "&amp;username=";
                                string cUserNameEnd = ">e-Services Acknowledgment </A>";
                                cUserName = outerhtml.Substring((outerhtml.IndexOf(cUserNameStart, 1) + cUserNameStart.Length), (outerhtml.IndexOf(cUserNameEnd)
                                   - (outerhtml.IndexOf(cUserNameStart, 1) + cUserNameStart.Length + 1)));
                            }
                        }
                    }
                }
                // Navigates even when no link matched, in which case tin and username are both
                // empty.
                webBrowser1.Navigate("https://mahavat.gov.in/Dealer_ackmenu/Dealer_ackmenu.jsp?tin=" + cTin + "&username=" + cUserName.ToString());
            }

            // A bare menu URL is reloaded with vUserName as tinnumber and a fixed username.
            if (e.Url.ToString().ToUpper().Equals("HTTPS://MAHAVAT.GOV.IN/DEALER_ACKMENU/DEALER_ACKMENU.JSP"))
            {
                webBrowser1.Navigate("https://MAHAVAT.GOV.IN/Dealer_ackmenu/Dealer_ackmenu.jsp?tinnumber=" + this.vUserName + "&username=SOFTWARE SOLUTION");
            }
            if (url.Length >= 64)
            {
                // These prefix lengths come from the literals themselves, so each Substring
                // matches the string it is compared with.
                if (webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, "https://MAHAVAT.GOV.IN/Dealer_ackmenu/ereturns_ack?tinnumber=".Length) == "https://MAHAVAT.GOV.IN/Dealer_ackmenu/ereturns_ack?tinnumber=".ToUpper())
                {
                    this.CmdClose.Text = "Back";
                }
                if (webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, "https://MAHAVAT.GOV.IN/Dealer_ackmenu/cform_ack?tinnumber=".Length) == "https://MAHAVAT.GOV.IN/Dealer_ackmenu/cform_ack?tinnumber=".ToUpper())
                {
                    this.CmdClose.Text = "Back";
                }
                if (webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, "https://MAHAVAT.GOV.IN/Dealer_ackmenu/E704ackldge?tinnumber=".Length) == "https://MAHAVAT.GOV.IN/Dealer_ackmenu/E704ackldge?tinnumber=".ToUpper())
                {
                    this.CmdClose.Text = "Back";
                }
                if (webBrowser1.Url.AbsoluteUri.ToUpper().Substring(0, "https://MAHAVAT.GOV.IN/Dealer_ackmenu/Form501_ack?tinnumber=".Length) == "https://MAHAVAT.GOV.IN/Dealer_ackmenu/Form501_ack?tinnumber=".ToUpper())
                {
                    this.CmdClose.Text = "Back";
                }
            }
            // The index page ends this flow: FrmEFiling is reopened and this form closes.
            if (e.Url.ToString().ToUpper().Equals("HTTPS://MAHAVAT.GOV.IN/MAHAVAT/INDEX.JSP"))
            {
                FrmEFiling objEFiling = new FrmEFiling();
                clsCommon.CloseAllForm(objEFiling);
                clsCommon.funOpenForm(objEFiling, true, false);
                this.Close();
            }

        }

        /// <summary>
        /// Values go through Convert.ToInt16, so they must fit in a short. A negative
        /// CurrentProgress maps to the maximum, and larger values are clamped, which keeps Value
        /// within Maximum. For example, max 10000 and current -1 give Value 10000, and the bar
        /// hides.
        /// </summary>
        private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            this.progressBar1.Maximum = (int)Convert.ToInt16(e.MaximumProgress);
            long current = e.CurrentProgress < 0 ? e.MaximumProgress : Math.Min(e.CurrentProgress, e.MaximumProgress);
            this.progressBar1.Value = (int)Convert.ToInt16(current);
            this.progressBar1.Visible = !(this.progressBar1.Value == this.progressBar1.Maximum);
        }

        /// <summary>
        /// Goes straight to the login page, whose DocumentCompleted step fills in the stored
        /// credentials again.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate("HTTPS://mahavat.gov.in/Mahavat/HomeController?login=login");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the browser and button events and sets CmdClose's starting text to "&amp;Close",
        /// the second spelling that the click handler tests for.
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser1 = new WebBrowser();
            this.CmdClose = new Button();
            this.progressBar1 = new ProgressBar();
            this.btnReload = new Button();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser1.Location = new Point(3, 3);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(872, 420);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.ProgressChanged += new WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdClose.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdClose.Location = new Point(814, 429);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new Size(61, 23);
            this.CmdClose.TabIndex = 3;
            this.CmdClose.Text = "&Close";
            this.CmdClose.UseVisualStyleBackColor = true;
            this.CmdClose.Click += new EventHandler(this.CmdClose_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.progressBar1.Location = new Point(674, 431);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(133, 20);
            this.progressBar1.TabIndex = 4;
            // 
            // btnReload
            // 
            this.btnReload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnReload.Location = new Point(12, 429);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new Size(75, 23);
            this.btnReload.TabIndex = 5;
            this.btnReload.Text = "Reload";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new EventHandler(this.btnReload_Click);
            // 
            // FrmAck
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(878, 453);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.CmdClose);
            this.Name = "FrmAck";
            this.Text = "Acknowledgement Form";
            this.Load += new EventHandler(this.FrmAck_Load);
            this.ResumeLayout(false);
        }
    }
}
