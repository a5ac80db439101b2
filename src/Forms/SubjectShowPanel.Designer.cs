namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public SubjectList subjectList;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panPageNavigate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnGO;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveLast;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveNext;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMovePre;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveFirst;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPageCount;
        private CL.BLLClient.CourseHelper dalHelper;
        private System.Data.DataTable tblList;
        private System.Data.DataView dvList;
        private System.Collections.Generic.List<CL.Entity.SubjectType> lstType;
        private bool _showAnswer;
        private CL.Entity.SubjectShowTime _showtime;
        private System.Collections.Generic.List<CL.Entity.SubjectType> _lstSelectedSubjectType;
        private int _subjectFilterRange;
        private int _tmpPageSize;
        private int _pageSize;
        private int _pageIndex;
        private int _pageCount;
        private int _curSubjectIndex;
        private System.EventHandler al;
        private System.EventHandler am;
        private bool _isSingleModle;
        private MyBrowser wb;

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

}
