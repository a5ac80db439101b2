/*
 * Holds the parts of CourseHelper shared by its other files: pass-throughs to BaseData for
 * transactions and raw SQL, small scalar helpers, in-memory filtering and retyping of query
 * results, and per-course state kept in course_user. Member data is keyed by UserId, which is read
 * from LoginInformation each time it is used.
 */
using System;
using System.Data;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 本地库上的课程业务：课程与分类、章节、试题、答题与标记、试卷、大纲与视频。
    /// 学员自己的数据（答案、标记、笔记、试卷）按当前登录的会员（未登录为0）分开保存。
    /// </summary>
    public partial class CourseHelper : BaseData
    {
        public CourseHelper()
        {
        }

        public CourseHelper(CLConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Because it is read on every use, a login change takes effect at once in every instance.
        /// </summary>
        private static int UserId
        {
            get { return LoginInformation.LoginUserId; }
        }

        public void BeginTransaction()
        {
            BeginTran();
        }

        public void CommitTransaction()
        {
            CommitTran();
        }

        public void RollbackTransaction()
        {
            RollbackTran();
        }

        /// <summary>
        /// Same as CommitTransaction; Rollback likewise matches RollbackTransaction.
        /// </summary>
        public void Commit()
        {
            CommitTran();
        }

        public void Rollback()
        {
            RollbackTran();
        }

        public void ExecuteSql(string sql)
        {
            ExecuteNonQuery(sql);
        }

        public bool IsColumnExist(string tableName, string columnName)
        {
            return ExistCol(tableName, columnName);
        }

        public string GetDateString(string date)
        {
            // Doubles each embedded single quote and wraps the value in quotes, so a'b becomes
            // 'a''b'.
            return "'" + date.Replace("'", "''") + "'";
        }

        private int GetInt(string sql, params object[] args)
        {
            return TypeConvert.ToInt(ExecuteScalar(sql, args));
        }

        private string GetText(string sql, params object[] args)
        {
            return TypeConvert.ToString(ExecuteScalar(sql, args));
        }

        private bool Exists(string sql, params object[] args)
        {
            // EXISTS yields 1 or 0, so the result is true only for 1.
            return GetInt("SELECT EXISTS (" + sql + ")", args) == 1;
        }

        /// <summary>
        /// 按DataTable表达式在内存中筛选，调用方同一条件也用于Select，两处结果一致。
        /// </summary>
        private static DataTable Filter(DataTable table, string filter)
        {
            // An empty filter returns the same table object, not a copy. Otherwise a new table
            // holds only the matching rows.
            if (string.IsNullOrWhiteSpace(filter))
                return table;
            return new DataView(table) { RowFilter = filter }.ToTable();
        }

        /// <summary>
        /// 计算列没有声明类型，读出后按调用方要求的类型改列（例如布尔列可用于col=true筛选）。
        /// </summary>
        private static DataTable SetColumnType(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names)
            {
                DataColumn old = table.Columns[name];
                if (old.DataType == type)
                    continue;
                // The "_" suffix avoids a clash with the column being replaced. Values are copied
                // through Convert.ChangeType, so an integer 1 read for F_COLLECT becomes true, and
                // DBNull stays DBNull.
                DataColumn column = table.Columns.Add(name + "_", type);
                foreach (DataRow row in table.Rows)
                    row[column] = row[old] is DBNull ? DBNull.Value : Convert.ChangeType(row[old], type);
                // Removing the old column, renaming the new one and restoring the old ordinal
                // leaves the column order unchanged.
                int ordinal = old.Ordinal;
                table.Columns.Remove(old);
                column.ColumnName = name;
                column.SetOrdinal(ordinal);
            }
            // Sets the rows changed by the copy back to Unchanged.
            table.AcceptChanges();
            return table;
        }

        private void SetCourseState(int courseId, string column, object value)
        {
            // Inserts a course_user row for the course, or updates only the given column of the
            // existing row. column goes into the SQL as text, so it must be a column name.
            ExecuteNonQuery("INSERT INTO course_user (CourseId, " + column + ") VALUES (@p0, @p1) ON CONFLICT (CourseId) DO UPDATE SET " + column + " = excluded." + column, courseId, value);
        }

        private int GetCourseState(int courseId, string column)
        {
            return GetInt("SELECT " + column + " FROM course_user WHERE CourseId = @p0", courseId);
        }
    }
}
