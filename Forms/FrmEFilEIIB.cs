/*
 * Lets the user choose a folder for saving e-files and publishes it through the static vPATH when
 * OK closes the form. The path box is disabled, so only the default button, the folder browser, or
 * the load-time save dialog fill it. The save dialog opens at load only if the public checkbox was
 * checked before the form loaded. Checking the box disables both path buttons.
 */
using System;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    public partial class FrmEFilEIIB : Form
    {
        /// <summary>
        /// Shared across instances; holds the path box text from the last OK click, which may be
        /// empty.
        /// </summary>
        public static  string vPATH;
        public FrmEFilEIIB()
        {
            InitializeComponent();
        }
        TextBox T1;
        public FrmEFilEIIB(TextBox TEXTB)
        {
            T1 = TEXTB;
       
            InitializeComponent();
        }

        private void FrmEFilEIIB_Load(object sender, EventArgs e)
        {
            string SFile2 = "";
            if (ChksaveExcel.Checked == true)
            {
               
                saveFileDialog.ShowDialog();
                SFile2 = saveFileDialog.FileName;
                if (SFile2 != "")
                {
                    // Keeps only the folder part of the chosen file, so "D:\Out\a.xls" becomes
                    // "D:\Out".
                    TxtSavePath.Text = saveFileDialog.FileName.Substring(0, saveFileDialog.FileName.LastIndexOf("\\")).ToString();
                }       
            }
        }

        private void CmdDefaultPath_Click(object sender, EventArgs e)
        {
            TxtSavePath.Text = "C:\\GALNELIOData";
        }

        private void CmdBrowse_Click(object sender, EventArgs e)
        {
       
            folderBrowserDialog1.ShowDialog();
            // The dialog result is not checked, so cancelling still copies the browser's current
            // SelectedPath into the box.
            TxtSavePath.Text = folderBrowserDialog1.SelectedPath;  
        }

        private void ChksaveExcel_CheckedChanged(object sender, EventArgs e)
        {
            if (ChksaveExcel.Checked == true)
            {
                CmdDefaultPath.Enabled = false;
                CmdBrowse.Enabled = false;
               
            }
            else
            {
                CmdDefaultPath.Enabled = true;
                CmdBrowse.Enabled = true;
                
            }
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            vPATH = TxtSavePath.Text;
           
            this.Close();
        }


    }
}
