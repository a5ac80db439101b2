/*
 * Reports a course's registration state on this machine. Nothing is stored or sent, so every
 * method except the first returns a fixed refusal or an empty value.
 */
using System;
using CL.DAL;

namespace CL.BLLClient
{
    /// <summary>
    /// 本机的课程注册状态。本程序不保存也不接受任何注册：课程允许试用时为试用（0），否则为未注册（-2）。
    /// </summary>
    public class SerialCodeHelper
    {
        public int GetIsSerialCodeExists(int courseId, string machineId)
        {
            object allowTest = new BaseData().ExecuteScalar("SELECT AllowTest FROM course WHERE CourseId=@p0", courseId);
            // A missing course row gives null and therefore -2. Only an AllowTest value that
            // converts to true yields 0.
            return allowTest != null && Convert.ToBoolean(allowTest) ? 0 : -2;
        }

        /// <summary>
        /// 已提交的课程申请码：没有。
        /// </summary>
        public object GetSubmitForCodeData(int courseId, string machineId)
        {
            return string.Empty;
        }

        /// <summary>
        /// 提交注册码：没有可接受注册的授权服务器，一律拒绝（-1）。
        /// </summary>
        public int RegisterSerialCode(int courseId, string serialCode, string machineId)
        {
            return -1;
        }

        /// <summary>
        /// These two return 0 and false for any course or address.
        /// </summary>
        public int GetCourseGrant(int courseId, string macAddress)
        {
            return 0;
        }

        public object CheckSerialCode(int courseId, string macAddress)
        {
            return false;
        }
    }
}
