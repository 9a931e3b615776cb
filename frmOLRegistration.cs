/*
 * Automates the online tax registration forms shown in webBrowser1, filling them from DataTables
 * that ClsERegistration returns. The load handler picks the button row and the suffix RetType from
 * the registration type (VAT, CST, PTEC or PTRC), then opens about:blank so that the first
 * DocumentCompleted sends the browser to the entry page. Each DocumentCompleted matches the
 * current URL against known pages and fills that page; timer3 and TimerMain finish the steps that
 * must wait until the page's scripts have reacted. Buttons open sub-pages such as addresses, bank,
 * commodity and partners in webBrowser2, where timer1 and timer2 step through a state machine held
 * in the shared fields i, Dest, FillingState and isCompleted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex
{
    public partial class frmOLRegistration : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it. Each sub-page button sets it to false
        /// and timer1 sets it to true after its first fill call. webBrowser2_DocumentCompleted
        /// starts timer1 only while it is false, so a page that reloads after filling does not
        /// start filling again.
        /// </summary>
        private static bool isCompleted = false;
        /// <summary>
        /// Registration master data from er.RegDetail. Only Rows[0] is read for header fields, the
        /// principal address and the TIN, except PartnerInfo, which loops over every row.
        /// </summary>
        DataTable dtEReg = new DataTable();
        /// <summary>
        /// Detail row from er.RegVatDetail, holding the reason flags (nRVal, nRChange, nRPart,
        /// nRFull, nRExc), the commencement date, the language, the record-keeping code and
        /// nOStatus. The VAT/CST fill and the PTRC step of TimerMain read it.
        /// </summary>
        DataTable dtERegDetail = new DataTable();
        /// <summary>
        /// Scratch table that each er.RegAll call replaces. Any method that fills from it
        /// overwrites what an earlier method left, so its contents are only valid until the next
        /// RegAll call.
        /// </summary>
        DataTable dtAll=new DataTable();
        ClsERegistration er = new ClsERegistration();
        /// <summary>
        /// Suffix appended to every TIN that is written to the page. It is "C" for CST and "V" for
        /// the other three types, so a TIN of 12345 is entered as 12345V under VAT. Being static,
        /// it keeps its last value when the type matches none of the four.
        /// </summary>
        static string RetType = "";
        /// <summary>
        /// Step counter shared by two sequences. TimerMain uses 1 for Point9, 2 for sales, 3 for
        /// purchases and 4 for stop. The webBrowser2 fillers use 1 for the district, 2 for the
        /// taluka, 3 for the village, 4 for the final step and 5 for done. Every sub-page button
        /// resets it to 1.
        /// </summary>
        int i = 1;
        /// <summary>
        /// Names the cascading drop-down that the fillers set next: "District", then "Taluka", then
        /// "Village". The fillers check it together with i, so both must agree for a step to run.
        /// </summary>
        static string Dest = "";
        /// <summary>
        /// timer1's phase for popup pages. "Openpop" means the add dialog still has to be opened;
        /// "FillCombo" means each tick calls the page's filler.
        /// </summary>
        string FillingState = "";
        /// <summary>
        /// True only when the stored reason is nRExc. TimerMain runs PurchaseSale only in that case
        /// and otherwise jumps straight from step 2 to 4.
        /// </summary>
        static bool Exceding = false;
        /// <summary>
        /// Keeps the PTRC/PTEC main form from being filled a second time when DocumentCompleted
        /// fires again for the same URL. The load handler resets it.
        /// </summary>
        private static bool DataFilled = false;
        /// <summary>
        /// Month-year string ("MM-yyyy") of the tax payment date. It is kept so that TimerMain can
        /// write com_lia_mmyyyy again after the page's scripts have run.
        /// </summary>
        private static string commenceDT = "";
        public frmOLRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs at form load and again from btnRefresh. It shows exactly one of the three button
        /// groups for a known type and sets RetType. An unknown type leaves the group visibility as
        /// set in the designer and keeps the previous RetType.
        /// </summary>
        private void frmOLRegistration_Load(object sender, EventArgs e)
        {
            // Resetting this flag lets a refresh fill the PTRC/PTEC main form again.
            DataFilled = false;
            if (ClsERegistration.Registration_type == "VAT")
            {
                grpPtRC.Visible = false;
                grpPtEC.Visible = false;
                grpVatCst.Visible = true;
                RetType = "V";
            }
            else if (ClsERegistration.Registration_type == "CST")
            {
                grpPtRC.Visible = false;
                grpPtEC.Visible = false;
                grpVatCst.Visible = true;
                RetType = "C";
            }
            else if (ClsERegistration.Registration_type == "PTEC")
            {
                grpPtRC.Visible = false;
                grpPtEC.Visible = true;
                grpVatCst.Visible = false;
                RetType = "V";
            }
            else if (ClsERegistration.Registration_type == "PTRC")
            {
                grpPtRC.Visible = true;
                grpPtEC.Visible = false;
                grpVatCst.Visible = false;
                RetType = "V";
            }
            // Both branches load the same two tables. The request-id choice only matters later, in
            // DocumentCompleted and timer3, which take different paths for a saved request and a
            // new application.
            if (ClsERegistration.IsRequestId)
            {
                dtEReg = er.RegDetail();
                dtERegDetail = er.RegVatDetail();
            }
            else
            {
                dtEReg = er.RegDetail();
                dtERegDetail = er.RegVatDetail();
            }
            // Loading about:blank is what triggers the first DocumentCompleted. That handler sees
            // the blank URL and moves on to the entry page of the current registration type.
            webBrowser1.Navigate("about:blank");
        }

        /// <summary>
        /// Translates a stored constitution name into the option text the page's drop-down expects.
        /// For example, "Partnership Firm" becomes "Partnership", and both "Society" and
        /// "Cooperative Society" become "Co-operative Society". Any other value, including an empty
        /// string, is returned unchanged.
        /// </summary>
        string ConstStatus(string status)
        {
            string ret = "";
            if (status == "Proprietorship")
            {
                ret = "Proprietorship";
            }
            else if (status == "Partnership Firm")
            {
                ret = "Partnership";
            }
            else if (status == "Private Limited")
            {
                ret = "Private Ltd. Co";
            }
            else if (status == "Public Limited")
            {
                ret = "Public Ltd. Co.";
            }
            else if (status == "HUF")
            {
                ret = "HUF";
            }
            else if (status == "Society")
            {
                ret = "Co-operative Society";
            }
            else if (status == "Cooperative Society")
            {
                ret = "Co-operative Society";
            }
            else if (status == "Public Trust")
            {
                ret = "Trust";
            }
            else
            {
                ret = status;
            }
            return ret;
        }

        /// <summary>
        /// Handles every completed document in webBrowser1 and branches first on the registration
        /// type, then on the URL, compared in a fixed case through ToUpper or ToLower. Every fill
        /// block sits in a try with an empty catch, so an exception such as one from a missing
        /// field or an empty table ends the rest of that block with no message.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser1.ScriptErrorsSuppressed = true;
            // The title carries the current URL. The bank-detail buttons read it back through
            // this.Text.
            this.Text = e.Url.AbsoluteUri;
            HtmlDocument document = webBrowser1.Document;
            if (ClsERegistration.Registration_type == "VAT" ||
                ClsERegistration.Registration_type == "CST")
            {
                if (webBrowser1.Url.AbsoluteUri.ToLower() == "about:blank")
                {
                    // Navigate returns before the new page loads. DoEvents pumps pending messages
                    // before submit22 is looked up in whatever document is current at that moment.
                    // If submit22 is not found, the exception is swallowed and the next
                    // DocumentCompleted carries on.
                    webBrowser1.Navigate("http://mahavat.gov.in/ERegistration/");
                    Application.DoEvents();
                    try
                    {
                        HtmlElement clck = webBrowser1.Document.GetElementById("submit22");
                        clck.InvokeMember("Click",null);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/")
                    {
                        try
                        {
                            // A new application fills the entry fields from dtEReg row 0. A saved
                            // request instead fills the request id and PAN and submits, which
                            // opens the existing application.
                            if (!ClsERegistration.IsRequestId)
                            {
                                document.All["location"].SetAttribute("value", dtEReg.Rows[0]["cLocationSales"].ToString());
                                document.All["buss"].SetAttribute("value", dtEReg.Rows[0]["cClientName"].ToString());
                                document.All["name"].SetAttribute("value", dtEReg.Rows[0]["cAuthName"].ToString());
                                document.All["pan"].SetAttribute("value", dtEReg.Rows[0]["cPANNO"].ToString());
                                document.All["status"].SetAttribute("value", dtEReg.Rows[0]["cAuthDesignation"].ToString());
                                // The rest of the entry page (the type choice and the field
                                // wake-ups) is done by timer3 after 800 ms, once the page's
                                // widgets exist. timer3 disables itself after one tick.
                                timer3.Interval = 800; timer3.Enabled = true;
                            }
                            else
                            {
                                // ClsERegistration.RequestId and PANNo go into "load" and "panL".
                                // Clicking submit3 should then load the main form, whose URL is
                                // handled by the block below.
                                document.All["load"].SetAttribute("value", ClsERegistration.RequestId);
                                document.All["panL"].SetAttribute("value", ClsERegistration.PANNo);
                                HtmlElement clck = webBrowser1.Document.GetElementById("submit3");
                                clck.InvokeMember("Click",null);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // Main application form for either type M or C. The inner check repeats the
                    // same URL test, so the block only runs on these two pages.
                    if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/CONTROLLER.DO?DO=CREATE&TYPE=M" ||
                        webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/CONTROLLER.DO?DO=CREATE&TYPE=C")
                    {
                        try
                        {
                            if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/CONTROLLER.DO?DO=CREATE&TYPE=M" ||
                        webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/CONTROLLER.DO?DO=CREATE&TYPE=C")
                            {
                                // With the "RequestID" point and an empty value,
                                // SetRadioButtonMain passes every input named load or req_id to
                                // er.SaveReaquestId, which stores the request id the page shows.
                                SetRadioButtonMain("", "RequestID");
                                // Focus comes before each value is set so that the page's widget
                                // takes the new value. The same focus, set, keypress pattern
                                // recurs throughout this method.
                                document.All["con"].InvokeMember("focus");
                                document.All["con"].SetAttribute("value", ConstStatus(dtEReg.Rows[0]["cStatus"].ToString()));
                                if (dtERegDetail.Rows.Count > 0)
                                {
                                    // The reason flags are tested in a fixed order: nRVal,
                                    // nRChange, nRPart, nRFull, nRExc. Only the first flag equal
                                    // to "1" applies. The keypress after setting "rea" lets the
                                    // page show the sub-fields for that reason before they are
                                    // filled from the matching RegAll table.
                                    if (dtERegDetail.Rows[0]["nRVal"].ToString() == "1")
                                    {
                                        Exceding = false;
                                        document.All["rea"].InvokeMember("focus");
                                        document.All["rea"].SetAttribute("value", "Voluntarily");
                                        document.All["rea"].InvokeMember("keypress");
                                        dtAll.Clear();
                                        dtAll = er.RegAll("Vol");
                                        if (dtAll.Rows.Count > 0)
                                        {
                                            document.All["rr_vol_name"].SetAttribute("value", dtAll.Rows[0]["cName"].ToString());
                                            document.All["rr_vol_tin"].SetAttribute("value", dtAll.Rows[0]["cTinMemNo"].ToString() + RetType);
                                            // Convert.ToDateTime parses the stored string in the
                                            // current culture, and "yyyy-MM-dd" writes 1 March
                                            // 2021 as "2021-03-01". An empty or unparsable date
                                            // throws, and the catch then skips every later field
                                            // in the block.
                                            document.All["rr_vol_edate"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cStatusDate"].ToString()).ToString("yyyy-MM-dd"));
                                        }
                                    }
                                    else if (dtERegDetail.Rows[0]["nRChange"].ToString() == "1")
                                    {
                                        Exceding = false;
                                        document.All["rea"].InvokeMember("focus");
                                        document.All["rea"].SetAttribute("value", "Change in the constitution");
                                        document.All["rea"].InvokeMember("keypress");
                                        dtAll.Clear();
                                        dtAll = er.RegAll("Const");
                                        if (dtAll.Rows.Count > 0)
                                        {
                                            document.All["rr_ccon_from"].SetAttribute("value", ConstStatus(dtAll.Rows[0]["cStatus"].ToString()));
                                            document.All["rr_ccon_previous"].SetAttribute("value", dtAll.Rows[0]["cRCNo"].ToString() + RetType);
                                            document.All["rr_ccon_edate"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cChDate"].ToString()).ToString("yyyy-MM-dd"));
                                        }
                                    }
                                    else if (dtERegDetail.Rows[0]["nRPart"].ToString() == "1")
                                    {
                                        Exceding = false;
                                        document.All["rea"].InvokeMember("focus");
                                        document.All["rea"].SetAttribute("value", "Part trasfer of business");
                                        document.All["rea"].InvokeMember("keypress");
                                        dtAll.Clear();
                                        dtAll = er.RegAll("Part");
                                        if (dtAll.Rows.Count>0)
                                        {
                                            document.All["rr_ftb_from"].SetAttribute("value", ConstStatus(dtAll.Rows[0]["cPBusFrom"].ToString()));
                                            document.All["rr_ftb_tin"].SetAttribute("value", dtAll.Rows[0]["cPTinNo"].ToString() + RetType);
                                            document.All["rr_ftb_edate"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cPTDate"].ToString()).ToString("yyyy-MM-dd"));
                                        }
                                    }
                                    else if (dtERegDetail.Rows[0]["nRFull"].ToString() == "1")
                                    {
                                        Exceding = false;
                                        document.All["rea"].InvokeMember("focus");
                                        document.All["rea"].SetAttribute("value", "Full Transfer of business");
                                        document.All["rea"].InvokeMember("keypress");
                                        dtAll.Clear();
                                        // This branch reads the same "Part" table as the one above
                                        // but uses its cF columns (cFBusFrom, cFTinNo, cFTDate)
                                        // instead of the cP columns.
                                        dtAll = er.RegAll("Part");
                                        if (dtAll.Rows.Count>0)
                                        {
                                            document.All["rr_ftd_from"].SetAttribute("value", ConstStatus(dtAll.Rows[0]["cFBusFrom"].ToString()));
                                            document.All["rr_ftd_tin"].SetAttribute("value", dtAll.Rows[0]["cFTinNo"].ToString() + RetType);
                                            document.All["rr_ftd_edate"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cFTDate"].ToString()).ToString("yyyy-MM-dd"));
                                        }
                                    }
                                    else if (dtERegDetail.Rows[0]["nRExc"].ToString() == "1")
                                    {
                                        // The only branch that sets Exceding to true, which later
                                        // lets TimerMain enter purchase and sales rows.
                                        Exceding = true;
                                        document.All["rea"].InvokeMember("focus");
                                        document.All["rea"].SetAttribute("value", "Exceding the prescribed trunover limit");
                                        document.All["rea"].InvokeMember("keypress");
                                        dtAll.Clear();
                                        dtAll = er.RegAll("Excee");
                                        if (dtAll.Rows.Count>0)
                                        {
                                            // mn_imp gets the first non-empty date among cImpDate,
                                            // cOImpDate and cTImpDate. If all three are empty, the
                                            // field is left as it is.
                                            if (dtAll.Rows[0]["cImpDate"].ToString() != "")
                                            {
                                                document.All["mn_imp"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cImpDate"].ToString()).ToString("yyyy-MM-dd"));
                                            }
                                            else if (dtAll.Rows[0]["cOImpDate"].ToString() != "")
                                            {
                                                document.All["mn_imp"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cOImpDate"].ToString()).ToString("yyyy-MM-dd"));
                                            }
                                            else if (dtAll.Rows[0]["cTImpDate"].ToString() != "")
                                            {
                                                document.All["mn_imp"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cTImpDate"].ToString()).ToString("yyyy-MM-dd"));
                                            }
                                        }
                                    }
                                    // cComDate must parse as a date, or this throws and the
                                    // language, record-keeping and status fields below are not
                                    // filled.
                                    document.All["com_date"].SetAttribute("value", Convert.ToDateTime(dtERegDetail.Rows[0]["cComDate"].ToString()).ToString("yyyy-MM-dd"));
                                    // nLanguageID 0, 1 and 2 map to English, Hindi and Marathi.
                                    // nComputer 0, 1 and 2 below map to No, Yes and Partiallly.
                                    // Any other code leaves the field untouched.
                                    if (dtERegDetail.Rows[0]["nLanguageID"].ToString() == "0")
                                    {
                                        document.All["lang"].SetAttribute("value", "English");
                                    }
                                    else if (dtERegDetail.Rows[0]["nLanguageID"].ToString() == "1")
                                    {
                                        document.All["lang"].SetAttribute("value", "Hindi");
                                    }
                                    else if (dtERegDetail.Rows[0]["nLanguageID"].ToString() == "2")
                                    {
                                        document.All["lang"].SetAttribute("value", "Marathi");
                                    }
                                    if (dtERegDetail.Rows[0]["nComputer"].ToString() == "0")
                                    {
                                        document.All["wrec"].SetAttribute("value", "No");
                                    }
                                    else if (dtERegDetail.Rows[0]["nComputer"].ToString() == "1")
                                    {
                                        document.All["wrec"].SetAttribute("value", "Yes");
                                    }
                                    else if (dtERegDetail.Rows[0]["nComputer"].ToString() == "2")
                                    {
                                        document.All["wrec"].SetAttribute("value", "Partiallly");
                                    }
                                    // nOStatus 0 to 3 picks radio value A to D in the group named
                                    // mn_man, which SetRadioButtonMain selects with point "13".
                                    if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "0")
                                    {
                                        SetRadioButtonMain("A", "13");
                                    }
                                    else if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "1")
                                    {
                                        SetRadioButtonMain("B", "13");
                                    }
                                    else if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "2")
                                    {
                                        SetRadioButtonMain("C", "13");
                                    }
                                    else if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "3")
                                    {
                                        SetRadioButtonMain("D", "13");
                                    } 
                                }
                                // Point7 runs after the reason block. Point9 and the
                                // purchase/sales entry are left to TimerMain, which starts one
                                // second later and advances one step per tick using i.
                                dtAll.Clear();
                                Point7(document);
                                TimerMain.Interval = 1000;
                                TimerMain.Enabled = true;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            else if (ClsERegistration.Registration_type == "PTEC" ||
                ClsERegistration.Registration_type == "PTRC")
            {
                // Same flow as the VAT/CST branch, against the PT registration pages. The blank
                // page sends the browser to the PT entry page and tries submit22.
                if (webBrowser1.Url.AbsoluteUri.ToLower() == "about:blank")
                {
                    webBrowser1.Navigate("http://mahavat.gov.in/PTRC_PTECRegistration/");
                    Application.DoEvents();
                    try
                    {
                        HtmlElement clck = webBrowser1.Document.GetElementById("submit22");
                        clck.InvokeMember("Click", null);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/")
                    {
                        try
                        {
                            if (!ClsERegistration.IsRequestId)
                            {
                                document.All["location"].SetAttribute("value", dtEReg.Rows[0]["cLocationSales"].ToString());
                                // The applicant's name is joined from three columns with single
                                // spaces, so cName "A", an empty cMidName and cSurName "C" give "A
                                // C" with two spaces.
                                dtAll = er.RegAll("KeyPerson");
                                string name = "";
                                if(dtAll.Rows.Count>0){
                                   name = dtAll.Rows[0]["cName"].ToString()+" "+dtAll.Rows[0]["cMidName"].ToString()+" "+dtAll.Rows[0]["cSurName"].ToString();
                                   document.All["name"].SetAttribute("value", name);
                                   document.All["pan"].SetAttribute("value", dtAll.Rows[0]["cPAN"].ToString());
                                   document.All["status"].SetAttribute("value", dtAll.Rows[0]["cStatus"].ToString());
                                }
                                // As on the VAT/CST entry page, the type radio and field wake-ups
                                // are left to timer3 after 800 ms.
                                timer3.Interval = 800; timer3.Enabled = true;
                            }
                            else
                            {
                                // The PT entry page names its request-id field req_idL, not load.
                                document.All["req_idL"].SetAttribute("value", ClsERegistration.RequestId);
                                document.All["panL"].SetAttribute("value", ClsERegistration.PANNo);
                                HtmlElement clck = webBrowser1.Document.GetElementById("submit3");
                                clck.InvokeMember("Click",null);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    // Main PT form, reached either by loading a saved request (LOAD.DO) or by
                    // creating a new one (LOGMAIN.DO).
                    if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/LOAD.DO?DO=LOAD&TYPE=M" ||
                        webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/LOGMAIN.DO?DO=CREATE&TYPE=C")
                    {
                        try
                        {
                            if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/LOAD.DO?DO=LOAD&TYPE=M" ||
                                webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/LOGMAIN.DO?DO=CREATE&TYPE=C")
                            {
                                if (ClsERegistration.Registration_type == "PTRC")
                                {
                                    // DataFilled is set as soon as either a KeyPerson row or a PT
                                    // row is found. After that, a repeat DocumentCompleted for
                                    // this URL skips the whole fill, but TimerMain is still
                                    // restarted below.
                                    if (!DataFilled)
                                    {
                                        SetRadioButtonMain("", "RequestID");
                                         document.All["con"].InvokeMember("focus");
                                         document.All["con"].SetAttribute("value", ConstStatus(dtEReg.Rows[0]["cStatus"].ToString()));
                                         dtAll=er.RegAll("KeyPerson");
                                         if (dtAll.Rows.Count > 0)
                                         {
                                             Exceding = false;
                                             document.All["surname"].SetAttribute("value", dtAll.Rows[0]["cSurName"].ToString());
                                             document.All["firstname"].SetAttribute("value", dtAll.Rows[0]["cName"].ToString());
                                             document.All["middlename"].SetAttribute("value", dtAll.Rows[0]["cMidName"].ToString());
                                             DataFilled = true;
                                         }

                                         dtAll.Clear();
                                         dtAll = er.RegAll("PT");
                                         if (dtAll.Rows.Count > 0)
                                         {                                            
                                             DataFilled = true;
                                             DateTime dt=Convert.ToDateTime(dtAll.Rows[0]["cCommDate"].ToString());
                                             // er.FillNatureWork turns the stored nNatureWorkID
                                             // into the value the page's nature-of-work field
                                             // takes.
                                             document.All["nature_of_work_srlno"].SetAttribute("value", er.FillNatureWork(dtAll.Rows[0]["nNatureWorkID"].ToString()));
                                             document.All["com_date"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cCommDate"].ToString()).ToString("yyyy-MM-dd"));
                                             document.All["com_lia_mmyyyy"].InvokeMember("focus");
                                             // "MM-yyyy" writes 1 March 2021 as "03-2021". The
                                             // same string goes into commenceDT because TimerMain
                                             // sets this field again after the page has processed
                                             // it.
                                             document.All["com_lia_mmyyyy"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cDatePayTax"].ToString()).ToString("MM-yyyy"));
                                             commenceDT = Convert.ToDateTime(dtAll.Rows[0]["cDatePayTax"].ToString()).ToString("MM-yyyy");
                                             document.All["below5k"].SetAttribute("value", dtAll.Rows[0]["nUpto5000"].ToString());
                                             document.All["between5k_10k"].SetAttribute("value", dtAll.Rows[0]["nUpto10000"].ToString());
                                             document.All["above10k"].SetAttribute("value", dtAll.Rows[0]["nExceed10000"].ToString());
                                             document.All["computerized"].InvokeMember("focus");
                                             // nWRecordID 0, 1 and 2 map to YES, NO and PARTIALLY.
                                             // This order differs from the nComputer mapping on
                                             // the VAT form. The keypress afterwards lets the page
                                             // react to the choice.
                                             if(dtAll.Rows[0]["nWRecordID"].ToString()=="0"){
                                               document.All["computerized"].SetAttribute("value", "YES");
                                             }
                                            else if(dtAll.Rows[0]["nWRecordID"].ToString()=="1"){
                                               document.All["computerized"].SetAttribute("value", "NO");
                                             }
                                            else if(dtAll.Rows[0]["nWRecordID"].ToString()=="2"){
                                               document.All["computerized"].SetAttribute("value", "PARTIALLY");
                                             }
                                             document.All["computerized"].InvokeMember("keypress");
                                         }

                                         // The VAT TIN always takes RetType. A CST TIN, the same
                                         // number with "C", is written only when nIsCSTNo is "1".
                                         // Each of the three numbers takes its own effective date.
                                         if (dtEReg.Rows.Count > 0)
                                         {
                                             document.All["tin_mvat_2002"].SetAttribute("value", dtEReg.Rows[0]["cTINNO"].ToString()+RetType);
                                             document.All["tin_mvat_2002_dt_effect"].SetAttribute("value", Convert.ToDateTime(dtEReg.Rows[0]["cDateReg"].ToString()).ToString("yyyy-MM-dd"));
                                             if (dtEReg.Rows[0]["nIsCSTNo"].ToString() == "1")
                                             {
                                                 document.All["tin_cst_1956"].SetAttribute("value", dtEReg.Rows[0]["cTINNO"].ToString() + "C");
                                                 document.All["tin_cst_1956_dt_effect"].SetAttribute("value", Convert.ToDateTime(dtEReg.Rows[0]["cDateReg"].ToString()).ToString("yyyy-MM-dd"));
                                             }
                                             document.All["ec_no_1975"].SetAttribute("value", dtEReg.Rows[0]["cECRegiNo"].ToString());
                                             document.All["ec_no_1975_dt_effect"].SetAttribute("value", Convert.ToDateTime(dtEReg.Rows[0]["cPTECRegDate"].ToString()).ToString("yyyy-MM-dd"));
                                         }
                                    }
                                }
                                else if (ClsERegistration.Registration_type == "PTEC")
                                {
                                    if (!DataFilled)
                                    {
                                        SetRadioButtonMain("", "RequestID");
                                        dtAll = er.RegAll("KeyPerson");
                                        if (dtAll.Rows.Count > 0)
                                        {
                                            Exceding = false;
                                            // The nature of the applicant gets focus, value,
                                            // keypress and click, so the page's handlers run and
                                            // show the fields that depend on it before the
                                            // person's details are written.
                                            document.All["nature_of_applicant"].InvokeMember("focus");
                                            document.All["nature_of_applicant"].SetAttribute("value", dtAll.Rows[0]["cAppNature"].ToString());
                                            document.All["nature_of_applicant"].InvokeMember("keypress");
                                            document.All["nature_of_applicant"].InvokeMember("click");

                                            document.All["person_surname"].SetAttribute("value", dtAll.Rows[0]["cSurName"].ToString());
                                            document.All["person_firstname"].SetAttribute("value", dtAll.Rows[0]["cName"].ToString());
                                            document.All["person_middlename"].SetAttribute("value", dtAll.Rows[0]["cMidName"].ToString());
                                            document.All["person_dob"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cDOB"].ToString()).ToString("yyyy-MM-dd"));
                                            DataFilled = true;
                                         }
                                        dtAll.Clear();
                                        dtAll = er.RegAll("Entry");
                                        if (dtAll.Rows.Count > 0)
                                        {
                                            // er.Entry_SubEntry turns each stored id into the
                                            // page's text. Both results go into the same "entry"
                                            // field one after the other, each followed by a
                                            // keypress, so the page sees the entry before the
                                            // sub-entry.
                                            string Entry, SubEntry;
                                            Entry = er.Entry_SubEntry(dtAll.Rows[0]["idEntry"].ToString());
                                            SubEntry = er.Entry_SubEntry(dtAll.Rows[0]["idSubEntry"].ToString());
                                            document.All["entry"].InvokeMember("focus");
                                            document.All["entry"].SetAttribute("value", Entry);
                                            document.All["entry"].InvokeMember("keypress");                                            
                                            document.All["entry"].InvokeMember("focus");
                                            document.All["entry"].SetAttribute("value", SubEntry);
                                            document.All["entry"].InvokeMember("keypress");
                                        }

                                        dtAll.Clear();
                                        dtAll = er.RegAll("PT");
                                        if (dtAll.Rows.Count > 0)
                                        {

                                            document.All["com_prof_mmyyyy"].InvokeMember("focus");
                                            document.All["com_prof_mmyyyy"].SetAttribute("value", Convert.ToDateTime(dtAll.Rows[0]["cDatePayTax"].ToString()).ToString("MM-yyyy"));
                                            commenceDT = Convert.ToDateTime(dtAll.Rows[0]["cDatePayTax"].ToString()).ToString("MM-yyyy");
                                        }
                                        
                                        if (dtEReg.Rows.Count > 0)
                                        {
                                            document.All["tin_mvat_2002"].SetAttribute("value", dtEReg.Rows[0]["cTINNO"].ToString() + RetType);
                                            document.All["tin_mvat_2002_dt_effect"].SetAttribute("value", Convert.ToDateTime(dtEReg.Rows[0]["cDateReg"].ToString()).ToString("yyyy-MM-dd"));
                                            if (dtEReg.Rows[0]["nIsCSTNo"].ToString() == "1")
                                            {
                                                document.All["tin_cst_1956"].SetAttribute("value", dtEReg.Rows[0]["cTINNO"].ToString() + "C");
                                                document.All["tin_cst_1956_dt_effect"].SetAttribute("value", Convert.ToDateTime(dtEReg.Rows[0]["cDateReg"].ToString()).ToString("yyyy-MM-dd"));
                                            }
                                            document.All["ec_no_1975"].SetAttribute("value", dtEReg.Rows[0]["cECRegiNo"].ToString());
                                            document.All["ec_no_1975_dt_effect"].SetAttribute("value", Convert.ToDateTime(dtEReg.Rows[0]["cPTECRegDate"].ToString()).ToString("yyyy-MM-dd"));
                                        }
                                    }
                                }
                                // For PTRC and PTEC, TimerMain runs once after one second and then
                                // disables itself.
                                TimerMain.Interval = 1000;
                                TimerMain.Enabled = true;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
        }

        private void Point7(HtmlDocument document)
        {
            dtAll.Clear();
            dtAll = er.RegAll("General");
            if (dtAll.Rows.Count > 0)
            {
                if (dtAll.Rows[0]["nMResaller"].ToString() == "1")
                {
                    SetRadioButtonMain("A", "7");
                }
                if (dtAll.Rows[0]["nMManuf"].ToString() == "1")
                {
                    SetRadioButtonMain("B", "7");
                }
                if (dtAll.Rows[0]["nMRetail"].ToString() == "1")
                {
                    SetRadioButtonMain("C", "7");
                }
                if (dtAll.Rows[0]["nMImport"].ToString() == "1")
                {
                    SetRadioButtonMain("D", "7");
                }
                if (dtAll.Rows[0]["nMExport"].ToString() == "1")
                {
                    SetRadioButtonMain("E", "7");
                }
                if (dtAll.Rows[0]["nMWork"].ToString() == "1")
                {
                    SetRadioButtonMain("F", "7");
                }
                if (dtAll.Rows[0]["nMLeas"].ToString() == "1")
                {
                    SetRadioButtonMain("G", "7");
                }
                if (dtAll.Rows[0]["nMRest"].ToString() == "1")
                {
                    SetRadioButtonMain("H", "7");
                }
                if (dtAll.Rows[0]["nMComm"].ToString() == "1")
                {
                    SetRadioButtonMain("I", "7");
                }

                if (dtAll.Rows[0]["nPResaller"].ToString() == "1")
                {
                    document.All["pn_res"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPManuf"].ToString() == "1")
                {
                    document.All["pn_man"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPRetail"].ToString() == "1")
                {
                    document.All["pn_ret"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPImport"].ToString() == "1")
                {
                    document.All["pn_imp"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPExport"].ToString() == "1")
                {
                    document.All["pn_exp"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPWork"].ToString() == "1")
                {
                    document.All["pn_wor"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPLeas"].ToString() == "1")
                {
                    document.All["pn_lea"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPRest"].ToString() == "1")
                {
                    document.All["pn_rest"].SetAttribute("checked", "true");
                }
                if (dtAll.Rows[0]["nPComm"].ToString() == "1")
                {
                    document.All["pn_com"].SetAttribute("checked", "true");
                }

            }
        }

        /// <summary>
        /// Sets the staxs field from the "ReturnDetail" table: "No" when nTypeDealer is "0", "Yes"
        /// otherwise. For "Yes", a keypress and focus are followed by SendKeys Enter, which goes to
        /// whichever window is active, so this form must have focus. Then the com_ checkboxes are
        /// ticked from their flags.
        /// </summary>
        private void Point9(HtmlDocument document)
        {
            dtAll.Clear();
            dtAll = er.RegAll("ReturnDetail");
            if (dtAll.Rows.Count > 0)
            {
                if (dtAll.Rows[0]["nTypeDealer"].ToString() == "0")
                {
                    document.All["staxs"].SetAttribute("Value", "No");
                }
                else
                {
                    document.All["staxs"].SetAttribute("Value", "Yes");
                    webBrowser1.Document.GetElementById("staxs").InvokeMember("keypress");
                    webBrowser1.Document.GetElementById("staxs").InvokeMember("focus");
                    SendKeys.Send("{Enter}");
                    if (dtAll.Rows[0]["nRetailer"].ToString() == "1")
                    {
                        document.All["com_ret"].SetAttribute("checked", "true");
                    }
                    if (dtAll.Rows[0]["nRestaurent"].ToString() == "1")
                    {
                        document.All["com_rest"].SetAttribute("checked", "true");
                    }
                    if (dtAll.Rows[0]["nBaker"].ToString() == "1")
                    {
                        document.All["com_bak"].SetAttribute("checked", "true");
                    }
                    if (dtAll.Rows[0]["nSecondHand"].ToString() == "1")
                    {
                        document.All["com_sec"].SetAttribute("checked", "true");
                    }
                    if (dtAll.Rows[0]["nMandap"].ToString() == "1")
                    {
                        document.All["com_man"].SetAttribute("checked", "true");
                    }
                    
                }
            }
        }
        /// <summary>
        /// Scans every input in webBrowser1. The Point argument chooses a named group ("7" for
        /// mn_res, "13" for mn_man, "11" for occ_status) and checks every input there whose value
        /// equals Value, without stopping. The id tests after it run for any Point; the first one
        /// that matches ends the scan.
        /// </summary>
        private void SetRadioButtonMain(string Value, string Point)
        {
            HtmlElementCollection ALLInputTag = webBrowser1.Document.GetElementsByTagName("input");
            foreach (HtmlElement Tag in ALLInputTag)
            {
                if (Point == "7")
                {
                    if (Tag.GetAttribute("Name") == "mn_res" && Tag.GetAttribute("Value") == Value)
                    {
                        Tag.SetAttribute("Checked", "True");
                    }
                }
                if (Point == "13")
                {
                    if (Tag.GetAttribute("Name") == "mn_man" && Tag.GetAttribute("Value") == Value)
                    {
                        Tag.SetAttribute("Checked", "True");
                    }
                }
                if (Point == "11")
                {
                    if (Tag.GetAttribute("Name") == "occ_status" && Tag.GetAttribute("Value") == Value)
                    {
                        Tag.SetAttribute("Checked", "True");
                    }
                }
                // Every input named load or req_id is saved, so a page with more than one such
                // input calls er.SaveReaquestId once for each.
                if (Point == "RequestID")
                {
                    if (Tag.GetAttribute("Name") == "load" || Tag.GetAttribute("Name") == "req_id")
                    {
                        er.SaveReaquestId(Tag.GetAttribute("Value").ToString());
                    }
                }
                // Runs only when both the id and the value attribute equal Value. Mouse events and
                // a click are sent so the widget's own handlers run, and then Checked is forced on
                // as well.
                if (Tag.GetAttribute("id") == "mvat" && Tag.GetAttribute("Value") == Value)
                {
                    Tag.InvokeMember("mouseover");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("click");
                    Tag.SetAttribute("Checked", "true");
                    break;
                }
                if (Tag.GetAttribute("id") == "cst" && Tag.GetAttribute("Value") == Value)
                {
                    Tag.InvokeMember("mouseover");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("click");
                    Tag.SetAttribute("Checked", "true");
                    break;
                }
                if (Tag.GetAttribute("id") == "ptec" && Tag.GetAttribute("Value") == Value)
                {
                    Tag.InvokeMember("mouseover");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("click");
                    Tag.SetAttribute("Checked", "true");
                    break;
                }
                if (Tag.GetAttribute("id") == "ptrc" && Tag.GetAttribute("Value") == Value)
                {
                    Tag.InvokeMember("mouseover");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("mouseout");
                    Tag.InvokeMember("click");
                    Tag.SetAttribute("Checked", "true");
                    break;
                }
                // This is the branch the timer3 calls hit: Value is an element id, and the element
                // gets focus and a keypress to wake its script. An empty Value never matches here,
                // so a "RequestID" scan with an empty Value goes through every input.
                if (Value != "" && Tag.GetAttribute("id") == Value)
                {
                    Tag.InvokeMember("focus");
                    Tag.InvokeMember("keypress");
                    break;
                }
            }
        }

        /// <summary>
        /// Clicks every button in webBrowser1 whose name or id equals Value. It does not stop at
        /// the first match, so all matching buttons are clicked in document order. Ids such as
        /// dijit_form_Button_3 must match the page exactly as served.
        /// </summary>
        private void SetButton(string Value)
        {
            HtmlElementCollection ALLInputTag = webBrowser1.Document.GetElementsByTagName("button");
            foreach (HtmlElement Tag in ALLInputTag)
            {
                if (Tag.GetAttribute("name") == Value)
                {
                    Tag.InvokeMember("click");
                }
                else if (Tag.GetAttribute("id") == Value)
                {
                    Tag.InvokeMember("click");
                }
            }
        }
        /// <summary>
        /// Same lookup and click as SetButton, but in the sub-page browser webBrowser2.
        /// </summary>
        private void SetButton2(string Value)
        {
            HtmlElementCollection ALLInputTag = webBrowser2.Document.GetElementsByTagName("button");
            foreach (HtmlElement Tag in ALLInputTag)
            {
                if (Tag.GetAttribute("name") == Value)
                {
                    Tag.InvokeMember("click");
                }
                else if (Tag.GetAttribute("id") == Value)
                {
                    Tag.InvokeMember("click");
                }
            }
        }
        /// <summary>
        /// Clicks only the first input whose name and value both match, then stops.
        /// </summary>
        private void SetButton_Save(string name_c,string Value)
        {
            HtmlElementCollection ALLInputTag = webBrowser1.Document.GetElementsByTagName("input");
            foreach (HtmlElement Tag in ALLInputTag)
            {
                if (Tag.GetAttribute("name") == name_c && Tag.GetAttribute("value") == Value)
                {
                    Tag.InvokeMember("click");
                    break;
                }
            }
        }

        /// <summary>
        /// Enters each "Sales" row into the main form: it clicks dijit_form_Button_0 to open a row,
        /// fills the date, bill, buyer, commodity and amount fields, and clicks
        /// dijit_form_Button_11. The buyer field is the name and address joined by one space.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            HtmlDocument document = webBrowser1.Document;
            dtAll.Clear();
            dtAll = er.RegAll("Sales");
            if (dtAll.Rows.Count > 0)
            {
                foreach (DataRow dr in dtAll.Rows)
                {
                    SetButton("dijit_form_Button_0");
                    document.All["sDate2"].SetAttribute("value", Convert.ToDateTime(dr["cDate"].ToString()).ToString("yy-MM-yyyy"));
                    document.All["sBill2"].SetAttribute("value", dr["cBill"].ToString());
                    document.All["sBill2"].InvokeMember("focus");
                    document.All["sVendee2"].SetAttribute("value", dr["cName"].ToString()+" "+dr["cAddress"].ToString());
                    document.All["sCommodity"].SetAttribute("value",dr["cCommodityName"].ToString());
                    document.All["sAmount"].InvokeMember("focus");
                    document.All["sAmount"].SetAttribute("value",dr["cAmount"].ToString());
                    SetButton("dijit_form_Button_11");
                }
               
            }
        }

        /// <summary>
        /// Called by TimerMain while i is 2 or 3, so one table is handled per tick. i 2 enters the
        /// "Sales" rows and moves i to 3; i 3 enters the "Purchase" rows and moves i to 4. i
        /// advances even when the table is empty or a row throws, so the sequence always reaches
        /// its end.
        /// </summary>
        private void PurchaseSale()
        {
            HtmlDocument document = webBrowser1.Document;
            if (i == 2)
            {


                dtAll.Clear();
                dtAll = er.RegAll("Sales");
                if (dtAll.Rows.Count > 0)
                {
                    try
                    {
                        foreach (DataRow dr in dtAll.Rows)
                        {
                            // Each sales row opens a new entry with dijit_form_Button_0 and is
                            // submitted with submit2. Focus moves back to sCommodity before the
                            // submit, so focus has left sAmount when the row is sent.
                            SetButton("dijit_form_Button_0");
                            document.All["sDate2"].InvokeMember("focus");
                            // The format string "dd-MM-yyyy" writes, for example, 1 March 2021 as
                            // "01-03-2021".
                            document.All["sDate2"].SetAttribute("value", Convert.ToDateTime(dr["cDate"].ToString()).ToString("dd-MM-yyyy"));
                            document.All["sBill2"].InvokeMember("focus");
                            document.All["sBill2"].SetAttribute("value", dr["cBill"].ToString());
                            document.All["sVendee2"].InvokeMember("focus");
                            document.All["sVendee2"].SetAttribute("value", dr["cName"].ToString() + " " + dr["cAddress"].ToString());
                            document.All["sCommodity"].InvokeMember("focus");
                            document.All["sCommodity"].SetAttribute("value", dr["cCommodityName"].ToString());
                            document.All["sAmount"].InvokeMember("focus");
                            document.All["sAmount"].SetAttribute("value", dr["cAmount"].ToString());
                            document.All["sCommodity"].InvokeMember("focus");
                            SetButton("submit2");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                i = 3;
            }
            else if (i == 3)
            {
                dtAll.Clear();
                // Rows are cleared as well before the table is replaced with the "Purchase"
                // result.
                dtAll.Rows.Clear();
                dtAll = er.RegAll("Purchase");
                if (dtAll.Rows.Count > 0)
                {
                    try
                    {
                        foreach (DataRow dr in dtAll.Rows)
                        {
                            // Purchase rows use the "1"-suffixed fields and add the seller's TIN
                            // plus RetType in sRcNo1. They are opened with dijit_form_Button_1 and
                            // submitted with dijit_form_Button_11.
                            SetButton("dijit_form_Button_1");
                            document.All["sDate1"].InvokeMember("focus");
                            document.All["sDate1"].SetAttribute("value", Convert.ToDateTime(dr["cDate"].ToString()).ToString("dd-MM-yyyy"));
                            document.All["sBill1"].InvokeMember("focus");
                            document.All["sBill1"].SetAttribute("value", dr["cBill"].ToString());
                            document.All["sVendee1"].InvokeMember("focus");
                            document.All["sVendee1"].SetAttribute("value", dr["cName"].ToString() + " " + dr["cAddress"].ToString());
                            document.All["sRcNo1"].InvokeMember("focus");
                            document.All["sRcNo1"].SetAttribute("value", dr["cTinNo"].ToString()+RetType);
                            document.All["sCommodity1"].InvokeMember("focus");
                            document.All["sCommodity1"].SetAttribute("value", dr["cCommodityName"].ToString());
                            document.All["sAmount1"].InvokeMember("focus");
                            document.All["sAmount1"].SetAttribute("value", dr["cAmount"].ToString());
                            document.All["sCommodity1"].InvokeMember("focus");
                            SetButton("dijit_form_Button_11");
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                i = 4;
            }
        }
        /// <summary>
        /// Pattern shared by every sub-page button: i returns to 1, isCompleted to false, the
        /// overlay group is shown, and webBrowser2 loads the page. When that page completes, its
        /// handler starts timer1, which does the filling.
        /// </summary>
        private void btnPrincipal_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible=true;
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/principaladd.jsp");
        }

        /// <summary>
        /// Stops any load in progress and hides the overlay. It does not change i, Dest,
        /// FillingState or the timers.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            webBrowser2.Stop();
             groupBox2.Visible=false;
        }

        /// <summary>
        /// The event is not cancelled here. The handler exposes the sender to the page's script
        /// through ObjectForScripting, shows the overlay and loads the principal-address page in
        /// webBrowser2.
        /// </summary>
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            webBrowser1.ObjectForScripting = sender;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/principaladd.jsp");
        }


        /// <summary>
        /// Fires for each completed document in webBrowser2. If the event's path differs from the
        /// browser's own current path, it does nothing, so only completions for the page actually
        /// shown go on. For each known page it starts timer1 unless that page was already filled
        /// (isCompleted).
        /// </summary>
        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser2.ScriptErrorsSuppressed = true;
            groupBox2.Text = e.Url.AbsoluteUri;
            if (e.Url.AbsolutePath != (sender as WebBrowser).Url.AbsolutePath)
            { }
            else{
            HtmlDocument document = webBrowser2.Document;
            try
            {
                // The URL tests must match the addresses the buttons navigate to. The PT
                // principal, places, bank and partner pages are compared with the www host, while
                // the schedule-entries and residential pages are compared without it.
                if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/PRINCIPALADD.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/PLACES.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/OTHERSTATE.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/BANK.JSP")
                {
                    // The bank and commodity pages are filled in a single tick, so they set no
                    // FillingState. They change timer1's interval to 1000 ms, and it stays at that
                    // value for later pages because no code sets it back.
                    if (!isCompleted)
                    {
                        timer1.Interval = 1000;
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/COMMADITY.JSP")
                {
                    if (!isCompleted)
                    {
                        timer1.Interval = 1000;
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/PRINCIPALADD.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/PLACES.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/BANK.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/PARTNER.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/SCHEDULE_ENTRIES.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
                else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/RESIDENTIALADD.JSP")
                {
                    if (!isCompleted)
                    {
                        FillingState = "Openpop";
                        timer1.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            { }
          }
        }

        /// <summary>
        /// Opens the additional places page for VAT/CST. Filling follows the Openpop, then
        /// FillCombo, then Places steps in timer1.
        /// </summary>
        private void btnAPOB_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/places.jsp");
        }

        /// <summary>
        /// Opens the other-state page, whose timer1 steps call OtherState.
        /// </summary>
        private void btnOthAPOB_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/otherstate.jsp");
        }

        /// <summary>
        /// Calls Navigate twice: first with the main browser's URL, read from the form title, and
        /// then with the bank page, which timer1 fills through BankDetail.
        /// </summary>
        private void btnBankDetails_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate(this.Text);
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/bank.jsp");
        }

        /// <summary>
        /// Opens the commodity page, which timer1 fills in one tick through Commodity.
        /// </summary>
        private void btnCommodity_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/commadity.jsp");
        }

        /// <summary>
        /// Opens the partner page of the VAT/CST pages. The webBrowser2 handler has no branch for
        /// this exact URL, so timer1 is not started by it.
        /// </summary>
        private void cmdPart_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/ERegistration/jsps/partner.jsp");
        }

        /// <summary>
        /// Adds each "GeneralBank" row in the sub-page: it pumps messages, writes the MICR code,
        /// bank, branch, account number and upper-cased account type, then clicks the add button
        /// (dijit_form_Button_5 for VAT/CST, dijit_form_Button_4 for PT). Every row reuses the same
        /// fields, so each must be added before the next row overwrites it.
        /// </summary>
        private void BankDetail()
        {
            HtmlDocument document2 = webBrowser2.Document;
            try
            {
                dtAll.Clear();
                dtAll = er.RegAll("GeneralBank");
                if (dtAll.Rows.Count > 0)
                {

                    foreach (DataRow dr in dtAll.Rows)
                    {
                        Application.DoEvents();
                        document2.All["pp144"].SetAttribute("value", dr["cMICRNo"].ToString());
                        document2.All["pp14"].SetAttribute("value", dr["cBankName"].ToString());
                        document2.All["pp142"].SetAttribute("value", dr["cBranchName"].ToString());
                        document2.All["pp143"].SetAttribute("value", dr["cAcNo"].ToString());
                        document2.All["pp15"].SetAttribute("value", dr["cAcType"].ToString().ToUpper());
                        if (ClsERegistration.Registration_type == "VAT" || ClsERegistration.Registration_type == "CST")
                        {
                            SetButton2("dijit_form_Button_5");
                        }
                        else
                        {
                            SetButton2("dijit_form_Button_4");
                        }
                        // timer2 fires after 500 ms. On the VAT/CST bank page its tick clicks
                        // dijit_form_Button_5 and disables itself.
                        timer2.Interval = 500; timer2.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs only when webBrowser2 shows the commodity page. For each "Commo" row it writes the
        /// name, schedule part and transaction type, clicks dijit_form_Button_4, and restarts
        /// timer2, whose tick on this page only disables itself.
        /// </summary>
        private void Commodity()
        {
            HtmlDocument document2 = webBrowser2.Document;
            if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/COMMADITY.JSP")
            {
                try
                {
                    dtAll.Clear();
                    dtAll = er.RegAll("Commo");
                    if (dtAll.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtAll.Rows)
                        {
                            Application.DoEvents();
                            document2.All["comname"].SetAttribute("value", dr["cCommodityName"].ToString());
                            document2.All["schdl"].SetAttribute("value", dr["cPart"].ToString());
                            document2.All["commtype"].SetAttribute("value", dr["TypeofTransaction"].ToString());
                            
                            SetButton2("dijit_form_Button_4"); timer2.Interval = 500; timer2.Enabled = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Fills the other-state address dialog from the "Owners" table. When i is 1, the first row
        /// writes the address, the applicant's TIN plus RetType and the phone, and i becomes 2. At
        /// i 2 it stops timer1 and starts timer2, whose tick clicks dijit_form_Button_4. With one
        /// row, this second step happens on the next timer1 tick; with two rows, it happens in the
        /// same call.
        /// </summary>
        private void OtherState()
        {
            HtmlDocument document2 = webBrowser2.Document;
            if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/OTHERSTATE.JSP")
            {
                try
                {
                    dtAll.Clear();
                    dtAll = er.RegAll("Owners");
                    if (dtAll.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtAll.Rows)
                        {
                            if (Dest == "District" && i == 1)
                            {
                                document2.All["p1"].SetAttribute("value", dr["cBuildNo"].ToString() + " " + dr["cBuildName"].ToString());
                                document2.All["p2"].SetAttribute("value", dr["cArea"].ToString());
                                document2.All["p3"].SetAttribute("value", dr["cStreet"].ToString());
                                document2.All["p4"].SetAttribute("value", dr["cCity"].ToString());
                                document2.All["p5"].SetAttribute("value", dr["cState"].ToString().ToUpper());
                                document2.All["p6"].SetAttribute("value", dr["cPIN"].ToString());
                                document2.All["p7"].SetAttribute("value", dtEReg.Rows[0]["cTINNO"].ToString()+RetType);
                                document2.All["p8"].SetAttribute("value", dr["cPhone"].ToString());
                                i = 2;
                            }
                            else if (Dest == "District" && i == 2)
                            {
                                timer1.Enabled = false;
                                timer2.Interval = 500; timer2.Enabled = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Fills an additional-place dialog from "GeneralPlaces" over several timer1 ticks. Step 1
        /// writes the text fields and the district, step 2 the taluka (from cVillage), step 3 the
        /// village (from cCity), and step 4 saves. Each row can advance one step, so with several
        /// rows more than one step can run in a single tick.
        /// </summary>
        private void Places()
        {
            HtmlDocument document2 = webBrowser2.Document;
            dtAll.Clear();
            dtAll = er.RegAll("GeneralPlaces");
            if (dtAll.Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow dr in dtAll.Rows)
                    {
                        if (Dest == "District" && i == 1)
                        {
                            document2.All["pp14"].InvokeMember("focus");
                            document2.All["pp14"].SetAttribute("value", dr["cBName"].ToString());
                            document2.All["pp15"].InvokeMember("focus");
                            document2.All["pp15"].SetAttribute("value", dr["cStreet"].ToString());
                            document2.All["pp12"].InvokeMember("focus");
                            document2.All["pp12"].SetAttribute("value", dr["cArea"].ToString());
                            document2.All["pp110"].InvokeMember("focus");
                            document2.All["pp110"].SetAttribute("value", dr["cPIN"].ToString());
                            document2.All["pp112"].InvokeMember("focus");
                            document2.All["pp112"].SetAttribute("value", dr["cPhone"].ToString());
                            // The PT pages have extra contact fields: a second phone, two mobiles,
                            // fax and email. The VAT/CST dialog has none of them.
                            if (ClsERegistration.Registration_type == "PTRC" || ClsERegistration.Registration_type == "PTEC")
                            {
                                document2.All["pp113"].InvokeMember("focus");
                                document2.All["pp113"].SetAttribute("value", dr["Telephoneno2"].ToString());
                                document2.All["pm11"].InvokeMember("focus");
                                document2.All["pm11"].SetAttribute("value", dr["cMobileNo1"].ToString());
                                document2.All["pm12"].InvokeMember("focus");
                                document2.All["pm12"].SetAttribute("value", dr["cMobileNo2"].ToString());
                                document2.All["pf11"].InvokeMember("focus");
                                document2.All["pf11"].SetAttribute("value", dr["cFaxNo"].ToString());
                                document2.All["pe11"].InvokeMember("focus");
                                document2.All["pe11"].SetAttribute("value", dr["EmailAddress"].ToString());
                            }
                            SetTalu("District", "pp19", dr["cDistrict"].ToString());
                            i = 2;
                            Dest = "Taluka";
                        }
                        else if (Dest == "Taluka" && i == 2)
                        {
                            SetTalu("Taluka", "pp18", dr["cVillage"].ToString());
                            i = 3;
                            Dest = "Village";
                        }
                        else if (Dest == "Village" && i == 3)
                        {
                            SetTalu("Village", "pp16", dr["cCity"].ToString());
                            i = 4;
                        }
                        else if (Dest == "Village" && i == 4)
                        {
                            // Before saving, focus is moved through every filled field once. The
                            // save button is dijit_form_Button_3 on PT pages and
                            // dijit_form_Button_4 otherwise. i then becomes 5, which no branch
                            // handles, and timer1 is stopped.
                            string cmd = "focus";
                            document2.All["pp14"].InvokeMember(cmd);
                            document2.All["pp15"].InvokeMember(cmd);
                            document2.All["pp12"].InvokeMember(cmd);
                            document2.All["pp110"].InvokeMember(cmd);
                            document2.All["pp112"].InvokeMember(cmd);
                            if (ClsERegistration.Registration_type == "PTRC" || ClsERegistration.Registration_type == "PTEC")
                            {
                                document2.All["pp113"].InvokeMember(cmd);
                                document2.All["pm11"].InvokeMember(cmd);
                                document2.All["pm12"].InvokeMember(cmd);
                                document2.All["pf11"].InvokeMember(cmd);
                                document2.All["pe11"].InvokeMember(cmd);
                            }
                            if (ClsERegistration.Registration_type == "PTRC" || ClsERegistration.Registration_type == "PTEC")
                            {
                                SetButton2("dijit_form_Button_3");
                            }
                            else
                            {
                                SetButton2("dijit_form_Button_4");
                            }
                            i = 5;
                            timer1.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// For each "Particulars" row it writes the entry number and text, then clicks
        /// dijit_form_Button_3. i becomes 5 and timer1 stops after the first row, while the
        /// remaining rows are still added in the same pass.
        /// </summary>
        private void Particulars()
        {
            HtmlDocument document2 = webBrowser2.Document;
            dtAll.Clear();
            dtAll = er.RegAll("Particulars");
            if (dtAll.Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow dr in dtAll.Rows)
                    {                       
                                document2.All["pp144"].InvokeMember("focus");
                                document2.All["pp144"].SetAttribute("value", dr["cEntryNo"].ToString());
                                document2.All["pp14"].InvokeMember("focus");
                                document2.All["pp14"].SetAttribute("value", dr["cParticulars"].ToString());
                                SetButton2("dijit_form_Button_3");
                                i = 5;
                                timer1.Enabled = false;
                            
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Fills the partner dialog from dtEReg rows in the same staged way as Places. Step 1
        /// writes the authorised person's name, designation, EC number, PAN and address, steps 2
        /// and 3 set the taluka and village, and step 4 clicks dijit_form_Button_3 and stops
        /// timer1.
        /// </summary>
        private void PartnerInfo()
        {
            HtmlDocument document2 = webBrowser2.Document;
            if (dtEReg.Rows.Count > 0)
            {
                try
                {
                    foreach (DataRow dr in dtEReg.Rows)
                    {
                        if (Dest == "District" && i == 1)
                        {
                            document2.All["pp142"].SetAttribute("value", dr["cAuthName"].ToString());
                            document2.All["sts"].SetAttribute("value",dr["cAuthDesignation"].ToString());
                            document2.All["pp1442"].SetAttribute("value", dr["cECRegiNo"].ToString());
                            document2.All["pan"].SetAttribute("value", dr["cPANNO"].ToString());
                            document2.All["pp14"].SetAttribute("value", dr["cBldNo"].ToString() + " " + dr["cBldName"].ToString());
                            document2.All["pp15"].SetAttribute("value", dr["cStreet"].ToString());
                            document2.All["pp12"].SetAttribute("value", dr["cArea"].ToString());
                            document2.All["pp110"].SetAttribute("value", dr["cPIN"].ToString());
                            document2.All["pp112"].SetAttribute("value", dr["cPhone"].ToString());
                            document2.All["pp113"].SetAttribute("value", dr["cPhoneNo2"].ToString());
                            document2.All["pm11"].SetAttribute("value", dr["cMobNo"].ToString());
                            document2.All["pm12"].SetAttribute("value", dr["cMobileNo2"].ToString());
                            document2.All["pf11"].SetAttribute("value", dr["cFaxNo"].ToString());
                            document2.All["pe11"].SetAttribute("value", dr["cEmail"].ToString());
                            SetTalu("District", "pp19", dr["cDistrict"].ToString());
                            i = 2;
                            Dest = "Taluka";
                        }
                        else if (Dest == "Taluka" && i == 2)
                        {
                            SetTalu("Taluka", "pp18", dr["cTaluka"].ToString());
                            i = 3;
                            Dest = "Village";
                        }
                        else if (Dest == "Village" && i == 3)
                        {
                            SetTalu("Village", "pp16", dr["cCity"].ToString());
                            i = 4;
                        }
                        else if (Dest == "Village" && i == 4)
                        {
                            SetButton2("dijit_form_Button_3");
                            i = 5;
                            timer1.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Fills the VAT/CST principal-address page from dtEReg row 0 over timer1 ticks: text
        /// fields and district, then taluka, then village (from cCity). The last step only sets i
        /// to 5 and stops timer1; it clicks no button.
        /// </summary>
        private void PrincipalAdd()
        {
            HtmlDocument document2 = webBrowser2.Document;
            if (dtEReg.Rows.Count > 0)
            {
                try
                {
                        if (Dest == "District" && i == 1)
                        {
                            document2.All["bname"].SetAttribute("value", dtEReg.Rows[0]["cBldNo"].ToString()+" "+ dtEReg.Rows[0]["cBldName"].ToString());
                            document2.All["area"].SetAttribute("value", dtEReg.Rows[0]["cArea"].ToString());
                            document2.All["street"].SetAttribute("value", dtEReg.Rows[0]["cStreet"].ToString());
                            document2.All["pin"].SetAttribute("value", dtEReg.Rows[0]["cPIN"].ToString());
                            document2.All["tel"].SetAttribute("value", dtEReg.Rows[0]["cPhone"].ToString());
                            document2.All["tel1"].SetAttribute("value", dtEReg.Rows[0]["cPhoneNo2"].ToString());
                            document2.All["mob"].SetAttribute("value", dtEReg.Rows[0]["cMobNo"].ToString());
                            document2.All["mob1"].SetAttribute("value", dtEReg.Rows[0]["cMobileNo2"].ToString());
                            document2.All["fax"].SetAttribute("value", dtEReg.Rows[0]["cFaxNo"].ToString());
                            document2.All["email"].SetAttribute("value", dtEReg.Rows[0]["cEmail"].ToString());
                            SetTalu("District", "dist", dtEReg.Rows[0]["cDistrict"].ToString());
                            i = 2;
                            Dest = "Taluka";
                        }
                        else if (Dest == "Taluka" && i == 2)
                        {
                            SetTalu("Taluka", "taluka", dtEReg.Rows[0]["ctaluka"].ToString());
                            i = 3;
                            Dest = "Village";
                        }
                        else if (Dest == "Village" && i == 3)
                        {
                            SetTalu("Village", "vlg", dtEReg.Rows[0]["cCity"].ToString());
                            i = 4;
                        }
                        else if (Dest == "Village" && i == 4)
                        {
                            i = 5;
                            timer1.Enabled = false;
                        }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Same steps as PrincipalAdd, but for PTRC it reads the "Owners" table, whose mobile and
        /// email columns have other names (cMobileNo1, EmailAddress). The taluka comes from
        /// cVillage.
        /// </summary>
        private void PrincipalAdd_PTRC()
        {
            HtmlDocument document2 = webBrowser2.Document;
            dtAll=er.RegAll("Owners");
            if (dtAll.Rows.Count > 0)
            {
                try
                {
                    if (Dest == "District" && i == 1)
                    {
                        document2.All["bname"].SetAttribute("value", dtAll.Rows[0]["cBuildNo"].ToString() + " " + dtAll.Rows[0]["cBuildName"].ToString());
                        document2.All["area"].SetAttribute("value", dtAll.Rows[0]["cArea"].ToString());
                        document2.All["street"].SetAttribute("value", dtAll.Rows[0]["cStreet"].ToString());
                        document2.All["pin"].SetAttribute("value", dtAll.Rows[0]["cPIN"].ToString());
                        document2.All["tel"].SetAttribute("value", dtAll.Rows[0]["cPhone"].ToString());
                        document2.All["tel1"].SetAttribute("value", dtAll.Rows[0]["Telephoneno2"].ToString());
                        document2.All["mob"].SetAttribute("value", dtAll.Rows[0]["cMobileNo1"].ToString());
                        document2.All["mob1"].SetAttribute("value", dtAll.Rows[0]["cMobileNo2"].ToString());
                        document2.All["fax"].SetAttribute("value", dtAll.Rows[0]["cFaxNo"].ToString());
                        document2.All["email"].SetAttribute("value", dtAll.Rows[0]["EmailAddress"].ToString());
                        SetTalu("District", "dist", dtAll.Rows[0]["cDistrict"].ToString());
                        i = 2;
                        Dest = "Taluka";
                    }
                    else if (Dest == "Taluka" && i == 2)
                    {
                        SetTalu("Taluka", "taluka", dtAll.Rows[0]["cVillage"].ToString());
                        i = 3;
                        Dest = "Village";
                    }
                    else if (Dest == "Village" && i == 3)
                    {
                        SetTalu("Village", "vlg", dtAll.Rows[0]["cCity"].ToString());
                        i = 4;
                    }
                    else if (Dest == "Village" && i == 4)
                    {
                        i = 5;
                        timer1.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// PTEC version of the principal address, read from the "KeyPerson" row with its own column
        /// names (cMobile, cEmail, cTaluka).
        /// </summary>
        private void PrincipalAdd_PTEC()
        {
            HtmlDocument document2 = webBrowser2.Document;
            dtAll = er.RegAll("KeyPerson");
            if (dtAll.Rows.Count > 0)
            {
                try
                {
                    if (Dest == "District" && i == 1)
                    {
                        document2.All["bname"].SetAttribute("value", dtAll.Rows[0]["cBldNo"].ToString() + " " + dtAll.Rows[0]["cBldName"].ToString());
                        document2.All["area"].SetAttribute("value", dtAll.Rows[0]["cArea"].ToString());
                        document2.All["street"].SetAttribute("value", dtAll.Rows[0]["cStreet"].ToString());
                        document2.All["pin"].SetAttribute("value", dtAll.Rows[0]["cPIN"].ToString());
                        document2.All["tel"].SetAttribute("value", dtAll.Rows[0]["cPhone"].ToString());
                        document2.All["tel1"].SetAttribute("value", dtAll.Rows[0]["Telephoneno2"].ToString());
                        document2.All["mob"].SetAttribute("value", dtAll.Rows[0]["cMobile"].ToString());
                        document2.All["mob1"].SetAttribute("value", dtAll.Rows[0]["cMobileNo2"].ToString());
                        document2.All["fax"].SetAttribute("value", dtAll.Rows[0]["cFaxNo"].ToString());
                        document2.All["email"].SetAttribute("value", dtAll.Rows[0]["cEmail"].ToString());
                        SetTalu("District", "dist", dtAll.Rows[0]["cDistrict"].ToString());
                        i = 2;
                        Dest = "Taluka";
                    }
                    else if (Dest == "Taluka" && i == 2)
                    {
                        SetTalu("Taluka", "taluka", dtAll.Rows[0]["cTaluka"].ToString());
                        i = 3;
                        Dest = "Village";
                    }
                    else if (Dest == "Village" && i == 3)
                    {
                        SetTalu("Village", "vlg", dtAll.Rows[0]["cCity"].ToString());
                        i = 4;
                    }
                    else if (Dest == "Village" && i == 4)
                    {
                        i = 5;
                        timer1.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Fills the residential-address page from the "KeyPerson" row, into fields with a "res"
        /// prefix. It uses the same four-step district, taluka, village and stop sequence driven by
        /// timer1.
        /// </summary>
        private void Residential()
        {
            HtmlDocument document2 = webBrowser2.Document;
            dtAll = er.RegAll("KeyPerson");
            if (dtAll.Rows.Count > 0)
            {
                try
                {
                    if (Dest == "District" && i == 1)
                    {
                        document2.All["resbname"].SetAttribute("value", dtAll.Rows[0]["cBldNo"].ToString() + " " + dtAll.Rows[0]["cBldName"].ToString());
                        document2.All["resarea"].SetAttribute("value", dtAll.Rows[0]["cArea"].ToString());
                        document2.All["resstreet"].SetAttribute("value", dtAll.Rows[0]["cStreet"].ToString());
                        document2.All["respin"].SetAttribute("value", dtAll.Rows[0]["cPIN"].ToString());
                        document2.All["restel"].SetAttribute("value", dtAll.Rows[0]["cPhone"].ToString());
                        document2.All["restel1"].SetAttribute("value", dtAll.Rows[0]["Telephoneno2"].ToString());
                        document2.All["resmob"].SetAttribute("value", dtAll.Rows[0]["cMobile"].ToString());
                        document2.All["resmob1"].SetAttribute("value", dtAll.Rows[0]["cMobileNo2"].ToString());
                        document2.All["resfax"].SetAttribute("value", dtAll.Rows[0]["cFaxNo"].ToString());
                        document2.All["resemail"].SetAttribute("value", dtAll.Rows[0]["cEmail"].ToString());
                        SetTalu("District", "resdist", dtAll.Rows[0]["cDistrict"].ToString());
                        i = 2;
                        Dest = "Taluka";
                    }
                    else if (Dest == "Taluka" && i == 2)
                    {
                        SetTalu("Taluka", "restaluka", dtAll.Rows[0]["cTaluka"].ToString());
                        i = 3;
                        Dest = "Village";
                    }
                    else if (Dest == "Village" && i == 3)
                    {
                        SetTalu("Village", "resvlg", dtAll.Rows[0]["cCity"].ToString());
                        i = 4;
                    }
                    else if (Dest == "Village" && i == 4)
                    {
                        i = 5;
                        timer1.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Finds each input in webBrowser2 whose id equals Value and types Destination into it with
        /// focus, value and keypress, so the page sees typed input. Name must be "District",
        /// "Taluka" or "Village", or nothing is done. Only the village step also sends Tab, through
        /// SendKeys to the active window, to move focus on.
        /// </summary>
        private void SetTalu(string Name,string Value, string Destination)
        {
            HtmlElementCollection Tags = webBrowser2.Document.GetElementsByTagName("input");
            foreach (HtmlElement Tag in Tags)
            {
                if (Tag.GetAttribute("id") == Value &&Name=="District")
                {
                    Tag.InvokeMember("focus");
                    Tag.SetAttribute("value", Destination);
                    Tag.InvokeMember("keypress");
                }
                else if (Tag.GetAttribute("id") == Value && Name == "Taluka")
                {
                    Tag.InvokeMember("focus");
                    Tag.SetAttribute("value", Destination);
                    Tag.InvokeMember("keypress");
                }
                else if (Tag.GetAttribute("id") == Value && Name == "Village")
                {
                    Tag.InvokeMember("focus");
                    Tag.SetAttribute("value", Destination);
                    Tag.InvokeMember("keypress");
                    SendKeys.Send("{Tab}");
                }
            }
        }

        /// <summary>
        /// Drives sub-page filling by the URL shown in webBrowser2. On popup pages the "Openpop"
        /// tick clicks dijit_form_Button_0 to open the dialog and moves to "FillCombo". Each later
        /// tick calls the page's filler, which advances i. For places at the 1500 ms designer
        /// interval: open, district, taluka, village, save, so five ticks, about 7.5 seconds.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/OTHERSTATE.JSP")
            {
                if (FillingState == "Openpop")
                {
                    // Dest is set to "District" here so that the filler's first step matches when
                    // i is 1.
                    Dest = ""; SetButton2("dijit_form_Button_0"); Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    // isCompleted is set on the first filler call, but timer1 keeps ticking until
                    // the filler itself disables it.
                    OtherState(); isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/BANK.JSP")
            {
                // The bank and commodity pages stop timer1 before filling, so their filler runs
                // exactly once per page load.
                timer1.Enabled = false;
                BankDetail();
                isCompleted = true;
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/COMMADITY.JSP")
            {
                timer1.Enabled = false;
                Commodity();
                isCompleted = true;
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/PLACES.JSP")
            {
                if (FillingState == "Openpop")
                {
                    Dest = ""; SetButton2("dijit_form_Button_0"); Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    Places(); isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/PRINCIPALADD.JSP")
            {
                // The principal-address page needs no button click to show its fields, so the
                // "Openpop" tick only prepares Dest and the phase.
                if (FillingState == "Openpop")
                {
                    Dest = ""; Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    PrincipalAdd();
                    isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/PRINCIPALADD.JSP")
            {
                if (FillingState == "Openpop")
                {
                    Dest = ""; Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    // On the shared PT principal page, the registration type decides which table
                    // fills it: "Owners" for PTRC, "KeyPerson" for every other type.
                    if (ClsERegistration.Registration_type == "PTRC")
                    {
                        PrincipalAdd_PTRC();
                    }
                    else
                    {
                        PrincipalAdd_PTEC();
                    }
                    isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/PLACES.JSP")
            {
                if (FillingState == "Openpop")
                {
                    Dest = ""; SetButton2("dijit_form_Button_0"); Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    Places(); isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/BANK.JSP")
            {                
                    timer1.Enabled = false;
                    BankDetail();
                isCompleted = true;
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://WWW.MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/PARTNER.JSP")
            {
                if (FillingState == "Openpop")
                {
                    Dest = ""; SetButton2("dijit_form_Button_0"); Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    PartnerInfo(); isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/SCHEDULE_ENTRIES.JSP")
            {
                if (FillingState == "Openpop")
                {
                    Dest = ""; SetButton2("dijit_form_Button_0"); Dest = "District";
                    FillingState = "FillCombo";
                }
                else if (FillingState == "FillCombo")
                {
                    Particulars(); isCompleted = true;
                }
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/PTRC_PTECREGISTRATION/JSPS/RESIDENTIALADD.JSP")
            {                
                    if (FillingState == "Openpop")
                    {
                        Dest = ""; Dest = "District";
                        FillingState = "FillCombo";
                    }
                    else if (FillingState == "FillCombo")
                    {
                        Residential(); isCompleted = true;
                    }
            }
        }

        /// <summary>
        /// Clicks the final button after a filler has added its rows: dijit_form_Button_4 on the
        /// other-state page and dijit_form_Button_5 on the VAT/CST bank page. On the commodity page
        /// it only stops. A tick on any other page changes nothing and leaves the timer running.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/OTHERSTATE.JSP")
            {
                SetButton2("dijit_form_Button_4");
                timer2.Enabled = false;
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/BANK.JSP")
            {
                SetButton2("dijit_form_Button_5"); timer2.Enabled = false;
            }
            else if (webBrowser2.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/JSPS/COMMADITY.JSP")
            {
                timer2.Enabled = false;
            }
        }

        /// <summary>
        /// With the overlay visible, only webBrowser2 reloads. Otherwise the main browser reloads
        /// and the load handler runs again, which resets DataFilled, reloads both tables and goes
        /// to about:blank, so the whole flow starts again from the entry page.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (groupBox2.Visible)
            { webBrowser2.Refresh(); }
            else
            {
                webBrowser1.Refresh(); frmOLRegistration_Load(sender, e);
            }
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Does anything only for new applications. It runs once, because it disables itself
            // first; the interval of 100 ms applies only if something enables it again.
            if (!ClsERegistration.IsRequestId)
            {
            timer3.Enabled = false;
            timer3.Interval = 100;
            if (ClsERegistration.Registration_type == "VAT" || ClsERegistration.Registration_type == "CST")
            {
                // On the entry page it clicks dijit_form_Button_3, then passes the type's element
                // id ("mvat", "cst", "ptrc" or "ptec") as Value so that element is selected.
                // Finally it gives focus and a keypress to the validation text box, the location
                // field and the status field, so their scripts take the values set earlier.
                SetButton("dijit_form_Button_3");
                if (ClsERegistration.Registration_type == "VAT")
                {
                    SetRadioButtonMain("mvat", "");
                }
                else if (ClsERegistration.Registration_type == "CST")
                {
                    SetRadioButtonMain("cst", "");
                }
                SetRadioButtonMain("dijit_form_ValidationTextBox_1", "");
                SetRadioButtonMain("location", "");
                SetRadioButtonMain("status", "");
            }
            else
            {
                SetButton("dijit_form_Button_3");
                if (ClsERegistration.Registration_type == "PTRC")
                {
                    SetRadioButtonMain("ptrc", "");
                }
                else if (ClsERegistration.Registration_type == "PTEC")
                {
                    SetRadioButtonMain("ptec", "");
                }
                SetRadioButtonMain("dijit_form_ValidationTextBox_1", "");
                SetRadioButtonMain("location", "");
                SetRadioButtonMain("status", "");
            }
            }
        }

        /// <summary>
        /// For VAT/CST it advances one step per tick while webBrowser1 shows the main form. With
        /// Exceding false: tick 1 runs Point9 (i 2), tick 2 sets i to 4, tick 3 stops. With
        /// Exceding true, ticks 2 and 3 enter sales and purchases before the stop. On any other URL
        /// a tick does nothing.
        /// </summary>
        private void TimnerMain_Tick(object sender, EventArgs e)
        {
            if (ClsERegistration.Registration_type == "VAT" ||
                ClsERegistration.Registration_type == "CST")
            {
                if (webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/CONTROLLER.DO?DO=CREATE&TYPE=M" ||
                        webBrowser1.Url.AbsoluteUri.ToUpper() == "HTTP://MAHAVAT.GOV.IN/EREGISTRATION/CONTROLLER.DO?DO=CREATE&TYPE=C")
                {
                    if (i == 1)
                    {
                        Point9(webBrowser1.Document);
                        // isCompleted becomes true here as well, so a sub-page that loads
                        // afterwards does not start timer1 until a button resets the flag.
                        i = 2; isCompleted = true;
                    }
                    else if (i == 2 || i == 3)
                    {
                        if (Exceding)
                        {
                            PurchaseSale();
                        }
                        else
                        {
                            i = 4;
                        }
                    }
                    else if (i == 4)
                    {
                        TimerMain.Enabled = false;
                    }
                }
            }
            else
            {
                if (ClsERegistration.Registration_type == "PTRC")
                {
                    try
                    {
                        // PTRC runs once: it writes commenceDT again, moves focus through the
                        // employee-count fields and clicks occ_status1 to occ_status4 for nOStatus
                        // 0 to 3. Any other nOStatus clicks nothing.
                        TimerMain.Enabled = false;
                        webBrowser1.Document.All["com_lia_mmyyyy"].InvokeMember("focus");
                        webBrowser1.Document.All["com_lia_mmyyyy"].SetAttribute("value", commenceDT);
                        webBrowser1.Document.All["below5k"].InvokeMember("focus");
                        webBrowser1.Document.All["between5k_10k"].InvokeMember("focus");
                        webBrowser1.Document.All["emps_total"].InvokeMember("focus");
                        if (dtERegDetail.Rows.Count > 0)
                        {
                            if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "0")
                            {
                                webBrowser1.Document.All["occ_status1"].InvokeMember("click");
                            }
                            else if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "1")
                            {
                                webBrowser1.Document.All["occ_status2"].InvokeMember("click");
                            }
                            else if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "2")
                            {
                                webBrowser1.Document.All["occ_status3"].InvokeMember("click");
                            }
                            else if (dtERegDetail.Rows[0]["nOStatus"].ToString() == "3")
                            {
                                webBrowser1.Document.All["occ_status4"].InvokeMember("click");
                            } 
                        }
                    }
                    catch (Exception ex) { }
                }
                else if (ClsERegistration.Registration_type == "PTEC")
                {
                    try
                    {
                          TimerMain.Enabled = false;
                          // Sets the applicant nature to "Select" and then to the stored nature with
                          // keypresses in between, so the change handler fires even if the field
                          // already held it. The stored cAppNature value is entered again, or
                          // "Individual" when no record exists.
                          DataTable dtNature = er.RegAll("KeyPerson");
                          webBrowser1.Document.All["nature_of_applicant"].InvokeMember("keypress");
                          webBrowser1.Document.All["nature_of_applicant"].SetAttribute("value", "Select");
                          webBrowser1.Document.All["nature_of_applicant"].InvokeMember("keypress");
                          webBrowser1.Document.All["nature_of_applicant"].SetAttribute("value", dtNature.Rows.Count > 0 ? dtNature.Rows[0]["cAppNature"].ToString() : "Individual");
                          webBrowser1.Document.All["nature_of_applicant"].InvokeMember("click");
                    }
                    catch (Exception ex) { }
                }
            }
        }

        /// <summary>
        /// Opens the PT principal place-of-work page with the www host, the same form the timer1
        /// and webBrowser2 handlers test for.
        /// </summary>
        private void btnPOBPT_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/principaladd.jsp");
        }

        /// <summary>
        /// Opens the PTRC additional-places page, which timer1 fills through Places with the extra
        /// PT contact fields.
        /// </summary>
        private void btnAPOB_PT_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/places.jsp");
        }

        /// <summary>
        /// Same two Navigate calls as the VAT/CST bank button, ending on the PT bank page, which
        /// timer1 fills through BankDetail with dijit_form_Button_4.
        /// </summary>
        private void btnBankDetail_PT_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate(this.Text);
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/bank.jsp");
        }

        /// <summary>
        /// Opens the PT partner page, which timer1 fills from dtEReg through PartnerInfo.
        /// </summary>
        private void btnProp_PT_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/partner.jsp");
        }

        /// <summary>
        /// PTEC uses the same principal page as PTRC. timer1 picks PrincipalAdd_PTEC because the
        /// type is not PTRC.
        /// </summary>
        private void btnPOBPTEC_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/principaladd.jsp");
        }

        /// <summary>
        /// Opens the PTEC additional-places page, which timer1 fills through Places, including the
        /// extra PT contact fields.
        /// </summary>
        private void btnAPOB_PTEC_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/places.jsp");
        }

        /// <summary>
        /// PTEC bank page, loaded by the same two-step navigation as the other bank buttons.
        /// </summary>
        private void btnBankDetail_PTEC_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate(this.Text);
            webBrowser2.Navigate("http://www.mahavat.gov.in/PTRC_PTECRegistration/jsps/bank.jsp");
        }

        /// <summary>
        /// This address has no www prefix, matching the schedule-entries test in
        /// webBrowser2_DocumentCompleted and timer1_Tick, where Particulars fills it.
        /// </summary>
        private void btnProp_PTEC_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/PTRC_PTECRegistration/jsps/schedule_entries.jsp");
        }

        private void btnResiAddres_Click(object sender, EventArgs e)
        {
            i = 1;
            isCompleted = false;
            groupBox2.Visible = true;
            webBrowser2.Navigate("http://mahavat.gov.in/PTRC_PTECRegistration/jsps/Residentialadd.jsp");
        }
    }
}
