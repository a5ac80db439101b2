/*
 * Integer constants identifying exam panel modules, compared as plain ints.
 */
namespace CL.DBUtility
{
    /// <summary>
    /// 考试面板的功能模块序号（frmMain.ShowPanelInExamPanel）。
    /// </summary>
    public static class ExamModuleType
    {
        public const int Test = 1;
        public const int Ebbinghaus = 6;
    }
}
