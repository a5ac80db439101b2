/*
 * A WinForms user control that lets a logged-in user upload or download study history for one
 * course, and shows the last upload and download times kept in local settings. LoadPanel must run
 * first: it creates the CourseHelper whose connection RefreshTime reads, and stores the course id
 * and type. A click on either picture goes through ExchangeData, which checks preconditions, asks
 * for confirmation, then runs UploadData or DownloadData behind a wait dialog and refreshes the
 * times. Hover handlers swap each picture between two images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.Utility;
using CL.Entity;
using CL.BLLClient;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms
{
    public class ExchangeDataPanel : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private KryptonCheckBox chkClearServerData;
        private KryptonPanel kryptonPanel2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonLabel btnExchange;
        private System.Windows.Forms.PictureBox picUpload;
        private System.Windows.Forms.PictureBox picDownload;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel lblLastDownloadTime;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel lblLastUploadTime;
        private KryptonLabel kryptonLabel2;

        /// <summary>
        /// Created lazily in LoadPanel; RefreshTime uses its Connect, so RefreshTime needs
        /// LoadPanel to have run first.
        /// </summary>
        private CourseHelper dalHelper;
        private int _courseid;
        /// <summary>
        /// Set to -1 by the constructor, and ExchangeData rejects any value of 0 or less, so both
        /// buttons only show an error until LoadPanel supplies a positive type.
        /// </summary>
        private int _courseType;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExchangeDataPanel));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chkClearServerData = new KryptonCheckBox();
            this.kryptonPanel2 = new KryptonPanel();
            this.lblLastDownloadTime = new KryptonLabel();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonLabel6 = new KryptonLabel();
            this.lblLastUploadTime = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.picDownload = new System.Windows.Forms.PictureBox();
            this.picUpload = new System.Windows.Forms.PictureBox();
            this.btnExchange = new KryptonLabel();
            this.kryptonBorderEdge3 = new KryptonBorderEdge();
            this.kryptonBorderEdge2 = new KryptonBorderEdge();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.kryptonBorderEdge8 = new KryptonBorderEdge();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "image0");
            this.imageList1.Images.SetKeyName(1, "image1");
            this.imageList1.Images.SetKeyName(2, "image2");
            this.imageList1.Images.SetKeyName(3, "image3");
            // 
            // chkClearServerData
            // 
            this.chkClearServerData.LabelStyle = LabelStyle.NormalControl;
            this.chkClearServerData.Location = new System.Drawing.Point(201, 392);
            this.chkClearServerData.Name = "chkClearServerData";
            this.chkClearServerData.Size = new System.Drawing.Size(235, 20);
            this.chkClearServerData.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.chkClearServerData.TabIndex = 53;
            this.chkClearServerData.Text = "chkClearServerData";
            this.chkClearServerData.Values.Text = "chkClearServerData";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.kryptonPanel2.Controls.Add(this.lblLastDownloadTime);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel6);
            this.kryptonPanel2.Controls.Add(this.lblLastUploadTime);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel2.Controls.Add(this.picDownload);
            this.kryptonPanel2.Controls.Add(this.picUpload);
            this.kryptonPanel2.Controls.Add(this.btnExchange);
            this.kryptonPanel2.Controls.Add(this.kryptonBorderEdge3);
            this.kryptonPanel2.Controls.Add(this.kryptonBorderEdge2);
            this.kryptonPanel2.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonPanel2.Controls.Add(this.kryptonBorderEdge8);
            this.kryptonPanel2.Controls.Add(this.chkClearServerData);
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 12);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(930, 481);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel2.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel2.StateCommon.ColorStyle = PaletteColorStyle.Rounding4;
            this.kryptonPanel2.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("kryptonPanel2.StateCommon.Image")));
            this.kryptonPanel2.StateCommon.ImageStyle = PaletteImageStyle.Tile;
            this.kryptonPanel2.TabIndex = 54;
            // 
            // lblLastDownloadTime
            // 
            this.lblLastDownloadTime.Location = new System.Drawing.Point(455, 366);
            this.lblLastDownloadTime.Name = "lblLastDownloadTime";
            this.lblLastDownloadTime.Size = new System.Drawing.Size(132, 20);
            this.lblLastDownloadTime.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.lblLastDownloadTime.StateCommon.ShortText.Font = new System.Drawing.Font("FontName", 9F);
            this.lblLastDownloadTime.TabIndex = 80;
            this.lblLastDownloadTime.Values.Text = "lblLastTime";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(455, 349);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(159, 20);
            this.kryptonLabel5.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("FontName", 9F);
            this.kryptonLabel5.TabIndex = 79;
            this.kryptonLabel5.Values.Text = "kryptonLabel5";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(453, 318);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(128, 29);
            this.kryptonLabel6.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonLabel6.StateCommon.ShortText.Font = new System.Drawing.Font("FontName", 14F);
            this.kryptonLabel6.TabIndex = 78;
            this.kryptonLabel6.Values.Text = "kryptonLabel6";
            // 
            // lblLastUploadTime
            // 
            this.lblLastUploadTime.Location = new System.Drawing.Point(38, 366);
            this.lblLastUploadTime.Name = "lblLastUploadTime";
            this.lblLastUploadTime.Size = new System.Drawing.Size(132, 20);
            this.lblLastUploadTime.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.lblLastUploadTime.StateCommon.ShortText.Font = new System.Drawing.Font("FontName", 9F);
            this.lblLastUploadTime.TabIndex = 77;
            this.lblLastUploadTime.Values.Text = "lblLastTime";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(38, 349);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(159, 20);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("FontName", 9F);
            this.kryptonLabel2.TabIndex = 76;
            this.kryptonLabel2.Values.Text = "kryptonLabel2";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(36, 318);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(128, 29);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("FontName", 14F);
            this.kryptonLabel1.TabIndex = 75;
            this.kryptonLabel1.Values.Text = "kryptonLabel1";
            // 
            // picDownload
            // 
            this.picDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDownload.Image = Resources.downloadsubject0;
            this.picDownload.Location = new System.Drawing.Point(618, 314);
            this.picDownload.Name = "picDownload";
            this.picDownload.Size = new System.Drawing.Size(204, 72);
            this.picDownload.TabIndex = 70;
            this.picDownload.TabStop = false;
            this.picDownload.MouseLeave += new System.EventHandler(this.picDownload_MouseLeave);
            this.picDownload.Click += new System.EventHandler(this.picDownload_Click);
            this.picDownload.MouseEnter += new System.EventHandler(this.picDownload_MouseEnter);
            // 
            // picUpload
            // 
            this.picUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUpload.Image = Resources.uploadsubject0;
            this.picUpload.Location = new System.Drawing.Point(201, 314);
            this.picUpload.Name = "picUpload";
            this.picUpload.Size = new System.Drawing.Size(204, 72);
            this.picUpload.TabIndex = 69;
            this.picUpload.TabStop = false;
            this.picUpload.MouseLeave += new System.EventHandler(this.picUpload_MouseLeave);
            this.picUpload.Click += new System.EventHandler(this.picUpload_Click);
            this.picUpload.MouseEnter += new System.EventHandler(this.picUpload_MouseEnter);
            // 
            // btnExchange
            // 
            this.btnExchange.AutoSize = false;
            this.btnExchange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExchange.Location = new System.Drawing.Point(664, 357);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.Size = new System.Drawing.Size(191, 47);
            this.btnExchange.TabIndex = 63;
            this.btnExchange.Values.Text = "";
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(929, 1);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(1, 479);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 1);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(1, 479);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 480);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(930, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge8.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Size = new System.Drawing.Size(930, 1);
            this.kryptonBorderEdge8.StateCommon.Color1 = System.Drawing.Color.FromArgb(224, 224, 224);
            this.kryptonBorderEdge8.Text = "kryptonBorderEdge8";
            // 
            // ExchangeDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.kryptonPanel2);
            this.Name = "ExchangeDataPanel";
            this.Size = new System.Drawing.Size(930, 502);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picUpload)).EndInit();
            this.ResumeLayout(false);
        }

        public int CourseId
        {
            get { return _courseid; }
        }

        public ExchangeDataPanel()
        {
            InitializeComponent();
            _courseType = -1;

        }

        /// <summary>
        /// A repeat call keeps the existing helper and only replaces the course id and type before
        /// rereading the times.
        /// </summary>
        public void LoadPanel(int courseId, int courseType)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }

            _courseid = courseId;
            _courseType = courseType;

            RefreshTime();

        }


        /// <summary>
        /// The upload time key is per course, so course 12 reads "LastUploadTime_12", while the
        /// download time uses one key shared by all courses. An empty stored value shows a
        /// placeholder text; otherwise TypeConvert.ToDateTimeString formats the value.
        /// </summary>
        private void RefreshTime()
        {
            string strUploadTime;
            string strDownloadTime;
            CusSettingHelper shelper = new CusSettingHelper(dalHelper.Connect);
            strUploadTime = (string)shelper.GetValue("LastUploadTime_" + _courseid.ToString());

            strDownloadTime = (string)shelper.GetValue("LastDownloadTime");

            this.lblLastUploadTime.Text = (strUploadTime.Length == 0 ? "暂未操作过" : TypeConvert.ToDateTimeString(strUploadTime));
            this.lblLastDownloadTime.Text = (strDownloadTime.Length == 0 ? "暂未操作过" : TypeConvert.ToDateTimeString(strDownloadTime));
        }

        /// <summary>
        /// Checks run in order: network, course type, then login. Each failed check shows a message
        /// and returns before any data is touched. Answering No to the confirmation also returns
        /// with no work. Any exception from the transfer is shown as a message, and RefreshTime is
        /// then skipped, so the labels keep their old times.
        /// </summary>
        private void ExchangeData(bool upload)
        {

            if (!Program.IsOnline)
            {
                AppFun.ShowErrorMessage("您目前没有连接网络不允许上传和下载历史数据！", "提示！");
                return;
            }
            if (_courseType <= 0)
            {
                AppFun.ShowErrorMessage("试卷暂时不支持离线模式！", "提示！");
                return;
            }
            if (CL.DBUtility.LoginInformation.LoginUserId <= 0)
            {
                AppFun.ShowErrorMessage("您目前没有登录不允许上传和下载历史数据！", "提示！");
                return;
            }

            try
            {
                if (upload)
                {
                    if (AppFun.ShowQuestionMessage("是否要将学习历史上传到服务器？", "提示！") == DialogResult.No)
                    {
                        return;
                    }
                    this.UploadData();
                    AppFun.ShowInformationMessage("数据文件上传成功！", "提示！");
                }
                else
                {
                    if (AppFun.ShowQuestionMessage("是否要将本地学习历史与服务器上的历史合并？", "提示！") == DialogResult.No)
                    {
                        return;
                    }
                    this.DownloadData();
                    AppFun.ShowInformationMessage("数据文件下载成功！", "提示！");
                }
                RefreshTime();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "提示！");
            }
        }

        /// <summary>
        /// Subject history goes first, then simulation papers, both for the logged-in user and the
        /// current course. The checkbox state goes to both calls.
        /// </summary>
        private void UploadData()
        {
            AppFun.CreateWaitDialog("正在上传数据文件，请稍候...");
            try
            {
                ClientDataExchange exchange = new ClientDataExchange(Program.MachineId);
                exchange.UploadSubjectHistory(CL.DBUtility.LoginInformation.LoginUserId, _courseid, this.chkClearServerData.Checked, Program.MachineId);
                exchange.UploadSimulationPaper(CL.DBUtility.LoginInformation.LoginUserId, _courseid, this.chkClearServerData.Checked, Program.MachineId);
            }
            finally
            {
                AppFun.StopWaitDialog();
            }
        }

        private void DownloadData()
        {
            AppFun.CreateWaitDialog("正在下载数据文件，请稍候...");
            try
            {
                ClientDataExchange exchange = new ClientDataExchange(Program.MachineId);
                // The two trailing arguments are passed as empty strings here and in the next
                // call.
                exchange.DownloadSubjectHistory(CL.DBUtility.LoginInformation.LoginUserId, string.Empty, string.Empty);
                exchange.DownloadSimulationPaperHistory(CL.DBUtility.LoginInformation.LoginUserId, string.Empty, string.Empty);

                exchange.DownloadWriteNoteHistory();

                // After the downloads, the main form reloads its chapter panel, through
                // BeginInvoke when called off the UI thread. Errors from this reload are
                // swallowed, so they never make the download report failure.
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new EventHandler(Program.frmm.ReloadPanelChanpter), new object[] { this, new EventArgs() });
                    }
                    else
                    {
                        Program.frmm.ReloadPanelChanpter(this, new EventArgs());
                    }
                }
                catch
                { }
            }
            finally
            {
                AppFun.StopWaitDialog();
            }

        }

        /// <summary>
        /// Entering shows the "1" image and leaving restores the "0" image that InitializeComponent
        /// sets.
        /// </summary>
        private void picUpload_MouseEnter(object sender, EventArgs e)
        {
            this.picUpload.Image = Resources.uploadsubject1;
        }

        private void picUpload_MouseLeave(object sender, EventArgs e)
        {
            this.picUpload.Image = Resources.uploadsubject0;
        }

        private void picDownload_MouseEnter(object sender, EventArgs e)
        {
            this.picDownload.Image = Resources.downloadsubject1;
        }

        private void picDownload_MouseLeave(object sender, EventArgs e)
        {
            this.picDownload.Image = Resources.downloadsubject0;
        }

        /// <summary>
        /// true selects upload and false selects download in ExchangeData.
        /// </summary>
        private void picUpload_Click(object sender, EventArgs e)
        {
            ExchangeData(true);
        }

        private void picDownload_Click(object sender, EventArgs e)
        {
            ExchangeData(false);
        }
    }
}
