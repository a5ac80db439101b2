/*
 * Event argument classes that carry data to handlers: two wrap the given sequence of DataRow by
 * reference, and one carries a change in member points.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 公共提示信息
    /// </summary>
    public class PublicMessageEvents : EventArgs
    {
        public PublicMessageEvents(IEnumerable<DataRow> rows)
        {
            dr = rows;
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps handlers from replacing it.
        /// </summary>
        public IEnumerable<DataRow> dr { get; private set; }
    }

    /// <summary>
    /// 考试结束消息
    /// </summary>
    public class showMessageEvents : EventArgs
    {
        public showMessageEvents(IEnumerable<DataRow> rows)
        {
            dr = rows;
        }

        public IEnumerable<DataRow> dr { get; private set; }
    }

    /// <summary>
    /// 会员积分变化
    /// </summary>
    public class wxPointChangedEvents : EventArgs
    {
        public wxPointChangedEvents(int changedPoints)
        {
            ChangedPoints = changedPoints;
        }

        public int ChangedPoints { get; private set; }
    }
}
