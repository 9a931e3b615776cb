using System.Data;

namespace ValraNex
{
    internal partial class clsDataBase
    {
        /// <summary>
        /// Runs a query typed by the user and returns its rows as the one table of a DataSet.
        /// </summary>
        public DataSet getDataset(string strQry)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(ob.setDataSet(strQry, "Table"));
            return ds;
        }
    }
}
