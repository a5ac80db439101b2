/*
 * Holds a message telling the user that exam time has run out and the paper will be submitted
 * automatically.
 */
namespace CL.Utility
{
    public static class AppMessage
    {
        public const string MSG0278 = "考试时间已到，系统将自动交卷！";
    }
}
