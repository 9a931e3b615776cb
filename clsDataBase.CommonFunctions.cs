/*
 * Helpers that set up and migrate a Jet database file reached through the shared ob connection,
 * which CrateDatabase assigns along with cDataPath. The column helpers read a table through
 * ob.Execute and look through the returned DataTable's columns for a name before running ALTER
 * TABLE, so they can run again without harm. OpenLanSetting keeps clsCommon.vDataPath in step with
 * DataPath.txt in the folder above the startup folder. DataPeriodMaster refills the fixed list of
 * reporting periods.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ValraNex
{
    internal partial class clsDataBase
    {


        /// <summary>
        /// Returns true only when strTable already has a column whose caption matches strColName
        /// ignoring case, so "cName" matches "CNAME"; it adds nothing. The whole table is read
        /// through ob just to see its column list.
        /// </summary>
        private bool AddNewCol(string strTable, string strColName)
        {

            DataTable tblOLAPServer = new DataTable();
            tblOLAPServer = ob.Execute("Select * from " + strTable, "DATA");

            for (int i = 0; i < tblOLAPServer.Columns.Count; i++)
            {
                if (tblOLAPServer.Columns[i].Caption.ToString().ToUpper() == strColName.ToString().ToUpper())
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// The database file is only made when cPath does not exist, creating its parent folder
        /// first. Either way ob is then reopened on cPath and cDataPath is updated, so the other
        /// helpers here act on this file afterwards.
        /// </summary>
        private void CrateDatabase(string cPath)
        {
            if(!File.Exists(cPath))
            {   
                if(!(Directory.GetParent(cPath).Exists))
                    Directory.CreateDirectory(Convert.ToString(Directory.GetParent(cPath)));

                ADOX.Catalog cat = new ADOX.Catalog();
                // The new file is created with the password from clsCommon.SetPassword, so the
                // connection made below must open it with the same one.
                cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + cPath + ";Jet OLEDB:database Password=" + clsCommon.SetPassword);
            }

            
            ob = new clsDBConnection(cPath);
            cDataPath = cPath;


        }

        /// <summary>
        /// When DataPath.txt exists, a matching line overwrites clsCommon.vDataPath. When it is
        /// missing, the file is created from the current vDataPath, so a later run reads that value
        /// back.
        /// </summary>
        private void OpenLanSetting()
        {

            string cFile = Directory.GetParent(Application.StartupPath) + "\\DataPath.txt";

            int i = 0;
            string[] Part;

            if(File.Exists(cFile))
            {
                FileStream objfs = new FileStream(cFile, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                StreamReader objreader = new StreamReader(objfs);

                // The loop ends at end of file or at the first matching line, whichever comes
                // first; a file with no match leaves vDataPath unchanged.
                while (i == 0)
                {
                    if (objreader.EndOfStream)
                    {
                        i = 1;
                        break;
                    }
                    Part = (objreader.ReadLine().ToString()).Split(',');
                    // Only the first line whose first field is "SelroTor" is used. That line needs
                    // a comma, and text after a second comma is dropped.
                    if (Part[0] == "SelroTor")
                    {
                        i = 1;
                        clsCommon.vDataPath = Part[1];
                    }
                }
                objreader.Close();
            }
            else
            {
                TextWriter tx = new StreamWriter(Directory.GetParent(Application.StartupPath) + "\\DataPath.txt");
                tx.WriteLine("SelroTor," + clsCommon.vDataPath);
                tx.Close();
            }
        }
        
        /// <summary>
        /// A table counts as existing when a select on it runs without throwing. Any other error
        /// from that query also returns false.
        /// </summary>
        private bool TableExist(string strTable)
        {
            try
            {
                ob.Execute("Select * from " + strTable);
                return true;
            }
            catch
            { return false; }


        }

        /// <summary>
        /// The ALTER only runs when no column matches ignoring case. csizeName is placed after the
        /// column name as its type and size.
        /// </summary>
        private void AddCoumnIfNotExists(string strTable, string strColName, string csizeName)
        {

            DataTable tblOLAPServer = new DataTable();
            tblOLAPServer = ob.Execute("Select * from " + strTable, "DATA");

            for (int i = 0; i < tblOLAPServer.Columns.Count; i++)
            {
                if (tblOLAPServer.Columns[i].Caption.ToString().ToUpper() == strColName.ToString().ToUpper())
                {
                    return;                    
                }
            }
            ob.Execute("ALTER TABLE " + strTable + " ADD COLUMN " + strColName + " " + csizeName);
        }

        /// <summary>
        /// Nothing happens when the column is absent. When it is present, the ALTER runs only if
        /// the column's MaxLength as text differs from cSize. For example, MaxLength 50 with cSize
        /// "100" alters the column, and 100 with "100" does not. DataColumn.MaxLength is -1 by
        /// default.
        /// </summary>
        private void ModifyCoumnIfNotExists(string strTable, string strColName, string csizeName,string cSize)
        {

            DataTable tblOLAPServer = new DataTable();
            tblOLAPServer = ob.Execute("Select * from " + strTable, "DATA");

            for (int i = 0; i < tblOLAPServer.Columns.Count; i++)
            {
                if (tblOLAPServer.Columns[i].Caption.ToString().ToUpper() == strColName.ToString().ToUpper())
                {
                    if (tblOLAPServer.Columns[i].MaxLength.ToString() != cSize.ToString())
                    {
                        ob.Execute("ALTER TABLE " + strTable + " Alter COLUMN " + strColName + " " + csizeName);
                    }
                }
            }
        }

        /// <summary>
        /// Drops the column only when a column with that name exists, ignoring case, so calling it
        /// for a column already gone does nothing.
        /// </summary>
        private void DropColumn(string strTable, string strColName)
        {
            DataTable tblOLAPServer = new DataTable();
            tblOLAPServer = ob.Execute("Select * from " + strTable, "DATA");
            for (int i = 0; i < tblOLAPServer.Columns.Count; i++)
            {
                if (tblOLAPServer.Columns[i].Caption.ToString().ToUpper() == strColName.ToString().ToUpper())
                {
                    ob.Execute("ALTER TABLE " + strTable + " Drop COLUMN " + strColName);
                }
            }

        }

        private void DataPeriodMaster()
        {
            
            // Clearing the table first lets the full list be written again on each call without
            // leaving two rows with the same nId.
            ob.exeSQLQuery("Delete * from tblPeriodMaster");

            // Ids 1 to 12 are the months in calendar order, 13 to 16 the quarters, 17 and 18 the
            // halves, and 19 to 21 the annual groupings. Code that reads tblPeriodMaster by nId
            // depends on this numbering.
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 1 + ",'January')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 2 + ",'February')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 3 + ",'March')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 4 + ",'April')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 5 + ",'May')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 6 + ",'June')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 7 + ",'July')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 8 + ",'August')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 9 + ",'September')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 10 + ",'October')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 11 + ",'November')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 12 + ",'December')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 13 + ",'First Quarter')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 14 + ",'Second Quarter')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 15 + ",'Third Quarter')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 16 + ",'Fourth Quarter')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 17 + ",'First Half')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 18 + ",'Second Half')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 19 + ",'Annual-Monthly')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 20 + ",'Annual-Quarterly')");
            ob.Execute("Insert Into tblPeriodMaster(nId,cPeriod) Values (" + 21 + ",'Annual-HalfYearly')");

        }
    }
}
