/*
 * Looks up a course name through CourseHelper and shortens it for display.
 */
using CL.BLLClient;

namespace CL.Utility
{
    public static class EnCourseList
    {
        /// <summary>
        /// 课程简介（课程名称），超过maxLength个字时截断。
        /// </summary>
        public static string GetCourseInfoByCourseId(int courseId, int maxLength)
        {
            string info = new CourseHelper().GetCourseName(courseId);
            // Keeps the first maxLength characters, so a 12-character name with maxLength 8
            // returns 8 characters.
            return info.Length > maxLength ? info.Substring(0, maxLength) : info;
        }
    }
}
