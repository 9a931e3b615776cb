using System;
using System.Windows.Forms;

namespace ValraNex
{
    /// <summary>
    /// Modal prompt for one value typed in a KDKText box of the given kind. Show returns the text,
    /// or "" when the prompt is cancelled.
    /// </summary>
    public class InputBox : Form
    {
        private KDKText txtValue = new KDKText();
        private Button cmdOk = new Button();
        private Button cmdCancel = new Button();

        public InputBox()
        {
            Text = "Enter Name";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(320, 80);
            txtValue.SetBounds(12, 12, 296, 20);
            cmdOk.SetBounds(152, 45, 75, 25);
            cmdOk.Text = "&OK";
            cmdOk.DialogResult = DialogResult.OK;
            cmdCancel.SetBounds(233, 45, 75, 25);
            cmdCancel.Text = "&Cancel";
            cmdCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            Controls.Add(txtValue);
            Controls.Add(cmdOk);
            Controls.Add(cmdCancel);
        }

        public static string Show(enTextType vTextType)
        {
            using (InputBox objIB = new InputBox())
            {
                objIB.txtValue.TextType = vTextType;
                // The inner box's own text: KDKText.Text doubles quotes, and callers quote the value themselves.
                return objIB.ShowDialog() == DialogResult.OK ? objIB.txtValue.Controls["textBox"].Text.Trim() : "";
            }
        }
    }
}
