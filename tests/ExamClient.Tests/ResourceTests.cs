/*
 * Opens each listed form or panel after the database connection has been set up and checks that it
 * becomes visible. The type is looked up by name in the program assembly and built with the row's
 * arguments. A control that is not a form is placed in a new Form so that it can be shown.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// The forms and panels that read their own .resx or Properties.Resources open under Mono.
    /// </summary>
    [Collection("LocalDatabase")]
    public class ResourceTests
    {
        /// <summary>
        /// Values after the type name are passed to the matching constructor. Rows without them use
        /// the parameterless one.
        /// </summary>
        [Theory]
        [InlineData("TALVITOR.ExamClient.Member.frmShowMedal", 1, 0)]
        [InlineData("TALVITOR.ExamClient.Member.frmRegister", 0)]
        [InlineData("TALVITOR.ExamClient.Subject.frmShowEbbinghaus", 1, 0)]
        [InlineData("TALVITOR.ExamClient.Subject.frmSearchSubject", 1, 0)]
        [InlineData("TALVITOR.ExamClient.Forms.CourseOutlinePanel")]
        [InlineData("TALVITOR.ExamClient.Forms.SelectSubjectPanel", 0)]
        [InlineData("TALVITOR.ExamClient.Forms.TestPanel")]
        public void OpensWithItsResources(string type, params object[] args)
        {
            Ui.Call(Ui.Program, "InitDBConnection", true);
            using (Control c = (Control)Activator.CreateInstance(Ui.Program.Assembly.GetType(type), args))
            {
                // The object initializer adds c to the new Form's Controls collection.
                Form form = c as Form ?? new Form { Controls = { c } };
                Ui.Answer(DialogResult.OK, () => form.Show());
                Assert.True(c.Visible);
                form.Close();
            }
        }
    }
}
