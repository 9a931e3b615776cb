/*
 * Locks the return-period combo box to the frequency implied by the highest tax period already
 * stored for the current code number, financial year and dealer type. selectreturn reads which
 * dealer-type option is checked, queries the maximum stored period, then maps that number to one
 * of three combo indices and disables the combo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace ValraNex.Forms
{
    public partial class FrmSetting : System.Windows.Forms.Form
    {
        void selectreturn()
        {
            // Stays -1 when none of the three indexed options is checked, and that -1 is still
            // sent in the query filter.
            int vinx = -1;
            if (vTypeofDealer[0].Checked)
            {
                vinx = 0;
            }
            else if (vTypeofDealer[1].Checked)
            {
                vinx = 1;
            }
            else if (vTypeofDealer[2].Checked)
            {
                vinx = 2;
            }
            if (vTypeofDealer1.Checked == true | vTypeofDealer2.Checked == true | vTypeofDealer3.Checked == true)
            {
                DataTable dt = new DataTable();
                int vFinYear;
                // The year comes from the first four characters of the combo text; a non-numeric
                // prefix ends the method with the combo unchanged.
                if (!int.TryParse(cmbFYear.Text.Substring(0, 4), out vFinYear))
                {
                    return;
                }
                string strmax = obcon.ExecuteResult("select Max(nPeriod) from tblReturnTaxPeriod where nCodeNo=" + clsCommon.vCodeNo + " and nFinYear= " + vFinYear + "  and nTypeDealer =" + vinx + "");
                // An empty result means no stored period, so the combo stays as it is and remains
                // editable.
                if (strmax == "")
                {
                }
                else
                {
                    // Maps the maximum: 12 or below, or 19, gives index 0; 13–16 or 20 gives index
                    // 1; 17–18 or 21 gives index 2. For example, 14 selects index 1, while 22
                    // leaves the combo untouched.
                    if (Convert.ToInt16(strmax) <= 12 || Convert.ToInt16(strmax) == 19)
                    {
                        CmbReturnPeriod.SelectedIndex = 0;
                        CmbReturnPeriod.Enabled = false;
                    }
                    else if (Convert.ToInt16(strmax) > 12 && Convert.ToInt16(strmax) < 17 || Convert.ToInt16(strmax) == 20)
                    {
                        CmbReturnPeriod.SelectedIndex = 1;
                        CmbReturnPeriod.Enabled = false;
                    }
                    else if (Convert.ToInt16(strmax) > 16 && Convert.ToInt16(strmax) < 19 || Convert.ToInt16(strmax) == 21)
                    {
                        CmbReturnPeriod.SelectedIndex = 2;
                        CmbReturnPeriod.Enabled = false;
                    }
                }
            }
        }

        private void CmdAutoGen_Click(object sender, EventArgs e)
        {


            // Setgrid is called only after AutoPeriodGen returns.
            AutoPeriodGen();
            Setgrid();
        }

    }
}
