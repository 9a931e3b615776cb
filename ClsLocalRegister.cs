/*
 * Builds a register of invoices for the current client, period and return type in a
 * word-processing control, then shows it with a letterhead. It opens a report template, picks
 * titles by return type, fills header fields from the client record and writes one table row per
 * register record. Records are written in batches: once a table holds enough rows, the document is
 * saved as XML, the control is cleared and a fresh table is started, and at the end the saved
 * batches are loaded back one after another. The client code, year, period and return id all come
 * from shared state in clsCommon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using KDKWord;
namespace ValraNex
{
    class ClsLocalRegister
    {
       /// <summary>
       /// One control wrapper per instance, so every call writes into the same document.
       /// </summary>
       KDKWord.KDKWord kd =new KDKWord.KDKWord();
        public void LocalRegister(string vRetType)
        {
            DataSet ds = new DataSet();            
            int i, rows;        
            string vClientName="";
            // Identifier of the template table that gets the first rows; each new batch raises it
            // by one, so later tables get the next ids.
            int tblno = 103;
            clsDBConnection clsDBConn = new clsDBConnection();
            kd.SetReg(clsCommon.IsRegister.ToString());

                kd.FileOpen(Application.StartupPath.ToString() + "\\reports\\" + "Form-LocalRegister.bravetix");

                kd.SetCaption("MVAT", Program.MdiObj.Icon);

                // Only the exact string "Purchase" chooses the purchase titles; any other value,
                // null included, gets the sales titles.
                if (vRetType == "Purchase")
                {
                    kd.TableText(100, 1, 1, "LIST OF PURCHASE OF GOODS AGAINST TAX INVOICE IN THE STATE");
                    kd.TableText(102, 1, 1, "A List of Invoices Showing Purchases of goods From Registered Dealers");
                }
                else
                {
                    kd.TableText(100, 1, 1, "LIST OF Sales OF GOODS AGAINST TAX INVOICE IN THE STATE");
                    kd.TableText(102, 1, 1, "A List of Invoices Showing Sales of goods From Registered Dealers");
                }

                ds.Clear();

                // If no client row matches, nothing further happens and the document is never
                // shown.
                ds.Merge(clsDBConn.setDataSet("Select * from tblClientMaster where ncodeNo= " + clsCommon.vCodeNo + "", "tblClientMaster"));

                if (ds.Tables["tblClientMaster"].Rows.Count > 0)
                {

                    kd.SetFieldText(100, ds.Tables["tblClientMaster"].Rows[0]["cTINNO"].ToString());
                    kd.SetFieldText(101, vRetType);
                    kd.SetFieldText(102, ds.Tables["tblClientMaster"].Rows[0]["cClientName"].ToString());
                    kd.SetFieldText(103, ds.Tables["tblClientMaster"].Rows[0]["cPIN"].ToString());
                    kd.SetFieldText(104, clsCommon.PeriodName());
                    ds.Clear();

                    // Data rows start at table row 2, and rows always points at the next row to
                    // write.
                    rows = 2;
                    // The return type has its quotes doubled before going into the SQL text; the
                    // numeric filters are joined in as they are.
                    ds.Merge(clsDBConn.setDataSet("Select * from tblLocalRegister where ncodeNo= " + clsCommon.vCodeNo + " and nFinYear =" + clsCommon.nFyear + " and nPeriod=" + clsCommon.nPeriodID + "  and nReturnID =" + clsCommon.nReturnId + " and ctype ='" + (vRetType ?? "").Replace("'", "''") + "'", "tblLocalRegister"));
                    // The status strip text is kept here so it can be put back after the loop has
                    // shown row numbers in it.
                    vClientName = Program.MdiObj.tsClientName.ToString();
                    if (ds.Tables["tblLocalRegister"].Rows.Count > 0)
                    {
                        string batchXml = "";
                        List<string> batches = new List<string>();
                        for (i = 0; i <= ds.Tables["tblLocalRegister"].Rows.Count - 1; i++)
                        {

                            // The caret goes into the last written row, so the row added next
                            // lands right after it.
                            kd.ctl.Selection.Start = kd.ctl.Tables.GetItem(tblno).Cells.GetItem(rows - 1, 7).Start;
                            kd.ctl.Tables.GetItem(tblno).Rows.Add(TXTextControl.TableAddPosition.After, 1);

                            kd.TableText(tblno, rows, 1, Convert.ToString(i + 1));

                            kd.TableText(tblno, rows, 2, Convert.ToString(ds.Tables["tblLocalRegister"].Rows[i]["cInvoiceNo"]));


                            kd.TableText(tblno, rows, 3, Convert.ToString(ds.Tables["tblLocalRegister"].Rows[i]["cDate"]));
                            kd.TableText(tblno, rows, 4, Convert.ToString(ds.Tables["tblLocalRegister"].Rows[i]["cTIN"]));
                            kd.TableText(tblno, rows, 5, Convert.ToString(ds.Tables["tblLocalRegister"].Rows[i]["nNetAmount"]));
                            kd.TableText(tblno, rows, 6, Convert.ToString(ds.Tables["tblLocalRegister"].Rows[i]["nTaxamount"]));
                            kd.TableText(tblno, rows, 7, Convert.ToString(ds.Tables["tblLocalRegister"].Rows[i]["nTaxInvAmount"]));
                            rows = rows + 1;

                            // The status strip item that normally holds the client name shows the
                            // running row index during the loop; DoEvents keeps the form painting,
                            // and the name is put back once the rows are written.
                            Program.MdiObj.tsClientName.Text = i.ToString();
                            System.Windows.Forms.Application.DoEvents();
                            // Integer division makes this true once rows reaches 1000; since rows
                            // restarts at 2, each table holds 998 records, e.g. the 998th record
                            // leaves rows at 1000 and closes the batch.
                            if (rows / 1000 == 1)
                            {
                                kd.ctl.Save(out batchXml, TXTextControl.StringStreamType.XMLFormat);
                                // Clearing the control means each later batch holds only its own
                                // new table.
                                kd.ctl.Text = "";
                                kd.SelBold(false);
                                tblno = tblno + 1;
                                // The new table is created with two rows, matching the restart of
                                // rows at 2.
                                kd.CreateTable(tblno, 2, 7);
                                rows = 2;
                                batches.Add(batchXml);
                            }
                        }

                        // Saves the last, partly filled batch; if the control is empty, nothing
                        // more is added.
                        if (((Control)kd.ctl).Text != "")
                        {
                            kd.ctl.Save(out batchXml, TXTextControl.StringStreamType.XMLFormat);
                            batches.Add(batchXml);
                        }
                        // Loading the first batch and appending each later batch at the end puts
                        // all the tables back into the control as one document, replacing the
                        // title and field text set before the loop.
                        kd.ctl.Load(batches[0], TXTextControl.StringStreamType.XMLFormat);
                        for (int b = 1; b < batches.Count; b++)
                        {
                            // Moving the caret to the end of the text makes each batch append
                            // after the ones already loaded.
                            kd.ctl.Selection.Start = kd.ctl.Text.Length;
                            kd.ctl.Selection.Load(batches[b], TXTextControl.StringStreamType.XMLFormat);
                        }
                    }
                    // Runs even when no register rows were found, so the client name is always
                    // restored.
                    Program.MdiObj.tsClientName.Text = vClientName;
                    // The letterhead is applied to the finished document before it is displayed.
                    FrmLetterHeadMaster objLetter = new FrmLetterHeadMaster(); objLetter.SetHeader(kd);  kd.ShowWord();

                }            
        }
    }
}
