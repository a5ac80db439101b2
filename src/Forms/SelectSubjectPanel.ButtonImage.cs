/*
 * Swaps a link label's image according to a status code, and reloads subjects whenever the chapter
 * list selection changes.
 */
using CL.BLLClient;
using CL.Entity;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 选择科目面板
    /// </summary>
    public partial class SelectSubjectPanel : UserControl
    {
        #region 变量属性

        private void SetButtonImage(object sender, int status)
        {
            try
            {
                var lnk = sender as KryptonLinkLabel;
                if (lnk == null) return;
                string name = lnk.Tag.ToString();
                if (name.Length == 0) return;
                // The resource key is built from the label's Tag. Status 1 appends "2", status 2
                // appends "3", and any other status uses the Tag unchanged, so Tag "math" with
                // status 1 loads "math2".
                var img = Properties.Resources.ResourceManager.GetObject(status == 1 ? name + "2" : status == 2 ? name + "3" : name) as System.Drawing.Image;
                // A missing resource, an empty Tag or any exception leaves the current image
                // unchanged.
                if (img == null) return;
                lnk.Values.Image = img;
            }
            catch { }
        }

        #endregion

        #region 控件事件

        private void tlChapterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Loading errors are shown in a message box instead of propagating.
                LoadSubject(tlChapterList.SelectedChapterId);
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show(ex.Message, "出现异常");
            }
        }

        #endregion
    }
}
