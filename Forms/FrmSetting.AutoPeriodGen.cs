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
private void AutoPeriodGen()
{
    DataTable rsLegal = null;
    string sDate = null;
    int i = 0;
    string vtype=null,vReportingPeriod=null,vGPeriod=null;
    string sDate1=null, sDate2 = null;
    string sType = null;
    int sPeriodType;

    if (OptOne.Checked == true)
    {
        rsLegal = new DataTable();

        sDate = obcon.ExecuteResult("SELECT nPeriod  from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4));


        if (Program.val(sDate ?? "") == 0)
        {
            MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else
        {
            sDate = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4));
            vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and  nPeriod = " + sDate);
             
            if (Convert.ToInt32(sDate) == 18)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }

            if (Convert.ToInt32(sDate) < 17)
            {
                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','17','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','18','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
            }

            if (Convert.ToInt32(sDate) == 17)
            {
                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','18','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

            }

        }
    }
    else if (OptTwo.Checked == true)
    {

        rsLegal = new DataTable();

        sDate = obcon.ExecuteResult("SELECT nPeriod  from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4));

        if (Program.val(sDate ?? "") == 0)
        {
            MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else
        {
            sDate = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and nPeriod < 13");
            vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and  nPeriod = " + sDate);

            if (Convert.ToInt32(sDate) == 3)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }
            else if (Convert.ToInt32(sDate) == 0)
            {

                    i = 0;

                sDate2 = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + "  ");
                vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and  nPeriod = " + sDate2);
                i = Convert.ToInt32(sDate) + 4;

                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                i = i + 1;

                for (; i < 13; i++)
                {
                    vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                }

                if (i == 13)
                {
                    i = 1;
                    for (; i <= 3; i++)
                    {
                        vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                        obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                    }
                }
            }
            else if (Convert.ToInt32(sDate) < 13)
            {
                //For Setting Period 4 To 12
                if (Convert.ToInt32(sDate) >= 4 && Convert.ToInt32(sDate) < 13)
                {
                    i = 0;
                    vReportingPeriod = "";
                    vGPeriod = Convert.ToString(Convert.ToInt32(sDate) + 1);
                    if (Convert.ToInt16(vGPeriod) <= 12)
                    {

                        vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                        obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + vGPeriod + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                        if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                        {
                            return;
                        }

                        i = Convert.ToInt32(vGPeriod) + 1;

                        for (; i < 13; i++)
                        {
                            vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                            obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                        }

                        //For 1,2,3 Setting Periods
                        if (i == 13)
                        {
                            sDate1 = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and nPeriod < 4 ");
                            sType = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and  nPeriod = " + sDate1);
                            if (Convert.ToInt32(sDate1) == 3)
                            {
                                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                                return;
                            }
                            sPeriodType = Convert.ToInt32(sDate1) + 1;


                            vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                            obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + sPeriodType + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                            i = sPeriodType + 1;
                            for (; i <= 3; i++)
                            {
                                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                            }

                        }
                    }
                }
                else if (Convert.ToInt32(sDate) <= 3 && Convert.ToInt32(sDate) >= 1)
                {
                    vGPeriod = Convert.ToString(Convert.ToInt32(sDate) + 1);

                    vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + vGPeriod + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");


                    if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                    {
                        return;
                    }
                    i = Convert.ToInt32(vGPeriod) + 1;

                    for (; i < 4; i++)
                    {
                        vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                        obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                    }


                }
            }
        }
    }
    else if (OptThree.Checked == true)
    {
        rsLegal = new DataTable();

        sDate = obcon.ExecuteResult("SELECT nPeriod  from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4));

        if (Program.val(sDate ?? "") == 0)
        {
            MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "Bravetix eMVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else
        {
            sDate = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and (nPeriod > 12 and nPeriod < 17) ");
            vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and  nPeriod = " + sDate);
            if (Convert.ToInt32(sDate) == 16)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }
            else if (Convert.ToInt32(sDate) == 0)
            {
                sDate2 = obcon.ExecuteResult("SELECT IIF(ISNULL(MAX(nPeriod)),0,MAX(nPeriod)) as MaxnPeriodId " + "   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + "  ");
                vtype = obcon.ExecuteResult("SELECT nTypeDealer   from tblReturnTaxPeriod " + " where nCodeNo =" + clsCommon.vCodeNo + "  and nFinYear=" + cmbFYear.Text.ToString().Substring(0, 4) + " and  nPeriod = " + sDate2);
                i = Convert.ToInt32(sDate) + 13;

                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                i = i + 1;
                for (; i < 17; i++)
                {
                    vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                }
            }
            else if ((Convert.ToInt32(sDate) <= 16 && Convert.ToInt32(sDate) >= 13))
            {

                i = Convert.ToInt32(sDate) + 1;

                vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");

                if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                {
                    return;
                }

                    i = i + 1;
                for (; i < 17; i++)
                {
                    vReportingPeriod = obcon.ExecuteResult("select IIF(ISNULL(Max(nID)),1,Max(nID)+1) from tblReturnTaxPeriod");
                    obcon.Execute("insert into tblReturnTaxPeriod(nID,nCodeNo,nFinYear,nPeriod,nReturnID,nReturnType,nTypeDealer,nCompDealer,nWorkContract,nLeasingActivity,nRetailer,nRestaurent,nBaker,nSecondHand,nExemption,nDeferrement,nLastRetrun,nFirstReturn,cWhetherWC,nEligiableAudit)" + "values('" + vReportingPeriod + "', '" + clsCommon.vCodeNo + "','" + cmbFYear.Text.ToString().Substring(0, 4) + "','" + i + "','0','0', '" + vtype + "','" + Convert.ToString(ChkComClass.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkWorkCont.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkLeaseAct.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkRetailer.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkResClubCat.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkBaker.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkSchVechile.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeExe.Checked == true ? 1 : 0) + "','" + Convert.ToString(ChkModeDef.Checked == true ? 1 : 0) + "','0','0','" + (CmbOpt.SelectedIndex.ToString() == "-1" ? "-1" : CmbOpt.SelectedIndex.ToString()) + "','-1')");
                }
            }
        }
    }
}
}
}
