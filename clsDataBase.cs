using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop;

namespace ValraNex {
    internal partial class clsDataBase {

        /// <summary>
        /// Shared connection used by every query here and released only by Destroy.
        /// </summary>
        clsDBConnection ob;


        /// <summary>
        /// Function clsDataBase overload
        /// </summary>
        /// <param name="cDatabasePath"></param>
        public clsDataBase(string cDatabasePath) {
            //CrateDtabase
            CrateDatabase(cDatabasePath);
        }
        /// <summary>
        /// Function clsDataBase overload
        /// </summary>
        public clsDataBase() {
            //asOpen Lan Setting
            OpenLanSetting();
            //CrateDtabase
            CrateDatabase(clsCommon.vDataPath);

        }
        /// <summary>
        /// Function Destroy
        /// </summary>
        public void Destroy() {
            // Throws if neither constructor assigned the connection field, since nothing shown
            // sets it.
            ob.releaseConn();
        }

        /// <summary>
        /// Function createDB
        /// </summary>
        public void createDB() {
            // Create Database If already isn't exists
            createDB(true);

            // Rename refund scheme labels from 2009 onwards
            ob.Execute("Update  `tbl501` Set `cAppRefund` = 'Part Refund Scheme for Annual Refunds' Where nFinYear >= 2009 and cAppRefund = 'Voluntary'", "tbl501");
            // Each update matches only the old label, so running this again changes nothing; rows
            // already renamed, and rows before 2009, are left as they are.
            ob.Execute("Update  `tbl501` Set `cAppRefund` = 'Exporters Refund Scheme' Where nFinYear >= 2009 and cAppRefund = 'Simplified'", "tbl501");
            // The old and new labels never overlap, so the order of these updates does not matter.
            ob.Execute("Update  `tbl501` Set `cAppRefund` = 'General Refund Scheme' Where nFinYear >= 2009 and cAppRefund = 'General'", "tbl501");
            ob.Execute("Update  `tbl501` Set `cAppRefund` = 'Fast Track Refund Scheme' Where nFinYear >= 2009 and cAppRefund = 'Fast Track'", "tbl501");
        }



    }
}
