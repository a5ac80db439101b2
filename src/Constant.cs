namespace TALVITOR.ExamClient
{
    /// <summary>
    /// Names in the course package: the package file and its folders, and the data table files at
    /// its root (subject and outline tables are matched by prefix, e.g. CourseSubject1.json).
    /// </summary>
    public static class Constant
    {
        public const string DataTableCourseItem = "CourseItem.json";
        public const string DataTableCourseChapter = "CourseChapter.json";
        public const string DataTableCourseVedio = "CourseVedio.json";

        public static string DataTableCourseSubject
        {
            get { return "CourseSubject"; }
        }

        public static string DataTableCourseOutline
        {
            get { return "CourseOutline"; }
        }

        public static string CourseDownloadMap
        {
            get { return "course.zip"; }
        }

        public static string CourseDownloadMapSuffix
        {
            get { return "zip"; }
        }

        public static string ClassInfoFileName
        {
            get { return "ClassInfo"; }
        }

        public static string UnzippedFolder
        {
            get { return "unzipped"; }
        }
    }
}
