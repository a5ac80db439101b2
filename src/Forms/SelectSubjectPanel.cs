#pragma warning disable
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.BLLClient;
using CL.Entity;
using TALVITOR.ExamClient.Forms;
using System.Data;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SelectSubjectPanel : UserControl
    {
        /// <summary>
        /// Container for non-visual components; it may stay null, so Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonPanel panLeft;
        private KryptonPanel panLeftTitle;
        private KryptonLabel lblLeftTitle;
        private KryptonLabel kryptonLabel1;
        private KryptonPanel panTools;
        private SubjectShowPanel subjectShowPanel1;
        private ImageList imageList1;
        private KryptonPanel pan1;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel pan2;
        private KryptonLabel lblTotalCount;
        private KryptonLabel kryptonLabel2;
        private KryptonDataGridView grid;
        private KryptonCheckBox chkSelectAll;
        private KryptonPanel panDistrict;
        private KryptonPanel panError;
        private RadioButton rbErrCount3;
        private RadioButton rbErrCount2;
        private RadioButton rbErrCount1;
        private RadioButton rbErrCount0;
        private KryptonLabel kryptonLabel3;
        private RadioButton rbErrStatus1;
        private RadioButton rbErrStatus0;
        private HtmlRenderer.HtmlLabel htmSubjectContext;
        private DataGridViewCheckBoxColumn bselected;
        private DataGridViewTextBoxColumn ctitle;
        private DataGridViewTextBoxColumn gcchaptername;
        private DataGridViewTextBoxColumn csubjectname;
        private DataGridViewTextBoxColumn danswerdate;
        private DataGridViewTextBoxColumn iwrong;
        private DataGridViewTextBoxColumn isubjectid;
        private DataGridViewTextBoxColumn gcchapterid;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonBorderEdge kryptonBorderEdge9;
        private KryptonLinkLabel lnkScreen;
        private KryptonLinkLabel lnkZoomin;
        private KryptonLinkLabel lnkZoomout;
        private KryptonLinkLabel lnkPrint;
        private KryptonLinkLabel lnkReTest;
        private KryptonLinkLabel lnkShowAllAnswer;
        private KryptonLinkLabel lnkBack;
        private KryptonLinkLabel lnkCompleteTest;
        private KryptonLinkLabel btnShowEbbinghaus;
        private KryptonLinkLabel lnkClearAll;
        private KryptonLinkLabel lnkStartTest;
        private KryptonLinkLabel lnkRemoveItem;
        private KryptonLinkLabel lnkStartTestSelected;
        private KryptonLabel lblDistrictCaption;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        private ChapterListPanel tlChapterList;
        private CourseHelper dalHelper;
        private DataTable tblChapter;
        private int showpanel;
        private int _selectType;
        private int _courseid;
        private int _coursetype;
        /// <summary>
        /// The parent control is held by reference, while the two fields after it are value types.
        /// </summary>
        private Control ctlParent;
        /// <summary>
        /// Point and Size are structs, so assigning them stores a copy of a location and size that
        /// later moves or resizes of the control do not change.
        /// </summary>
        private Point location_bak;
        private Size size_bak;

        /// <summary>
        /// Follows the dispose pattern: with disposing true (an explicit Dispose call) managed
        /// components are released, while with false (finalization) they are left alone because
        /// they may already be finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skipping a null container avoids a NullReferenceException when no component was ever
            // added.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs last, so the base control releases its own resources only after the components
            // it may depend on are gone.
            base.Dispose(disposing);
        }
    }
}
