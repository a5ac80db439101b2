/*
 * Manages member accounts on the download server: registration, login, profile and password
 * changes, password recovery, and reading other learners' simulation exam records. Every access to
 * Remote builds a new MySqlHelper, so no helper instance is shared between statements. Passwords
 * are passed as parameters and hashed by the server inside each statement with SHA2(..., 256), so
 * stored and compared values are always digests. Mail is never sent directly; rows are queued in
 * member_mail for the server.
 */
using System;
using System.Data;
using CL.DAL;

namespace CL.BLLClient
{
    /// <summary>
    /// 下载服务器上的会员：注册、登录、资料与密码，以及其他学员的模拟考试记录。密码只存SHA-256摘要。
    /// </summary>
    public class CustomerRHelper
    {
        /// <summary>
        /// 每次取当前选定的下载服务器。
        /// </summary>
        private static MySqlHelper Remote
        {
            // A new instance per access, so CreateNewCustomer's INSERT and its follow-up SELECT
            // run through two separate helpers.
            get { return new MySqlHelper(); }
        }

        public CustomerRHelper()
        {
        }

        public CustomerRHelper(string localConnectionString)
        {
        }

        /// <summary>
        /// 返回新会员id；-1 名字已被申请，-2 邮箱已被申请，-3 手机号已被申请。
        /// </summary>
        public int CreateNewCustomer(string userName, string password, string email, string phone, string district, string machineId)
        {
            // Checks run in the order name, email, phone, and the first clash decides the code; a
            // name and email both taken returns -1.
            if (ExistsCusName(userName))
                return -1;
            if (CheckEmail(email))
                return -2;
            // An empty phone skips the check, so many members can register without a phone.
            if (phone.Length > 0 && Exists("Phone", phone))
                return -3;
            // @p0 is used twice, so NickName starts out equal to UserName.
            Remote.ExecuteNonQuery("INSERT INTO member (UserName, Password, Email, Phone, District, MachineId, NickName, CreateDate) VALUES (@p0, SHA2(@p1, 256), @p2, @p3, @p4, @p5, @p0, NOW())",
                userName, password, email, phone, district, machineId);
            // The new id is read back by name, which the uniqueness check above keeps unambiguous.
            return Convert.ToInt32(Remote.ExecuteScalar("SELECT UserId FROM member WHERE UserName=@p0", userName));
        }

        /// <summary>
        /// 返回会员id；名字或密码不对时为0。
        /// </summary>
        public int CustomerLogin(string userName, string password)
        {
            // When no row matches, the scalar comes back empty and Convert.ToInt32 yields 0, which
            // callers treat as a failed login.
            return Convert.ToInt32(Remote.ExecuteScalar("SELECT UserId FROM member WHERE UserName=@p0 AND Password=SHA2(@p1, 256)", userName, password));
        }

        public bool ExistsCusName(string userName)
        {
            return Exists("UserName", userName);
        }

        public bool CheckEmail(string email)
        {
            return Exists("Email", email);
        }

        public bool VerifyCustomer(int userId, string password)
        {
            // The candidate password is hashed the same way as the stored one, so the count is
            // above zero only on an exact match.
            return Convert.ToInt32(Remote.ExecuteScalar("SELECT COUNT(*) FROM member WHERE UserId=@p0 AND Password=SHA2(@p1, 256)", userId, password)) > 0;
        }

        public void EditCustomer(int userId, string phone, string email, string district)
        {
            Remote.ExecuteNonQuery("UPDATE member SET Phone=@p1, Email=@p2, District=@p3 WHERE UserId=@p0", userId, phone, email, district);
        }

        public void ChangePassword(int userId, string password)
        {
            Remote.ExecuteNonQuery("UPDATE member SET Password=SHA2(@p1, 256) WHERE UserId=@p0", userId, password);
        }

        /// <summary>
        /// 找回密码的验证码邮件。
        /// </summary>
        public void SendCheckCodeByEMail(string email, string code)
        {
            SendMail(email, "找回密码验证码", "您的验证码：" + code);
        }

        /// <summary>
        /// 给该邮箱的会员设一个新密码并发到邮箱；没有该邮箱的会员时返回false。
        /// </summary>
        public bool SendPasswordByEMail(string email)
        {
            // Takes the first eight of the 32 hex digits in the GUID's "N" form, giving an
            // 8-character password.
            string password = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Zero affected rows means no member has this email; the mail is only queued after the
            // update succeeds.
            if (Remote.ExecuteNonQuery("UPDATE member SET Password=SHA2(@p1, 256) WHERE Email=@p0", email, password) == 0)
                return false;
            SendMail(email, "找回密码", "您的新密码：" + password);
            return true;
        }

        /// <summary>
        /// 该小类课程中最近交卷的模拟考试，列ExamId。
        /// </summary>
        public object GetCustomerSimulationList(int subClassId, string userCode)
        {
            return Remote.GetDataTable("SELECT p.Id AS ExamId FROM member_paper p JOIN course c ON c.CourseId=p.CourseId WHERE c.SubClassId=@p0 AND p.Status=1 ORDER BY p.UploadDate DESC LIMIT 50", subClassId);
        }

        public object LoadSimulationLog(int subClassId, string userCode)
        {
            return GetCustomerSimulationList(subClassId, userCode);
        }

        public DataTable GetSimulationLog(int examId)
        {
            // AllSimulation_score sums every paper of that member in the same course; papers
            // scoring 80 and 90 give 170.
            return Remote.GetDataTable("SELECT p.UploadDate AS LxDateTime, m.HeaderPic AS UserHeaderPic, m.NickName, p.LastExamTime AS LastSimulation_DateTime, "
                + "p.Score AS LastSimulation_score, (SELECT SUM(a.Score) FROM member_paper a WHERE a.UserId=p.UserId AND a.CourseId=p.CourseId) AS AllSimulation_score, "
                + "p.PaperTotalScore AS ExamScore FROM member_paper p JOIN member m ON m.UserId=p.UserId WHERE p.Id=@p0", examId);
        }

        public object GetServerTime()
        {
            // Returned as text in yyyy-MM-dd HH:mm:ss form, using the server clock rather than the
            // local one.
            return Convert.ToDateTime(Remote.ExecuteScalar("SELECT NOW()")).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 邮件由下载服务器从member_mail发出。
        /// </summary>
        private static void SendMail(string email, string subject, string body)
        {
            Remote.ExecuteNonQuery("INSERT INTO member_mail (Email, Subject, Body, CreateDate) VALUES (@p0, @p1, @p2, NOW())", email, subject, body);
        }

        private bool Exists(string column, string value)
        {
            // The column name is spliced into the SQL text, so callers pass only fixed column
            // names; the value stays a parameter.
            return Convert.ToInt32(Remote.ExecuteScalar("SELECT COUNT(*) FROM member WHERE " + column + "=@p0", value)) > 0;
        }
    }
}
