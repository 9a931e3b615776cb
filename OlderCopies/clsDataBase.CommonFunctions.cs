/*
 * Helpers that create or open a password-protected Jet database, load or save its data path, and
 * adjust its schema and seed data through one shared connection. Within this code, the connection
 * field is set only by CrateDatabase, so that method has to run before the other helpers.
 * OpenLanSetting keeps clsCommon.vDataPath in step with a small settings file. The four column
 * helpers each read a table's schema with a full select and compare column captions
 * case-insensitively. Three of them then may issue an ALTER TABLE statement, and TableExist probes
 * a table by querying it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace ValraNex
{
    partial class clsDataBase
    {
        #region -------- Common Function --------
        /// <summary>
        /// Connection used by every query below; CrateDatabase assigns it.
        /// </summary>
        private clsDBConnection ob;
        /// <summary>
        /// Reports whether strColName already exists in strTable by scanning the captions of a full
        /// select; it changes nothing in the database.
        /// </summary>
        private Boolean AddNewCol(string strTable, string  strColName)
        {
            DataTable rs = new DataTable();
            rs = ob.Execute("Select * from " + strTable, "DATA");
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                if (Convert.ToString(rs.Columns[i].Caption).ToUpper()== Convert.ToString(strColName).ToUpper())
                {
                    return true;

                }
            }
            return false;

        }

        private void CrateDatabase(string cPath)
        {
	
            // An existing file is opened as it is; only a missing one is created, after its parent
            // folder if that is missing too.
            if (File.Exists(cPath) == false)
            {
                if (Directory.GetParent(cPath).Exists == false) Directory.CreateDirectory(Convert.ToString(Directory.GetParent(cPath)));
                ADOX.CatalogClass cat = new ADOX.CatalogClass();
                // ADOX creates an empty Jet 4.0 database protected by the password in
                // clsCommon.SetPassword.
                cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + cPath + ";Jet OLEDB:database Password=" + clsCommon.SetPassword);
               
            }
            // Runs whether or not the file was just created.
            ob = new clsDBConnection(cPath);
        }

        private void OpenLanSetting()
        {
            // The settings file sits in the folder above the application's startup folder.
            string mPath = Directory.GetParent(Application.StartupPath) + "\\DataPath.txt";
            int Found = 0;
            string[] mVal;
            if (File.Exists(mPath))
            {
                FileStream fs = new FileStream(mPath, FileMode.Open, FileAccess.Read,FileShare.Read);
                StreamReader r = new StreamReader(fs);
                // Only the first line starting with "SelroTor" is used; the value is the text
                // after the first comma, and anything after a second comma is dropped.
                while (Found == 0)
                {
                    // Reaching the end without a match leaves clsCommon.vDataPath unchanged.
                    if (r.EndOfStream)
                    {
                        Found = 1;
                        break;
                    }
                    mVal = r.ReadLine().ToString().Split(',');
                    if (mVal[0] == "SelroTor")
                    {
                        Found = 1;
                        clsCommon.vDataPath = mVal[1];
                    }
                }
                r.Close();
            }
            else
            {
                // With no settings file, one is written holding the current clsCommon.vDataPath,
                // so a later run reads that same value back.
                TextWriter tw = new StreamWriter(Directory.GetParent(Application.StartupPath) + "\\DataPath.txt");
                tw.WriteLine("SelroTor," + clsCommon.vDataPath);
                tw.Close();
            }
        }

        //--------   TableExist   --------
        private bool TableExist(string strTable)
        {
            try
            {

                // Any exception from the query, whatever its cause, is taken to mean the table is
                // absent.
                ob.Execute("Select * from " + strTable);
                return true;

            }
            catch
            {
                return false;
            }
        }

        //Table add Coloum
        private void AddCoumnIfNotExists(string strTable, string strColName, string csizeName)
        {
            //'Field_Name, Type[(size)], NULL 
            DataTable rs = new DataTable();
            rs = ob.Execute("Select * from " + strTable, "DATA");
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                // The match ignores case, so asking for 'cname' when 'cName' exists returns
                // without adding anything.
                if (Convert.ToString(rs.Columns[i].Caption).ToUpper() == Convert.ToString(strColName).ToUpper())
                {
                    return;
                }
            }

            // csizeName is the type text placed after the column name; for example, 'Text(50)'
            // gives ADD COLUMN cName Text(50).
            ob.Execute("ALTER TABLE " + strTable + " ADD COLUMN " + strColName + " " + csizeName + "");

        }

        private void ModifyCoumnIfNotExists(string strTable, string strColName, string csizeName, string cSize)
        {
            //'Field_Name, Type[(size)], NULL 
            DataTable rs = new DataTable();
            rs = ob.Execute("Select * from " + strTable, "DATA");


            for (int i = 0; i < rs.Columns.Count; i++)
            {
                if (Convert.ToString(rs.Columns[i].Caption).ToUpper() == Convert.ToString(strColName).ToUpper())
                {
                    // Sizes are compared as text. For cSize '50', a column whose MaxLength is 30
                    // is altered to csizeName, and one of 50 is left alone. A column that is not
                    // found is never added.
                    if (Convert.ToString(rs.Columns[i].MaxLength) != Convert.ToString(cSize))
                    {
                        ob.Execute("ALTER TABLE " + strTable + " Alter COLUMN " + strColName + " " + csizeName + "");
                    }
                }
            }
        }

        private void DropColumn(string strTable, string strColName)
        {

            DataTable rs = new DataTable();
            rs = ob.Execute("Select * from " + strTable, "DATA");
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                if (Convert.ToString(rs.Columns[i].Caption).ToUpper() == Convert.ToString(strColName).ToUpper())
                {
                    // The drop runs only on a caption match, so naming a column the table lacks
                    // does nothing.
                    ob.Execute("ALTER TABLE " + strTable + " Drop COLUMN " + strColName + "");
                }
            }
        }

        //'Data(PeriodMaster)
        private void DataPeriodMaster()
        {

            // All existing rows are cleared first, so repeated runs leave exactly the 18 rows
            // below rather than duplicates.
            ob.exeSQLQuery("Delete * from tblPeriodMaster");

            // Ids 1 to 12 are the months, 13 to 16 the quarters and 17 to 18 the half-years.
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (1,'January')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (2,'February')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (3,'March')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (4,'April')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (5,'May')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (6,'June')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (7,'July')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (8,'August')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (9,'September')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (10,'October')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (11,'November')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (12,'December')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (13,'First Quarter')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (14,'Second Quarter')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (15,'Third Quarter')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (16,'Fourth Quarter')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (17,'First Half')"));
            ob.Execute(("Insert Into tblPeriodMaster(nId,cPeriod) Values (18,'Second Half')"));
            

        }
        #endregion
    }
}
