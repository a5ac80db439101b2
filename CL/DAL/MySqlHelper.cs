/*
 * A BaseData bound to the download server. The remote connection string is read when the instance
 * is created.
 */
using CL.DBUtility;

namespace CL.DAL
{
    /// <summary>
    /// 下载服务器（MySQL）上的数据访问。
    /// </summary>
    public class MySqlHelper : BaseData
    {
        public MySqlHelper()
            : base(new CLConnection(PubConstant.RemoteConnectionString, DBProviderEnum.ADO))
        {
        }
    }
}
