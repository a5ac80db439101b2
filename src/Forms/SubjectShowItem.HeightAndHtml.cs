/*
 * Lays out one question as a control that stacks a title HTML panel, the panFun panel and an
 * answer HTML panel, then sets the control's height to their total. It also builds the style text
 * and the answer and explanation HTML that those panels display. LayoutSubjectToForm refreshes the
 * child controls first and then calls CalcDefaultHeight. CalcDefaultHeight creates a Graphics in
 * gMesaure once and reuses it to measure HTML on later calls.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using ComponentFactory.Krypton.Toolkit;
using CL.Entity;

using HtmlRenderer;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowItem : UserControl
    {
        /// <summary>
        /// 计算缺省的控件高度
        /// </summary>
        /// <param name="checkHeight">是否检查高度，正常情况均为true,否则父控件将不会自动滚动</param>
        public void CalcDefaultHeight(bool checkHeight)
        {
            // Resets the title to its auto-size height before it is measured again further down.
            if (htmSubjectTitle.Height != htmSubjectTitle.AutoSizeHeight)
            {
                htmSubjectTitle.Height = htmSubjectTitle.AutoSizeHeight;
            }

            if (panFun.Height != funPanelHeight)
            {
                panFun.Height = funPanelHeight;
            }

            // panFun is hidden only when the subject type's numeric value is -1.
            panFun.Visible = (int)_subjectType != -1;
            htmDescription.Visible = _showAnswer;

            if (gMesaure == null)
            {
                gMesaure = this.CreateGraphics();
            }

            htmSubjectTitle.Location = new Point(5, 1);

            htmSubjectTitle.Width = htmDescription.Width = this.Width - 10;

            panFun.Width = this.Width - 2;


            // The title HTML is measured with wrapping at the panel's maximum width.
            SizeF h = HtmlRenderer.HtmlRender.Measure(gMesaure, this.htmSubjectTitle.Text, htmSubjectTitle.MaximumSize.Width, null, null, null);

            if (htmSubjectTitle.Height <= htmSubjectTitle.AutoSizeHeight)
            {
                htmSubjectTitle.Height = (int)h.Height;
            }

            if (_showAnswer)
            {
                SizeF f = HtmlRender.Measure(gMesaure, this.htmDescription.Text, htmDescription.MaximumSize.Width, null, null, null);
                // The description panel only grows here; while the answer is shown it never
                // shrinks to a smaller measured height.
                if ((int)f.Height > htmDescription.Height)
                {
                    htmDescription.Height = (int)f.Height;
                }
            }
            else
            {
                htmDescription.Height = 0;
            }

            // The stack is the title at the top, panFun 1px below it, and the description directly
            // under panFun.
            panFun.Location = new Point(1, htmSubjectTitle.Bottom + 1);
            htmDescription.Location = new Point(htmSubjectTitle.Left, panFun.Top + panFun.Height);



            // For 填空题 and 论述题, the description counts only while the answer is shown, plus 5px.
            // For example, title 40, panel 30 and description 60 give 40+30+60+5+2 = 137.
            if (_subjectType == SubjectType.填空题 || _subjectType == SubjectType.论述题)
            {
                if (checkHeight)
                    this.Height = htmSubjectTitle.Height + panFun.Height + (_showAnswer ? htmDescription.Height + 5 : 0) + 2;
            }
            else
            {
                if (checkHeight)
                    this.Height = htmSubjectTitle.Height + panFun.Height + htmDescription.Height + 2;
            }
        }

        /// <summary>
        /// 布局试题
        /// </summary>
        public void LayoutSubjectToForm(bool resize)
        {
            this.RefreshControls();

            if (resize)
            {
                // Height is recalculated only when a single item is not being shown, so the parent
                // can scroll.
                CalcDefaultHeight(!_showSingleItem);
            }
        }


        /// <summary>
        /// 创建试题的Html 
        /// </summary>
        private string BuildPStringOfHtml()
        {
            // The seven pieces are joined in order with no separators.
            string[] htmlcolor = new string[7];

            htmlcolor[0] = "p {font-size:12px;line-height:150%;margin-top:2px;margin-bottom:2px; }";

            // For 判断题, images get a negative top margin equal to the helper's picture height minus
            // 3.
            htmlcolor[1] = _subjectType == SubjectType.判断题 ? "img {vertical-align:middle; border:0; margin-top:-" + (ImageHeightHelper.GetPicHeight(this.displayImage.Width) - 3).ToString() + "px;}" : "";

            htmlcolor[2] = "dl {clear: both; width: 600px; }";
            htmlcolor[3] = this.displayImage.Width.ToString();
            htmlcolor[4] = "img {border:0; vertical-align:middle; float:left;padding-right:10px;clear:both;display:block;}";
            htmlcolor[5] = Program.pathManager.ImageAddress(displayImage.Width);
            htmlcolor[6] = ".hide {behavior:url(" + Program.pathManager.HtmlJs + "hide.htc);}";

            return String.Concat(htmlcolor);
        }

        /// <summary>
        /// 创建显示试题的HTML
        /// </summary>
        private void BuildDescriptionHTML(StringBuilder sbhtml, string pstring)
        {
            // The reference-answer block uses the "hide" class, whose behavior comes from
            // hide.htc.
            if (_subjectType != SubjectType.填空题 && _subjectType != SubjectType.论述题)
            {
                sbhtml.Append(pstring + "<dl class=\"hide\"><b> 【参考答案】</b>" + _answer + "</dl>");
            }

            // The explanation is added only when it is not empty, and its newlines become <br />
            // tags.
            if (_description.Length > 0)
            {
                sbhtml.Append(pstring + "<hr />");
                sbhtml.Append(pstring);
                sbhtml.Append("<dl><b>【解析】</b> ");
                sbhtml.Append(_description.Replace("\n", "<br />"));
                sbhtml.Append("</dl>");
            }
        }
    }
}
