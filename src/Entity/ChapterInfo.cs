namespace TALVITOR.ExamClient.Entity
{
    /// <summary>
    /// 章节树节点的 Tag
    /// </summary>
    public class ChapterInfo
    {
        public int ID { get; set; }
    }
}
