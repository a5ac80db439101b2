/*
 * Reads the server time and a version value from the download server through a MySqlHelper. Each
 * query opens and closes its own connection.
 */
using System;
using CL.DAL;

namespace CL.BLLClient
{
    /// <summary>
    /// 下载服务器上的时间与版本。构造时即访问服务器，服务器不应答则抛出异常（据此判断是否在线）。
    /// </summary>
    public class SerialCodeRHelper
    {
        private readonly MySqlHelper _remote = new MySqlHelper();

        public SerialCodeRHelper()
        {
            // The result is discarded. If the server cannot be reached the constructor throws, so
            // a successful construction is what marks the client as online.
            _remote.ExecuteScalar("SELECT 1");
        }

        public DateTime getCurrentDateTime()
        {
            return Convert.ToDateTime(_remote.ExecuteScalar("SELECT NOW()"));
        }

        public object GetServerTime()
        {
            return getCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss");
        }

        public object GetVersionDate()
        {
            // With no matching row ExecuteScalar gives null, which Convert.ToString turns into an
            // empty string.
            return Convert.ToString(_remote.ExecuteScalar("SELECT ParaValue FROM sys_para WHERE ParaName='VersionDate'"));
        }
    }
}
