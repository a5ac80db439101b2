/*
 * Fills the combo with province names only and preselects the name whose code matches the saved
 * District setting. On confirm it maps the chosen name back through the same table, saves the code
 * and exposes both name and code. Every name-to-code lookup relies on names in the table being
 * unique.
 */
using System;
using System.Windows.Forms;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 选择报考地区（省级行政区）。确定后地区代码保存到设置 "District"；
    /// allowAll 为 true 时可选“全部”（保存为空，即不按地区筛选）。
    /// </summary>
    public partial class frmSelectDistrict : BaseDialogForm
    {
        /// <summary>
        /// Serves both as the combo entry and as the sentinel name that maps to an empty code.
        /// </summary>
        private const string AllDistrict = "全部";

        /// <summary>
        /// 代码:名称，代码为 GB/T 2260 省级代码
        /// </summary>
        private static readonly string[] districts =
        {
            "11:北京", "12:天津", "13:河北", "14:山西", "15:内蒙古", "21:辽宁", "22:吉林", "23:黑龙江",
            "31:上海", "32:江苏", "33:浙江", "34:安徽", "35:福建", "36:江西", "37:山东", "41:河南",
            "42:湖北", "43:湖南", "44:广东", "45:广西", "46:海南", "50:重庆", "51:四川", "52:贵州",
            "53:云南", "54:西藏", "61:陕西", "62:甘肃", "63:青海", "64:宁夏", "65:新疆", "71:台湾",
            "81:香港", "82:澳门"
        };

        /// <summary>
        /// Stays empty both before a successful OK and after choosing "全部", so callers need
        /// DialogResult to tell these cases apart.
        /// </summary>
        private string _selectedCode = string.Empty;

        public frmSelectDistrict(bool allowAll)
        {
            InitializeComponent();
            if (allowAll)
                cmbDistrict.Items.Add(AllDistrict);
            // An empty or unknown saved code matches no entry, so nothing is preselected, not even
            // "全部".
            string current = Convert.ToString(CusSettingHelper.GetSettingValue("District"));
            foreach (string district in districts)
            {
                cmbDistrict.Items.Add(district.Substring(3));
                if (district.Substring(0, 2) == current)
                    cmbDistrict.Text = district.Substring(3);
            }
        }

        /// <summary>
        /// 选中的地区名称
        /// </summary>
        public string SelectedDistrict { get; private set; }

        /// <summary>
        /// 选中的地区代码，“全部”为空
        /// </summary>
        public string GetSelectedDistrictCode()
        {
            return _selectedCode;
        }

        public DialogResult ShowModelDialog()
        {
            return ShowDialog();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            string name = cmbDistrict.Text;
            // Null means "no match yet" and empty means "全部"; only a table hit turns code into
            // digits.
            string code = name == AllDistrict ? string.Empty : null;
            foreach (string district in districts)
            {
                if (district.Substring(3) == name)
                    code = district.Substring(0, 2);
            }
            // Happens when nothing is selected, because empty Text matches no entry.
            if (code == null)
            {
                AppFun.ShowErrorMessage("请选择地区！", Text);
                return;
            }
            try
            {
                // The setting is saved before the properties are set, so a failed save leaves
                // SelectedDistrict and the code unchanged.
                new CusSettingHelper().SetValue("District", code);
                SelectedDistrict = name;
                _selectedCode = code;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }
    }
}
