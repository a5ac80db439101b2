/*
 * Groups panel number constants in nested classes, so callers write
 * ConstInformation.ShowPanel.SubjectPanel.
 */
namespace CL.Entity
{
    public static class ConstInformation
    {
        /// <summary>
        /// 练习面板中的子面板编号
        /// </summary>
        public static class ShowPanel
        {
            public const int SubjectPanel = 2;
        }
    }
}
