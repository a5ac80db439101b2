/*
 * Wraps one SQLite or MySQL connection together with at most one active transaction. Open reports
 * whether it opened the connection, and BaseData uses that to close only what it opened.
 * BeginTransaction records the same flag so that EndTransaction closes a connection the
 * transaction opened. Commands carry the current transaction, and a missing SQLite file is built
 * from a script on first open.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;
using MySqlConnector;

namespace CL.DBUtility
{
    public class CLConnection
    {
        private readonly DbConnection _connection;
        private readonly DBProviderEnum _provider;
        /// <summary>
        /// Set by BeginTransaction and cleared by EndTransaction. CreateCommand attaches it to
        /// every new command.
        /// </summary>
        private DbTransaction _transaction;
        /// <summary>
        /// True when BeginTransaction had to open the connection itself, so ending the transaction
        /// must close it.
        /// </summary>
        private bool _tranOpened;

        public CLConnection(string connectionString, DBProviderEnum provider)
        {
            _provider = provider;
            if (provider == DBProviderEnum.SQLite)
                _connection = new SqliteConnection(connectionString);
            else
                _connection = new MySqlConnection(connectionString);
        }

        public DbConnection Connection
        {
            get { return _connection; }
        }

        public DBProviderEnum Provider
        {
            get { return _provider; }
        }

        public DbTransaction Transaction
        {
            get { return _transaction; }
        }

        public ConnectionState State
        {
            get { return _connection.State; }
        }

        /// <summary>
        /// 返回true表示本次调用打开了连接，调用方负责关闭。
        /// </summary>
        public bool Open()
        {
            if (_connection.State == ConnectionState.Open)
                return false;
            // For SQLite, a file named in the connection string that does not exist yet is created
            // from the script first, so the first open finds the scripted schema in place.
            if (_provider == DBProviderEnum.SQLite)
            {
                string file = new SqliteConnectionStringBuilder(_connection.ConnectionString).DataSource;
                if (!File.Exists(file))
                    CreateDatabase(file);
            }
            _connection.Open();
            return true;
        }

        public void Close()
        {
            _connection.Close();
        }

        public DbTransaction BeginTransaction()
        {
            bool opened = Open();
            try
            {
                _transaction = _connection.BeginTransaction();
            }
            catch
            {
                // If the transaction cannot start, a connection opened just for it is closed again
                // before the exception is rethrown.
                if (opened)
                    Close();
                throw;
            }
            _tranOpened = opened;
            return _transaction;
        }

        public void CommitTransaction()
        {
            EndTransaction(true);
        }

        public void RollbackTransaction()
        {
            EndTransaction(false);
        }

        private void EndTransaction(bool commit)
        {
            DbTransaction tran = _transaction;
            // Ending with no transaction does nothing, so a second commit or rollback is harmless.
            if (tran == null)
                return;
            // Cleared before committing, so even a failed commit or rollback leaves no stale
            // transaction for later commands.
            _transaction = null;
            try
            {
                if (commit)
                    tran.Commit();
                else
                    tran.Rollback();
            }
            finally
            {
                tran.Dispose();
                if (_tranOpened)
                    Close();
            }
        }

        internal DbCommand CreateCommand(string sql, object[] args)
        {
            DbCommand cmd = _connection.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = PubConstant.CommandTimeout;
            // Commands run inside the current transaction when there is one, and with null
            // otherwise.
            cmd.Transaction = _transaction;
            for (int i = 0; i < args.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                // A null argument is sent as DBNull.
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        internal DbDataAdapter CreateAdapter(DbCommand cmd)
        {
            if (_provider == DBProviderEnum.SQLite)
                return new SqliteDataAdapter((SqliteCommand)cmd);
            return new MySqlDataAdapter((MySqlCommand)cmd);
        }

        internal string QuoteName(string name)
        {
            // Example: name t gives "t" for SQLite and `t` for MySQL.
            return _provider == DBProviderEnum.SQLite ? "\"" + name + "\"" : "`" + name + "`";
        }

        /// <summary>
        /// 由程序目录下的myoffice.sql建库：先建在临时文件中，成功后再改名，不留半成品；
        /// 旧库留下的-wal/-shm文件不能用于新库，一并删除。
        /// </summary>
        private static void CreateDatabase(string file)
        {
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "myoffice.sql"));
            string temp = file + ".new";
            // Removes a temp file left by an earlier failed attempt. File.Delete does not fail
            // when the file is absent.
            File.Delete(temp);
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + temp + ";Version=3"))
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = script;
                    cmd.ExecuteNonQuery();
                }
            }
            File.Delete(file + "-wal");
            File.Delete(file + "-shm");
            File.Move(temp, file);
        }
    }
}
