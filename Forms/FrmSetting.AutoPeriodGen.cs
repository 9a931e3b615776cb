/*
 * Adds the next tax return periods for the current dealer code and financial year by inserting
 * rows into tblReturnTaxPeriod, with the range picked by three option buttons. OptOne covers
 * periods 17 and 18, OptTwo covers the cycle 4 to 12 followed by 1 to 3, and OptThree covers 13 to
 * 16. Each path first requires an existing period row for the year. It then finds the highest
 * period already stored in its range, inserts the next one, and asks whether to fill in the rest
 * of the range automatically. Every new row copies an existing row's dealer type, takes its flags
 * from the form's check boxes and CmbOpt, and gets an nID one above the table-wide maximum.
 */
using System;
using ADODB;
using ValraNex.Forms;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using ICSharpCode.SharpZipLib.Zip;
using KDKWord;
using TXTextControl;
	
namespace ValraNex.Forms{
public partial class FrmSetting : Form
{
/// <summary>
/// All database work goes through obcon: ExecuteResult returns single values and Execute runs each
/// insert by itself. Rows written before a later failure or a No answer therefore stay in the
/// table. The method returns nothing; the user sees the outcome only through message boxes and the
/// new rows.
/// </summary>
private void AutoPeriodGen()
{
    DataTable rsLegal = null;
    string sPeriod = null;
    int i = 0;
    string vtype=null,vNewId=null,vGPeriod=null;
    string sPeriod1=null, sPeriod2 = null;
    string sType = null;
    int nNextPeriod;

    // Only one of the three paths runs. If none of the option buttons is checked, the method does
    // nothing.
    if (OptOne.Checked == true)
    {
        rsLegal = new DataTable();

        // The financial year is the first four characters of cmbFYear.Text, and every query and
        // insert below uses it. A text shorter than four characters makes Substring throw before
        // any query runs.
        sPeriod = obcon.ExecuteResult("SELECT nPeriod  from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4));


        // All three paths share this guard. The first nPeriod found for this code and year, with
        // null treated as an empty string, must read as non-zero through Program.val. Otherwise
        // the user is asked to file a period first and no row is added.
        if (Program.val(sPeriod ?? "") == 0)
        {
            MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else
        {
            // The IIF(ISNULL(MAX(...)),0,...) form turns an empty match into 0. This path takes
            // the highest period of any range for the year, so a stored 12 or 16 counts as well as
            // 17.
            sPeriod = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4));
            // nTypeDealer from the row holding that highest period is written into every row this
            // path inserts, so new periods keep the existing dealer type.
            vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and  nPeriod = " + sPeriod);
             
            // 18 ends this range; when it is already stored, only the message is shown and nothing
            // is inserted.
            if (Convert.ToInt32(sPeriod) == 18)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }

            // Below 17, both 17 and 18 are still missing, so 17 is written first and 18 only after
            // the user agrees. Example: a highest period of 12 gives a row for 17, then, on Yes, a
            // row for 18.
            if (Convert.ToInt32(sPeriod) < 17)
            {
                // nID is one above the largest nID in the whole table, or 1 when the table is
                // empty; it is not counted per dealer. It is read again before every insert
                // because each insert raises the maximum. Example: a largest nID of 40 gives 41
                // here and 42 for the next row.
                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                // Columns in order: id, code, year, period 17, nReturnID and nReturnType as 0,
                // dealer type, then one 1-or-0 flag per check box, from ChkComClass into
                // nCompDealer through ChkModeDef into nDeferrement. After those come nLastRetrun
                // and nFirstReturn as 0, cWhetherWC as CmbOpt's selected index (-1 when nothing is
                // selected) and nEligiableAudit as -1. Every insert in this method uses this
                // layout and differs only in the period value.
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','17','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                // The row inserted just above stays even if the user answers No. Only a No, whose
                // DialogResult text upper-cases to NO, stops the method; any other answer
                // continues.
                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                // A fresh nID is needed here because the period-17 row just took the previous one.
                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','18','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
            }

            // sPeriod is not re-read after the block above, so this runs only when 17 was the
            // highest period on entry. It adds just 18, with no prompt.
            if (Convert.ToInt32(sPeriod) == 17)
            {
                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','18','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

            }

        }
    }
    else if (OptTwo.Checked == true)
    {

        rsLegal = new DataTable();

        // Same existence guard as in the first path.
        sPeriod = obcon.ExecuteResult("SELECT nPeriod  from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4));

        if (Program.val(sPeriod ?? "") == 0)
        {
            MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else
        {
            // Only periods below 13 count here, so rows 13 to 18, which belong to the other
            // ranges, do not move this path's starting point. A result of 0 means none of periods
            // 1 to 12 exists yet.
            sPeriod = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and nPeriod < 13");
            // When sPeriod is 0, this lookup matches nPeriod = 0, so the dealer type it finds is
            // replaced in the branch below.
            vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and  nPeriod = " + sPeriod);

            // 3 ends this cycle because the order runs from 4 to 12 and then from 1 to 3.
            if (Convert.ToInt32(sPeriod) == 3)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }
            else if (Convert.ToInt32(sPeriod) == 0)
            {

                    i = 0;

                // With no period below 13, the dealer type is taken instead from the row holding
                // the highest period of any range for the year.
                sPeriod2 = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + "  ");
                vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and  nPeriod = " + sPeriod2);
                // sPeriod is 0 in this branch, so i becomes 4, the first period of the cycle.
                i = Convert.ToInt32(sPeriod) + 4;

                // Period 4 is written before the user is asked about the rest.
                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                // Answering No leaves only period 4 added; Yes writes 5 through 12 and then 1
                // through 3.
                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                i = i + 1;

                // i starts at 5, and the loop writes periods 5 through 12, leaving i at 13 when it
                // ends.
                for (; i < 13; i++)
                {
                    vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                }

                // The loop above always ends with i at 13, so this block always runs and wraps to
                // periods 1, 2 and 3. Starting from an empty range, the full order written is 4
                // through 12, then 1, 2, 3, all without a second prompt.
                if (i == 13)
                {
                    i = 1;
                    for (; i <= 3; i++)
                    {
                        vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                        obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                    }
                }
            }
            else if (Convert.ToInt32(sPeriod) < 13)
            {
                //For Setting Period 4 To 12
                if (Convert.ToInt32(sPeriod) >= 4 && Convert.ToInt32(sPeriod) < 13)
                {
                    i = 0;
                    vNewId = "";
                    // vGPeriod is the period after the stored maximum. Example: a stored 7 gives
                    // 8.
                    vGPeriod = Convert.ToString(Convert.ToInt32(sPeriod) + 1);
                    // When the stored maximum is 12, vGPeriod is 13 and this check fails, so the
                    // method ends with no insert and no message.
                    if (Convert.ToInt16(vGPeriod) <= 12)
                    {

                        // The next period is written before the prompt, so it stays even on a No
                        // answer.
                        vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                        obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + vGPeriod + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                        if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                        {
                            return;
                        }

                        // Example: a stored maximum of 7 inserts 8 above; on Yes, this loop writes
                        // 9 through 12 and leaves i at 13. With a stored 11, the loop is empty and
                        // i is already 13.
                        i = Convert.ToInt32(vGPeriod) + 1;

                        for (; i < 13; i++)
                        {
                            vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                            obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                        }

                        //For 1,2,3 Setting Periods
                        if (i == 13)
                        {
                            // The highest existing period among 1 to 3 decides where the
                            // wrap-around starts, and 0 means none of them exists. The earlier
                            // maximum can be above 3 while some of periods 1 to 3 are already
                            // present, which is why a separate lookup is made.
                            sPeriod1 = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and nPeriod < 4 ");
                            sType = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and  nPeriod = " + sPeriod1);
                            // If all of 1 to 3 already exist, the periods written above stay and
                            // only this message is shown.
                            if (Convert.ToInt32(sPeriod1) == 3)
                            {
                                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                                return;
                            }
                            // Example: sPeriod1 of 0 gives nNextPeriod 1, and the loop then writes
                            // 2 and 3. sPeriod1 of 2 gives 3, and the loop does not run.
                            nNextPeriod = Convert.ToInt32(sPeriod1) + 1;


                            // No second prompt is shown, since the earlier Yes covers these rows.
                            // They take their dealer type from vtype, which was read from the
                            // highest period below 13.
                            vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                            obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + nNextPeriod + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                            i = nNextPeriod + 1;
                            // The loop stops after period 3, completing the cycle.
                            for (; i <= 3; i++)
                            {
                                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                            }

                        }
                    }
                }
                else if (Convert.ToInt32(sPeriod) <= 3 && Convert.ToInt32(sPeriod) >= 1)
                {
                    // This branch is reached when the highest period below 13 is 1 or 2 (3
                    // returned earlier), so none of periods 4 to 12 exists. Example: a stored 1
                    // inserts 2 and, on Yes, the loop writes 3. A stored 2 inserts 3, and the loop
                    // is empty.
                    vGPeriod = Convert.ToString(Convert.ToInt32(sPeriod) + 1);

                    vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + vGPeriod + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                    // A No answer keeps the single row just inserted.
                    if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                    {
                        return;
                    }
                    i = Convert.ToInt32(vGPeriod) + 1;

                    // The bound of 4 keeps this branch inside periods 1 to 3; it never continues
                    // on to 4.
                    for (; i < 4; i++)
                    {
                        vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                        obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                    }


                }
            }
        }
    }
    else if (OptThree.Checked == true)
    {
        rsLegal = new DataTable();

        // Same existence guard as in the first path.
        sPeriod = obcon.ExecuteResult("SELECT nPeriod  from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4));

        if (Program.val(sPeriod ?? "") == 0)
        {
            MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else
        {
            // Only periods 13 to 16 count, so rows outside that band do not affect this path. A
            // result of 0 means none of them exists yet.
            sPeriod = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and (nPeriod > 12 and nPeriod < 17) ");
            // When sPeriod is 0, this lookup matches nPeriod = 0 and is replaced in the branch
            // below.
            vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and  nPeriod = " + sPeriod);
            // 16 ends this range, so nothing more is inserted.
            if (Convert.ToInt32(sPeriod) == 16)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }
            else if (Convert.ToInt32(sPeriod) == 0)
            {
                // As in the second path, the dealer type is re-read from the highest period of any
                // range, because nothing in 13 to 16 supplied it.
                sPeriod2 = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + "  ");
                vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.Substring(0, 4) + " and  nPeriod = " + sPeriod2);
                // sPeriod is 0 here, so i becomes 13, the first period of this range.
                i = Convert.ToInt32(sPeriod) + 13;

                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                // A No answer leaves only period 13 added.
                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                // The loop continues from 14 through 16 and ends with i at 17.
                i = i + 1;
                for (; i < 17; i++)
                {
                    vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                }
            }
            else if ((Convert.ToInt32(sPeriod) <= 16 && Convert.ToInt32(sPeriod) >= 13))
            {

                // sPeriod is 13 to 15 here, since 16 returned above. Example: a stored 14 gives 15
                // now and, on Yes, 16 in the loop below; a stored 15 gives 16 and the loop is
                // empty.
                i = Convert.ToInt32(sPeriod) + 1;

                vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                // As in the other paths, the row just inserted stays if the user answers No.
                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                    // This skips the period just written so the loop starts at the following one.
                    i = i + 1;
                // The upper bound 17 stops the loop after period 16, the last in this range.
                for (; i < 17; i++)
                {
                    vNewId = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vNewId + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                }
            }
        }
    }
}
}
}
