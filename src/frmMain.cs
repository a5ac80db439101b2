/*
 * Holds the state of the exam client's main window: Krypton and WinForms controls for the home,
 * exam, search and message areas, content panels such as test, simulation list, community, outline
 * and video, and the current class, subclass and course selection. It also keeps System.Threading
 * timers, a worker thread, busy flags, data tables and lock objects for background work. The
 * constructor only builds the controls through InitializeComponent, and Dispose releases the
 * designer container before handing off to the base form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DBUtility;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        #region 变量定义

        /// <summary>
        /// Designer container for non-visual components; it can be null, which Dispose checks
        /// before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonPanel panHome;
        private KryptonPanel panExam;
        private KryptonPanel panLeftHome;
        private KryptonPanel panSubClassBig;
        private KryptonLabel kryptonLabel2;
        private KryptonButton btnHome;
        private PictureBox picLogo;
        private PictureBox btnServiceQQ;
        private KryptonLinkLabel lnkHomePage;
        private KryptonCheckSet kryptonCheckSet1;
        private ProgressBar pbDownload;
        private KryptonContextMenu cm;
        private KryptonContextMenuItems cmGroup;
        private PictureBox picAD;
        private KryptonLinkLabel lblSystemMsg;
        private KryptonPanel kryptonPanel1;
        private KryptonLinkLabel lnkChangeHost;
        private KryptonPanel panBottom0;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonLabel kryptonLabel1;
        private PictureBox pictureBox1;
        private KryptonLabel kryptonLabel3;
        private PictureBox pictureBox2;
        private PictureBox picLogoRight;
        private KryptonPanel panBottom1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonLinkLabel lblHomePage;
        private PictureBox picShowTestCount;
        private KryptonLabel kryptonLabel7;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox9;
        private KryptonLinkLabel lnkCourseHelperMenu;
        private PictureBox picShowMessage;
        private ToolTip toolTip1;
        private KryptonPanel panTestcount;
        private KryptonLinkLabel btnSetTestCountOneDay;
        private KryptonLabel lblTestCountMessage;
        private KryptonContextMenu cmCourse;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonPanel panMsgOfSimulation;
        private PictureBox lblFlagOfSimulation;
        private KryptonLinkLabel lblMsgOfSimulation;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge9;
        private PictureBox picMedal;
        private KryptonPanel panPublicMessage;
        private KryptonLinkLabel lblPublicMessage;
        private KryptonPanel panSubClass;
        private KryptonPanel panSearchTools;
        private KryptonLinkLabel lblSearchText2;
        private KryptonLinkLabel lblSearchText1;
        private KryptonLinkLabel lblSearchText0;
        private KryptonLabel kryptonLabel4;
        private KryptonPanel picSearchCourse;
        private KryptonLabel lblSearchCourse;
        private TextBox txtSearchChar;
        private PictureBox picArrow;
        /// <summary>
        /// Created with the form, so each frmMain instance has its own CourseHelper.
        /// </summary>
        private CourseHelper _courseHelper = new CourseHelper();
        /// <summary>
        /// Class and subclass ids start at 0, while course id and type below start at -1.
        /// </summary>
        private int _curParentClassId = 0;
        private int _curSubClsssId = 0;
        private int _curCourseId = -1;
        private int _curCourseType = -1;
        private string _caption;
        private bool _drawCaption = false;
        public bool IsBook = false;//阅读模式

        private MyCenterPanel panMyCenter;
        private TestPanel panTest;
        private SimulationListPanel panSimulationList;
        private SelectSubjectPanel panWrongList;
        private SelectSubjectPanel panCollectList;
        private SelectSubjectPanel panRemember;
        private CommunityPanel panCommunity;
        private ExchangeDataPanel panExchange;
        private CourseOutlinePanel panOutline;
        private QuickViewSubjectPanel panQuickView;
        private CourseVedioPanel panVedio;

        /// <summary>
        /// Check buttons for the top-level classes and for the subclasses, kept in two separate
        /// lists.
        /// </summary>
        private List<KryptonCheckButton> _lstCourseClass = new List<KryptonCheckButton>();
        private List<KryptonCheckButton> _lstCourseSubClass = new List<KryptonCheckButton>();

        /// <summary>
        /// System.Threading.Timer callbacks run on thread-pool threads, not the UI thread, so any
        /// control they touch must be reached through Invoke or BeginInvoke.
        /// </summary>
        private System.Threading.Timer t_checknet;
        private System.Threading.Timer t_upload;
        private System.Threading.Thread thdownbase;
        private bool _isCheckAuto = false;

        private KryptonCheckButton chkbtn_old;

        /// <summary>
        /// Plain bool fields, not volatile, so a value written on one thread is not guaranteed to
        /// be seen at once on another.
        /// </summary>
        public bool downloading = false;
        public bool downloadingSubject = false;

        private bool uploading = false;
        private bool isformclosing = false;

        ClientDataExchange clsup;
        ClientDataExchange clsdown;
        ClientDataExchange dalupdatesubject;

        /// <summary>
        /// volatile only makes each read and write of the table reference visible across threads;
        /// it does not make the rows safe to edit concurrently, which is what an object like
        /// lockEditRow can guard.
        /// </summary>
        private volatile DataTable tblSubjectFullInfo = null;
        /// <summary>
        /// Static, so this lock is shared by every frmMain instance, unlike downloadBaseItem and
        /// lockEditRow, which are separate for each form.
        /// </summary>
        private static object lockDownSubject = new object();
        private object downloadBaseItem = new object();
        /// <summary>
        /// Starts at 2; nothing in this class changes it.
        /// </summary>
        private int MaxThread = 2;

        private bool downloadingFullInfo = false;
        private object lockEditRow = new object();

        private WaitDialogFormHadProgress waitform_process;

        #endregion

        #region 公共消息处理

        private KryptonContextMenuItem m_Member;

        private System.Threading.Timer t_checkmessage;
        private System.Threading.Timer t_checkphonead;
        private CL.BLLClient.MessageHelper dalMsg = new MessageHelper();
        /// <summary>
        /// The message table starts as an empty DataTable, while tblImageList starts as null, so
        /// code reading the image list must allow for null until it is assigned.
        /// </summary>
        private DataTable tblMessageList = new DataTable();
        private DataTable tblImageList;

        private BuyCoursePanel buyCoursePanel;

        /// <summary>
        /// Both counters and the index start at zero.
        /// </summary>
        private int showMessageCount = 0;
        private int showPhotoADCount = 0;
        private int showMessageIndex = 0;
        /// <summary>
        /// Static like lockDownSubject, so it is shared across all instances of the form.
        /// </summary>
        private static object lockMessge = new object();

        private System.Threading.Timer t_checksimulationlog;
        private CL.BLLClient.CustomerRHelper dalCusMsg = new CustomerRHelper();
        private DataTable tblSimulationlog = new DataTable();
        private int showSimulationlogIndex = 0;
        private int preSubClassId_ShowLog = 0;

        #endregion

        #region 鼠标拖动置顶窗体

        /// <summary>
        /// Starts false, meaning no mouse button is held down on the form.
        /// </summary>
        private bool bmousedown = false;

        public frmMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, as on an explicit Dispose call;
            // on the finalizer path disposing is false and they are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called last so the base form's cleanup still runs after the container is released.
            base.Dispose(disposing);
        }
        #endregion
    }
}
