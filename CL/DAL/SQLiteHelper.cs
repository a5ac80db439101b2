namespace CL.DAL
{
    /// <summary>
    /// 本地SQLite库上的数据访问。
    /// </summary>
    public class SQLiteHelper : BaseData
    {
    }
}
