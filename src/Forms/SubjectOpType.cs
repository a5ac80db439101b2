namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 试题面板的操作方式
    /// </summary>
    public enum SubjectOpType
    {
        Texting
    }
}
