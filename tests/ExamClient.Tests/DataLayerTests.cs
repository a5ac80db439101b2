/*
 * Checks that the program's private InitDBConnection recreates a missing local database file and
 * turns an unreadable one into a connection error.
 */
using System;
using System.IO;
using System.Reflection;
using CL.DAL;
using CL.Utility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Program.InitDBConnection opens the local database file named by FileHelper.
    /// </summary>
    [Collection("LocalDatabase")]
    public class DataLayerTests
    {
        private static void InitDBConnection()
        {
            // InitDBConnection is private and static, so it is reached by reflection. Rethrowing
            // the inner exception lets the tests see the real error instead of the reflection
            // wrapper.
            MethodInfo init = Type.GetType("TALVITOR.ExamClient.Program, ExamClient")
                .GetMethod("InitDBConnection", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                init.Invoke(null, new object[] { true });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void FreshStartCreatesDatabaseFromSchema()
        {
            string file = FileHelper.GetFullFileName("myoffice");
            File.Delete(file);

            InitDBConnection();

            Assert.True(File.Exists(file));
            // A count of 0 from View_SubjectList shows the schema, views included, was built on an
            // empty database.
            Assert.Equal(0L, new BaseData().ExecuteScalar("SELECT COUNT(*) FROM View_SubjectList"));
        }

        [Fact]
        public void UnopenableFileFailsTheConnect()
        {
            string file = FileHelper.GetFullFileName("myoffice");
            // 4096 "x" characters make a file that exists but cannot be opened as a database. The
            // finally block removes it so later tests start fresh.
            File.WriteAllText(file, new string('x', 4096));
            try
            {
                Exception e = Assert.ThrowsAny<Exception>(() => InitDBConnection());
                Assert.StartsWith("数据库连接出错:", e.Message);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
