namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectList
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SubjectList";
            this.Size = new System.Drawing.Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
