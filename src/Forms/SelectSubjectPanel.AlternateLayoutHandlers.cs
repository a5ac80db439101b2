/*
 * Fills the chapter list from a chapter table, then, when a load button is clicked, gathers
 * questions and hands the resulting table to subjectShowPanel1 for display. Questions come either
 * from the wrong-answer and collected sets or from the course's flagged chapters. LoadSubjects is
 * the hub: btnStart_Click may first re-download course content, and btnPrint_Click calls it before
 * updating the course study status. chkContainWrong and chkCollect choose the path and are read
 * again inside BuildExamResultTable. Course id and type are read from the read-only text boxes
 * txtCourseId and txtCourseType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SelectSubjectPanel : UserControl
    {
        #region 载入章节列表
        /// <summary>
        /// 填充章节列表
        /// </summary>
        /// <param name="dtChapterList"></param>
        public void FillChapterList( DataTable dtChapterList )
        {
            // Rows.Find needs a primary key on dtChapterList and looks up the row whose key is 0.
            // Its ChapterID sets the last AddInfo argument for every chapter below, which is true
            // only when that ID is above 0. Find returns null when no such row exists, and the
            // next line would then throw.
            DataRow drList = dtChapterList.Rows.Find( 0 );
            int chapterIdForAll = TypeConvert.ToInt( drList["ChapterID"] );
            int i = 0;
            // Clears all existing spans: i stays 0, so the first span is removed on each pass, and
            // the loop relies on RemoveSpan shrinking Count to end.
            while(0 < chapterListPanel1.Count)
            {
                chapterListPanel1.RemoveSpan( i );
            }
            bool first = true;
            string subjectName = "";
            // Rows must come grouped by SubjectName. A span with the subject's name is added
            // before the first row of each group.
            foreach( DataRow dr in dtChapterList.Rows )
            {
                string newSubjectName = dr["SubjectName"].ToString().Trim();
                if( first || subjectName != newSubjectName )
                {
                    chapterListPanel1.AddSpan( newSubjectName );
                    first = false;
                    subjectName = newSubjectName;
                }
                // Rows with ChapterID 0 or below can still open a subject heading above but add no
                // chapter entry.
                if( TypeConvert.ToInt( dr["ChapterID"] ) <= 0 ) continue;

                chapterListPanel1.AddInfo( TypeConvert.ToInt( dr["ChapterID"] ), dr["ChapterName"].ToString().Trim(),
                    true, chapterIdForAll > 0 );
            }
            // Recomputes the panel size once, after all spans and entries are in place.
            chapterListPanel1.ReCalcBestSize();
        }
        #endregion

        #region 读取章节和科目（但是是已经做的题包含的）
        /// <summary>
        /// 读取章节和科目（但是是已经做的题包含的）
        /// </summary>
        /// <param name="courseId"></param>
        /// <returns></returns>
        public DataTable LoadCourseChapter( int courseId , int courseType , bool runningInThread, string userCode )
        {
            // Forwards its arguments to a fresh CourseHelper.
            return (new CourseHelper()).LoadCourseChapter( courseId, courseType, runningInThread, userCode );
        }


        /// <summary>
        /// Parallel to subjectTypes: index i of both arrays is the same question type, and
        /// BuildExamResultTable writes subjectNames[i] into the Subject column of rows whose
        /// SubjectType is subjectTypes[i]. Both arrays must keep five entries in the same order.
        /// </summary>
        string[] subjectNames = { "一、单选题", "二、多选题", "三、判断题", "四、填空题", "五、案例分析题" };
        /// <summary>
        /// These strings are used both as SubjectType filter values and as the table name in the
        /// SQL built for collected questions.
        /// </summary>
        string[] subjectTypes = { "single", "more", "judge", "fillblank", "case" };
        /// <summary>
        /// Builds one result table from two optional sources per question type, in subjectTypes
        /// order: added rows of subjectAllTable when chkContainWrong is checked, and collected
        /// questions from the database when chkCollect is checked. With neither checked the table
        /// comes back empty. The sort is set on dtResult.DefaultView, so callers see the order only
        /// through that view, not through Rows.
        /// </summary>
        public DataTable BuildExamResultTable( DataTable subjectAllTable, bool updateWrongFlagForDB )
        {
            DataTable dtPackage, dtResult;
            dtResult = BLLClient.SubjectUtility.GetResultTable();

            // The bound 5 matches the length of subjectNames and subjectTypes.
            for( int i = 0; i < 5; i++ )
            {
                dtPackage = BLLClient.SubjectUtility.GetPackage();
                dtPackage.TableName = subjectTypes[i];
                bool collectFlag = false;

                if( chkEveryDay.Checked )
                {
                    collectFlag = true;
                }
                if( chkContainWrong.Checked )
                {
                    // This is subjectAllTable's own DefaultView, so the filters set here stay on
                    // it after the method returns, ending on the last type, "case".
                    DataView dv = subjectAllTable.DefaultView;
                    // Only rows in the Added state are read. Unchanged or modified rows of
                    // subjectAllTable are ignored, and so are rows of the other types.
                    dv.RowStateFilter = DataViewRowState.Added;
                    dv.RowFilter = "SubjectType = '" + subjectTypes[i] + "'";

                    foreach( DataRowView drv in dv )
                    {
                        DataRow dr = dtResult.NewRow();
                        foreach( DataColumn dc in subjectAllTable.Columns )
                        {
                            // The target column is looked up by the source column's Caption, while
                            // the value is read by its ColumnName; source columns with no matching
                            // caption in dtResult are dropped.
                            if( null != dtResult.Columns[dc.Caption] ) dr[dc.Caption] = drv[dc.ColumnName];
                        }
                        dr["Subject"] = subjectNames[i];

                        // ExistsSubject picks the row's destination: true adds the copied row to
                        // dtResult, false turns it into a row of this type's package table
                        // instead. The same value is what gets written back when
                        // updateWrongFlagForDB is true.
                        collectFlag = (new CourseHelper()).ExistsSubject( subjectTypes[i], TypeConvert.ToInt( drv["ID"] ) );
                        if( collectFlag )
                        {
                            dtResult.Rows.Add( dr );
                        }
                        else
                        {
                            DataRow drNewForPackage = dtPackage.NewRow();
                            BLLClient.SubjectUtility.MakeItToPackage( dr, drNewForPackage );
                            dtPackage.Rows.Add( drNewForPackage );
                        }

                        // The ID is read from the copied row dr, not from drv, so this relies on
                        // dtResult having an ID column.
                        if( updateWrongFlagForDB )
                        {
                            (new CourseHelper()).ModfiySubjectWrong( collectFlag, subjectTypes[i], TypeConvert.ToInt( dr["ID"] ) );
                        }
                    }
                }
                if( chkCollect.Checked )
                {
                    // Joins Collect to the table named by the current type and keeps rows whose
                    // Flag is true and whose SubjectType equals that type. For example, at i = 2
                    // the joined table is judge. The literals come from TypeConvert.ToSafeBool and
                    // ToSafeString.
                    string sql = "SELECT " + subjectTypes[i] + ".*, Collect.SubjectType FROM "
                        + " Collect INNER JOIN " + subjectTypes[i] + " ON Collect.SubjectID = " + subjectTypes[i] + ".ID "
                        + " WHERE Collect.Flag = " + TypeConvert.ToSafeBool( true ) + " and Collect.SubjectType = " + TypeConvert.ToSafeString( subjectTypes[i] ) + ";";

                    DataTable tabCollect = (new CourseHelper()).GetTableFromSql( sql );

                    DataView dv = tabCollect.DefaultView;
                    // Only rows in the Added state are copied, so whether any collected row is
                    // used depends on the row states GetTableFromSql leaves.
                    dv.RowStateFilter = DataViewRowState.Added;

                    foreach( DataRowView drv in dv )
                    {
                        DataRow dr = dtResult.NewRow();
                        foreach( DataColumn dc in tabCollect.Columns )
                        {
                            if( null != dtResult.Columns[dc.Caption] ) dr[dc.Caption] = drv[dc.ColumnName];
                        }
                        // Collected rows always go into dtResult: unlike wrong-answer rows, they
                        // are not checked with ExistsSubject and no flag is written back.
                        dr["Subject"] = subjectNames[i];
                        dtResult.Rows.Add( dr );
                    }
                }
                // The same sort is assigned on every pass, since the checkboxes do not change
                // inside the loop. With either source on, rows sort by Flag then ID; otherwise by
                // Flag then order_no.
                if( chkContainWrong.Checked || chkCollect.Checked )
                {
                    dtResult.DefaultView.Sort = "Flag ASC, ID ASC";
                }
                else
                {
                    dtResult.DefaultView.Sort = "Flag ASC, order_no ASC";
                }
            }

            return dtResult;
        }
        #endregion

        #region 载入考试科目
        /// <summary>
        /// 载入考试科目
        /// </summary>
        /// <param name="userCode"></param>
        public void LoadSubjects( string userCode )
        {
            // An empty course id shows a notice and returns before the try, so
            // MessageQueueHelper.Delete in the finally does not run on this path.
            if( txtCourseId.Text.Trim().Length <= 0 )
            {
                AppFun.ShowInformationMessage( "课程还没选，请选择后再进行考试" );
                return;
            }
            try
            {
                Application.DoEvents();
                DataTable dtSubjects;
                // Either checkbox switches to the wrong/collect path; otherwise subjects come
                // straight from the flagged chapters through LoadChapterLists.
                if( chkContainWrong.Checked || chkCollect.Checked )
                {
                    StringBuilder strChapter = new StringBuilder();
                    // Builds a comma-separated list of the checked chapters' IDs. For example,
                    // chapters 3 and 7 checked give "3,7"; with none checked the string is empty.
                    for( int j = 0; j < chapterListPanel1.Count; j++ )
                    {
                        VolumeChapter volumeChapter = chapterListPanel1[j];
                        if( volumeChapter.Checked )
                        {
                            if( strChapter.Length > 0 ) strChapter.Append( "," );
                            strChapter.Append( volumeChapter.ChapterID );
                        }
                    }
                    (new CourseHelper()).DoStudyFromWrongOrCollect( chkContainWrong.Checked, chkCollect.Checked, txtCourseId.Text.Trim(), TypeConvert.ToInt( txtCourseType.Text ), strChapter.ToString() );
                    DataTable tempcase = (new CourseHelper()).LoadSubjuectStatisticsAll( txtCourseId.Text.Trim(), chkDownOnClick.Checked, GlobalVariable.UserCode );
                    // Wrong flags are written back to the database only when the course type text
                    // is exactly "5" after trimming.
                    dtSubjects = BuildExamResultTable( tempcase, txtCourseType.Text.Trim() == "5" );
                }
                else
                {
                    Application.DoEvents();
                    dtSubjects = (new CourseHelper()).LoadSubjects( txtCourseId.Text.Trim(), chkDownOnClick.Checked, LoadChapterLists() );
                }

                // SubjectDataTable gets the same DataTable instance as SubjectShowData; the panel
                // is then cleared and the first question started, with answers hidden.
                subjectShowPanel1.SubjectShowData = dtSubjects;
                subjectShowPanel1.SubjectDataTable = subjectShowPanel1.SubjectShowData;
                subjectShowPanel1.ClearPanel();
                subjectShowPanel1.StartQuestion();

                subjectShowPanel1.ShowAnswer = false;
            }
            catch( Exception ex )
            {
                AppFun.ShowErrorMessage( ex.Message );
            }
            finally
            {
                // Runs after success or failure and removes the queued message that btnStart_Click
                // adds before a re-download.
                MessageQueueHelper.Delete();
            }
        }
        #endregion

        /// <summary>
        /// Loads the subjects once per click. When the course is flagged for forced re-download,
        /// the user may first fetch new content, and the early return keeps the final call from
        /// loading a second time.
        /// </summary>
        private void btnStart_Click( object sender, EventArgs e )
        {
            #region 如果强制重新下载设置为是
            if( ( new CourseHelper() ).HasSetRedownLoad( txtCourseId.Text.Trim(), GlobalVariable.UserCode ) )
            {
                DialogResult dr = AppFun.ShowQuestionMessage( "该章节已经强制重新下载设置为“是”，您要下载新内容吗？(单击\"是\"下载，单击\"否\"使用老数据）" );

                if( dr == DialogResult.Yes )
                {
                    frmMain fm = new frmMain();

                    DataTable tab = (new CourseHelper()).LoadCourseChapter( TypeConvert.ToInt( txtCourseId.Text ), TypeConvert.ToInt( txtCourseType.Text ), false, GlobalVariable.UserCode );
                    string message = "";
                    // If no chapter rows come back, the click ends here without loading subjects.
                    if( tab.Rows.Count <= 0 ) return;
                    try
                    {
                        MessageQueueHelper.Add( "没有下载新章节信息,请重新选择章节", 1 );
                        Application.DoEvents();
                        DataTable volumeChapterTable = LoadCourseChapter( TypeConvert.ToInt( txtCourseId.Text ), TypeConvert.ToInt( txtCourseType.Text ), true, GlobalVariable.UserCode );
                        message = fm.DownloadCourseChapterAndSubject( TypeConvert.ToInt( txtCourseId.Text ), TypeConvert.ToInt( txtCourseType.Text ), true, false );
                        // LoadEbbinghaus is skipped for course type 5.
                        if( TypeConvert.ToInt( txtCourseType.Text ) != 5 )
                        {
                            fm.LoadEbbinghaus();
                        }
                        // A non-empty message from the download is reported as an error, yet
                        // subjects are still loaded afterwards from whatever data is present.
                        if( message.Length > 0 )
                        {
                            AppFun.ShowErrorMessage( "在下载更新内容过程中发生异常" );
                        }
                        LoadSubjects( GlobalVariable.UserCode );

                    }
                    catch( Exception ex )
                    {
                        AppFun.ShowErrorMessage( "在下载更新内容过程中发生异常:" + ex.Message );
                    }
                }
                else
                {

                    LoadSubjects( GlobalVariable.UserCode );

                }
                return;
            }
            #endregion

            this.LoadSubjects( GlobalVariable.UserCode );
        }

        private void btnZoomOut_Click( object sender, EventArgs e )
        {
            this.subjectShowPanel1.ZoomOut();
        }

        private void btnZoomIn_Click( object sender, EventArgs e )
        {
            this.subjectShowPanel1.ZoomIn();
        }


        private void button1_Click( object sender, EventArgs e )
        {
            // Opens subject_temp.html from the application's startup folder.
            string path = Application.StartupPath + @"\subject_temp.html";
            FileHelper.OpenFile( path );
        }

        private void btnPrint_Click( object sender, EventArgs e )
        {
            StartExam( TypeConvert.ToInt( txtCourseId.Text ), TypeConvert.ToInt( txtCourseType.Text ) );
        }
        /// <summary>
        /// Loads the subjects first and only then updates the course's study status.
        /// </summary>
        private void StartExam( int courseId, int courseType )
        {
            this.LoadSubjects( GlobalVariable.UserCode );

            ModifyCourseStudyInfo();
        }

        #region 修改课程学习信息的学习状态为ing
        /// <summary>
        /// 修改课程学习信息的学习状态为ing
        /// </summary>
        private void ModifyCourseStudyInfo()
        {
            //获得课程ID

            int courseId = TypeConvert.ToInt( this.txtCourseId.Text );

            //是否是艾宾浩斯学习法

            bool isEbbinghaus = (bool)new BLLClient.CourseHelper().LoadCourseEbbinghaus( courseId );

            //获得课程类型编码

            int intBelongCode = CourseHelper.GetCourseBelongCode( TypeConvert.ToInt( this.txtCourseType.Text ) );

            // The status changes only for courses that do not use the Ebbinghaus method and whose
            // belong code, mapped from the course type, is 2. The (bool) cast above requires
            // LoadCourseEbbinghaus to return a boxed bool.
            if( !isEbbinghaus && intBelongCode == 2 )
            {
                //处于非雨吧艾宾浩斯学习法的课程状态变为学习中

                (new BLLClient.CourseHelper()).ModifyCourseStudyStatus( courseId );

            }

        }
        #endregion


        /// <summary>
        /// For each question type with rows flagged 'y', returns 1 if any of its rows has a chapter
        /// ID already seen under this type or an earlier one, else 0; types with no flagged rows
        /// are absent. For example, single rows in chapters 4 and 4 set single to 0 and then 1, and
        /// a later more row in chapter 4 sets more to 1 at once.
        /// </summary>
        public Dictionary<string, int> LoadChapterLists()
        {
            DataRow[] dataRows;
            DataTable tabl = (new CourseHelper()).LoadSubjuectInfo( TypeConvert.ToInt( txtCourseId.Text.Trim() ) );
            Dictionary<string, int> dic = new Dictionary<string, int>();
            int i, id;
            string[] subjects = { "single", "more", "judge", "fillblank", "case" };
            for( int index = 0; index < subjects.Length; index++ )
            {
                dataRows = tabl.Select( "Flag = 'y' and SubjectType = '" + subjects[index] + "'" );
                for( i = 0; i < dataRows.Length; i++ )
                {
                    id = TypeConvert.ToInt( dataRows[i]["ChapterID"] );
                    // Keys prefixed with "$" record the chapter IDs seen so far and share the
                    // dictionary with the type keys; a repeat sets the type to 1 and stops
                    // scanning that type.
                    if( dic.ContainsKey( "$" + id ) )
                    {
                        dic[subjects[index]] = 1;
                        break;
                    }
                    else
                    {
                        dic["$" + id] = 1;
                        dic[subjects[index]] = 0;
                    }
                }
            }
            // Iterates over a copy because removing from dic while enumerating it would throw;
            // afterwards only type names remain.
            foreach( var item in new Dictionary<string, int>( dic ) )
            {
                if( item.Key[0] == '$' )
                {
                    dic.Remove( item.Key );
                }
            }
            return dic;
        }
    }
}
