/*
 * Edits the user's note for one subject. The constructor loads the existing note text, and saving
 * writes the text back with the stored subject id and type, exposes it through Note and closes
 * with OK.
 */
using System;
using System.Windows.Forms;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 写笔记：显示题目已有的笔记，确定后保存并由 Note 返回
    /// </summary>
    public partial class frmWriteNote : BaseDialogForm
    {
        private CourseHelper dalCourse = new CourseHelper();
        private int _subjectId;
        private int _type;

        public frmWriteNote(int subjectId, int type)
        {
            InitializeComponent();
            _subjectId = subjectId;
            _type = type;
            try
            {
                txtNote.Text = dalCourse.GetSubjectMyNotetext(subjectId);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
                // On a load failure the message is shown and the form disposes itself at once.
                Dispose();
            }
        }

        /// <summary>
        /// 保存的笔记
        /// </summary>
        public string Note { get; private set; }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                dalCourse.WriteSubjectNote(_subjectId, _type, txtNote.Text);
                Note = txtNote.Text;
                // Note and OK are set only after WriteSubjectNote returns; on an exception the
                // dialog stays open and Note keeps its previous value.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }
    }
}
