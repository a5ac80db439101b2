namespace CL.BLLClient
{
    /// <summary>
    /// 以某个数据访问类（SQLiteHelper为本地库，MySqlHelper为下载服务器）为基础的业务实现，调用方只用作类型别名。
    /// </summary>
    public static class BLLReporting<T> where T : CL.DAL.BaseData
    {
    }
}
