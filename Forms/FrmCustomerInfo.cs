/*
 * Collects the customer particulars listed in vFields and, on Save, inserts them as a new
 * customerinfo row and closes; Exit closes without writing. Each vFields row gives a column,
 * caption and required flag, and the text box at the same index in txt supplies its value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValraNex.Forms
{
    /// <summary>
    /// First-run customer particulars: saves the one row of customerinfo without which the
    /// program does not start.
    /// </summary>
    public class FrmCustomerInfo : Form
    {
        // customerinfo column, caption and whether the field must be filled.
        private static readonly string[,] vFields = {
            { "person_name", "Person Name", "1" }, { "comp_name", "Company Name", "1" },
            { "rphone1", "Phone 1", "1" }, { "rphone2", "Phone 2", "" }, { "mobile", "Mobile", "" },
            { "email", "E-mail", "" }, { "oname", "Office Name", "" }, { "ophone", "Office Phone", "" },
            { "address", "Address", "1" }, { "city", "City", "1" }, { "state", "State", "1" },
            { "dname", "Dealer Name", "" }, { "dcontactno", "Dealer Contact No.", "" } };
        private TextBox[] txt = new TextBox[vFields.GetLength(0)];

        public FrmCustomerInfo()
        {
            for (int i = 0; i < txt.Length; i++)
            {
                Controls.Add(new Label() { Text = vFields[i, 1] + (vFields[i, 2] == "1" ? " *" : ""), Location = new Point(15, 18 + i * 28), AutoSize = true });
                // Address may hold 255 characters and every other field 75. With 13 fields, the
                // boxes run from y 15 to y 351.
                txt[i] = new TextBox() { Name = "Txt" + vFields[i, 0], Location = new Point(150, 15 + i * 28), Width = 260, MaxLength = vFields[i, 0] == "address" ? 255 : 75 };
                Controls.Add(txt[i]);
            }
            Button CmdSave = new Button() { Name = "CmdSave", Text = "&Save", Location = new Point(250, 20 + txt.Length * 28) };
            Button CmdExit = new Button() { Name = "CmdExit", Text = "&Exit", Location = new Point(335, 20 + txt.Length * 28) };
            CmdSave.Click += new EventHandler(CmdSave_Click);
            CmdExit.Click += (s, e) => Close();
            Controls.Add(CmdSave);
            Controls.Add(CmdExit);
            // The buttons sit just below the last row at y 384, and the window is 424 px high.
            ClientSize = new Size(430, 60 + txt.Length * 28);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Customer Information";
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            string[] vValues = new string[txt.Length];
            for (int i = 0; i < txt.Length; i++)
            {
                vValues[i] = txt[i].Text.Trim();
                // Required fields are checked in vFields order; the first empty one is reported
                // and focused, and nothing is inserted.
                if (vFields[i, 2] == "1" && vValues[i] == "")
                {
                    MessageBox.Show("Please Fill " + vFields[i, 1], "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txt[i].Focus();
                    return;
                }
            }
            // Values follow vFields order, which matches this column list. No existing row is
            // checked, so each Save adds another row.
            new clsDBConnection().ExecuteParam("Insert Into customerinfo (person_name,comp_name,rphone1,rphone2,mobile,email,oname,ophone,address,city,state,dname,dcontactno) Values(?,?,?,?,?,?,?,?,?,?,?,?,?)", vValues);
            // The form closes only after the insert has run.
            Close();
        }
    }
}
