/*
 * Appends operation messages through SystemLog to a file whose path FileHelper resolves.
 */
using CL.Utility;

namespace CL.Entity
{
    /// <summary>
    /// 操作日志，写到程序目录下的 Operation.Log
    /// </summary>
    public static class LogLocal
    {
        public static void WriteOperationLog(string message)
        {
            SystemLog.Append(FileHelper.GetFullFileName("Operation.Log"), message);
        }
    }
}
