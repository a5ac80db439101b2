/*
 * Shows one course's chapters as a tree and, for the chosen leaf chapter, renders its subjects as
 * an HTML page in the embedded browser. LoadChapter fetches chapter rows through a lazily created
 * CourseHelper, filtered by the stored district setting when the course has districts, appends
 * each row's count to its text, and then either rebuilds the tree or only relabels existing nodes.
 * Selecting a node raises AfterSelect, which calls LoadSubject; that builds the page by passing
 * each subject row to BuildSubjectHtml, which uses RepairHTML, SplitTitle and BuildAnswers to
 * separate options from the stem and keep only the options named in the answer. Toolbar links
 * zoom, print, and toggle a mode in which the panel covers its parent form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.BLLClient;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public class QuickViewSubjectPanel : UserControl
    {
        /// <summary>
        /// Created on the first LoadChapter and reused after that; LoadSubject calls it without a
        /// null check, so a chapter load must come first.
        /// </summary>
        private CourseHelper dalHelper;
        /// <summary>
        /// Read only by MovePage, which looks rows up by key and by an order column.
        /// </summary>
        private DataTable tblSubject;
        /// <summary>
        /// The chapter rows from the last load, with each row's text column already extended by its
        /// count.
        /// </summary>
        private DataTable tblChapter;
        /// <summary>
        /// Stored by LoadChapter and reused by the district link to reload the same course.
        /// </summary>
        private int _courseid;
        /// <summary>
        /// Stays -1 until LoadChapter runs; LoadSubject and MovePage compare it with 0, and
        /// LoadChapter compares the passed type with 2.
        /// </summary>
        private int _coursetype;
        /// <summary>
        /// Browser zoom in percent, kept between 50 and 150 in steps of 10.
        /// </summary>
        private int zoomRate = 100;

        /// <summary>
        /// 所属课程id
        /// </summary>
        [Browsable(false)]
        public int CourseId
        {
            get
            {
                // Zero until LoadChapter stores a course id.
                return _courseid;
            }
        }

        /// <summary>
        /// Doubles as the full-panel flag: null means the control sits in its normal parent,
        /// non-null holds the parent to return to.
        /// </summary>
        private Control ctlParent = null;
        private Point location_bak = Point.Empty;
        private Size size_bak = Size.Empty;

        public QuickViewSubjectPanel()
        {
            InitializeComponent();
            // -1 marks that no course has been loaded yet.
            _coursetype = -1;
        }

        /// <summary>
        /// Returns the text that the lookup yields for the id, cast to string; column names, filter
        /// pieces and HTML fragments used by this control come through here.
        /// </summary>
        private static string GetString(int id)
        {
            return (string)PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
        }

        /// <summary>
        /// 加载某门课程章节
        /// </summary>
        /// <param name="courseId"></param>
        /// <param name="courseType">课程类型</param>
        public void LoadChapter(int courseId, int courseType)
        {
            // Full load: the tree is rebuilt rather than only relabelled.
            LoadChapter(courseId, courseType, false);
        }

        /// <summary>        
        /// 加载某门课程章节
        /// </summary>
        /// <param name="courseId"></param>
        /// <param name="courseType"></param>
        /// <param name="justRefreshCount">指示是否仅用于刷新节点题数</param>
        public void LoadChapter(int courseId, int courseType, bool justRefreshCount)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            _courseid = courseId;
            _coursetype = courseType;
            tlChapter.CourseType = courseType;
            string condition = string.Empty;
            if (dalHelper.ExistDistrictInCourse(courseId))
            {
                // An empty setting falls back to the default name from id 19752. When the name
                // equals that default, no filter is built, so condition stays empty and all
                // chapters load.
                string districtName = CusSettingHelper.GetSettingValue(GetString(19732));
                if (districtName.Length == 0)
                {
                    districtName = GetString(19752);
                }
                if (districtName != GetString(19752))
                {
                    // Single quotes in the name are doubled so the name stays intact inside the
                    // filter text given to LoadCourseChapter and later to DataTable.Select.
                    condition = GetString(19764) + districtName.Replace("'", "''") + GetString(19854);
                }
                panDistrict.Visible = true;
                // The tree is made to end where the district strip begins so the two do not
                // overlap; without districts it takes the full left panel height.
                tlChapter.Height = panDistrict.Top - tlChapter.Top;
                lblDistrict.Text = GetString(19862) + districtName;
                // The tag keeps the bare name, while Text carries a prefix.
                lblDistrict.Tag = districtName;
            }
            else
            {
                tlChapter.Height = panLeft.Height - tlChapter.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }
            // Course type 2 passes 0 as the second argument, and every other type passes -1; the
            // district condition goes along as the last argument.
            tblChapter = dalHelper.LoadCourseChapter(courseId, courseType == 2 ? 0 : -1, true, condition);

            DataRow[] drs = tblChapter.Select();
            // Each row's text column is rewritten in place as text, separator, integer count and
            // closing string, so the tree labels built below show counts. The table is reloaded on
            // every call, so a count is never appended twice.
            foreach (DataRow dr in drs)
            {
                dr[GetString(1158)] = TypeConvert.ToString(dr[GetString(1158)]) + GetString(19892) + TypeConvert.ToInt(dr[GetString(19898)]).ToString() + GetString(952);
            }

            if (justRefreshCount)
            {
                // Refresh path: only nodes whose ids match rows that pass the condition are
                // relabelled. Other nodes keep their old text, and expansion and selection are
                // untouched because the tree is not cleared.
                foreach (DataRow dr in tblChapter.Select(condition, string.Empty))
                {
                    TreeNode node = null;
                    // Roots are searched in turn, and the search stops at the first root whose
                    // subtree holds the id.
                    foreach (TreeNode root in tlChapter.Nodes)
                    {
                        node = FindNode(root, TypeConvert.ToInt(dr[GetString(638)]));
                        if (node != null)
                            break;
                    }
                    if (node != null)
                    {
                        node.Text = dr[GetString(1158)].ToString();
                    }
                }
                return;
            }

            // A full rebuild drops the designer placeholder nodes and any earlier chapters.
            tlChapter.Nodes.Clear();

            TreeNode rootNode = tlChapter.Nodes.Add(string.Empty, GetString(25614));
            rootNode.Tag = string.Empty;
            rootNode.ImageIndex = 0;
            rootNode.SelectedImageIndex = 0;
            // FillTreeNode is called twice with the same table, text column and id column,
            // differing only in the third argument, so two sets of nodes are added under the one
            // root.
            tlChapter.FillTreeNode(rootNode, tblChapter, GetString(25626), GetString(19956), GetString(1158), GetString(638), false, true);
            tlChapter.FillTreeNode(rootNode, tblChapter, GetString(25644), GetString(19956), GetString(1158), GetString(638), false, true);

            if (tlChapter.Nodes.Count > 0)
            {
                // Selecting the first node raises AfterSelect, so a full load ends by calling
                // LoadSubject for the root. Once the root has children, that shows the fixed
                // placeholder page.
                tlChapter.SelectedNode = tlChapter.Nodes[0];
            }
        }
        /// <summary>
        /// 按ID查找节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="ichapterId"></param>
        /// <returns></returns>
        private TreeNode FindNode(TreeNode parentNode, int ichapterId)
        {
            // Depth-first in node order: each node's tag is compared as an integer before its
            // children are searched, and the first match wins. For example, with R holding 3, and
            // 3 holding 12, a search for 12 visits 3 and then returns 12 from below it. parentNode
            // itself is never compared, and null means no match.
            TreeNode foundNode = null;
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (TypeConvert.ToInt(node.Tag) == ichapterId)
                {
                    foundNode = node;
                    break;
                }
                if (node.Nodes.Count > 0)
                {
                    TreeNode node2 = FindNode(node, ichapterId);
                    if (node2 != null)
                    {
                        foundNode = node2;
                        break;
                    }
                }
            }
            return foundNode;
        }
        /// <summary>
        /// 加载某节点的科目列表
        /// </summary>
        /// <param name="node"></param>
        public void LoadSubject(TreeNode node)
        {
            string tags;
            // Only leaf chapters list subjects; a null node or a node with children gets a fixed
            // page instead.
            if (node == null || node.Nodes.Count > 0)
            {
                wb.DocumentText = GetString(25662);
                return;
            }
            tags = GetString(8284) + TypeConvert.ToInt(node.Tag).ToString();

            // The query filter is built from the node's tag read as an integer, placed between a
            // fixed prefix and suffix.
            DataTable dt = dalHelper.LoadSubjectListForQuickView(tags + GetString(8464), GetString(8500));

            if (dt.Rows.Count > 0)
            {
                StringBuilder sbhtml = new StringBuilder();
                // The page opens with the configured background colour. The font colour is written
                // only when it is not black, and the size and family come from the configured
                // subject font.
                sbhtml.Append(GetString(25696) + ColorTranslator.ToHtml(Program.SubjectBackColor) + GetString(25832));
                sbhtml.Append(string.Concat(new string[] {
                    GetString(11776),
                    Program.SubjectForeColor != Color.Black ? GetString(11800) + ColorTranslator.ToHtml(Program.SubjectForeColor) + GetString(11816) : "",
                    GetString(11822),
                    Program.SubjectFont.Size.ToString(),
                    GetString(11846),
                    Program.SubjectFont.FontFamily.Name,
                    GetString(11868) }));
                // Subjects are numbered from 1 in row order.
                int index = 1;
                foreach (DataRow drSubject in dt.Rows)
                {
                    BuildSubjectHtml(drSubject, index++, sbhtml);
                }
                sbhtml.Append(GetString(12370));
                sbhtml.Append(GetString(18672));
                wb.DocumentText = sbhtml.ToString();
                return;
            }
            // With no rows the browser is cleared, and an error message is also shown, but only
            // for course type 0.
            wb.Navigate(string.Empty);
            if (_coursetype == 0)
            {
                AppFun.ShowErrorMessage(GetString(25838), GetString(25882));
            }
        }

        private void BuildSubjectHtml(DataRow drSubject, int index, StringBuilder sbhtml)
        {
            int _subjectType;
            string _question;
            string title;
            string _answer;
            List<string> _answers = null;
            _subjectType = TypeConvert.ToInt(drSubject[GetString(8708)]);

            // Types 0, 1 and 6 go through option splitting; every other type prints its decrypted
            // title and answer as they are.
            if (_subjectType == 0 || _subjectType == 1 || _subjectType == 6)
            {
                // Fields are decrypted per row. Only the question and title pass through
                // RepairHTML; the answer does not.
                _question = RepairHTML(CL.DBUtility.VariableHelper.DecryptToString(drSubject[GetString(974)]));
                title = RepairHTML(CL.DBUtility.VariableHelper.DecryptToString(drSubject[GetString(958)]));
                _answer = CL.DBUtility.VariableHelper.DecryptToString(drSubject[GetString(12862)]);
                if (_question.Length == 0)
                {
                    // With an empty question field, options may sit at the end of the title, and
                    // SplitTitle moves them into _question.
                    SplitTitle(ref title, ref _question);
                }
                if (_question.Length > 0)
                {
                    // The option count comes from its own column. BuildAnswers may return null, an
                    // empty list, or only the options whose letters occur in the answer.
                    _answers = BuildAnswers(_question, _answer, TypeConvert.ToInt(drSubject[GetString(12880)]));
                }
                sbhtml.Append(GetString(25890) + index.ToString() + GetString(25930) + title);
                sbhtml.Append(GetString(12140));
                // When options were recognised, the answer section lists those options instead of
                // the raw answer text.
                if (_answers != null && _answers.Count != 0)
                {
                    sbhtml.Append(GetString(25950));
                    int i = 0;
                    foreach (string ch in _answers)
                    {
                        string _trimtitle = ch;
                        // An option ending in the separator loses its last five characters, and
                        // separators are then put back only between options. For three options the
                        // output is opt1, sep, prefix+opt2, sep, prefix+opt3.
                        if (ch.EndsWith(GetString(12140)))
                            _trimtitle = ch.Substring(0, ch.Length - 5);
                        sbhtml.Append((i == 0 ? "" : GetString(25978)) + _trimtitle);
                        i++;
                        if (i != _answers.Count)
                            sbhtml.Append(GetString(12140));
                    }
                }
                else
                {
                    // Fallback: the question text is printed if there is any, then the raw answer
                    // after the answer label.
                    if (_question.Length > 0)
                    {
                        sbhtml.Append(_question);
                        sbhtml.Append(GetString(12140));
                    }
                    sbhtml.Append(GetString(25950) + _answer);
                }
            }
            else
            {
                sbhtml.Append(GetString(25890) + index.ToString() + GetString(25930) + RepairHTML(CL.DBUtility.VariableHelper.DecryptToString(drSubject[GetString(958)])));
                sbhtml.Append(GetString(12140));
                sbhtml.Append(GetString(25950) + CL.DBUtility.VariableHelper.DecryptToString(drSubject[GetString(12862)]));
            }
            // The closing string is appended after every subject, whichever branch ran.
            sbhtml.Append(GetString(26126));
        }
        /// <summary>
        /// 修正新增的题干格式
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private string RepairHTML(string html)
        {
            // Two different strings are both normalised to the separator used elsewhere in this
            // control.
            if (html.IndexOf(GetString(23550)) != -1)
                html = html.Replace(GetString(23550), GetString(12140));
            if (html.IndexOf(GetString(12134)) != -1)
                html = html.Replace(GetString(12134), GetString(12140));
            // Presence is tested with one string while a different one is replaced. The
            // replacement embeds a path under the current directory with one substring swapped for
            // another.
            if (html.IndexOf(GetString(26150)) != -1)
                html = html.Replace(GetString(26162), GetString(26184) + Path.Combine(CL.Utility.FileHelper.GetCurrentDirectory(), GetString(26198)).Replace(GetString(22852), GetString(23758)));
            return html;
        }
        /// <summary>
        /// 自动拆分前置题干
        /// </summary>
        /// <param name="title"></param>
        /// <param name="question"></param>
        private void SplitTitle(ref string title, ref string question)
        {
            int i;
            char a;
            // Scans right to left for an 'A' followed by one of . 、 space : ： 。, and splits at the
            // first such hit, with the 'A' going to question. Example: "Pick A.x B.y" gives title
            // "Pick " and question "A.x B.y". If no 'A' qualifies, both arguments stay unchanged.
            i = title.LastIndexOf('A');
            while (i != -1)
            {
                if (i < title.Length - 1)
                {
                    a = title[i + 1];
                    if (a == '.' || a == '、' || a == ' ' || a == ':' || a == '：' || a == '。')
                    {
                        question = title.Substring(i);
                        title = title.Substring(0, i);
                        return;
                    }
                }
                // Searching only the text before i makes each hit lie strictly further left, so
                // the loop ends.
                i = title.Substring(0, i).LastIndexOf('A');
            }
        }
        /// <summary>
        ///根据选项数来拆分题干
        /// </summary>
        /// <param name="question"></param>
        /// <param name="answer"></param>
        /// <param name="answercount"></param>
        /// <returns></returns>
        private List<string> BuildAnswers(string question, string answer, int answercount)
        {
            // One letter per option starting at 'A'; answercount 4 gives A to D.
            char[] chsplit = new char[answercount];
            int i, j;
            for (i = 0; i < answercount; i++)
            {
                chsplit[i] = (char)(65 + i);
            }

            //简单拆分
            string[] sa = question.Split(chsplit);
            List<string> answers = new List<string>();

            // First attempt: split on every option letter at once. It succeeds only when exactly
            // answercount non-blank pieces result; the i-th piece gets the i-th letter and is kept
            // only if that letter appears in answer. Example: "A.red B.blue C.green D.gray" with
            // answer "B" yields ["B.blue"].
            if (sa.Length >= answercount)
            {
                i = 0;
                foreach (string s in sa)
                {
                    if (s.Trim().Length != 0)
                    {
                        // Extra non-blank pieces, for example from a capital letter inside an
                        // option's text, reject the whole split.
                        if (i >= answercount)
                        {
                            answers.Clear();
                            break;
                        }
                        if (answer.IndexOf(chsplit[i]) != -1)
                        {
                            answers.Add(chsplit[i] + s.TrimEnd());
                        }
                        i++;
                    }
                }
                if (i != answercount)
                {
                    answers.Clear();
                }
            }

            // The second attempt runs when the list is empty, which includes a correct split where
            // no letter was found in answer, and only if the trimmed text is longer than
            // answercount.
            question = question.Trim();
            int len = question.Length;
            //识别选项标志
            if (answers.Count == 0 && len > answercount)
            {
                int startPos = 0, startIndex = 0;
                char match = (char)0;
                // If the text opens with 'A' plus a delimiter, every later letter must be followed
                // by that same delimiter.
                if (question[0] == 'A')
                {
                    match = question[1];
                    switch (match)
                    {
                        case '.':
                        case '、':
                        case ' ':
                        case ':':
                        case '：':
                        case '。':
                            break;
                        default:
                            match = (char)0;
                            break;
                    }
                }
                // For each later letter it takes the first occurrence from startPos that is
                // followed by the set delimiter, or by any delimiter if none is set yet. Each hit
                // closes the previous option (trimmed), and the last letter also takes the rest.
                // Example: "A.red B.blue" with two options gives "A.red" and "B.blue".
                for (i = 1; i < answercount; i++)
                {
                    char firstCh = chsplit[i];
                    int startPos2 = question.IndexOf(firstCh, startPos);
                    bool isSplit = false;
                    if (startPos2 > 0 && startPos2 < len - 1)
                    {
                        //第一个字c出现的位置，可能有4种情况：1.可能是新选项的开始。2题干的ABC问句。3选项内容中出现的本身的ABC。4非选择题的问题。
                        while (startPos2 != -1)
                        {
                            //统一处理区分4种情况的写法
                            if (match == (char)0 && startPos2 < len - 1)
                            {
                                match = question[startPos2 + 1];
                                switch (match)
                                {
                                    case '.':
                                    case '、':
                                    case ' ':
                                    case ':':
                                    case '：':
                                    case '。':
                                        break;
                                    default:
                                        match = (char)0;
                                        break;
                                }
                                if (match != (char)0)
                                    isSplit = true;
                            }
                            else if (startPos2 < len - 1)
                                isSplit = (match == question[startPos2 + 1]);
                            if (isSplit)
                            {
                                answers.Add(question.Substring(startIndex, startPos2 - startIndex).Trim());
                                startIndex = startPos2;
                                startPos = startPos2 + 1;
                                if (i == answercount - 1)
                                {
                                    answers.Add(question.Substring(startIndex));
                                }
                                break;
                            }
                            else
                            {
                                if (startPos2 >= len - 1)
                                    break;
                                startPos = startPos2 + 1;
                                startPos2 = question.IndexOf(firstCh, startPos);
                            }
                        }
                        //没有找到选项,返回空(即当作问答题处理)
                        if (!isSplit)
                        {
                            // A letter that occurs but never with the delimiter makes the text
                            // count as having no options. A letter missing from any usable
                            // position is passed over, which leaves the list short so that it is
                            // cleared below.
                            return null;
                        }
                    }
                }
                //确保识别到所有选项
                if (answers.Count == answercount)
                {
                    // This runs only when every option was found. Options whose letters are absent
                    // from answer are removed; going backwards keeps the remaining indexes valid,
                    // and option i always stands for 'A'+i.
                    for (i = answers.Count - 1; i >= 0; i--)
                    {
                        char chi = (char)('A' + i);
                        if (answer.IndexOf(chi) == -1)
                        {
                            answers.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    // A partial set of options is discarded.
                    answers.Clear();
                }
            }

            // The result is null when the text is treated as having no options, an empty list when
            // nothing usable matched, and otherwise the options named in answer.
            return answers;
        }

        /// <summary>
        /// 因子库问题格式转换
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string BuildHtml(string text)
        {
            // Applies the same two replacements as the start of RepairHTML, without the path step.
            if (text.IndexOf(GetString(23550)) != -1)
                text = text.Replace(GetString(23550), GetString(12140));
            if (text.IndexOf(GetString(12134)) != -1)
                text = text.Replace(GetString(12134), GetString(12140));
            return text;
        }

        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Any failure while building the list, including a missing helper, is shown as an
                // error message instead of leaving the event.
                LoadSubject(e.Node);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, GetString(9340));
            }
        }

        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // This link raises the rate: at 140 a click gives 150, and further clicks do
                // nothing. Errors from the browser are swallowed.
                if (zoomRate >= 150) return;
                zoomRate += 10;
                wb.Zoom(zoomRate);
            }
            catch { }
        }

        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // This link lowers the rate: at 60 a click gives 50, the floor.
                if (zoomRate <= 50) return;
                zoomRate -= 10;
                wb.Zoom(zoomRate);

            }
            catch { }
        }

        private void btnScreen_Click(object sender, EventArgs e)
        {
            if (ctlParent == null)//目前是非全屏
            {
                //全屏显示 
                if ((this.ParentForm as BaseMainForm).WindowState != FormWindowState.Maximized)
                {
                    (this.ParentForm as BaseMainForm).WindowState = FormWindowState.Maximized;
                }
                // The bounds and parent are saved before reparenting so the restore branch can put
                // the control back exactly.
                location_bak = this.Location;
                size_bak = this.Size;
                ctlParent = this.Parent;
                Form ctl = this.ParentForm;

                // The browser is widened and shifted by the panel width, and restore undoes it by
                // the same amount, so repeated toggles do not drift.
                wb.Width += panLeft.Width;
                wb.Left -= panLeft.Width;
                panLeft.Visible = false;
                // Adding the control to the form moves it out of its old parent; it is then sized
                // to the form and brought to the front to cover everything.
                ctl.Controls.Add(this);
                this.Location = new Point(0, 0);
                this.Size = ctl.Size;
                this.BringToFront();

                btnScreen.Text = GetString(8912);
                btnScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.cancelscreen;
            }
            else//目前是全屏
            {
                // Restore runs the steps in reverse, re-adds the control to the saved parent
                // before reapplying its bounds, and clears ctlParent so the next click enters the
                // mode again.
                panLeft.Visible = true;
                wb.Left += panLeft.Width;
                wb.Width -= panLeft.Width;
                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                ctlParent = null;
                this.BringToFront();
                btnScreen.Text = GetString(8920);
                btnScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.screen;
            }
        }

        private void KnowledgeNewPanel_Load(object sender, EventArgs e)
        {
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict frm = new TALVITOR.ExamClient.Subject.frmSelectDistrict(true);
                // If the dialog disposed itself while being constructed, nothing happens. On OK
                // the chapters are fully reloaded with the stored id and type, which reads the
                // district setting again. Errors are swallowed.
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadChapter(_courseid, _coursetype);
                }
            }
            catch { }
        }

        private void MovePage(bool next)
        {
            try
            {
                DataRow[] drs;
                DataRow dr;
                if (tlChapter.SelectedNode == null) return;
                // The selected node's tag, read as an integer, is the key of the current row in
                // tblSubject.
                int zs = TypeConvert.ToInt(tlChapter.SelectedNode.Tag);
                dr = tblSubject.Rows.Find(zs);
                if (dr == null) return;
                string orderValue = TypeConvert.ToString(dr[GetString(26210)]);
                // An aggregate chosen by next is computed over the rows that compare with the
                // current order value by an operator also chosen by next. For course type 0 with a
                // login user id of 0 or less, an extra clause is added.
                string condition = TypeConvert.ToString(tblSubject.Compute((next ? GetString(26248) : GetString(26238)) + GetString(26258), string.Concat(new string[] { GetString(26210), next ? GetString(12228) : GetString(26290), GetString(1094), orderValue, GetString(26296), _coursetype == 0 && CL.DBUtility.LoginInformation.LoginUserId <= 0 ? GetString(26334) : string.Empty })));
                // An empty result means there is no neighbour in that direction.
                if (condition.Length <= 0) return;
                drs = tblSubject.Select(GetString(26372) + condition + GetString(1094));
                if (drs == null || drs.Length <= 0) return;
                // The matching node is found by the row's id column; selecting it raises
                // AfterSelect and loads that list.
                TreeNode node = tlChapter.FindTreeNode(drs[0][GetString(26404)].ToString());
                if (node != null)
                    tlChapter.SelectedNode = node;
            }
            catch { }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            MovePage(true);
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            MovePage(false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing failures are swallowed.
                wb.ShowPrintDialog(string.Empty);
            }
            catch { }
        }

        /// <summary>
        /// Releases the designer components container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a left panel with a title strip, the chapter tree and a hidden
        /// district strip; a thin divider; a top toolbar with print, zoom and full-panel links; and
        /// the browser filling the rest. Docked controls added last are docked first, so the panel,
        /// divider and toolbar claim their edges before the browser fills what remains. Tree
        /// selection is wired to tlChapter_AfterSelect, and the two placeholder nodes last until
        /// the first full LoadChapter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickViewSubjectPanel));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(GetString(9352));
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(GetString(9362));
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.tlChapter = new CLTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.btnScreen = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomin = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomout = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkPrint = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panSplit = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.wb = new MyBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).BeginInit();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.tlChapter);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = GetString(9372);
            this.panLeft.Size = new System.Drawing.Size(230, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.panLeft.TabIndex = 5;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = GetString(10082);
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(230, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.panLeftTitle.TabIndex = 9;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabel1.Name = GetString(7990);
            this.kryptonLabel1.Size = new System.Drawing.Size(24, 22);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font(GetString(0), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Values.Image = ((System.Drawing.Image)(resources.GetObject(GetString(18850))));
            this.kryptonLabel1.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge4.Name = GetString(10338);
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = GetString(10378);
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.AutoSize = false;
            this.lblLeftTitle.Location = new System.Drawing.Point(30, 14);
            this.lblLeftTitle.Name = GetString(18906);
            this.lblLeftTitle.Size = new System.Drawing.Size(66, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font(GetString(0), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = GetString(26428);
            // 
            // panDistrict
            // 
            this.panDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Location = new System.Drawing.Point(0, 502);
            this.panDistrict.Name = GetString(9644);
            this.panDistrict.Size = new System.Drawing.Size(230, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.panDistrict.TabIndex = 27;
            this.panDistrict.Visible = false;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(15, 5);
            this.lblDistrictCaption.Name = GetString(14140);
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 16;
            this.lblDistrictCaption.Values.Image = TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(38, 5);
            this.lblDistrict.Name = GetString(9670);
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 17;
            this.lblDistrict.Values.Text = GetString(9696);
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(146, 5);
            this.lnkChangeDistrict.Name = GetString(9706);
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 18;
            this.lnkChangeDistrict.Values.Text = GetString(9744);
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // tlChapter
            // 
            this.tlChapter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tlChapter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlChapter.CourseType = -1;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ImageIndex = 0;
            this.tlChapter.ImageList = this.imageList1;
            this.tlChapter.ItemHeight = 23;
            this.tlChapter.Location = new System.Drawing.Point(0, 40);
            this.tlChapter.Name = GetString(11398);
            treeNode1.Name = GetString(9352);
            treeNode1.Text = GetString(9352);
            treeNode2.Name = GetString(9362);
            treeNode2.Text = GetString(9362);
            this.tlChapter.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tlChapter.SelectedImageIndex = 0;
            this.tlChapter.Size = new System.Drawing.Size(228, 462);
            this.tlChapter.StateImageList = this.imageList1;
            this.tlChapter.TabIndex = 3;
            this.tlChapter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tlChapter_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(GetString(9446))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, GetString(9494));
            this.imageList1.Images.SetKeyName(1, GetString(9526));
            this.imageList1.Images.SetKeyName(2, GetString(9550));
            this.imageList1.Images.SetKeyName(3, GetString(9584));
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.kryptonBorderEdge3);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge2);
            this.panSubClass.Controls.Add(this.btnScreen);
            this.panSubClass.Controls.Add(this.lnkZoomin);
            this.panSubClass.Controls.Add(this.lnkZoomout);
            this.panSubClass.Controls.Add(this.lnkPrint);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(232, 0);
            this.panSubClass.Name = GetString(10418);
            this.panSubClass.Size = new System.Drawing.Size(686, 41);
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.TabIndex = 6;
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge3.Name = GetString(10444);
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(686, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = GetString(10484);
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(686, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // btnScreen
            // 
            this.btnScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScreen.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnScreen.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnScreen.LinkVisited = true;
            this.btnScreen.Location = new System.Drawing.Point(621, 5);
            this.btnScreen.Name = GetString(26440);
            this.btnScreen.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnScreen.Size = new System.Drawing.Size(63, 30);
            this.btnScreen.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.btnScreen.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10F);
            this.btnScreen.TabIndex = 62;
            this.btnScreen.Tag = GetString(3312);
            this.btnScreen.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnscreen;
            this.btnScreen.Values.Text = GetString(8920);
            this.btnScreen.LinkClicked += new System.EventHandler(this.btnScreen_Click);
            // 
            // lnkZoomin
            // 
            this.lnkZoomin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkZoomin.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkZoomin.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomin.LinkVisited = true;
            this.lnkZoomin.Location = new System.Drawing.Point(558, 5);
            this.lnkZoomin.Name = GetString(10546);
            this.lnkZoomin.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomin.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomin.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomin.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10F);
            this.lnkZoomin.TabIndex = 61;
            this.lnkZoomin.Tag = GetString(4278);
            this.lnkZoomin.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomout;
            this.lnkZoomin.Values.Text = GetString(10568);
            this.lnkZoomin.LinkClicked += new System.EventHandler(this.lnkZoomin_LinkClicked);
            // 
            // lnkZoomout
            // 
            this.lnkZoomout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkZoomout.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkZoomout.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkZoomout.LinkVisited = true;
            this.lnkZoomout.Location = new System.Drawing.Point(495, 5);
            this.lnkZoomout.Name = GetString(10576);
            this.lnkZoomout.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkZoomout.Size = new System.Drawing.Size(63, 30);
            this.lnkZoomout.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkZoomout.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10F);
            this.lnkZoomout.TabIndex = 60;
            this.lnkZoomout.Tag = GetString(4186);
            this.lnkZoomout.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnzoomin;
            this.lnkZoomout.Values.Text = GetString(10600);
            this.lnkZoomout.LinkClicked += new System.EventHandler(this.lnkZoomout_LinkClicked);
            // 
            // lnkPrint
            // 
            this.lnkPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkPrint.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.lnkPrint.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkPrint.LinkVisited = true;
            this.lnkPrint.Location = new System.Drawing.Point(432, 5);
            this.lnkPrint.Name = GetString(10608);
            this.lnkPrint.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.lnkPrint.Size = new System.Drawing.Size(63, 30);
            this.lnkPrint.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.lnkPrint.StateCommon.ShortText.Font = new System.Drawing.Font(GetString(1536), 10F);
            this.lnkPrint.TabIndex = 59;
            this.lnkPrint.Tag = GetString(3146);
            this.lnkPrint.Values.Image = TALVITOR.ExamClient.Properties.Resources.btnprint;
            this.lnkPrint.Values.Text = GetString(10628);
            this.lnkPrint.LinkClicked += new System.EventHandler(this.btnPrint_Click);
            // 
            // panSplit
            // 
            this.panSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSplit.Location = new System.Drawing.Point(230, 0);
            this.panSplit.Name = GetString(26462);
            this.panSplit.Size = new System.Drawing.Size(2, 536);
            this.panSplit.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panSplit.StateCommon.Color2 = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panSplit.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.panSplit.TabIndex = 34;
            // 
            // wb
            // 
            this.wb.AllowWebBrowserDrop = false;
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.IsWebBrowserContextMenuEnabled = false;
            this.wb.Location = new System.Drawing.Point(232, 41);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = GetString(18726);
            this.wb.ScriptErrorsSuppressed = true;
            this.wb.Size = new System.Drawing.Size(686, 495);
            this.wb.TabIndex = 35;
            this.wb.WebBrowserShortcutsEnabled = false;
            // 
            // QuickViewSubjectPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.wb);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.panSplit);
            this.Controls.Add(this.panLeft);
            this.Name = GetString(26482);
            this.Size = new System.Drawing.Size(918, 536);
            this.Load += new System.EventHandler(this.KnowledgeNewPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).EndInit();
            this.panSubClass.ResumeLayout(false);
            this.panSubClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the image list; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        /// <summary>
        /// Its CourseType is set on every LoadChapter.
        /// </summary>
        private CLTreeView tlChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Hidden by default; LoadChapter shows it only for courses with districts and sizes the
        /// tree against its top.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSplit;
        /// <summary>
        /// Supplies Zoom and ShowPrintDialog for the toolbar handlers; context menu, shortcuts and
        /// drop are turned off, and script errors are suppressed.
        /// </summary>
        private MyBrowser wb;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel btnScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        /// <summary>
        /// Tag holds the bare district name, or null when the course has no districts.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
    }
}
