/*
 * Fills five report templates with one client's details, one template per public method. Each
 * method opens its template through kd and reads the tblClientMaster row for clsCommon.vCodeNo. It
 * writes the cClientName, cTINNO, cAuthName, cAuthDesignation, place and date values into numbered
 * fields and table positions, then reads tblGeneralInfo to build a comma-joined activity list, and
 * finally shows the result. The shared dSet is cleared and refilled twice in each report, so every
 * client value must be read before the second load. Place and date come from the FrmDatePlace
 * dialog through clsCommon when tblOption has a row with nDtPlace 1; otherwise they come from the
 * client's city and today's date.
 */
namespace ValraNex
{
  using System;
  using System.Data;
  using System.Windows.Forms;
  using Microsoft.VisualBasic;
  using static Microsoft.VisualBasic.Conversion;

  /// <summary>
  /// Fills the report templates Reports-1.bravetix to Reports-5.bravetix from the reports folder under the
  /// startup path, one template per public method. All five methods share the kd, dSet and cNature
  /// fields of this instance.
  /// </summary>
  internal class ClsRpt1To5
  {
    /// <summary>
    /// Every open, fill and show step in this class goes through this one instance, and each report
    /// method starts with SetReg and FileOpen on it.
    /// </summary>
    KDKWord.KDKWord kd = new KDKWord.KDKWord();

    /// <summary>
    /// Scratch data set shared by all five reports. Each report clears it before every Merge, so
    /// the merged table holds only the fresh query's rows and not rows from an earlier query or an
    /// earlier report.
    /// </summary>
    DataSet dSet = new DataSet();
    /// <summary>
    /// Runs the client lookup, the tblGeneralInfo lookup and the tblOption check in every report.
    /// </summary>
    clsDBConnection obcon = new clsDBConnection();
    ClsCalc ClsSalePur = new ClsCalc();
    ClsVAT Classvat = new ClsVAT();
    ClsCST ObCST = new ClsCST();
    DataView dview = new DataView();
    /// <summary>
    /// Holds the parsed dialog date or the current date. It is set and used within the same method
    /// each time.
    /// </summary>
    private DateTime dt;
    /// <summary>
    /// Text form of dt in day/month/year order, written to three date fields per report.
    /// </summary>
    private String date;
    /// <summary>
    /// A value of 1 selects the dialog branch for place and date; any other value selects the
    /// client's city and today's date.
    /// </summary>
    private double nDtPlace = 0;
    /// <summary>
    /// Comma-separated activity list. It is reset to empty at the start of each report because only
    /// the Reseller test assigns, while every other test appends; a value left from an earlier call
    /// would otherwise lead the new list whenever Reseller is not set.
    /// </summary>
    private string cNature = "";


    /// <summary>
    /// Fills Reports-1.bravetix and applies the letter head before showing it. When no client row
    /// exists for clsCommon.vCodeNo, fields 101 and 102 end up empty, the letter head is still
    /// applied and the template is still shown.
    /// </summary>
    public void Report1()
    {
      // Registration state is passed before the template is opened. Every report method uses this
      // same order.
      kd.SetReg(clsCommon.IsRegister.ToString());
      // The full path is the application startup folder, then reports, then the template file
      // name.
      kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "Reports-1.bravetix");
      cNature = "";
      kd.SetCaption("MVAT", Program.MdiObj.Icon);
      // These two fields are blanked first, so they end up empty when the client lookup below
      // finds no row and they are never filled.
      kd.SetFieldText(101, "");
      kd.SetFieldText(102, "");
      // Clear removes the rows but keeps the table definitions. The Merge that follows then adds
      // only the fresh client row instead of appending it to rows left from an earlier call.
      dSet.Clear();
      // vCodeNo is joined directly into the SQL text. Only the first returned row is used below.
      dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
      // All client-based filling, including the activity list, sits inside this check. With no row
      // the method goes straight to the letter head.
      if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
      {
        // The client name goes to positions (101,1,2), (102,2,2) and (103,1,2). The middle
        // argument for 102 is always one higher than for 101 and 103, and the cTINNO and activity
        // values below keep the same offset.
        kd.TableText(101, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(102, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(103, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(102, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(103, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        // Field 101 now receives cAuthName in place of the blank set above. Field 110 receives the
        // client name, and no other report here writes field 110.
        kd.SetFieldText(101, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
        kd.SetFieldText(110, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        // The query returns nDTPlace only from a row where it is already 1. A null result becomes
        // an empty string before Program.val, so the comparison below can succeed only when such a
        // row exists in tblOption.
        nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
        // --------------------------------------------------------------------
        // Dt and Place for the Report
        // --------------------------------------------------------------------
        if (nDtPlace == 1)
        {
          // The place and date that the dialog leaves in clsCommon are written into the same
          // fields the city-and-today branch uses.
          FrmDatePlace FrmDP = new FrmDatePlace();
          {
            var withBlock = FrmDP;
            // ShowDialog is modal, so the clsCommon values read next are the ones present after
            // the dialog closes. Its result is not checked, so they are written however the dialog
            // was closed.
            withBlock.ShowDialog();
            // The place goes to fields 103, 106 and 108, the same three that receive cCity in the
            // other branch.
            kd.SetFieldText(103, clsCommon.cPlace.ToString());
            kd.SetFieldText(106, clsCommon.cPlace.ToString());
            kd.SetFieldText(108, clsCommon.cPlace.ToString());
            // With an empty cDate, date fields 104, 107 and 109 are not written. A non-empty value
            // that Convert.ToDateTime cannot parse under the current culture throws
            // FormatException.
            if (clsCommon.cDate != "")
            {
              dt = Convert.ToDateTime(clsCommon.cDate);
              // Day, month and four-digit year are joined with a literal slash, so the separator
              // stays a slash whatever the culture's date separator is. Day 5 of month 3 gives
              // text that starts with 05/03/.
              date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
              kd.SetFieldText(104, date.ToString());
              kd.SetFieldText(107, date.ToString());
              kd.SetFieldText(109, date.ToString());
            }
          }
        }
        else
        {
          // Without the dialog, the client's cCity and the current date fill the same six fields
          // the dialog branch writes.
          kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(106, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(108, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          dt = DateTime.Now;
          date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
          kd.SetFieldText(104, date.ToString());
          kd.SetFieldText(107, date.ToString());
          kd.SetFieldText(109, date.ToString());
        }
        // This must run before the Clear on the next line. After that Clear the tblClientMaster
        // table has no rows, and Rows[0] would throw.
        kd.SetFieldText(105, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
        dSet.Clear();
        // Second load into the same data set, using the same vCodeNo. With no tblGeneralInfo row,
        // no activity positions are written.
        dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo, "tblGeneralInfo"));
        if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
        {
          // Each flag is compared as text with "1", so a DBNull or any other value counts as not
          // set. The order of these tests is the order of the names in the list.
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMResaller"].ToString() == "1")
          {
            // Reseller is assigned rather than appended, so it is the only entry that never starts
            // with a comma.
            cNature = "Reseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
          {
            cNature = cNature + ",Manufacturer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
          {
            cNature = cNature + ",Retailer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
          {
            cNature = cNature + ",Importer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMExport"].ToString() == "1")
          {
            cNature = cNature + ",Exporter";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
          {
            cNature = cNature + ",Works Contract";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
          {
            cNature = cNature + ",Leasing";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
          {
            cNature = cNature + ",Restaurent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMComm"].ToString() == "1")
          {
            cNature = cNature + ",Commission Agent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWhol"].ToString() == "1")
          {
            cNature = cNature + ",Wholeseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMMand"].ToString() == "1")
          {
            cNature = cNature + ",Mandap Decorator";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMJob"].ToString() == "1")
          {
            cNature = cNature + ",Job Worker";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMPSI"].ToString() == "1")
          {
            cNature = cNature + ",PSI Unit";
          }
          // cMOther is free text and is appended as it stands whenever it is not empty, so any
          // commas inside it become part of the list.
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString() != "")
          {
            cNature = cNature + "," + dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString();
          }
          // Every appended entry starts with a comma, so the list begins with one unless Reseller
          // was set. For example, Manufacturer and Retailer alone give ",Manufacturer,Retailer",
          // which is trimmed here to "Manufacturer,Retailer". Only one leading comma is removed.
          // The empty check keeps Substring(0, 1) from throwing on an empty string.
          if (cNature != "")
          {
            if (cNature.Substring(0, 1) == ",")
            {
              cNature = cNature.Substring(1, cNature.Length - 1);
            }
          }
          // The list goes to (101,3,2), (102,4,2) and (103,3,2), each one step below the matching
          // cTINNO position.
          kd.TableText(101, 3, 2, cNature.ToString());
          kd.TableText(102, 4, 2, cNature.ToString());
          kd.TableText(103, 3, 2, cNature.ToString());
        }
      }
      // ----------------------------------------------------------------------
      // Letter Head Master setting from setting
      // ----------------------------------------------------------------------
      FrmLetterHeadMaster clsLetterHeadMaster = new FrmLetterHeadMaster();
      // This runs whether or not a client row was found, and it is called before ShowWord, the
      // method's last step.
      clsLetterHeadMaster.SetHeader(kd);
      // The document is shown even when both lookups found nothing. In that case only the two
      // blanks and the letter head have been applied.
      kd.ShowWord();
    }


    /// <summary>
    /// Report2 follows the same steps as Report1 on Reports-2.bravetix. The differences: fields 101 and
    /// 102 are not blanked first, the client name goes to field 102, and no letter head is applied.
    /// </summary>
    public void Report2()
    {
      kd.SetReg(clsCommon.IsRegister.ToString());
      // Same startup-path rule as Report1, this time for Reports-2.bravetix.
      kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "Reports-2.bravetix");
      cNature = "";
      kd.SetCaption("MVAT", Program.MdiObj.Icon);
      // Fields 101 and 102 are not blanked beforehand, so with no client row nothing is written to
      // them in this report.
      dSet.Clear();
      dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
      if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
      {
        kd.TableText(101, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(102, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(103, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(102, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(103, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.SetFieldText(101, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
        // Field 102 takes the client name here, where Report1 used field 110. This overwrites
        // nothing, because 102 is written only once in this method.
        kd.SetFieldText(102, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        // Same tblOption test as Report1. The dialog is shown only when a row with nDtPlace 1
        // exists.
        nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
        // --------------------------------------------------------------------
        // Dt and Place for the Report
        // --------------------------------------------------------------------
        if (nDtPlace == 1)
        {
          FrmDatePlace FrmDP = new FrmDatePlace();
          {
            var withBlock = FrmDP;
            // Modal dialog; whatever it leaves in cPlace and cDate is written regardless of how it
            // was closed.
            withBlock.ShowDialog();
            kd.SetFieldText(103, clsCommon.cPlace.ToString());
            kd.SetFieldText(106, clsCommon.cPlace.ToString());
            kd.SetFieldText(108, clsCommon.cPlace.ToString());
            if (clsCommon.cDate != "")
            {
              // The same parsing rule as Report1 applies: an unparseable non-empty cDate throws
              // before any date field is written.
              dt = Convert.ToDateTime(clsCommon.cDate);
              date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
              kd.SetFieldText(104, date.ToString());
              kd.SetFieldText(107, date.ToString());
              kd.SetFieldText(109, date.ToString());
            }
          }
        }
        else
        {
          kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(106, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(108, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          dt = DateTime.Now;
          date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
          kd.SetFieldText(104, date.ToString());
          kd.SetFieldText(107, date.ToString());
          kd.SetFieldText(109, date.ToString());
        }
        // This must stay above the Clear below, which empties the client table. Moving it after
        // that Clear would make Rows[0] throw.
        kd.SetFieldText(105, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
        dSet.Clear();
        dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo, "tblGeneralInfo"));
        if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
        {
          // The activity list is built exactly as in Report1, including the single leading-comma
          // trim.
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMResaller"].ToString() == "1")
          {
            cNature = "Reseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
          {
            cNature = cNature + ",Manufacturer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
          {
            cNature = cNature + ",Retailer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
          {
            cNature = cNature + ",Importer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMExport"].ToString() == "1")
          {
            cNature = cNature + ",Exporter";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
          {
            cNature = cNature + ",Works Contract";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
          {
            cNature = cNature + ",Leasing";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
          {
            cNature = cNature + ",Restaurent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMComm"].ToString() == "1")
          {
            cNature = cNature + ",Commission Agent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWhol"].ToString() == "1")
          {
            cNature = cNature + ",Wholeseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMMand"].ToString() == "1")
          {
            cNature = cNature + ",Mandap Decorator";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMJob"].ToString() == "1")
          {
            cNature = cNature + ",Job Worker";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMPSI"].ToString() == "1")
          {
            cNature = cNature + ",PSI Unit";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString() != "")
          {
            cNature = cNature + "," + dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString();
          }
          // An empty list skips the trim and is still written to the three positions as an empty
          // string.
          if (cNature != "")
          {
            if (cNature.Substring(0, 1) == ",")
            {
              cNature = cNature.Substring(1, cNature.Length - 1);
            }
          }
          kd.TableText(101, 3, 2, cNature.ToString());
          kd.TableText(102, 4, 2, cNature.ToString());
          kd.TableText(103, 3, 2, cNature.ToString());
        }
      }
      // No letter head is applied here; the template is shown with only the values written above.
      kd.ShowWord();
    }


    /// <summary>
    /// Report3 follows the same steps as Report2 on Reports-3.bravetix. Here the designation goes to
    /// field 107. The city-and-today branch writes the city to fields 103, 105 and 108 and the date
    /// to fields 104, 106 and 109.
    /// </summary>
    public void Report3()
    {
      kd.SetReg(clsCommon.IsRegister.ToString());
      // Opens Reports-3.bravetix, whose field layout differs from the other four in the place,
      // date and designation fields.
      kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "Reports-3.bravetix");
      cNature = "";
      kd.SetCaption("MVAT", Program.MdiObj.Icon);
      dSet.Clear();
      dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
      if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
      {
        kd.TableText(101, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(102, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(103, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(102, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(103, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.SetFieldText(101, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
        kd.SetFieldText(102, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        // The branch choice works as in the other reports; only the target fields change.
        nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
        // --------------------------------------------------------------------
        // Dt and Place for the Report
        // --------------------------------------------------------------------
        if (nDtPlace == 1)
        {
          FrmDatePlace FrmDP = new FrmDatePlace();
          {
            var withBlock = FrmDP;
            withBlock.ShowDialog();
            // In this report the dialog branch also writes the place to 103, 105 and 108 and the
            // date to 104, 106 and 109, matching the city-and-today branch.
            kd.SetFieldText(103, clsCommon.cPlace.ToString());
            kd.SetFieldText(105, clsCommon.cPlace.ToString());
            kd.SetFieldText(108, clsCommon.cPlace.ToString());
            if (clsCommon.cDate != "")
            {
              // Parsed with the current culture, as in the other reports. An empty cDate leaves
              // 104, 106 and 109 unwritten.
              dt = Convert.ToDateTime(clsCommon.cDate);
              date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
              kd.SetFieldText(104, date.ToString());
              kd.SetFieldText(106, date.ToString());
              kd.SetFieldText(109, date.ToString());
            }
          }
        }
        else
        {
          kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(105, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(108, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          dt = DateTime.Now;
          date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
          kd.SetFieldText(104, date.ToString());
          kd.SetFieldText(106, date.ToString());
          kd.SetFieldText(109, date.ToString());
        }
        // The designation goes to field 107, which every other report here fills with a date. It
        // must be read before the Clear on the next line empties the client table.
        kd.SetFieldText(107, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
        dSet.Clear();
        dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo, "tblGeneralInfo"));
        // With no tblGeneralInfo row, cNature stays empty and no activity position is written.
        if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
        {
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMResaller"].ToString() == "1")
          {
            cNature = "Reseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
          {
            cNature = cNature + ",Manufacturer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
          {
            cNature = cNature + ",Retailer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
          {
            cNature = cNature + ",Importer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMExport"].ToString() == "1")
          {
            cNature = cNature + ",Exporter";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
          {
            cNature = cNature + ",Works Contract";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
          {
            cNature = cNature + ",Leasing";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
          {
            cNature = cNature + ",Restaurent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMComm"].ToString() == "1")
          {
            cNature = cNature + ",Commission Agent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWhol"].ToString() == "1")
          {
            cNature = cNature + ",Wholeseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMMand"].ToString() == "1")
          {
            cNature = cNature + ",Mandap Decorator";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMJob"].ToString() == "1")
          {
            cNature = cNature + ",Job Worker";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMPSI"].ToString() == "1")
          {
            cNature = cNature + ",PSI Unit";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString() != "")
          {
            cNature = cNature + "," + dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString();
          }
          // Same guard as in Report1: Substring runs only on a non-empty list, and at most one
          // leading comma is dropped.
          if (cNature != "")
          {
            if (cNature.Substring(0, 1) == ",")
            {
              cNature = cNature.Substring(1, cNature.Length - 1);
            }
          }
          kd.TableText(101, 3, 2, cNature.ToString());
          kd.TableText(102, 4, 2, cNature.ToString());
          kd.TableText(103, 3, 2, cNature.ToString());
        }
      }
      // Shown without a letter head, like Reports 2, 4 and 5.
      kd.ShowWord();
    }


    /// <summary>
    /// Report4 follows the same steps as Report2 on Reports-4.bravetix, with the same field and table
    /// positions.
    /// </summary>
    public void Report4()
    {
      kd.SetReg(clsCommon.IsRegister.ToString());
      // Opens Reports-4.bravetix. The code below matches Report2 apart from the template name and
      // blank lines.
      kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "Reports-4.bravetix");
      cNature = "";
      kd.SetCaption("MVAT", Program.MdiObj.Icon);
      dSet.Clear();
      dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
      if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
      {
        kd.TableText(101, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(102, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(103, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(102, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(103, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.SetFieldText(101, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
        kd.SetFieldText(102, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        // A null query result is mapped to an empty string before Program.val, as in every report.
        nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
        // --------------------------------------------------------------------
        // Dt and Place for the Report
        // --------------------------------------------------------------------
        if (nDtPlace == 1)
        {
          FrmDatePlace FrmDP = new FrmDatePlace();
          {
            var withBlock = FrmDP;
            // The place is written to 103, 106 and 108 even if the dialog left cPlace empty; only
            // the date writes depend on cDate being non-empty.
            withBlock.ShowDialog();
            kd.SetFieldText(103, clsCommon.cPlace.ToString());
            kd.SetFieldText(106, clsCommon.cPlace.ToString());
            kd.SetFieldText(108, clsCommon.cPlace.ToString());
            if (clsCommon.cDate != "")
            {
              // An unparseable non-empty cDate throws here, after the place fields have already
              // been written.
              dt = Convert.ToDateTime(clsCommon.cDate);
              date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
              kd.SetFieldText(104, date.ToString());
              kd.SetFieldText(107, date.ToString());
              kd.SetFieldText(109, date.ToString());
            }
          }
        }
        else
        {
          kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(106, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(108, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());

          // This branch always uses the current date, never the dialog's.
          dt = DateTime.Now;
          date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");

          kd.SetFieldText(104, date.ToString());
          kd.SetFieldText(107, date.ToString());
          kd.SetFieldText(109, date.ToString());
        }
        // The designation goes to field 105. It is read before the next line clears the client
        // table.
        kd.SetFieldText(105, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
        // After this Clear only the tblGeneralInfo table will have rows, so no client value can be
        // read past this point.
        dSet.Clear();
        dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo, "tblGeneralInfo"));
        if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
        {
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMResaller"].ToString() == "1")
          {
            cNature = "Reseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
          {
            cNature = cNature + ",Manufacturer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
          {
            cNature = cNature + ",Retailer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
          {
            cNature = cNature + ",Importer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMExport"].ToString() == "1")
          {
            cNature = cNature + ",Exporter";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
          {
            cNature = cNature + ",Works Contract";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
          {
            cNature = cNature + ",Leasing";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
          {
            cNature = cNature + ",Restaurent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMComm"].ToString() == "1")
          {
            cNature = cNature + ",Commission Agent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWhol"].ToString() == "1")
          {
            cNature = cNature + ",Wholeseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMMand"].ToString() == "1")
          {
            cNature = cNature + ",Mandap Decorator";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMJob"].ToString() == "1")
          {
            cNature = cNature + ",Job Worker";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMPSI"].ToString() == "1")
          {
            cNature = cNature + ",PSI Unit";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString() != "")
          {
            cNature = cNature + "," + dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString();
          }
          // Same single leading-comma trim as in the other reports.
          if (cNature != "")
          {
            if (cNature.Substring(0, 1) == ",")
            {
              cNature = cNature.Substring(1, cNature.Length - 1);
            }
          }
          kd.TableText(101, 3, 2, cNature.ToString());
          kd.TableText(102, 4, 2, cNature.ToString());
          kd.TableText(103, 3, 2, cNature.ToString());
        }
      }
      // Shown without a letter head.
      kd.ShowWord();
    }


    /// <summary>
    /// Report5 follows the same steps as Report2 on Reports-5.bravetix, with the same field and table
    /// positions.
    /// </summary>
    public void Report5()
    {
      kd.SetReg(clsCommon.IsRegister.ToString());
      // Opens Reports-5.bravetix. Every field and position written below matches Report2.
      kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "Reports-5.bravetix");
      cNature = "";
      kd.SetCaption("MVAT", Program.MdiObj.Icon);
      // The clear-then-merge order matters because dSet still holds rows from any earlier report
      // run on this instance.
      dSet.Clear();
      dSet.Merge(obcon.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo, "tblClientMaster"));
      if (dSet.Tables["tblClientMaster"].Rows.Count > 0)
      {
        kd.TableText(101, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(102, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(103, 1, 2, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        kd.TableText(101, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(102, 3, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.TableText(103, 2, 2, dSet.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
        kd.SetFieldText(101, dSet.Tables["tblClientMaster"].Rows[0]["cAuthName"].ToString());
        kd.SetFieldText(102, dSet.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
        // The same tblOption check decides between the dialog and the city-and-today branch.
        nDtPlace = Program.val(obcon.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "");
        // --------------------------------------------------------------------
        // Dt and Place for the Report
        // --------------------------------------------------------------------
        if (nDtPlace == 1)
        {
          FrmDatePlace FrmDP = new FrmDatePlace();
          {
            var withBlock = FrmDP;
            // Modal dialog; cPlace and cDate are read only after it closes.
            withBlock.ShowDialog();
            kd.SetFieldText(103, clsCommon.cPlace.ToString());
            kd.SetFieldText(106, clsCommon.cPlace.ToString());
            kd.SetFieldText(108, clsCommon.cPlace.ToString());
            if (clsCommon.cDate != "")
            {
              // Date text follows the day, month, four-digit-year pattern with literal slashes.
              dt = Convert.ToDateTime(clsCommon.cDate);
              date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
              kd.SetFieldText(104, date.ToString());
              kd.SetFieldText(107, date.ToString());
              kd.SetFieldText(109, date.ToString());
            }
          }
        }
        else
        {
          kd.SetFieldText(103, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(106, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          kd.SetFieldText(108, dSet.Tables["tblClientMaster"].Rows[0]["cCity"].ToString());
          // The current date is used, and the city fills 103, 106 and 108.
          dt = DateTime.Now;
          date = dt.Date.ToString("dd") + "/" + dt.Date.ToString("MM") + "/" + dt.Date.ToString("yyyy");
          kd.SetFieldText(104, date.ToString());
          kd.SetFieldText(107, date.ToString());
          kd.SetFieldText(109, date.ToString());
        }
        // The designation goes to 105 and must be read before the Clear below.
        kd.SetFieldText(105, dSet.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());
        dSet.Clear();
        // The activity flags come from this second lookup for the same vCodeNo.
        dSet.Merge(obcon.setDataSet("Select * from tblGeneralInfo where ncodeNo= " + clsCommon.vCodeNo, "tblGeneralInfo"));
        if (dSet.Tables["tblGeneralInfo"].Rows.Count > 0)
        {
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMResaller"].ToString() == "1")
          {
            cNature = "Reseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMManuf"].ToString() == "1")
          {
            cNature = cNature + ",Manufacturer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRetail"].ToString() == "1")
          {
            cNature = cNature + ",Retailer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMImport"].ToString() == "1")
          {
            cNature = cNature + ",Importer";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMExport"].ToString() == "1")
          {
            cNature = cNature + ",Exporter";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWork"].ToString() == "1")
          {
            cNature = cNature + ",Works Contract";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMLeas"].ToString() == "1")
          {
            cNature = cNature + ",Leasing";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMRest"].ToString() == "1")
          {
            cNature = cNature + ",Restaurent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMComm"].ToString() == "1")
          {
            cNature = cNature + ",Commission Agent";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMWhol"].ToString() == "1")
          {
            cNature = cNature + ",Wholeseller";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMMand"].ToString() == "1")
          {
            cNature = cNature + ",Mandap Decorator";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMJob"].ToString() == "1")
          {
            cNature = cNature + ",Job Worker";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["nMPSI"].ToString() == "1")
          {
            cNature = cNature + ",PSI Unit";
          }
          if (dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString() != "")
          {
            cNature = cNature + "," + dSet.Tables["tblGeneralInfo"].Rows[0]["cMOther"].ToString();
          }
          // Only a list that starts with a comma is trimmed, which happens whenever Reseller is
          // not set and some other entry is.
          if (cNature != "")
          {
            if (cNature.Substring(0, 1) == ",")
            {
              cNature = cNature.Substring(1, cNature.Length - 1);
            }
          }
          kd.TableText(101, 3, 2, cNature.ToString());
          kd.TableText(102, 4, 2, cNature.ToString());
          kd.TableText(103, 3, 2, cNature.ToString());
        }
      }
      // Last step; no letter head is applied in this report.
      kd.ShowWord();
    }
  }
}
