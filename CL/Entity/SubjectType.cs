/*
 * Numbers question types by their database TypeId, with many alias names for each number. Because
 * aliases share values, converting a value to text may return any of its aliases, and a switch
 * cannot list two names for the same number. SubjectTypeHelper maps the numbers 0 to 7 to display
 * names.
 */
namespace CL.Entity
{
    /// <summary>
    /// 题型；数值即数据库中的题型编号（TypeId），同一编号的成员是同一题型的不同叫法
    /// </summary>
    public enum SubjectType
    {
        /// <summary>
        /// -1 means no type and falls outside SubjectTypeHelper's name table.
        /// </summary>
        None = -1,
        nosubjecttype = -1,

        ST_Single = 0,
        TrueOrFalse = 0,
        Single = 0,
        SingleSelect = 0,
        singleselect = 0,
        SingleChoice = 0,
        单选题 = 0,

        ST_Multi = 1,
        Complete = 1,
        Multi = 1,
        MultiSelect = 1,
        multipleselect = 1,
        MultiChoice = 1,
        MultiChoose = 1,
        MultipleChoiceQuestion = 1,
        多选题 = 1,

        ST_Fill = 2,
        Judge = 2,
        FillBlank = 2,
        FillBlankQuestion = 2,
        blanksfilling = 2,
        BlankQuestion = 2,
        填空题 = 2,

        ST_Judge = 3,
        Blank = 3,
        JudgeRight = 3,
        Judgement = 3,
        JudgmentQuestion = 3,
        JudgeChoice = 3,
        trueorfalse = 3,
        判断题 = 3,
        FillIn = 3,

        ST_Bool = 4,
        Discuss = 4,
        indefiniteselect = 4,
        IndefiniteChoiceQuestion = 4,
        UncertainSelect = 4,
        量表题 = 4,

        ST_Subjective = 5,
        ShortSelect = 5,
        ShortAnswer = 5,
        ShortAnswerQuestion = 5,
        Short = 5,
        SimpleQuestionAndAnswer = 5,
        text = 5,
        论述题 = 5,

        ST_Extra = 6,
        Multiple = 6,
        UnFixSubject = 6,
        TousheMulti = 6,
        ReadSubject = 6,
        numeric = 6,
        接龙题 = 6,

        /// <summary>
        /// From 7 on, each number has a single name.
        /// </summary>
        匹配题 = 7,

        E = 7,
        F = 8,
        G = 9,
        H = 10,
        I = 11,
        J = 12,
        K = 13,
        L = 14
    }
}
