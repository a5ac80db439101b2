/*
 * Gives a standalone connection for testing reachability, reading the server time and discarding a
 * MySQL connection.
 */
using System;
using CL.DAL;
using MySqlConnector;

namespace CL.DBUtility
{
    public class SQLDBManager
    {
        private readonly CLConnection _connect;

        public SQLDBManager(string connectionString, DBProviderEnum provider)
        {
            _connect = new CLConnection(connectionString, provider);
        }

        public CLConnection Connect
        {
            get { return _connect; }
        }

        public DateTime ServerTime
        {
            get
            {
                // SQLite has no NOW(), so its local-time expression is used instead.
                string sql = _connect.Provider == DBProviderEnum.SQLite ? "SELECT datetime('now','localtime')" : "SELECT NOW()";
                return Convert.ToDateTime(new BaseData(_connect).ExecuteScalar(sql));
            }
        }

        public void TestConnection()
        {
            // Throws when the database cannot be opened. An already open connection is left open.
            if (_connect.Open())
                _connect.Close();
        }

        public void ClearConnection()
        {
            MySqlConnection conn = _connect.Connection as MySqlConnection;
            if (conn != null)
                MySqlConnection.ClearPool(conn);
            _connect.Connection.Dispose();
        }
    }
}
