/*
 * Runs parameterised SQL over one CLConnection per instance, using the local SQLite database by
 * default. Every query goes through Run, which opens the connection only when it is closed and
 * closes it only if it opened it. Calls made while a transaction holds the connection open
 * therefore stay on that connection. ExecuteCommandItems builds on this to run a batch atomically,
 * and AppendWhere assembles SELECT text from caller-supplied fragments.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using CL.DBUtility;

namespace CL.DAL
{
    /// <summary>
    /// 数据访问基类：一个实例一个连接。SQL中的参数依次写作@p0、@p1…，值由args给出。
    /// 连接未打开时每次调用自行打开并关闭；事务进行中时命令在事务内执行。
    /// </summary>
    public class BaseData
    {
        /// <summary>
        /// Finds ORDER BY anywhere in a condition as whole words, in any case and with any spacing.
        /// </summary>
        private static readonly Regex OrderByPattern = new Regex(@"\border\s+by\b", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches a condition that starts with AND, so AppendWhere can put 1=1 before it.
        /// </summary>
        private static readonly Regex LeadingAndPattern = new Regex(@"^\s*and\b", RegexOptions.IgnoreCase);
        private readonly CLConnection _connect;

        public BaseData()
            : this(LoginInformation.LocalConnectionString)
        {
        }

        public BaseData(string connectionString)
            : this(new CLConnection(connectionString, DBProviderEnum.SQLite))
        {
        }

        public BaseData(CLConnection connection)
        {
            _connect = connection;
        }

        public CLConnection Connect
        {
            get { return _connect; }
        }

        public DbTransaction Transaction
        {
            get { return _connect.Transaction; }
        }

        public DbTransaction BeginTran()
        {
            return _connect.BeginTransaction();
        }

        public void CommitTran()
        {
            _connect.CommitTransaction();
        }

        public void RollbackTran()
        {
            _connect.RollbackTransaction();
        }

        public int ExecuteNonQuery(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public object ExecuteScalar(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteScalar());
        }

        public DataTable GetDataTable(string sql, params object[] args)
        {
            return GetDataSet(sql, args).Tables[0];
        }

        public DataSet GetDataSet(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                DataSet ds = new DataSet();
                using (DbDataAdapter adapter = _connect.CreateAdapter(cmd))
                    adapter.Fill(ds);
                return ds;
            });
        }

        /// <summary>
        /// 在一个事务中依次执行；已有事务时加入该事务。
        /// </summary>
        public void ExecuteCommandItems(DBCommandItemCollection items)
        {
            // own records whether this call started the transaction. Only then does it commit or
            // roll back, so an enclosing transaction stays under its caller's control.
            bool own = Transaction == null;
            if (own)
                BeginTran();
            try
            {
                foreach (DBCommandItem item in items)
                    ExecuteNonQuery(item.Sql, item.Args);
                if (own)
                    CommitTran();
            }
            catch
            {
                if (own)
                    RollbackTran();
                throw;
            }
        }

        public bool ExistCol(string tableName, string columnName)
        {
            try
            {
                // WHERE 1=0 returns no rows but still yields the column list. A missing table
                // raises a DbException and gives false.
                return GetDataTable("SELECT * FROM " + _connect.QuoteName(tableName) + " WHERE 1=0").Columns.Contains(columnName);
            }
            catch (DbException)
            {
                return false;
            }
        }

        public string GetBooleanValueInSql(bool value)
        {
            return value ? "1" : "0";
        }

        /// <summary>
        /// 在select后接调用方给出的条件：条件为空时不加WHERE，以AND开头时补1=1，
        /// 条件自带ORDER BY时不再追加orderBy。
        /// </summary>
        public static string AppendWhere(string select, string where, string orderBy)
        {
            string sql = select;
            if (!string.IsNullOrWhiteSpace(where))
                sql += (LeadingAndPattern.IsMatch(where) ? " WHERE 1=1 " : " WHERE ") + where;
            // A null where counts as empty here. With where "a=1 order by b" the orderBy argument
            // is dropped.
            if (!string.IsNullOrEmpty(orderBy) && !OrderByPattern.IsMatch(where ?? string.Empty))
                sql += " ORDER BY " + orderBy;
            return sql;
        }

        private T Run<T>(string sql, object[] args, Func<DbCommand, T> action)
        {
            bool opened = _connect.Open();
            try
            {
                // Null args means no parameters. Otherwise each value becomes @p0, @p1… in order.
                using (DbCommand cmd = _connect.CreateCommand(sql, args ?? new object[0]))
                    return action(cmd);
            }
            finally
            {
                // Closing only what this call opened keeps a connection opened by BeginTran alive
                // across calls.
                if (opened)
                    _connect.Close();
            }
        }
    }
}
