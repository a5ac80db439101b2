namespace CL.BLLClient
{
    /// <summary>
    /// 试卷服务的客户端；试卷取自本地库（CourseHelper），调用方只创建它。
    /// </summary>
    public class ZincPaperHelper
    {
    }
}
