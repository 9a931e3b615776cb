using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
namespace ValraNex.DAL
{
    /// <summary>
    /// SQL Server implementation of IDBComman; each factory returns a new, unconfigured provider
    /// object typed as the System.Data interface, so callers stay provider-neutral.
    /// </summary>
    public class clsSQLServerCon : IDBComman
    {
        /// <summary>
        /// To create connection object and the sets its properties
        /// </summary>
        public IDbConnection CreateConnection()
        {
            IDbConnection prmObj = new SqlConnection();
            return prmObj;
        }
        /// <summary>
        /// To Create command object and sets its propertise
        /// </summary>
        public IDbCommand CreateCommand(string comText)
        {
            // The command has text only; the caller must attach a connection before executing it.
            IDbCommand prmObj = new SqlCommand(comText);
            return prmObj; ;
        }
        public IDbDataAdapter CreateDataAdaptor()
        {
            IDbDataAdapter prmObj = new SqlDataAdapter();
            return prmObj;
        }
        public IDbDataParameter CreateParameter(string name, object value)
        {
            // The provider infers DbType and Size from the value here; use the longer overload to
            // fix them.
            IDbDataParameter prmObj = new SqlParameter(name,value);            
            return prmObj;
        }
        /// <summary>
        /// To Create Parameter object and sets its propertise
        /// </summary>
        public IDbDataParameter CreateParameter(string name, DbType dataType, int size,
                               ParameterDirection direction, object value, string sourceColumn)
        {
            // Type, size, direction and source column are set after construction, so they override
            // whatever the constructor inferred from the value.
            IDbDataParameter prmObj = new SqlParameter(name, value);
            prmObj.DbType = dataType;
            prmObj.Size = size;
            prmObj.Direction = direction;
            prmObj.SourceColumn = sourceColumn;            
            return prmObj;
        }
    }
}
