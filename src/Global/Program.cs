/*
 * Holds one application-wide GlobalSetting instance, created once and shared through
 * Program.GlobalSet, whose CloseFormId any code can read or set.
 */
namespace TALVITOR.ExamClient.Global
{
    public static class Program
    {
        private static readonly GlobalSetting globalSet = new GlobalSetting();

        public static GlobalSetting GlobalSet
        {
            get { return globalSet; }
        }
    }

    public class GlobalSetting
    {
        /// <summary>
        /// 关闭的窗体标识
        /// </summary>
        public string CloseFormId { get; set; }
    }
}
