/*
 * Fills numbered fields and table cells through kd with values read from the database for one
 * master id, then calls kd.ShowWord. ReportPTEPart3 first reads the client row, then sums employee
 * counts per band, multiplies them by fixed rates chosen by financial year, return type and
 * period, and adds bank and master amounts. GetPeriod turns the return type and period index into
 * a month, quarter or "Yearly" label, and the report uses only the four quarter labels to narrow
 * which months are summed. All query results pile up in one DataSet under separate table names, so
 * each name is read only after its own Merge.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace ValraNex
{
	class ClsPTEPart3
	{
		/// <summary>
		/// One instance per ClsPTEPart3 object, so every call to ReportPTEPart3 on the same object
		/// goes through the same kd.
		/// </summary>
		KDKWord.KDKWord kd = new KDKWord.KDKWord();
		/// <summary>
		/// The order of kd calls matters: SetReg, FileOpen and SetCaption come before any field is
		/// set, and ShowWord is the last call, after every value and date.
		/// </summary>
		public void ReportPTEPart3(int nMasterId, int nRtnType, int nRtnPrd)
		{
			clsDBConnection obj = new clsDBConnection();
			clsCommon obj1 = new clsCommon();
			DataSet ds = new DataSet();
			DataSet ds2 = new DataSet();
            double nNetTax = 0;
            double nTotTaxPaybl = 0;
            double cSNo = 0;
			kd.SetReg(clsCommon.IsRegister.ToString());
            // The file is looked up under the reports folder next to the running executable, so
            // moving that folder changes what FileOpen receives.
            kd.FileOpen(Application.StartupPath.ToString() + @"\reports\FrmIII.BRAVETIX");
			kd.SetCaption("MVAT", Program.MdiObj.Icon);
			ds.Clear();
			// Everything from here to the end of the if block depends on a client row existing for
			// clsCommon.vCodeNo; with no row, only the date fields further down are set.
			ds.Merge(obj.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));
            if (ds.Tables["tblClientMaster"].Rows.Count > 0)
			{
				// Each client value goes to three ids that differ only in the hundreds digit (1xx,
				// 2xx, 3xx), so a new field must be added to all three groups to stay consistent.
				kd.SetFieldText(110, Convert.ToString(ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString()));
				kd.SetFieldText(102, Convert.ToString(ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString()));
                kd.SetFieldText(103, Convert.ToString(obj1.FetchAddress(true)));
                kd.SetFieldText(107, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());

				kd.SetFieldText(210, Convert.ToString(ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString()));
				kd.SetFieldText(202, Convert.ToString(ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString())); 
                kd.SetFieldText(203, Convert.ToString(obj1.FetchAddress(true)));
                kd.SetFieldText(207, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());

				kd.SetFieldText(310, Convert.ToString(ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString()));
				kd.SetFieldText(302, Convert.ToString(ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString())); 
                kd.SetFieldText(303, Convert.ToString(obj1.FetchAddress(true)));
                kd.SetFieldText(307, ds.Tables["tblClientMaster"].Rows[0]["cAuthDesignation"].ToString());

                kd.SetFieldText(105, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() ?? "");
                kd.SetFieldText(205, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() ?? "");
                kd.SetFieldText(305, ds.Tables["tblClientMaster"].Rows[0]["cCity"].ToString() ?? "");

                string Period = "";
                Period = GetPeriod(nRtnType, nRtnPrd);

                // An aggregate with no GROUP BY returns exactly one row, and IIF(ISNULL(...))
                // turns an empty sum into 0, so the Rows.Count check passes whenever the query
                // runs, even for a master id with no detail rows. This query filters on nMasterID
                // only.
                ds.Merge(obj.setDataSet("Select IIF(ISNULL(SUM(nUpTo20)),0,SUM(nUpTo20)) as `U20`,IIF(ISNULL(SUM(n2to25)),0,SUM(n2to25)) as `U225`,IIF(ISNULL(SUM(n25to35)),0,SUM(n25to35)) as `U235`,IIF(ISNULL(SUM(n35to50)),0,SUM(n35to50)) as `U350`,IIF(ISNULL(SUM(n50to100)),0,SUM(n50to100)) as `U510`,IIF(ISNULL(SUM(nMorethen100)),0,SUM(nMorethen100)) as `U100` from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + " ", "TblEmpTaxDetail"));

                if (ds.Tables["TblEmpTaxDetail"].Rows.Count > 0)
				{
					// Column 3 of table 100 gets the raw band counts for rows 3 to 7; U20 is
					// selected but not written anywhere.
					kd.TableText(100, 3, 3, Convert.ToString(ds.Tables["TblEmpTaxDetail"].Rows[0]["U225"].ToString()));
					kd.TableText(100, 4, 3, Convert.ToString(ds.Tables["TblEmpTaxDetail"].Rows[0]["U235"].ToString()));
					kd.TableText(100, 5, 3, Convert.ToString(ds.Tables["TblEmpTaxDetail"].Rows[0]["U350"].ToString()));
					kd.TableText(100, 6, 3, Convert.ToString(ds.Tables["TblEmpTaxDetail"].Rows[0]["U510"].ToString()));
					kd.TableText(100, 7, 3, Convert.ToString(ds.Tables["TblEmpTaxDetail"].Rows[0]["U100"].ToString()));

                    // Only the first matching branch runs, so their order decides the rates. For
                    // example, nFyear 2010, type 1, period 0 fails the second branch (period must
                    // be at least 1) and lands in the fourth, which leaves row 3 column 4 unset.
                    if (clsCommon.nFyear > 2008 && nRtnType == 0 && nRtnPrd >= 3)
					{
						kd.TableText(100, 3, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U225"].ToString() ?? "") * 0));
						kd.TableText(100, 4, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U235"].ToString() ?? "") * 0));
						kd.TableText(100, 5, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U350"].ToString() ?? "") * 0));
						// Rows 3 to 5 of column 4 get the count times 0, while row 6 gets count
						// times 175; a U510 of 4 writes 700.
						kd.TableText(100, 6, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U510"].ToString() ?? "") * 175));
						kd.TableText(100, 4, 2, "NIL");
						kd.TableText(100, 5, 2, "NIL");
					}
					else if (clsCommon.nFyear > 2008 && nRtnType == 1 && nRtnPrd >= 1)
					{
						kd.TableText(100, 3, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U225"].ToString() ?? "") * 0));
						kd.TableText(100, 4, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U235"].ToString() ?? "") * 0));
						kd.TableText(100, 5, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U350"].ToString() ?? "") * 0));
						kd.TableText(100, 6, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U510"].ToString() ?? "") * 175));
						kd.TableText(100, 4, 2, "NIL");
						kd.TableText(100, 5, 2, "NIL");
					}
                    else if (clsCommon.nFyear > 2008 && nRtnType == 2 && (nRtnPrd==0 || nRtnPrd==1 || nRtnPrd==2))
                    {
						// A fresh DataSet is used so this second sum, filtered by both ncodeNo and
						// nMasterID, does not collide with the TblEmpTaxDetail table already in
						// ds.
						ds2 = new DataSet();
						ds2.Merge(obj.setDataSet("Select IIF(ISNULL(SUM(nUpTo20)),0,SUM(nUpTo20)) as `U20`,IIF(ISNULL(SUM(n2to25)),0,SUM(n2to25)) as `U225`,IIF(ISNULL(SUM(n25to35)),0,SUM(n25to35)) as `U235`,IIF(ISNULL(SUM(n35to50)),0,SUM(n35to50)) as `U350`,IIF(ISNULL(SUM(n50to100)),0,SUM(n50to100)) as `U510`,IIF(ISNULL(SUM(nMorethen100)),0,SUM(nMorethen100)) as `U100` from TblEmpTaxDetail " +
                            "where " +
                            "ncodeNo= " + clsCommon.vCodeNo + " and nMasterID = " + Convert.ToInt32(nMasterId) + "  " +
                            "", "TblEmpTaxDetail2"));
						if (ds2.Tables["TblEmpTaxDetail2"].Rows.Count > 0)
						{
							// Rates here are 30, 60, 120 and 175 for rows 3 to 6; a U225 of 10
							// writes 300 and a U350 of 2 writes 240.
							kd.TableText(100, 3, 4, Convert.ToString(Program.val(ds2.Tables["TblEmpTaxDetail2"].Rows[0]["U225"].ToString() ?? "") * 30));
							kd.TableText(100, 4, 4, Convert.ToString(Program.val(ds2.Tables["TblEmpTaxDetail2"].Rows[0]["U235"].ToString() ?? "") * 60));
							kd.TableText(100, 5, 4, Convert.ToString(Program.val(ds2.Tables["TblEmpTaxDetail2"].Rows[0]["U350"].ToString() ?? "") * 120));
							kd.TableText(100, 6, 4, Convert.ToString(Program.val(ds2.Tables["TblEmpTaxDetail2"].Rows[0]["U510"].ToString() ?? "") * 175));
						}
					}
					else if (clsCommon.nFyear >= 2009 && nRtnType == 1 && nRtnPrd >= 0)
					{
						
						// Row 3 column 4 is not written in this branch or the final else.
						kd.TableText(100, 4, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U235"].ToString() ?? "") * 60));
						kd.TableText(100, 5, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U350"].ToString() ?? "") * 120));
						kd.TableText(100, 6, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U510"].ToString() ?? "") * 175));
					}
					else
					{
						kd.TableText(100, 4, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U235"].ToString() ?? "") * 60));
						kd.TableText(100, 5, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U350"].ToString() ?? "") * 120));
						kd.TableText(100, 6, 4, Convert.ToString(Program.val(ds.Tables["TblEmpTaxDetail"].Rows[0]["U510"].ToString() ?? "") * 175));
                    }
                    // This condition repeats the ds2 branch above, so yearly returns with period 0
                    // to 2 sum all twelve months regardless of what GetPeriod returned.
                    if (clsCommon.nFyear > 2008 && nRtnType == 2 && (nRtnPrd==0 || nRtnPrd==1 || nRtnPrd==2))
                    {
                        // Each detail row is priced separately: a row whose cPeriod is "March"
                        // counts 300 per employee, any other month 200. Rows April 5, May 5 and
                        // March 5 give 1000 + 1000 + 1500 = 3500.
                        ds.Merge(obj.setDataSet("Select nMorethen100 as `nMorethen100`,cPeriod from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + " and cPeriod IN ('April','May','June','July','August','September','October','November','December','January','February','March') ", "TblEmpTaxDetail3"));
                        for (int i = 0; i < ds.Tables["TblEmpTaxDetail3"].Rows.Count; i++)
						{
							if (ds.Tables["TblEmpTaxDetail3"].Rows[i]["cPeriod"].ToString() == "March")
							{
								nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 300;
							}
							else
							{
								nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 200;
							}
						}
					}
					else
					{
						// Period holds a quarter name only when nRtnType is 1 with period 0 to 3;
						// monthly labels, "Yearly" and the empty string all fall to the final else
						// and sum the full year.
						if (Period == "First Quarter")
						{
                            // Each quarter branch loads rows into the same table name
                            // TblEmpTaxDetail3; only one branch runs per call, so the table holds
                            // one query's rows.
                            ds.Merge(obj.setDataSet("Select nMorethen100 as `nMorethen100`,cPeriod from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + "  and cPeriod IN ('April','May','June')", "TblEmpTaxDetail3"));
                            for (int i = 0; i < ds.Tables["TblEmpTaxDetail3"].Rows.Count; i++)
							{
								if (ds.Tables["TblEmpTaxDetail3"].Rows[i]["cPeriod"].ToString() == "March")
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 300;
                                }
								else
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 200;
                                }
							}
						}
						else if (Period == "Second Quarter")
						{
                            ds.Merge(obj.setDataSet("Select nMorethen100 as `nMorethen100`,cPeriod from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + "  and cPeriod IN ('July','August','September')", "TblEmpTaxDetail3"));
                            for (int i = 0; i < ds.Tables["TblEmpTaxDetail3"].Rows.Count; i++)
							{
								if (ds.Tables["TblEmpTaxDetail3"].Rows[i]["cPeriod"].ToString() == "March")
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 300;
                                }
								else
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 200;
                                }
							}
						}
						else if (Period == "Third Quarter")
						{
                            ds.Merge(obj.setDataSet("Select nMorethen100 as `nMorethen100`,cPeriod from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + "  and cPeriod IN ('October','November','December')", "TblEmpTaxDetail3"));
                            for (int i = 0; i < ds.Tables["TblEmpTaxDetail3"].Rows.Count; i++)
							{
								if (ds.Tables["TblEmpTaxDetail3"].Rows[i]["cPeriod"].ToString() == "March")
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 300;
                                }
								else
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 200;
                                }
							}
						}
						else if (Period == "Fourth Quarter")
						{
                            ds.Merge(obj.setDataSet("Select nMorethen100 as `nMorethen100`,cPeriod from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + "  and cPeriod IN ('January','February','March')", "TblEmpTaxDetail3"));
                            for (int i = 0; i < ds.Tables["TblEmpTaxDetail3"].Rows.Count; i++)
							{
								if (ds.Tables["TblEmpTaxDetail3"].Rows[i]["cPeriod"].ToString() == "March")
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 300;
                                }
								else
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 200;
                                }
							}
						}
						else
						{
                            ds.Merge(obj.setDataSet("Select nMorethen100 as `nMorethen100`,cPeriod from TblEmpTaxDetail where  nMasterID = " + Convert.ToInt32(nMasterId) + "   " +
                                "and  cPeriod IN ('April','May','June','July','August','September','October','November','December','January','February','March')", "TblEmpTaxDetail3"));
                            for (int i = 0; i < ds.Tables["TblEmpTaxDetail3"].Rows.Count; i++)
							{
								if (ds.Tables["TblEmpTaxDetail3"].Rows[i]["cPeriod"].ToString() == "March")
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 300;
                                }
								else
								{
                                    nTotTaxPaybl = nTotTaxPaybl + Program.val(ds.Tables["TblEmpTaxDetail3"].Rows[i]["nMorethen100"].ToString()) * 200;
                                }
							}
						}

					}

					// Written after every branch, so it is 0 when no detail rows matched the
					// chosen months.
					kd.TableText(100, 7, 4, Convert.ToString(nTotTaxPaybl));
                    // Interest alone goes to table 101 row 3; tax plus interest is summed
                    // separately below for row 8.
                    ds.Merge(obj.setDataSet("Select IIF(ISNULL(SUM(nInterestAmt)),0,SUM(nInterestAmt)) as `SumInt` from tblBankDtl where ncodeNo= " + clsCommon.vCodeNo + " and nMasterID = " + Convert.ToInt32(nMasterId) + " " + "", "tblBankDtl"));
					if (ds.Tables["tblBankDtl"].Rows.Count > 0)
					{
						kd.TableText(101, 3, 3, Convert.ToString(ds.Tables["tblBankDtl"].Rows[0]["SumInt"].ToString()));
					}

                    // The master row is matched on nID, while the detail and bank rows are matched
                    // on nMasterID, both with the same nMasterId value.
                    ds.Merge(obj.setDataSet("Select nExcessPaid as `nExcessPaid`,diffamt,penalty,latereturnfee,cEnrlCertNo from TblEmpTaxMaster where ncodeNo= " + clsCommon.vCodeNo + " and nID = " + Convert.ToInt32(nMasterId) + " " + "", "TblEmpTaxMaster"));
					if (ds.Tables["TblEmpTaxMaster"].Rows.Count > 0)
					{
						kd.TableText(101, 6, 3, Convert.ToString(ds.Tables["TblEmpTaxMaster"].Rows[0]["nExcessPaid"].ToString()));
						kd.TableText(101, 2, 3, Convert.ToString(ds.Tables["TblEmpTaxMaster"].Rows[0]["diffamt"].ToString()));
						kd.TableText(101, 4, 3, Convert.ToString(ds.Tables["TblEmpTaxMaster"].Rows[0]["penalty"].ToString()));
						kd.TableText(101, 5, 3, Convert.ToString(ds.Tables["TblEmpTaxMaster"].Rows[0]["latereturnfee"].ToString()));
                        // The same enrolment value is written to ids 111, 112 and 113.
                        kd.SetFieldText(111, ds.Tables["TblEmpTaxMaster"].Rows[0]["cEnrlCertNo"].ToString() ?? "");
                        kd.SetFieldText(112, ds.Tables["TblEmpTaxMaster"].Rows[0]["cEnrlCertNo"].ToString() ?? "");
                        kd.SetFieldText(113, ds.Tables["TblEmpTaxMaster"].Rows[0]["cEnrlCertNo"].ToString() ?? "");
					}
				}
				// Runs after every table 100 write above, and outside the detail-row check, so it
				// still runs if that block was skipped.
				kd.TableText(101, 1, 3, Convert.ToString(kd.GetSum(100, 4, 3, 7)));
				// Clear empties the rows of every table gathered so far, but the table names stay
				// defined, so later reads must use the new table name tblBankDtl2.
				ds.Clear();
				// Adds summed tax and summed interest in one row; each part falls back to 0 on its
				// own, so a missing column total does not null the whole value.
				ds.Merge(obj.setDataSet("Select IIF(ISNULL(SUM(nTaxAmt)),0,SUM(nTaxAmt)) + IIF(ISNULL(SUM(nInterestAmt)),0,SUM(nInterestAmt)) as `SumInt` from tblBankDtl where ncodeNo= " + clsCommon.vCodeNo + " and nMasterID = " + Convert.ToInt32(nMasterId) + " " + "", "tblBankDtl2"));
				if (ds.Tables["tblBankDtl2"].Rows.Count > 0)
				{
					 // cSNo stays 0 if the query returns nothing, which also skips the words
					 // written below.
					 cSNo = Program.val(ds.Tables["tblBankDtl2"].Rows[0]["SumInt"].ToString() ?? "");
				}
				// Row 7 column 3 is GetSum(101, 3, 1, 5) minus GetSum(101, 3, 6, 6), so it must
				// run after rows 1 to 6 of table 101 are written above.
				kd.TableText(101, 7, 3, Convert.ToString(kd.GetSum(101, 3, 1, 5) - kd.GetSum(101, 3, 6, 6)));
				kd.TableText(101, 8, 3, Convert.ToString(cSNo));
                int n = 0;
				n = Convert.ToInt32(kd.GetSum(101, 3, 7, 7));

                // Convert.ToInt32 rounds the double to the nearest whole number, so 1250.6 becomes
                // 1251 in both the check and the words passed to No_To_Word.
                if (Convert.ToInt32(cSNo) != 0)
				{
					kd.TableText(101, 8, 2, clsCommon.No_To_Word(Convert.ToInt32(cSNo)) + "Only");
				}

                ds.Merge(obj.setDataSet("Select nUpTo20,n2to25,n25to35,n35to50,n50to100,nMorethen100,cPeriod from TblEmpTaxDetail where ncodeNo= " + clsCommon.vCodeNo + " and nMasterID = " + Convert.ToInt32(nMasterId) + " " + "", "TblEmpTaxDetails2"));
			}
			string bOption = "";
			// The option query's result goes through Program.val and back to text, and only a
			// result that prints as "1" opens the dialog.
			bOption = Program.val(obj.ExecuteResult("Select nDTPlace From tblOption Where nDtPlace = 1") ?? "").ToString();
			if (bOption == "1")
			{
				// ShowDialog blocks until the form closes; clsCommon.cPlace and clsCommon.cDate
				// are read only after that, so their values at that moment are used.
				FrmDatePlace fdp = new FrmDatePlace();
				fdp.ShowDialog();
				kd.SetFieldText(120, clsCommon.cPlace.ToString() ?? "");
				// An empty cDate leaves ids 104, 204 and 304 unset; a non-empty value that
				// Convert.ToDateTime cannot parse throws here.
				if (clsCommon.cDate != "")
				{
					DateTime mydt = Convert.ToDateTime(clsCommon.cDate);
					// Two-digit day, month and year joined with slashes, so day 5 of month 3
					// becomes "05/03/" followed by the last two digits of the year.
					string cDts = mydt.Date.ToString("dd") + "/" + mydt.Date.ToString("MM") + "/" + mydt.Date.ToString("yy");
					kd.SetFieldText(104, cDts);
					kd.SetFieldText(204, cDts);
					kd.SetFieldText(304, cDts);
				}
			}
			else
			{
				// Without the option, today's date fills the same three ids.
				DateTime mydt = DateTime.Now;
				string cDts = mydt.Date.ToString("dd") + "/" + mydt.Date.ToString("MM") + "/" + mydt.Date.ToString("yy");
				if (cDts != "")
				{
					kd.SetFieldText(104, cDts);
					kd.SetFieldText(204, cDts);
					kd.SetFieldText(304, cDts);
				}
			}
			FrmEmpProfTax obj3 = new FrmEmpProfTax();
            // StartDatePTAX and LastDatePTAX are each called three times, and each result must be
            // at least eight characters or Substring throws; characters 0–1, 2–3 and 6–7 are
            // joined, so "ABCDEFGH" becomes "AB/CD/GH".
            kd.SetFieldText(100, obj3.StartDatePTAX(nRtnType, nRtnPrd).Substring(0, 2) + "/" + obj3.StartDatePTAX(nRtnType, nRtnPrd).Substring(2, 2) + "/" + obj3.StartDatePTAX(nRtnType, nRtnPrd).Substring(6, 2));
			kd.SetFieldText(101, obj3.LastDatePTAX(nRtnType, nRtnPrd).Substring(0, 2) + "/" + obj3.LastDatePTAX(nRtnType, nRtnPrd).Substring(2, 2) + "/" + obj3.LastDatePTAX(nRtnType, nRtnPrd).Substring(6, 2));
			kd.ShowWord();
		}
		/// <summary>
		/// Maps return type and period index to a label: type 0 and any type other than 1 or 2 give
		/// month names for 0 to 11 starting at April, type 1 gives quarter names for 0 to 3, type 2
		/// gives "Yearly" only for period 0. Any index outside those ranges returns the empty
		/// string.
		/// </summary>
		public string GetPeriod(int nRtnType, int nRtnPrd)
		{
			string Period = "";
			// Comparing the ToString results gives the same outcome as comparing the integers,
			// since an int prints without padding or sign for these values.
			if (nRtnType.ToString() == "0")
			{
				if (nRtnPrd.ToString() == "0")
					Period = "April";
				else if (nRtnPrd.ToString() == "1")
					Period = "May";
				else if (nRtnPrd.ToString() == "2")
					Period = "June";
				else if (nRtnPrd.ToString() == "3")
					Period = "July";
				else if (nRtnPrd.ToString() == "4")
					Period = "August";
				else if (nRtnPrd.ToString() == "5")
					Period = "September";
				else if (nRtnPrd.ToString() == "6")
					Period = "October";
				else if (nRtnPrd.ToString() == "7")
					Period = "November";
				else if (nRtnPrd.ToString() == "8")
					Period = "December";
				else if (nRtnPrd.ToString() == "9")
					Period = "January";
				else if (nRtnPrd.ToString() == "10")
					Period = "February";
				else if (nRtnPrd.ToString() == "11")
					Period = "March";
			}
			else if (nRtnType.ToString() == "1")
			{
				// The quarter names must match the strings ReportPTEPart3 tests exactly, or the
				// report falls back to summing the whole year.
				if (nRtnPrd.ToString() == "0")
					Period = "First Quarter";
				else if (nRtnPrd.ToString() == "1")
					Period = "Second Quarter";
				else if (nRtnPrd.ToString() == "2")
					Period = "Third Quarter";
				else if (nRtnPrd.ToString() == "3")
					Period = "Fourth Quarter";

			}
			else if (nRtnType.ToString() == "2")
			{
				// Periods 1 and 2 of type 2 return the empty string here, though ReportPTEPart3
				// still treats them as yearly through its own condition.
				if (nRtnPrd.ToString() == "0")
					Period = "Yearly";
			}
			else
			{
				// Reached for negative types or types above 2, and mirrors the monthly list of
				// type 0.
				if (nRtnPrd.ToString() == "0")
					Period = "April";
				else if (nRtnPrd.ToString() == "1")
					Period = "May";
				else if (nRtnPrd.ToString() == "2")
					Period = "June";
				else if (nRtnPrd.ToString() == "3")
					Period = "July";
				else if (nRtnPrd.ToString() == "4")
					Period = "August";
				else if (nRtnPrd.ToString() == "5")
					Period = "September";
				else if (nRtnPrd.ToString() == "6")
					Period = "October";
				else if (nRtnPrd.ToString() == "7")
					Period = "November";
				else if (nRtnPrd.ToString() == "8")
					Period = "December";
				else if (nRtnPrd.ToString() == "9")
					Period = "January";
				else if (nRtnPrd.ToString() == "10")
					Period = "Febuary";
				else if (nRtnPrd.ToString() == "11")
					Period = "March";
			}
			// The empty initial value is returned whenever no branch assigns a label.
			return Period;

		}
	}
}
