/*
 * Holds SQL text paired with argument arrays. The Add overload wraps each pair into a
 * DBCommandItem.
 */
using System.Collections.Generic;

namespace CL.DBUtility
{
    /// <summary>
    /// 一批带参数的SQL命令，由BaseData.ExecuteCommandItems在一个事务中执行。
    /// </summary>
    public class DBCommandItemCollection : List<DBCommandItem>
    {
        public void Add(string sql, params object[] args)
        {
            Add(new DBCommandItem(sql, args));
        }
    }

    public class DBCommandItem
    {
        public DBCommandItem(string sql, object[] args)
        {
            Sql = sql;
            // Args are bound by position as @p0, @p1… when the item is executed.
            Args = args;
        }

        public string Sql { get; private set; }

        public object[] Args { get; private set; }
    }
}
