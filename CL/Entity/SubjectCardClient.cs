/*
 * Created for one paper ID. The callback is a delegate that callers assign and may leave null.
 */
using System;

namespace CL.Entity
{
    /// <summary>
    /// 试卷的答题卡；NotifyIconPlacedHandler(cardIndex, row, col)在题目放到卡上时调用
    /// </summary>
    public class SubjectCardClient
    {
        private readonly int paperId;

        public SubjectCardClient(int paperId)
        {
            this.paperId = paperId;
        }

        public Action<int, int, int> NotifyIconPlacedHandler { get; set; }
    }
}
