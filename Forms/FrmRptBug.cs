/*
 * Shows a window with an embedded web browser above a small box holding an Exit button that closes
 * the form. On every resize the browser is stretched to fill the form and the box is moved
 * directly under it, spanning the same width.
 */
using System;
using System.Windows.Forms;
using ValraNex;


namespace ValraNex.Forms {
    #region " Namespace"

    using System;
    using System.Windows.Forms;
    using ValraNex;

    #endregion

    #region " Form "

    public partial class FrmRptBug : Form {

        #region " Variables "

        clsCommon ob = new clsCommon();

        #endregion

        #region " Constructor "

        public FrmRptBug() {
            InitializeComponent();
        }

        #endregion

        #region " Exit"

        private void CmdExit_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

        #region "------ Load "

        private void FrmRptBug_Load(object sender, EventArgs e) {
        }

        #endregion

        #region " Resize "

        private void FrmRptBug_Resize(object sender, EventArgs e) {

            clsCommon.setFormResize(this);

            // The browser takes the form height minus the box height (40) and a 30 pixel margin;
            // for example a form 500 high gives a browser 430 high, and the box then starts at
            // 430.
            webBrowser1.Height = this.Height - (groupBox4.Height + 30);
            webBrowser1.Width = this.Width - 8;
            webBrowser1.Top = 0;
            webBrowser1.Left = 0;

            groupBox4.Top = webBrowser1.Top + webBrowser1.Height;
            groupBox4.Left = 0;
            groupBox4.Width = webBrowser1.Width;
        }

        #endregion

        #region " Exit Click "

        private void CmdeFileExit_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

    }

    #endregion

}
