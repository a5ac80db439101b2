/*
 * Numbers the ways answers are revealed. Several members share a value, so Enum.ToString on such a
 * value may return any of its names; compare values rather than names.
 */
namespace CL.Entity
{
    /// <summary>
    /// 答案呈现方式；同一数值的成员是同一方式的不同叫法
    /// </summary>
    public enum SubjectShowTime
    {
        NoShowAnalysis = 0,
        AfterIfRight = 1,
        Maual = 2,
        AppointChapter = 3,
        AfterSubmit = 4,
        提交时 = 4,
        AnswerAfterSubmit = 4,
        Always = 5,
        随时 = 5,
        AfterAnswer = 6,
        OperateShowAnswer = 7,
        SubjectBringAnswer = 8,
        AnswerAtTop = 9,
        AnswerAtBottom = 10,
        view = 11,
        PrintSubjectTest = 12
    }
}
