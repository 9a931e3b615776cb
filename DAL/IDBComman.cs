/*
 * Factory for ADO.NET connections, commands, adapters and parameters, each returned through
 * System.Data interfaces.
 */
using System.Data;

namespace ValraNex.DAL
{
    public interface IDBComman
    {
        IDbConnection CreateConnection();
        IDbCommand CreateCommand(string comText);
        IDbDataAdapter CreateDataAdaptor();
        IDbDataParameter CreateParameter(string name, object value);
        /// <summary>
        /// Also sets type, size, direction and source column.
        /// </summary>
        IDbDataParameter CreateParameter(string name, DbType dataType, int size, ParameterDirection direction , object value, string sourceColumn);
    }
}
