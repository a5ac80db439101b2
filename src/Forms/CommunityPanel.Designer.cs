namespace TALVITOR.ExamClient.Forms {
    partial class CommunityPanel : System.Windows.Forms.UserControl {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private CLTreeView tlChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panTools;
        private SubjectShowPanel subjectShowPanel1;
        private System.Windows.Forms.ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox txtSubjectContext;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSelectAll;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSplit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAllAnswer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCompleteTest;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBack;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClearAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStartTest;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStartTestSelected;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemoveItem;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan0;
        private System.Windows.Forms.RadioButton rbShowType1;
        private System.Windows.Forms.RadioButton rbShowType0;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panCollectDate;
        private System.Windows.Forms.RadioButton rgCollectDate4;
        private System.Windows.Forms.RadioButton rgCollectDate3;
        private System.Windows.Forms.RadioButton rgCollectDate2;
        private System.Windows.Forms.RadioButton rgCollectDate1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private System.Windows.Forms.RadioButton rgCollectDate0;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bselected;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctext;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchaptername;
        private System.Windows.Forms.DataGridViewTextBoxColumn csubjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn dchangedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn isubjectid;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchapterid;

        private CL.BLLClient.CourseHelper dalHelper;
        private System.Data.DataTable tblChapter;
        private int showpanel;
        private int _selectType;
        private int _courseid;
        private int _coursetype;
        private System.Windows.Forms.Control ctlParent;
        private System.Drawing.Point location_bak;
        private System.Drawing.Size size_bak;
    }
}
